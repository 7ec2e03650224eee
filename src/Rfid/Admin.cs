using System.Windows.Forms;

namespace RFID
{
    /// <summary>
    /// The screen that Register's back button opens when no card is given.
    /// </summary>
    public class Admin : Form
    {
    }
}
