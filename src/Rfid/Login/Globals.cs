/*
 * Process-wide static state that any form can read or overwrite; the Sync form's load handler
 * stores the signed-in user in LoggedInUser.
 */
using RFID.Model;
using System.Collections.Generic;

namespace RFID.Login
{
    class Globals
    {

        public static List<VoucherModel> voucherResult { get; set; }
        public static UserModel LoggedInUser { get; set; }

        public static UserOprModel LoggedInUserOpr { get; set; }

        public static RFIDCardModel RFID { get; set; }
    }
}
