/*
 * Plain data holder for one RFID card record, with card and plate numbers, location, remarks and
 * an active flag.
 */
namespace RFID.Model
{
    class RFIDCardModel
    {
        public int Id { get; set; }
        public string no_kartu { get; set; }
        public string no_polisi { get; set; }
        public string comloc_id { get; set; }
        public string keterangan { get; set; }
        public bool aktif { get; set; }
    }
}
