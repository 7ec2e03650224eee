using System.Windows.Forms;

namespace RFID
{
    /// <summary>
    /// The screen that Register's back button opens for the given card.
    /// </summary>
    public class ClientControl : Form
    {
        public ClientControl(string card)
        {
            Text = card;
        }
    }
}
