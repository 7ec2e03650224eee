/*
 * Main menu window whose buttons each open another form from Rfid.Views. Every click builds a new
 * instance and shows it without blocking, so repeated clicks open several independent windows
 * while this menu stays usable. The Options button is created hidden, so it can only be clicked if
 * something makes it visible. Dispose releases the components container before the base disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rfid.Views;

namespace Rfid
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
        private MainMenu mainMenu1;
        private Button btNomenklatura;
        private Button btInventory;
        private Button btOptions;
        private Button btExchange;
        /// <summary>
        /// btOptions gets Visible = false in InitializeComponent, unlike the other four buttons.
        /// </summary>
        private Button btSearchRfid;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btNomenklatura = new System.Windows.Forms.Button();
            this.btInventory = new System.Windows.Forms.Button();
            this.btOptions = new System.Windows.Forms.Button();
            this.btExchange = new System.Windows.Forms.Button();
            this.btSearchRfid = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btNomenklatura
            // 
            this.btNomenklatura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btNomenklatura.Location = new System.Drawing.Point(17, 19);
            this.btNomenklatura.Name = "btNomenklatura";
            this.btNomenklatura.Size = new System.Drawing.Size(204, 39);
            this.btNomenklatura.TabIndex = 0;
            this.btNomenklatura.Text = global::Rfid.Properties.Resources.Nomenclature1;
            this.btNomenklatura.Click += new System.EventHandler(this.btNomenklatura_Click);
            // 
            // btInventory
            // 
            this.btInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btInventory.Location = new System.Drawing.Point(17, 74);
            this.btInventory.Name = "btInventory";
            this.btInventory.Size = new System.Drawing.Size(204, 39);
            this.btInventory.TabIndex = 1;
            this.btInventory.Text = global::Rfid.Properties.Resources.Inventory;
            this.btInventory.Click += new System.EventHandler(this.btInventory_Click);
            // 
            // btOptions
            // 
            this.btOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btOptions.Location = new System.Drawing.Point(17, 241);
            this.btOptions.Name = "btOptions";
            this.btOptions.Size = new System.Drawing.Size(204, 39);
            this.btOptions.TabIndex = 2;
            this.btOptions.Text = global::Rfid.Properties.Resources.Settings;
            this.btOptions.Visible = false;
            this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
            // 
            // btExchange
            // 
            this.btExchange.Location = new System.Drawing.Point(17, 184);
            this.btExchange.Name = "btExchange";
            this.btExchange.Size = new System.Drawing.Size(204, 39);
            this.btExchange.TabIndex = 3;
            this.btExchange.Text = global::Rfid.Properties.Resources.Exchange1C;
            this.btExchange.Click += new System.EventHandler(this.btExchange_Click);
            // 
            // btSearchRfid
            // 
            this.btSearchRfid.Location = new System.Drawing.Point(17, 129);
            this.btSearchRfid.Name = "btSearchRfid";
            this.btSearchRfid.Size = new System.Drawing.Size(204, 39);
            this.btSearchRfid.TabIndex = 4;
            this.btSearchRfid.Text = global::Rfid.Properties.Resources.SearchAssignment;
            this.btSearchRfid.Click += new System.EventHandler(this.btSearchRfid_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btSearchRfid);
            this.Controls.Add(this.btExchange);
            this.Controls.Add(this.btOptions);
            this.Controls.Add(this.btInventory);
            this.Controls.Add(this.btNomenklatura);
            this.Name = "MainForm";
            this.Text = "RFID";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose's null
		/// check skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


        public MainForm()
		{
			InitializeComponent();		
		}

        private void btNomenklatura_Click(object sender, EventArgs e)
        {
            // Show is non-modal and returns at once, so nothing here tracks or reuses an already
            // open window.
            NomenklaturesForm NomenklaturesForm = new NomenklaturesForm();
            NomenklaturesForm.Show();
        }

        private void btInventory_Click(object sender, EventArgs e)
        {
            Inventory Inventory = new Inventory();
            Inventory.Show();
        }

        private void btOptions_Click(object sender, EventArgs e)
        {
            Options Options = new Options();
            Options.Show();
        }

        private void btExchange_Click(object sender, EventArgs e)
        {
            ExchangeForm ExchangeForm = new ExchangeForm();
            ExchangeForm.Show();
        }

        private void btSearchRfid_Click(object sender, EventArgs e)
        {
            SearchRfidForm SearchRfidForm = new SearchRfidForm();
            SearchRfidForm.Show();
        }

        /// <summary>
        /// The body is empty, so the close is never cancelled through e.Cancel.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
