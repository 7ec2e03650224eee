/*
 * Carries an operator's user name, password and token as plain settable properties.
 */
namespace RFID.Model
{
    public class UserOprModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string token { get; set; }
    }
}
