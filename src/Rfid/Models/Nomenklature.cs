/*
 * Holds one Nomenklature table row as plain public fields.
 */
namespace Rfid.Models
{
    class Nomenklature
    {
        public int Id;
        public string Id_1C;
        public string Name;
        public string FullName;
        public string Articul;
        public int CountPlan;
    }
}
