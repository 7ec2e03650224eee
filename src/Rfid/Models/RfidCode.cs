/*
 * Plain data holder pairing a code string with integer and string identifiers.
 */
namespace Rfid.Models
{
    class RfidCode
    {
        public int Id;
        public int NomId;
        public string Code;
        public string Id_1C;
        public int NewCode;

    }
}
