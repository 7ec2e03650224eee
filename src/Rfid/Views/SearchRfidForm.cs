/*
 * Drives an RFID reader through the static RWDev and RfidReader calls for two jobs: finding tags
 * whose code is already stored for a catalogue item, and reading a new tag to store against the
 * selected item. On load the reader module is power-cycled and connected, the catalogue table is
 * filled, and the reader's settings are shown on the settings page. The search and scan buttons
 * each toggle one of two 50 ms UI timers and start a background beep thread. Each tick runs one
 * inventory round, parses the returned buffer into EPC codes as hex text, and sets beepflag, which
 * the beep thread reads. Both timers share isStopInventory, the inventory parameter fields and the
 * beep flags, so each button stops the other timer before toggling its own.
 */
namespace Rfid.Views
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Rfid;
    using Rfid.Models;
    using Rfid.Properties;
    using Rfid.ViewModels;
    using Rfid.Views;

    public class SearchRfidForm : Form
    {
      
        /// <summary>
        /// Imports the system beep from coredll.dll; callbeep is its only caller here.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint="MessageBeep")]
        public static extern bool MessageBeep(int uType);

        private System.Windows.Forms.Timer timerSearch;
        private System.Windows.Forms.Timer timerAssign;
        private bdRfidDataSet bdRfidDataSet;
        private BindingSource nomenklatureBindingSource;
        private Rfid.bdRfidDataSetTableAdapters.NomenklatureTableAdapter nomenklatureTableAdapter;
        private TabControl tcMain;
        private TabPage MainPage;
        private Label lbNom;
        private TabPage OptionsPage;
        private ComboBox cbNomSearch;
        private TabPage AssignPage;
        private Label lbResultAssign;
        private Button btAssignRfid;
        private Button btActivateScan;
        private Label lbCode;
        private TextBox tbCode;
        private TabPage SearchPage;
        private ComboBox cbRfidCode;
        private Label lbRfidcode;
        private Button btActivateSearch;
        private TabControl MainTabControl;
        private ComboBox cbInventoryScan;
        private Label label15;
        private ComboBox cbBaud;
        private Label label14;
        private Button btnUpdate;
        private ComboBox cbDmaxfre;
        private Label label9;
        private ComboBox cbDminfre;
        private Label label3;
        private TextBox tbVersion;
        private Label label1;
        private ComboBox cbPowerDbm;
        private Label lbPower;

        private IContainer components = null;
        /// <summary>
        /// Passed by ref to every reader call; FillDataRfidScan sets it back to 0xff before reading
        /// the reader's information.
        /// </summary>
        private byte readerAddr = 0xff;  
     
        private ArrayList list = new ArrayList();
        /// <summary>
        /// Set while a tick is inside its inventory round, so a tick that finds it set returns at
        /// once; both timers share it.
        /// </summary>
        bool isStopInventory = false; 
        int fCmdRet = 0x30; //	ok 
        /// <summary>
        /// Target, InAnt, Scantime and FastFlag are set only by search ticks; assign ticks pass
        /// whatever values the last search tick left, or 0 if none has run.
        /// </summary>
        byte Target = 0;
        byte InAnt = 0;
        byte Scantime = 0;
        byte FastFlag = 0;
        /// <summary>
        /// Counts back-to-back empty rounds when the session is above 1; a round with tags resets
        /// it to 0.
        /// </summary>
        int AA_times = 0;
        bool queryflag = false; //whether or not to start inventory 
        bool exitbeep = false;
        /// <summary>
        /// Written by the timer ticks and read by the beep thread, which beeps only while it is
        /// true.
        /// </summary>
        bool beepflag = false; //beep flag 

        public SearchRfidForm()
        {
            this.InitializeComponent();
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nomenklatureBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bdRfidDataSet = new bdRfidDataSet();
            this.timerSearch = new System.Windows.Forms.Timer();
            this.timerAssign = new System.Windows.Forms.Timer();
            this.nomenklatureTableAdapter = new Rfid.bdRfidDataSetTableAdapters.NomenklatureTableAdapter();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.MainPage = new System.Windows.Forms.TabPage();
            this.lbNom = new System.Windows.Forms.Label();
            this.cbNomSearch = new System.Windows.Forms.ComboBox();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.SearchPage = new System.Windows.Forms.TabPage();
            this.cbRfidCode = new System.Windows.Forms.ComboBox();
            this.lbRfidcode = new System.Windows.Forms.Label();
            this.btActivateSearch = new System.Windows.Forms.Button();
            this.AssignPage = new System.Windows.Forms.TabPage();
            this.lbResultAssign = new System.Windows.Forms.Label();
            this.btAssignRfid = new System.Windows.Forms.Button();
            this.btActivateScan = new System.Windows.Forms.Button();
            this.lbCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.OptionsPage = new System.Windows.Forms.TabPage();
            this.cbInventoryScan = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.cbDmaxfre = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbDminfre = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPowerDbm = new System.Windows.Forms.ComboBox();
            this.lbPower = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).BeginInit();
            this.tcMain.SuspendLayout();
            this.MainPage.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.SearchPage.SuspendLayout();
            this.AssignPage.SuspendLayout();
            this.OptionsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // nomenklatureBindingSource
            // 
            this.nomenklatureBindingSource.DataMember = "Nomenklature";
            this.nomenklatureBindingSource.DataSource = this.bdRfidDataSet;
            // 
            // bdRfidDataSet
            // 
            this.bdRfidDataSet.DataSetName = "bdRfidDataSet";
            this.bdRfidDataSet.Prefix = "";
            this.bdRfidDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // timerSearch
            // 
            this.timerSearch.Interval = 50;
            this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
            // 
            // timerAssign
            // 
            this.timerAssign.Interval = 50;
            this.timerAssign.Tick += new System.EventHandler(this.timerAssign_Tick);
            // 
            // nomenklatureTableAdapter
            // 
            this.nomenklatureTableAdapter.ClearBeforeFill = true;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.MainPage);
            this.tcMain.Controls.Add(this.OptionsPage);
            this.tcMain.Location = new System.Drawing.Point(3, 3);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(230, 289);
            this.tcMain.TabIndex = 44;
            // 
            // MainPage
            // 
            this.MainPage.Controls.Add(this.lbNom);
            this.MainPage.Controls.Add(this.cbNomSearch);
            this.MainPage.Controls.Add(this.MainTabControl);
            this.MainPage.Location = new System.Drawing.Point(4, 30);
            this.MainPage.Name = "MainPage";
            this.MainPage.Size = new System.Drawing.Size(222, 255);
            this.MainPage.Text = Resources.Main;
            // 
            // lbNom
            // 
            this.lbNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNom.Location = new System.Drawing.Point(3, 0);
            this.lbNom.Name = "lbNom";
            this.lbNom.Size = new System.Drawing.Size(131, 21);
            this.lbNom.Text = Resources.Nomenclature;
            // 
            // cbNomSearch
            // 
            this.cbNomSearch.DataSource = this.nomenklatureBindingSource;
            this.cbNomSearch.DisplayMember = "Наименование";
            this.cbNomSearch.Location = new System.Drawing.Point(3, 24);
            this.cbNomSearch.Name = "cbNomSearch";
            this.cbNomSearch.Size = new System.Drawing.Size(216, 27);
            this.cbNomSearch.TabIndex = 1;
            this.cbNomSearch.SelectedIndexChanged += new System.EventHandler(this.cbNomSearch_SelectedIndexChanged);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.SearchPage);
            this.MainTabControl.Controls.Add(this.AssignPage);
            this.MainTabControl.Location = new System.Drawing.Point(3, 57);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(216, 195);
            this.MainTabControl.TabIndex = 6;
            this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            // 
            // SearchPage
            // 
            this.SearchPage.Controls.Add(this.cbRfidCode);
            this.SearchPage.Controls.Add(this.lbRfidcode);
            this.SearchPage.Controls.Add(this.btActivateSearch);
            this.SearchPage.Location = new System.Drawing.Point(4, 30);
            this.SearchPage.Name = "SearchPage";
            this.SearchPage.Size = new System.Drawing.Size(208, 161);
            this.SearchPage.Text = Resources.Search;
            // 
            // cbRfidCode
            // 
            this.cbRfidCode.Location = new System.Drawing.Point(3, 36);
            this.cbRfidCode.Name = "cbRfidCode";
            this.cbRfidCode.Size = new System.Drawing.Size(202, 27);
            this.cbRfidCode.TabIndex = 3;
            this.cbRfidCode.SelectedIndexChanged += new System.EventHandler(this.cbRfidCode_SelectedIndexChanged);
            // 
            // lbRfidcode
            // 
            this.lbRfidcode.Location = new System.Drawing.Point(3, 12);
            this.lbRfidcode.Name = "lbRfidcode";
            this.lbRfidcode.Size = new System.Drawing.Size(212, 20);
            this.lbRfidcode.Text = Resources.SelectRfidCode;
            // 
            // btActivateSearch
            // 
            this.btActivateSearch.Location = new System.Drawing.Point(13, 102);
            this.btActivateSearch.Name = "btActivateSearch";
            this.btActivateSearch.Size = new System.Drawing.Size(178, 30);
            this.btActivateSearch.TabIndex = 4;
            this.btActivateSearch.Text = Resources.StartSearch;
            this.btActivateSearch.Click += new System.EventHandler(this.btActivateSearch_Click);
            // 
            // AssignPage
            // 
            this.AssignPage.Controls.Add(this.lbResultAssign);
            this.AssignPage.Controls.Add(this.btAssignRfid);
            this.AssignPage.Controls.Add(this.btActivateScan);
            this.AssignPage.Controls.Add(this.lbCode);
            this.AssignPage.Controls.Add(this.tbCode);
            this.AssignPage.Location = new System.Drawing.Point(4, 30);
            this.AssignPage.Name = "AssignPage";
            this.AssignPage.Size = new System.Drawing.Size(208, 161);
            this.AssignPage.Text = Resources.Assignment;
            this.AssignPage.Click += new System.EventHandler(this.AssignPage_Click);
            // 
            // lbResultAssign
            // 
            this.lbResultAssign.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbResultAssign.Location = new System.Drawing.Point(71, 0);
            this.lbResultAssign.Name = "lbResultAssign";
            this.lbResultAssign.Size = new System.Drawing.Size(134, 20);
            this.lbResultAssign.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btAssignRfid
            // 
            this.btAssignRfid.Location = new System.Drawing.Point(15, 111);
            this.btAssignRfid.Name = "btAssignRfid";
            this.btAssignRfid.Size = new System.Drawing.Size(178, 30);
            this.btAssignRfid.TabIndex = 3;
            this.btAssignRfid.Text = Resources.Assign;
            this.btAssignRfid.Click += new System.EventHandler(this.btAssignRfid_Click);
            // 
            // btActivateScan
            // 
            this.btActivateScan.Location = new System.Drawing.Point(15, 65);
            this.btActivateScan.Name = "btActivateScan";
            this.btActivateScan.Size = new System.Drawing.Size(178, 30);
            this.btActivateScan.TabIndex = 2;
            this.btActivateScan.Text = Resources.Scan;
            this.btActivateScan.Click += new System.EventHandler(this.btActivateScan_Click);
            // 
            // lbCode
            // 
            this.lbCode.Location = new System.Drawing.Point(0, 0);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(50, 20);
            this.lbCode.Text = Resources.Code;
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(3, 23);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(202, 27);
            this.tbCode.TabIndex = 0;
            // 
            // OptionsPage
            // 
            this.OptionsPage.Controls.Add(this.cbInventoryScan);
            this.OptionsPage.Controls.Add(this.label15);
            this.OptionsPage.Controls.Add(this.cbBaud);
            this.OptionsPage.Controls.Add(this.label14);
            this.OptionsPage.Controls.Add(this.btnUpdate);
            this.OptionsPage.Controls.Add(this.cbDmaxfre);
            this.OptionsPage.Controls.Add(this.label9);
            this.OptionsPage.Controls.Add(this.cbDminfre);
            this.OptionsPage.Controls.Add(this.label3);
            this.OptionsPage.Controls.Add(this.tbVersion);
            this.OptionsPage.Controls.Add(this.label1);
            this.OptionsPage.Controls.Add(this.cbPowerDbm);
            this.OptionsPage.Controls.Add(this.lbPower);
            this.OptionsPage.Location = new System.Drawing.Point(4, 30);
            this.OptionsPage.Name = "OptionsPage";
            this.OptionsPage.Size = new System.Drawing.Size(222, 255);
            this.OptionsPage.Text = Resources.Settings;
            // 
            // cbInventoryScan
            // 
            this.cbInventoryScan.Location = new System.Drawing.Point(119, 127);
            this.cbInventoryScan.Name = "cbInventoryScan";
            this.cbInventoryScan.Size = new System.Drawing.Size(100, 27);
            this.cbInventoryScan.TabIndex = 64;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 130);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 20);
            this.label15.Text = Resources.ScanTime;
            // 
            // cbBaud
            // 
            this.cbBaud.Items.Add("9600bps");
            this.cbBaud.Items.Add("19200bps");
            this.cbBaud.Items.Add("38400bps");
            this.cbBaud.Items.Add("57600bps");
            this.cbBaud.Items.Add("115200bps");
            this.cbBaud.Location = new System.Drawing.Point(119, 38);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(100, 27);
            this.cbBaud.TabIndex = 63;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 20);
            this.label14.Text = Resources.DataVelocity;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(44, 171);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(121, 27);
            this.btnUpdate.TabIndex = 62;
            this.btnUpdate.Text = Resources.Update;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // cbDmaxfre
            // 
            this.cbDmaxfre.Location = new System.Drawing.Point(119, 96);
            this.cbDmaxfre.Name = "cbDmaxfre";
            this.cbDmaxfre.Size = new System.Drawing.Size(100, 27);
            this.cbDmaxfre.TabIndex = 61;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(2, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 27);
            this.label9.Text = Resources.MaxFrequency;
            // 
            // cbDminfre
            // 
            this.cbDminfre.Location = new System.Drawing.Point(119, 67);
            this.cbDminfre.Name = "cbDminfre";
            this.cbDminfre.Size = new System.Drawing.Size(100, 27);
            this.cbDminfre.TabIndex = 60;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 27);
            this.label3.Text = Resources.MinFrequency;
            // 
            // tbVersion
            // 
            this.tbVersion.BackColor = System.Drawing.SystemColors.Control;
            this.tbVersion.Location = new System.Drawing.Point(54, 8);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.ReadOnly = true;
            this.tbVersion.Size = new System.Drawing.Size(47, 27);
            this.tbVersion.TabIndex = 59;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 27);
            this.label1.Text = Resources.Version;
            // 
            // cbPowerDbm
            // 
            this.cbPowerDbm.Location = new System.Drawing.Point(160, 8);
            this.cbPowerDbm.Name = "cbPowerDbm";
            this.cbPowerDbm.Size = new System.Drawing.Size(59, 27);
            this.cbPowerDbm.TabIndex = 58;
            // 
            // lbPower
            // 
            this.lbPower.Location = new System.Drawing.Point(107, 8);
            this.lbPower.Name = "lbPower";
            this.lbPower.Size = new System.Drawing.Size(58, 27);
            this.lbPower.Text = Resources.Power;
            // 
            // SearchRfidForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(236, 295);
            this.Controls.Add(this.tcMain);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Name = "SearchRfidForm";
            this.Text = Resources.RfidSearch;
            this.Load += new System.EventHandler(this.SearchRfidForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SearchRfidForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.MainPage.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.SearchPage.ResumeLayout(false);
            this.AssignPage.ResumeLayout(false);
            this.OptionsPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Stops any assign scan, then toggles search; while search runs, the settings update
        /// button is disabled.
        /// </summary>
        private void btActivateSearch_Click(object sender, EventArgs e)
        {
            timerAssign.Enabled = false;
            btActivateScan.Text =Resources.Scan;
            
            this.timerSearch.Enabled = !this.timerSearch.Enabled;
            if (!timerSearch.Enabled)
            {
                btActivateSearch.Text = Resources.StartSearch;

                queryflag = false;
                btnUpdate.Enabled = true;
            }
            else
            {
                btActivateSearch.Text = Resources.StopSearch;

                this.list.Clear();

                // A new beep thread starts on each start of search; it ends once queryflag is
                // cleared by stopping, by the scan button or by closing.
                Thread beepThread = new Thread(new ThreadStart(callbeep));
                queryflag = true;
                beepflag = false;
                beepThread.Priority = ThreadPriority.BelowNormal;
                beepThread.Start();
                btnUpdate.Enabled = false;
            }
        }

        /// <summary>
        /// Loops for as long as queryflag is true, beeping every 200 ms while beepflag is set and
        /// otherwise looping without waiting.
        /// </summary>
        private void callbeep()
        {
            while (queryflag)
            {
                if (beepflag)
                {
                  MessageBeep(0x19);
                  Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Runs one inventory round per tick and turns the beep on only if the code chosen in
        /// cbRfidCode is among the tags in the reply.
        /// </summary>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            
            if (isStopInventory) return; //query has not completed 
            
            isStopInventory = true;
            
            int Totallen = 0;
            int EPClen, m, l;
            byte Ant = 0;
            int CardNum = 0;
            string temps;
            string sEPC = "";
            string sRSSI = "";
            byte[] daw = new byte[32000];
            
            FastFlag = 1;//use faster inventory command 
            if (MaskInfo.Session == 0 || MaskInfo.Session == 1)
            {
                Target = 0;//inventory session 1 has not use the target parameter  
            }
            else
            {
                // With session above 1, the first two empty rounds leave Target as is; from the
                // third on, while rounds stay empty, Target flips on each tick between 0 and 1.
                if (AA_times > 1) Target = Convert.ToByte(1 - Target);//flip the "A" and "B" flag 
            }
            Scantime = 10;
            InAnt = 0x80;

            // The reader fills daw with CardNum tag records totalling Totallen bytes and returns
            // its status in fCmdRet.
            fCmdRet = RWDev.Inventory_G2(ref readerAddr, MaskInfo.QValue, MaskInfo.Session, MaskInfo.MaskMem, MaskInfo.MaskAdr
                , MaskInfo.MaskLen, MaskInfo.MaskData, MaskInfo.MaskFlag, MaskInfo.AdrTID, MaskInfo.LenTID, MaskInfo.TIDFlag, Target, InAnt, Scantime, FastFlag, daw, ref Ant, ref Totallen, ref CardNum);
            
	// An empty round clears the beep and returns without sleeping, so the next tick queries again.
	if (CardNum == 0)//query command is completed 
	{
			beepflag = false;
			if(MaskInfo.Session>1) AA_times++;
			isStopInventory = false;
				
	}
	else
	{
		AA_times = 0;
		beepflag=false;
		// Only return codes 1 and 2 are parsed; any other code leaves the buffer unread and the
		// beep off for this round.
		if(((fCmdRet == 1) || (fCmdRet == 2)))
		{
			// Only the first Totallen bytes of the 32000-byte buffer are valid. Each record there
			// is a length byte, then that many EPC bytes, then one RSSI byte.
			byte[] daw1 = new byte[Totallen];
			System.Array.Copy(daw, daw1, Totallen);
			temps = ByteArrayToHexString(daw1);
			EPClen = 0;
			if (CardNum > 0)                                                                                      
			{
				m = 0;                                                                                                    
				// Example: with Totallen 14 and a first length byte of 12, the EPC is hex chars 2
				// to 25, the RSSI is chars 26 and 27, and the next record starts at byte 14.
				while (m < CardNum)
				{                                                           
					l = daw1[EPClen];
					if (l == 0)
						sEPC = "00";
					else sEPC = temps.Substring(EPClen * 2 + 2, l * 2);			
					sRSSI = temps.Substring(EPClen * 2 + 2 + l * 2, 2);

                        // The beep is on while the chosen code is among the tags of this reply.
                        if (sEPC == cbRfidCode.Text) beepflag = true;
			
				EPClen += l + 2;
				m++;
				}
			}
		}
		isStopInventory = false;
		// Sleeps on the UI thread between rounds; with scantime 10 that is 120 ms.
		Thread.Sleep((MaskInfo.scantime + 2) * 10);
	}

        }
               

        /// <summary>
        /// Stops any search, then toggles the assign scan, which reads one tag code into tbCode.
        /// </summary>
        private void btActivateScan_Click(object sender, EventArgs e)
        {
            timerSearch.Enabled = false;
            btActivateSearch.Text = Resources.StartSearch;
            
            this.timerAssign.Enabled = !this.timerAssign.Enabled;
            if (!timerAssign.Enabled)
            {
                btActivateScan.Text = Resources.Scan;
                queryflag = false;             
                // Stopping allows assignment only if a code was read into tbCode.
                if (String.IsNullOrEmpty(tbCode.Text)) btAssignRfid.Enabled = false;
                    else btAssignRfid.Enabled = true;
                btnUpdate.Enabled = true;                     
                
            }
            else
            {
                btActivateScan.Text = Resources.Stop;
                // Starting clears the old code, so a stop with no tag read leaves assignment
                // disabled.
                tbCode.Text = string.Empty;
                this.list.Clear();
                Thread beepThread = new Thread(new ThreadStart(callbeep));
                queryflag = true;
                beepflag = false;
                beepThread.Priority = ThreadPriority.BelowNormal;
                beepThread.Start();
                btnUpdate.Enabled = false;
            }
            

        }

        /// <summary>
        /// Unlike the search tick, any reply with tags turns the beep on, whatever the codes are.
        /// </summary>
        private void timerAssign_Tick(object sender, EventArgs e)
        {

            if (isStopInventory) return; //query has not completed 

            isStopInventory = true;

            int Totallen = 0;
            int EPClen, m, l;
            byte Ant = 0;
            int CardNum = 0;
            string temps;
            string sEPC = "";
            string sRSSI = "";
            byte[] daw = new byte[32000];

            fCmdRet = RWDev.Inventory_G2(ref readerAddr, MaskInfo.QValue, MaskInfo.Session, MaskInfo.MaskMem, MaskInfo.MaskAdr
                , MaskInfo.MaskLen, MaskInfo.MaskData, MaskInfo.MaskFlag, MaskInfo.AdrTID, MaskInfo.LenTID, MaskInfo.TIDFlag, Target, InAnt, Scantime, FastFlag, daw, ref Ant, ref Totallen, ref CardNum);

            if (CardNum == 0)//query command is completed 
            {
                beepflag = false;
                isStopInventory = false;
                // Empty rounds also sleep here, 130 ms with scantime 10.
                Thread.Sleep((MaskInfo.scantime + 3) * 10);
            }
            else
            {
                beepflag = true;
                if (((fCmdRet == 1) || (fCmdRet == 2)))
                {
                    byte[] daw1 = new byte[Totallen];
                    System.Array.Copy(daw,0,daw1,0,Totallen);
                    temps = ByteArrayToHexString(daw1);
                    EPClen = 0;
                    if (CardNum > 0)
                    {
                        m = 0;
                        while (m < CardNum)
                        {
                            l = daw1[EPClen];
                            if (l == 0)
                                sEPC = "00";
                            else sEPC = temps.Substring(EPClen * 2 + 2, l * 2);
                            sRSSI = temps.Substring(EPClen * 2 + 2 + l * 2, 2);

                            tbCode.Text = sEPC;
                            btAssignRfid.Enabled = true;

                            // Only the first tag record is used; any other tags in the same reply
                            // are ignored.
                            break;
                        }
                    }
                }
                isStopInventory = false;
                Thread.Sleep((MaskInfo.scantime + 3) * 10);
            }

        }

        /// <summary>
        /// Does nothing when no catalogue item is selected, and then the result label keeps its old
        /// text.
        /// </summary>
        private void btAssignRfid_Click(object sender, EventArgs e)
        {
            if (cbNomSearch.SelectedIndex != -1)
            {               
                try
                {
                    lbResultAssign.Text = "";
                    var selected = cbNomSearch.SelectedValue;
                    // Column 0 of the catalogue row is read as the item id and column 1 as its
                    // 1C number.
                    int id = Convert.ToInt32(((System.Data.DataRowView)selected).Row.ItemArray[0]);
                    string id_1C = (((System.Data.DataRowView)selected).Row.ItemArray[1]).ToString();

                    // Any reply other than the exact string "success" is shown as failure, as is
                    // any exception thrown while reading the row or saving.
                    string result = new RfidViewModel().CreateRfid(id, id_1C, tbCode.Text, 1);
                    if (result != "success") lbResultAssign.Text = Resources.Failed;
                    else lbResultAssign.Text = Resources.Success;
                }
                catch (Exception)
                {   
                    lbResultAssign.Text = Resources.Failed;
                }
               
            }                     
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits, for example {0x0A, 0xFF} gives "0AFF"; the
        /// parsing code relies on the text being exactly twice the byte count.
        /// </summary>
        private string ByteArrayToHexString(byte[] data)            
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Buttons start disabled: scan is enabled only after a good connection, and search only
        /// after an RFID code is chosen.
        /// </summary>
        private void SearchRfidForm_Load(object sender, EventArgs e)
        {
            // The module is powered off and on again before connecting.
            RWDev.ModulePowerOff();
            RWDev.ModulePowerOn();
            this.nomenklatureTableAdapter.Fill(this.bdRfidDataSet.Nomenklature);
            btActivateSearch.Enabled = false;
            btActivateScan.Enabled = false;
            btAssignRfid.Enabled = false;
                    

            int i=0;

            // Power choices are 0 to 30, so a list index equals the value in dBm.
            for (i = 0; i < 31; i++) cbPowerDbm.Items.Add(i.ToString());
            cbPowerDbm.SelectedIndex = 0;

            // The scan-time list holds 3 to 255, so index 27 is "30*100ms" until the reader's value
            // replaces it.
            i = 3;
            while (i < 256)
            {
                cbInventoryScan.Items.Add(Convert.ToString(i) +"*100ms");
                i++;
            }
            cbInventoryScan.SelectedIndex = 27;

            // On failure the reader's message is shown and the form closes.
            string result = RfidReader.ConnectToRfidReader();
            if (result == "success")
            {
                btActivateScan.Enabled = true;
                FillDataRfidScan();
            }
            else
            {

                System.Windows.Forms.MessageBox.Show(result, "Communication");
                this.Close();
            }
        }


        private void FillDataRfidScan()
        {            
            byte[] ReaderVersionInfo = new byte[2];
            byte ReaderType = 0;
            byte TrType = 0;
            byte dmaxfre = 0;
            byte dminfre = 0;
            byte powerdBm = 0;
            byte ScanTime = 0;
            byte Ant = 0;
            byte BeepEn = 0;
            byte OutputRep = 0;
            byte CheckAnt = 0;
            byte Baud = 0x05;
            readerAddr = 0xff;

            // Baud is not passed to this call, so it stays at the local 5 and the speed list is
            // set to index 3, 57600bps.
            RWDev.GetReaderInformation(ref readerAddr,ReaderVersionInfo, ref ReaderType, ref TrType, ref dmaxfre, ref dminfre, ref powerdBm, ref ScanTime, ref Ant, ref BeepEn, ref OutputRep, ref CheckAnt);

            try
            {   
                // Example: version bytes 1 and 5 show as "01.05".
                string version= ReaderVersionInfo[0].ToString().PadLeft(2, '0') + '.' + ReaderVersionInfo[1].ToString().PadLeft(2, '0');
                tbVersion.Text = version;
                              cbDmaxfre.Items.Clear();
                cbDminfre.Items.Clear();
                // The band comes from the top two bits of each value: dmaxfre bits 7-6 give band
                // bits 3-2 and dminfre bits 7-6 give band bits 1-0. For example, dminfre 0x85 and
                // dmaxfre 0x0A give band 0x02 with min channel 5, shown as 905.25 MHz.
                switch (Convert.ToByte(((dmaxfre & 0xC0) >> 4) | ((dminfre & 0xC0) >> 6)))
                {
                    case 0x01:
                        for (int etsi = 0; etsi < 20; etsi++)
                        {
                            cbDminfre.Items.Add((Convert.ToString(920.125 + etsi * 0.25)) + " MHz");
                            cbDmaxfre.Items.Add((Convert.ToString(920.125 + etsi * 0.25)) + " MHz");
                        }
                        break;
                    case 0x02:
                        for (int fcc = 0; fcc < 50; fcc++)
                        {
                            cbDminfre.Items.Add((Convert.ToString(902.75 + fcc * 0.5)) + " MHz");
                            cbDmaxfre.Items.Add((Convert.ToString(902.75 + fcc * 0.5)) + " MHz");
                        }
                        break;
                    case 0x03:
                        for (int chn = 0; chn < 32; chn++)
                        {
                            cbDminfre.Items.Add((Convert.ToString(917.1 + chn * 0.2)) + " MHz");
                            cbDmaxfre.Items.Add((Convert.ToString(917.1 + chn * 0.2)) + " MHz");
                        }
                        break;
                    case 0x04:
                        for (int chn= 0; chn < 15; chn++)
                        {
                            cbDminfre.Items.Add((Convert.ToString(865.1 + chn * 0.2)) + " MHz");
                            cbDmaxfre.Items.Add((Convert.ToString(865.1 + chn * 0.2)) + " MHz");
                        }
                        break;

                }
                // The low six bits of each value are the channel index into the list just built;
                // any exception in this block ends the method silently, leaving later settings
                // unchanged.
                cbDminfre.SelectedIndex = dminfre & 0x3F;
                cbDmaxfre.SelectedIndex = dmaxfre & 0x3F;

                // Reader code 5 maps to index 3 and 6 to index 4; codes 0 to 3 map directly and
                // code 4 maps to index 2. btnUpdate uses the inverse.
                if (Baud > 0x03) cbBaud.SelectedIndex = Convert.ToInt32(Baud - 0x02);
                else cbBaud.SelectedIndex = Convert.ToInt32(Baud);              

                cbPowerDbm.SelectedIndex = Convert.ToInt32(powerdBm);
                // The scan-time list starts at 3, so a reader value of 10 selects index 7,
                // "10*100ms".
                cbInventoryScan.SelectedIndex = Convert.ToInt32(ScanTime) - 3;


            }
            catch (Exception err)
            { err.ToString(); }
             
        }


        private void SearchRfidForm_Closing(Object sender, CancelEventArgs e)
        {
            // Disconnect comes before power-off. A search or scan still running stops, with its
            // beep thread.
            RWDev.DisConnectReader();
            RWDev.ModulePowerOff();
            timerAssign.Enabled = false;
            timerSearch.Enabled = false;
            queryflag = false;
        }

        private void ComboBox_PowerDbm_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        private void cbNomSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboBoxRfid();
        }

        /// <summary>
        /// Column 0 of the selected catalogue row is the id used to load its stored RFID codes;
        /// with nothing selected, the list keeps its old items.
        /// </summary>
        private void FillComboBoxRfid()
        {
            if (cbNomSearch.SelectedIndex != -1)
            {
                var selected = cbNomSearch.SelectedValue;
                int id = Convert.ToInt32(((System.Data.DataRowView)selected).Row.ItemArray[0]);
                ArrayList listRfid = new RfidViewModel().GetRfides(id);
                cbRfidCode.Items.Clear();
                foreach (RfidCode rfid in listRfid)
                {
                    cbRfidCode.Items.Add(rfid.Code);
                }
            }
        }
        /// <summary>
        /// Search is enabled once any code is chosen and is not disabled again here.
        /// </summary>
        private void cbRfidCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRfidCode.SelectedIndex != -1)
            {
                btActivateSearch.Enabled = true;
            }
        }
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the search page, so its code list is reloaded on return, which picks up
            // codes assigned on the other page.
            if (MainTabControl.SelectedIndex == 0) FillComboBoxRfid();

        }

        private void AssignPage_Click(object sender, EventArgs e)
        {

        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            byte powerdBm, dminfre, dmaxfre; byte Baud;
            // Index 3 is sent as 5 and index 4 as 6, matching how FillDataRfidScan maps reader
            // codes to list indices.
            if (cbBaud.SelectedIndex > 2) Baud = Convert.ToByte(cbBaud.SelectedIndex + 2);
            else Baud = Convert.ToByte(cbBaud.SelectedIndex);
            byte band = 2;
            // Band 2 has bits 0-1 equal to 2 and bits 2-3 equal to 0. That gives dminfre 0x80
            // plus the channel and dmaxfre 0x00 plus the channel, which the loading code decodes
            // as band 0x02.
            dminfre = Convert.ToByte((band & 0x03) << 6 | (cbDminfre.SelectedIndex & 0x3F));
            dmaxfre = Convert.ToByte((band & 0x0C) << 4 | (cbDmaxfre.SelectedIndex & 0x3F));
            // The scan-time list is offset by 3, so index 0 is sent as 3.
            byte ScanTime = Convert.ToByte(cbInventoryScan.SelectedIndex + 3);
            // The power list index is the dBm value itself.
            powerdBm = Convert.ToByte(cbPowerDbm.SelectedIndex);

            // Min channel above the max is not sent to the reader.
            if (cbDminfre.SelectedIndex > cbDmaxfre.SelectedIndex)
            {
                System.Windows.Forms.MessageBox.Show("dminfre > dmaxfre!", "Information");
                return;
            }
            RfidReader.UpdateRfidReader(powerdBm, dminfre, dmaxfre, band, ScanTime, ref Baud);


            // The reader may change Baud through the ref argument, so the speed list is
            // re-synced to the value it returns.
            if (Baud > 2) cbBaud.SelectedIndex = Convert.ToInt32(Baud - 2);
               else cbBaud.SelectedIndex = Convert.ToInt32(Baud);
            
        }
    }
}
