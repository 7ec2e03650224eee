/*
 * Wraps the program's JSON-over-HTTP calls to two servers: a local one rooted at baseUrl and a
 * second one rooted at baseUrlOpr. Every method creates its own WebClient, sets headers, sends a
 * GET through DownloadString or a POST through UploadString, and turns the response into a model
 * with Json.NET. Any exception inside the request block becomes a null return, so callers cannot
 * tell a network error from an HTTP error status or bad JSON. Most calls read a bearer token from
 * Login.Globals.LoggedInUser or LoggedInUserOpr, so the matching login must be done and stored
 * there before they are used.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using RFID.Model;
namespace RFID
{
    class ApiOperations
    {
        /// <summary>
        /// Root for the login, user, voucher and RFIDCard calls. Paths are appended to it as they
        /// are, each starting with a slash, so the value should not end with one.
        /// </summary>
        public string baseUrl;
        /// <summary>
        /// Root for AuthenticateUserOpr, UpdateStatusOpr and GetRfidOpr, which use the
        /// LoggedInUserOpr token.
        /// </summary>
        public string baseUrlOpr;
        public string token;
        /// <summary>
        /// Sets both roots. The fields are public, so callers can point an instance at other hosts
        /// after it is built.
        /// </summary>
        public ApiOperations()
        {


            baseUrl = "http://localhost:5000";
            baseUrlOpr = "https://apiopr.example";


        }

        /// <summary>
        /// POSTs the credentials and deserializes the reply into a UserModel. WebClient throws on
        /// non-success statuses, so a rejected login comes back as null, the same as a network
        /// failure.
        /// </summary>
        public UserModel AuthenticateUser(string username, string password)
        {
            string url = baseUrl + "/users/authenticate";
            string method = "POST";

            // The property names of this anonymous object become the lowercase JSON keys username
            // and password.
            dynamic data = new
            {
                username = username,
                password = password
            };

            String payload = JsonConvert.SerializeObject(data);

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";

            try
            {
                string result = wc.UploadString(url, method, payload);
                var Output = JsonConvert.DeserializeObject<UserModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same flow as AuthenticateUser, but against the second server, with the PascalCase keys
        /// UserName and Password.
        /// </summary>
        public UserOprModel AuthenticateUserOpr(string UserName, string Password)
        {
            string url = baseUrlOpr + "/authenticate";
            string method = "POST";

            dynamic data = new
            {
                UserName = UserName,
                Password = Password
            };

            String payload = JsonConvert.SerializeObject(data);

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";

            try
            {
                string result = wc.UploadString(url, method, payload);
                var Output = JsonConvert.DeserializeObject<UserOprModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// GETs the user by Id and sends user.token as the bare Authorization value, with no Bearer
        /// prefix, unlike the other calls. A null user throws here, before the try block, instead
        /// of returning null.
        /// </summary>
        public UserModel GetUserDetails(UserModel user)
        {
            string url = baseUrl + "/users/" + user.Id;
            string param = user.token;
            WebClient wc = new WebClient();

            wc.Headers["Authorization"] = param;

            try
            {
                string result = wc.DownloadString(url);
                // The deserialized object replaces the passed-in one. The token is then copied
                // back so the returned user can still authorize later calls, whether or not the
                // response carried a token.
                user = JsonConvert.DeserializeObject<UserModel>(result);
                user.token = param;
                return user;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// POSTs one voucher built from the separate arguments and returns the server's reply as a
        /// VoucherModel, or null on failure.
        /// </summary>
        public VoucherModel SimpanVoucher(
            int id,
            string no_kartu,
            string suj_nomor,
            string no_voucher,
            string no_polisi,
            string tgl_voucher,
            string transaksi,
            string jenis_bbm,
            string volume_bbm,
            string status_voucher,
            string created_time,
            int sync)
        {

            string url = baseUrl + "/voucher/simpan";

            // Read outside the try block: if no local user is logged in, this throws instead of
            // returning null. The same holds wherever Login.Globals is read below.
            string param = Login.Globals.LoggedInUser.token;

            string method = "POST";

            // The id argument is not used; the JSON always carries id 0.
            dynamic data = new
            {
                id = 0,
                no_kartu = no_kartu,
                suj_nomor = suj_nomor,
                no_voucher = no_voucher,
                no_polisi = no_polisi,
                tgl_voucher = tgl_voucher,
                transaksi = transaksi,
                jenis_bbm = jenis_bbm,
                volume_bbm = volume_bbm,
                status_voucher = status_voucher,
                created_time = created_time,
                sync = sync
            };

            String payload = JsonConvert.SerializeObject(data);

            WebClient wc = new WebClient();


            wc.Headers["Content-Type"] = "application/json";

            wc.Headers["Authorization"] = "Bearer " + param;

            try
            {
                string result = wc.UploadString(url, method, payload);
                var Output = JsonConvert.DeserializeObject<VoucherModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Sends the whole list as one JSON array in a single POST, but expects a single
        /// RFIDCardModel object back. Both the raw reply and any exception are written to the
        /// console.
        /// </summary>
        public RFIDCardModel SimpanRfid(List<RFIDCardModel> rfid)
        {

            string url = baseUrl + "/RFIDCard/Simpan";

            string param = Login.Globals.LoggedInUser.token;

            string method = "POST";

            // Copying into a new list serializes the same array. A null argument makes the List
            // constructor throw before the request is sent.
            String payload = JsonConvert.SerializeObject(new List<RFIDCardModel>(rfid));

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";
            wc.Headers["Authorization"] = "Bearer " + param;

            try
            {
                string result = wc.UploadString(url, method, payload);
                Console.WriteLine(result);
                var Output = JsonConvert.DeserializeObject<RFIDCardModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }


        /// <summary>
        /// Pushes a batch of voucher status updates to the second server as a JSON array,
        /// authorized with the LoggedInUserOpr token. The reply is read as a single object.
        /// </summary>
        public VoucherModelUpdateModel UpdateStatusOpr(List<VoucherModelUpdateModel> Voucs)
        {

            string url = baseUrlOpr + "/API/RFID/UpdateVoucher";

            string param = Login.Globals.LoggedInUserOpr.token;

            string method = "POST";

            String payload = JsonConvert.SerializeObject(new List<VoucherModelUpdateModel>(Voucs));

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";

            wc.Headers["Authorization"] = "Bearer " + param;

            try
            {
                string result = wc.UploadString(url, method, payload);
                var Output = JsonConvert.DeserializeObject<VoucherModelUpdateModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// The local-server counterpart of UpdateStatusOpr: same array payload, but the local token
        /// and a VoucherModel reply.
        /// </summary>
        public VoucherModel UpdateStatusLokal(List<VoucherModel> Voucs)
        {

            string url = baseUrl + "/Voucher/UpdateStatus";

            string param = Login.Globals.LoggedInUser.token;

            string method = "POST";

            String payload = JsonConvert.SerializeObject(new List<VoucherModel>(Voucs));

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";

            wc.Headers["Authorization"] = "Bearer " + param;

            try
            {
                string result = wc.UploadString(url, method, payload);
                var Output = JsonConvert.DeserializeObject<VoucherModel>(result);
                return Output;
            }
            catch (Exception ex)
            {
                return null;
            }
        }







        /// <summary>
        /// GETs all vouchers. On failure it returns null, whereas an empty server list comes back
        /// as an empty list, so callers should check for both.
        /// </summary>
        public List<VoucherModel> GetVoucherDetails()
        {

            string url = baseUrl + "/voucher";

            string param = Login.Globals.LoggedInUser.token;

            WebClient wc = new WebClient();

            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.DownloadString(url);
                var VoucherDetails = JsonConvert.DeserializeObject<List<VoucherModel>>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same request shape as GetVoucherDetails, but against the DataSync path, returning
        /// whatever voucher list that endpoint yields.
        /// </summary>
        public List<VoucherModel> GetVoucherData()
        {

            string url = baseUrl + "/Voucher/DataSync";

            string param = Login.Globals.LoggedInUser.token;

            WebClient wc = new WebClient();

            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.DownloadString(url);
                return JsonConvert.DeserializeObject<List<VoucherModel>>(result);
            }
            catch (Exception ex)
            {
                return null;
            }
        }




        /// <summary>
        /// GETs every RFID card from the local server, or null on failure.
        /// </summary>
        public List<RFIDCardModel> GetRFIDCard()
        {

            string url = baseUrl + "/RFIDCard";

            string param = Login.Globals.LoggedInUser.token;

            WebClient wc = new WebClient();

            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.DownloadString(url);
                var VoucherDetails = JsonConvert.DeserializeObject<List<RFIDCardModel>>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the card list from the second server. That endpoint is called with POST, so a
        /// body is still sent.
        /// </summary>
        public List<RFIDCardModel> GetRfidOpr()
        {

            string url = baseUrlOpr + "/API/RFID/SyncKartu";

            string param = Login.Globals.LoggedInUserOpr.token;

            string method = "POST";

            // An anonymous type with no members serializes to the JSON text {}.
            dynamic data = new
            {
            };

            String payload = JsonConvert.SerializeObject(data);



            WebClient wc = new WebClient();
            wc.Headers["Content-Type"] = "application/json";
            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.UploadString(url, method, payload);
                var VoucherDetails = JsonConvert.DeserializeObject<List<RFIDCardModel>>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Looks up a voucher by card number. The number is joined into the path without URL
        /// encoding, so characters such as a slash or a question mark would change the requested
        /// path. The Content-Type header has no effect on this bodiless GET.
        /// </summary>
        public VoucherModel GetCardReader(string no_kartu)
        {

            string url = baseUrl + "/voucher/" + no_kartu;

            string param = Login.Globals.LoggedInUser.token;

            WebClient wc = new WebClient();
            wc.Headers["Content-Type"] = "application/json";
            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.DownloadString(url);
                var VoucherDetails = JsonConvert.DeserializeObject<VoucherModel>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up one card by its number under the RFIDCARD path, with the same unencoded path
        /// joining as GetCardReader. Exceptions are logged to the console before null is returned.
        /// </summary>
        public RFIDCardModel GetNoKartu(string no_kartu)
        {

            string url = baseUrl + "/RFIDCARD/" + no_kartu;

            string param = Login.Globals.LoggedInUser.token;

            WebClient wc = new WebClient();

            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                string result = wc.DownloadString(url);
                var VoucherDetails = JsonConvert.DeserializeObject<RFIDCardModel>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {


                Console.WriteLine(ex);
                return null;
            }

        }





        /// <summary>
        /// POSTs a VoucherModel with only suj_nomor set. By default Json.NET also writes every
        /// other property, with its default or null value, so the server receives the full object
        /// shape.
        /// </summary>
        public VoucherModel GetSujNomor2(string suj_nomor)
        {

            string url = baseUrl + "/voucher/suj";

            string param = Login.Globals.LoggedInUser.token;

            string method = "POST";
            dynamic data = new VoucherModel
            {
                suj_nomor = suj_nomor
            };

            String payload = JsonConvert.SerializeObject(data);

            WebClient wc = new WebClient();

            wc.Headers["Content-Type"] = "application/json";
            // Uses the Bearer scheme with the local login token, as every call here does except
            // the two logins and GetUserDetails.
            wc.Headers["Authorization"] = "Bearer " + param;


            try
            {
                // The reply is read as a single VoucherModel; a failed request or unparsable body
                // returns null.
                string result = wc.UploadString(url, method, payload);
                var VoucherDetails = JsonConvert.DeserializeObject<VoucherModel>(result);
                return VoucherDetails;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

    }
}
