/*
 * Opens and configures an RFID reader through RWDev calls and reports each outcome as a string,
 * either "success" or a resource message. The connect routine tries baud code 5 first and then
 * retries through other codes. The update routine sends four settings one after another and merges
 * their status codes.
 */
using System;
using Rfid.Properties;

namespace Rfid
{
    class RfidReader
    {
        public static string ConnectToRfidReader()
        {
            int rdOpenResult;
            // ConnectReader takes this by reference and may change it, so the retry loop resets it
            // before each attempt.
            byte fComAdr = 0xff;
            byte Baud = 0x05;            

            //USB
            byte frmcomportindex = 0;

            rdOpenResult = RWDev.ConnectReader(ref fComAdr, Baud, frmcomportindex);
            if (rdOpenResult !=0)
            {
                // Retries with baud codes 0, 1, 2, 5 and 6, because i above 2 maps to i+2 (i=3
                // gives 5), and stops at the first attempt that returns 0.
                for (int i = 0; i < 5; i++)
                {
                    if (i > 2)
                        Baud = Convert.ToByte(i + 2);
                    else
                        Baud = Convert.ToByte(i);
                    fComAdr = 0xff;                  

                    rdOpenResult = RWDev.ConnectReader(ref fComAdr, Baud, frmcomportindex);
                    
                    if (rdOpenResult == 0)
                    {
                        break;
                    }
                }
            }

            // Only the last attempt's result decides what is reported.
            if (rdOpenResult != 0)
                return Resources.ConnectFailed;
            else 
                return "success";            
        }

        /// <summary>
        /// Настройка ридера
        /// </summary>
        /// <param name="powerDbm">Power dBm, мощность сигнала</param>
        /// <param name="dminfre"></param>
        /// <param name="dmaxfre"></param>
        /// <param name="band"></param>
        /// <param name="scanTime"></param>
        /// <param name="fbaud">Baud rate, 57600bps- 0x00, 38400bps-0x01,19200-0x02,9600-0x03,4800-0x04</param>
        /// <returns></returns>
        public static string UpdateRfidReader(byte powerDbm, byte dminfre, byte dmaxfre, byte band, byte scanTime, ref byte fbaud)
        {
            string err = "";
            int status = 0x30;
            // Passed by reference to all four calls, so each call sees any value the previous one
            // left in it.
            byte address = 0xff;

            // Any call that fails leaves status non-zero, so the message reports it.
            status = RWDev.SetBaudRate(ref address, fbaud);
            status |= RWDev.SetRfPower(ref address, powerDbm);  //POWER
            // The maximum is passed before the minimum, the reverse of this method's parameter
            // order.
            status |= RWDev.SetRegion(ref address, dmaxfre, dminfre);  //BAND!
            status |= RWDev.SetInventoryScanTime(ref address, scanTime);  //TIMEOUT

            // All four settings are sent even after one fails, and the combined value cannot show
            // which one failed.
            if (status == 0)
                err = "success";
            else
                err = Resources.UpdateFailed;
            return err;
        }
    }
}
