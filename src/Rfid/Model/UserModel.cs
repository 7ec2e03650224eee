namespace RFID.Model
{
    public class UserModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Holds the token returned on sign-in.
        /// </summary>
        public string token { get; set; }
    }
}
