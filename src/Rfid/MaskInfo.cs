namespace Rfid
{
    public class MaskInfo
    {
        public static byte MaskMem = 0;           //0x00:RESERVED;0x01:EPC;0x02:TID;0x03:USER
        public static byte[] MaskAdr = new byte[2];  
        public static byte MaskLen=0;            
        /// <summary>
        /// Holds up to 100 mask bytes; MaskLen says how much is used.
        /// </summary>
        public static byte[] MaskData = new byte[100]; 
        public static byte MaskFlag = 0;       //1:enable

        public static byte AdrTID = 0;        //Read TID Area Start Address
        public static byte LenTID = 0;        //Read TID Area Length 
        public static byte TIDFlag = 0;       //1:enable read TID        

        public static byte QValue = 4;        //Q Value
        public static byte Session = 0;       //Session

        /// <summary>
        /// Scan duration is 120 ms per unit, so 10 gives 1.2 s.
        /// </summary>
        public static byte scantime = 0;          //scan time, 120ms*scantime
    }
}
