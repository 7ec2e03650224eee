/*
 * Defines three plain data shapes for vouchers: a full voucher record, an update request with
 * transaction type, voucher number and status, and a check request keyed only by suj_nomor.
 */
namespace RFID.Model
{
    /// <summary>
    /// Without an access modifier this class is internal; Globals.voucherResult holds a list of it.
    /// </summary>
    class VoucherModel
    {
        public int id { get; set; }
        public string no_kartu { get; set; }
        public string suj_nomor { get; set; }
        public string no_voucher { get; set; }
        public string no_polisi { get; set; }
        /// <summary>
        /// Dates here are plain strings, so nothing parses or validates them.
        /// </summary>
        public string tgl_voucher { get; set; }
        public string transaksi { get; set; }
        public string jenis_bbm { get; set; }
        public string volume_bbm { get; set; }
        public string status_voucher { get; set; }
        public string created_time { get; set; }
        public int sync { get; set; }
    }

    public class VoucherModelUpdateModel
    {
        public string jenis_transaksi { get; set; }
        public string no_voucher { get; set; }
        public string status { get; set; }
    }

    public class VoucherCekModel
    {
        public string suj_nomor { get; set; }
    }
}
