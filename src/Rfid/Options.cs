/*
 * A form whose button opens a file dialog and copies the chosen file's path into the text box.
 */
using System;
using System.Windows.Forms;

namespace Rfid
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
        }

        private void btChoosePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The description before the bar is empty, and the dialog lists only *.xml files.
            openFileDialog1.Filter = "|*.xml";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbPath.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }
    }
}
