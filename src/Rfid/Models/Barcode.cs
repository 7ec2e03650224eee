namespace Rfid.Models
{
    /// <summary>
    /// Links a barcode to a catalogue item through NomId.
    /// </summary>
    class Barcode
    {
        public int Id;
        public int NomId;
        public string Code;
        public string Id_1C;
    }
}
