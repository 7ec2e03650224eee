/*
 * A form that signs in to the API when it loads, posting the credentials as JSON and keeping the
 * returned user in Globals.LoggedInUser.
 */
using Newtonsoft.Json;
using RFID.Login;
using RFID.Model;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RFID.Sync
{
    public partial class Sync : Form
    {
        /// <summary>
        /// Supplies baseUrl, to which each request path is appended.
        /// </summary>
        ApiOperations api = new ApiOperations();
        public Sync()
        {
            InitializeComponent();
        }

        private void Sync_Load(object sender, EventArgs e)
        {
            // Runs on every load of the form and signs in as Globals.LoggedInUser; a service that
            // can't be reached or refuses the sign-in is shown.
            try
            {
                Globals.LoggedInUser = AuthenticateUser("sampleuser", "<PASSWORD>");
            }
            catch (System.Net.WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public UserModel AuthenticateUser(string username, string password)
        {
            string url = api.baseUrl + "/users/authenticate";
            string method = "POST";

            // The anonymous type's property names become the JSON keys "username" and "password".
            var authData = new { username, password };
            var jsonData = JsonConvert.SerializeObject(authData);

            var client = new System.Net.WebClient();
            client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
            // Sends the body synchronously and blocks the UI thread until the response arrives; an
            // error status raises WebException, which Sync_Load catches.
            string json = client.UploadString(url, method, jsonData);

            // A body that fails to parse throws a Newtonsoft exception, which Sync_Load does not
            // catch.
            return JsonConvert.DeserializeObject<UserModel>(json);
        }
    }
}
