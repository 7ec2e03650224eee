/*
 * A Windows Forms editor for one inventory document, which reads RFID tags through a reader and
 * counts the items found for each nomenclature. On load it power-cycles the reader module, builds
 * two in-memory tables and the grid style, then connects. Once connected it shows the reader's
 * settings on the Options tab and fills the grid, from the nomenclature list for a new document or
 * from stored data for an existing one. Starting a scan enables a form timer. Each tick polls the
 * reader, parses the returned codes, maps them through the code table to nomenclature ids and
 * raises CountFact, while a background thread beeps as long as the last tick counted something.
 * Save, delete and settings update hand the tables and combo values to view models and the reader
 * helper, and closing stops the scan and switches the module off.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Rfid.Models;
using Rfid.ViewModels;
using System.Linq;


namespace Rfid
{
    /// <summary>
    /// The scan timer and the beep thread share plain fields: queryflag and beepflag are written on
    /// the UI thread and read by callbeep.
    /// </summary>
    public class InventoryEditForm : Form
    {
        private IContainer components = null;

        /// <summary>
        /// The single form that Instance hands out; it is replaced when it is null or disposed.
        /// </summary>
        private static InventoryEditForm defaultInstance;
        /// <summary>
        /// The grid's source, with one row per nomenclature. DoDataTabs replaces this initial empty
        /// table and names it "dataTabInvent", the name DoTableStyle uses as the grid style's
        /// MappingName.
        /// </summary>
        private DataTable dataTabInvent = new DataTable();
        /// <summary>
        /// Known RFID codes, each with the nomenclature Id it maps to and a Found flag. DoDataTabs
        /// builds the columns and every scan start refills the table.
        /// </summary>
        private DataTable tabCodeNomId;

        private System.Windows.Forms.Label lbId;
        private System.Windows.Forms.TextBox tbId;
        private System.Windows.Forms.Label lbDateDoc;
        private System.Windows.Forms.DateTimePicker dpDateDoc;
        private System.Windows.Forms.Label lbManager;
        private System.Windows.Forms.TextBox tbManager;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage MainPage;
        private System.Windows.Forms.TabPage InventoryPage;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btInventoryStart;
        private System.Windows.Forms.DataGrid dgDataInventory;
        private System.Windows.Forms.Timer timerInventory;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.CheckBox cbViewAllRows;
        private System.Windows.Forms.TabPage OptionsPage;
        private System.Windows.Forms.ComboBox cbPowerDbm;
        private System.Windows.Forms.Label lbPower;
        private System.Windows.Forms.ComboBox cbInventoryScan;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ComboBox cbDmaxfre;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbDminfre;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label label1;


        /// <summary>
        /// Reader address, passed by ref to each reader call and set back to 0xff before the reader
        /// information is read.
        /// </summary>
        private byte readerAddr = 0xff;
        /// <summary>
        /// Emptied at each scan start.
        /// </summary>
        private System.Collections.ArrayList list = new System.Collections.ArrayList();
        /// <summary>
        /// Re-entry flag for timerInventory_Tick: while it is set, a tick returns at once.
        /// </summary>
        private bool isStopInventory = false;
        /// <summary>
        /// Result of the last Inventory_G2 call. Only 0x01 and 0x02 lead to parsing the returned
        /// data.
        /// </summary>
        private int fCmdRet = 0x30;
        /// <summary>
        /// Inventory target byte. It is 0 for sessions 0 and 1; for higher sessions it alternates
        /// between 0 and 1, and a scan start resets it to 0.
        /// </summary>
        private byte Target = 0x00;
        private byte InAnt = 0x00;
        private byte Scantime = 0x00;
        private byte FastFlag = 0x00;
        /// <summary>
        /// Count of empty polls made while MaskInfo.Session is above 1. Once it is above 1, every
        /// tick in such a session flips Target.
        /// </summary>
        private int AA_times = 0;
        /// <summary>
        /// Keeps callbeep's loop running. It is set when a scan starts and cleared when the scan
        /// stops or the form closes.
        /// </summary>
        private bool queryflag = false;
        private bool exitbeep = false;
        /// <summary>
        /// Set by a tick that counted a code and cleared at the start of each parse or empty poll.
        /// While it is true, callbeep beeps every 200 ms.
        /// </summary>
        private bool beepflag = false;

        [DllImport("coredll.dll")]
        public static extern bool MessageBeep(Int32 uType); //подключаем к программе стандартную библиотеку beep

       
        /// <summary>
        /// Shows a wait cursor while the single form is created or reused. It then focuses the date
        /// picker and scrolls to the top, so a reused form opens in its starting position.
        /// </summary>
        public static InventoryEditForm Instance()
        {
            
            Cursor.Current = Cursors.WaitCursor;

            // A disposed form cannot be shown again, so a new one takes its place.
            if (defaultInstance == null || defaultInstance.IsDisposed)
            {
                defaultInstance = new InventoryEditForm();
            }

            defaultInstance.dpDateDoc.Focus();
            defaultInstance.AutoScrollPosition = new Point(0, 0);

            Cursor.Current = Cursors.Default;
            return defaultInstance;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод конструктора — не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbId = new System.Windows.Forms.Label();
            this.tbId = new System.Windows.Forms.TextBox();
            this.lbDateDoc = new System.Windows.Forms.Label();
            this.dpDateDoc = new System.Windows.Forms.DateTimePicker();
            this.lbManager = new System.Windows.Forms.Label();
            this.tbManager = new System.Windows.Forms.TextBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.MainPage = new System.Windows.Forms.TabPage();
            this.btClose = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.InventoryPage = new System.Windows.Forms.TabPage();
            this.cbViewAllRows = new System.Windows.Forms.CheckBox();
            this.dgDataInventory = new System.Windows.Forms.DataGrid();
            this.btInventoryStart = new System.Windows.Forms.Button();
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
            this.timerInventory = new System.Windows.Forms.Timer();
            this.tcMain.SuspendLayout();
            this.MainPage.SuspendLayout();
            this.InventoryPage.SuspendLayout();
            this.OptionsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbId
            // 
            this.lbId.Location = new System.Drawing.Point(3, 41);
            this.lbId.Name = "lbId";
            this.lbId.Size = new System.Drawing.Size(64, 27);
            this.lbId.Text = global::Rfid.Properties.Resources.Number1;
            // 
            // tbId
            // 
            this.tbId.Location = new System.Drawing.Point(67, 41);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(154, 27);
            this.tbId.TabIndex = 10;
            // 
            // lbDateDoc
            // 
            this.lbDateDoc.Location = new System.Drawing.Point(3, 3);
            this.lbDateDoc.Name = "lbDateDoc";
            this.lbDateDoc.Size = new System.Drawing.Size(64, 28);
            this.lbDateDoc.Text = global::Rfid.Properties.Resources.Date;
            // 
            // dpDateDoc
            // 
            this.dpDateDoc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateDoc.Location = new System.Drawing.Point(67, 3);
            this.dpDateDoc.Name = "dpDateDoc";
            this.dpDateDoc.Size = new System.Drawing.Size(154, 28);
            this.dpDateDoc.TabIndex = 12;
            this.dpDateDoc.Value = new System.DateTime(2014, 5, 5, 0, 0, 0, 0);
            // 
            // lbManager
            // 
            this.lbManager.Location = new System.Drawing.Point(3, 80);
            this.lbManager.Name = "lbManager";
            this.lbManager.Size = new System.Drawing.Size(218, 27);
            this.lbManager.Text = global::Rfid.Properties.Resources.Responsable;
            // 
            // tbManager
            // 
            this.tbManager.Location = new System.Drawing.Point(3, 100);
            this.tbManager.Name = "tbManager";
            this.tbManager.Size = new System.Drawing.Size(218, 27);
            this.tbManager.TabIndex = 14;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.MainPage);
            this.tcMain.Controls.Add(this.InventoryPage);
            this.tcMain.Controls.Add(this.OptionsPage);
            this.tcMain.Location = new System.Drawing.Point(3, 3);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(232, 289);
            this.tcMain.TabIndex = 15;
            // 
            // MainPage
            // 
            this.MainPage.Controls.Add(this.btClose);
            this.MainPage.Controls.Add(this.btDelete);
            this.MainPage.Controls.Add(this.btSave);
            this.MainPage.Controls.Add(this.lbDateDoc);
            this.MainPage.Controls.Add(this.tbManager);
            this.MainPage.Controls.Add(this.dpDateDoc);
            this.MainPage.Controls.Add(this.lbManager);
            this.MainPage.Controls.Add(this.lbId);
            this.MainPage.Controls.Add(this.tbId);
            this.MainPage.Location = new System.Drawing.Point(4, 30);
            this.MainPage.Name = "MainPage";
            this.MainPage.Size = new System.Drawing.Size(224, 255);
            this.MainPage.Text = global::Rfid.Properties.Resources.Main;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(3, 221);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(218, 30);
            this.btClose.TabIndex = 43;
            this.btClose.Text = global::Rfid.Properties.Resources.Close;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(3, 181);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(218, 30);
            this.btDelete.TabIndex = 16;
            this.btDelete.Text = global::Rfid.Properties.Resources.Remove;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(3, 142);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(218, 30);
            this.btSave.TabIndex = 15;
            this.btSave.Text = global::Rfid.Properties.Resources.Save;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // InventoryPage
            // 
            this.InventoryPage.Controls.Add(this.cbViewAllRows);
            this.InventoryPage.Controls.Add(this.dgDataInventory);
            this.InventoryPage.Controls.Add(this.btInventoryStart);
            this.InventoryPage.Location = new System.Drawing.Point(4, 30);
            this.InventoryPage.Name = "InventoryPage";
            this.InventoryPage.Size = new System.Drawing.Size(224, 255);
            this.InventoryPage.Text = global::Rfid.Properties.Resources.Inventory;
            // 
            // cbViewAllRows
            // 
            this.cbViewAllRows.Location = new System.Drawing.Point(3, 40);
            this.cbViewAllRows.Name = "cbViewAllRows";
            this.cbViewAllRows.Size = new System.Drawing.Size(218, 20);
            this.cbViewAllRows.TabIndex = 39;
            this.cbViewAllRows.Text = global::Rfid.Properties.Resources.ShowDiff;
            this.cbViewAllRows.CheckStateChanged += new System.EventHandler(this.cbViewAllRows_CheckStateChanged);
            // 
            // dgDataInventory
            // 
            this.dgDataInventory.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgDataInventory.Location = new System.Drawing.Point(3, 66);
            this.dgDataInventory.Name = "dgDataInventory";
            this.dgDataInventory.Size = new System.Drawing.Size(218, 189);
            this.dgDataInventory.TabIndex = 3;
            // 
            // btInventoryStart
            // 
            this.btInventoryStart.Enabled = false;
            this.btInventoryStart.Location = new System.Drawing.Point(3, 3);
            this.btInventoryStart.Name = "btInventoryStart";
            this.btInventoryStart.Size = new System.Drawing.Size(98, 27);
            this.btInventoryStart.TabIndex = 1;
            this.btInventoryStart.Text = global::Rfid.Properties.Resources.Start;
            this.btInventoryStart.Click += new System.EventHandler(this.btActivateScan_Click);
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
            this.OptionsPage.Size = new System.Drawing.Size(224, 255);
            this.OptionsPage.Text = global::Rfid.Properties.Resources.Settings;
            // 
            // cbInventoryScan
            // 
            this.cbInventoryScan.Location = new System.Drawing.Point(119, 129);
            this.cbInventoryScan.Name = "cbInventoryScan";
            this.cbInventoryScan.Size = new System.Drawing.Size(100, 27);
            this.cbInventoryScan.TabIndex = 51;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 20);
            this.label15.Text = global::Rfid.Properties.Resources.ScanTime;
            // 
            // cbBaud
            // 
            this.cbBaud.Items.Add("9600bps");
            this.cbBaud.Items.Add("19200bps");
            this.cbBaud.Items.Add("38400bps");
            this.cbBaud.Items.Add("57600bps");
            this.cbBaud.Items.Add("115200bps");
            this.cbBaud.Location = new System.Drawing.Point(119, 40);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(100, 27);
            this.cbBaud.TabIndex = 50;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 20);
            this.label14.Text = global::Rfid.Properties.Resources.DataVelocity;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(44, 173);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(121, 27);
            this.btnUpdate.TabIndex = 49;
            this.btnUpdate.Text = global::Rfid.Properties.Resources.Update;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // cbDmaxfre
            // 
            this.cbDmaxfre.Location = new System.Drawing.Point(119, 98);
            this.cbDmaxfre.Name = "cbDmaxfre";
            this.cbDmaxfre.Size = new System.Drawing.Size(100, 27);
            this.cbDmaxfre.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(2, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 27);
            this.label9.Text = global::Rfid.Properties.Resources.MaxFrequency;
            // 
            // cbDminfre
            // 
            this.cbDminfre.Location = new System.Drawing.Point(119, 69);
            this.cbDminfre.Name = "cbDminfre";
            this.cbDminfre.Size = new System.Drawing.Size(100, 27);
            this.cbDminfre.TabIndex = 47;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 27);
            this.label3.Text = global::Rfid.Properties.Resources.MinFrequency;
            // 
            // tbVersion
            // 
            this.tbVersion.BackColor = System.Drawing.SystemColors.Control;
            this.tbVersion.Location = new System.Drawing.Point(54, 10);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.ReadOnly = true;
            this.tbVersion.Size = new System.Drawing.Size(47, 27);
            this.tbVersion.TabIndex = 46;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 27);
            this.label1.Text = global::Rfid.Properties.Resources.Version;
            // 
            // cbPowerDbm
            // 
            this.cbPowerDbm.Location = new System.Drawing.Point(160, 10);
            this.cbPowerDbm.Name = "cbPowerDbm";
            this.cbPowerDbm.Size = new System.Drawing.Size(59, 27);
            this.cbPowerDbm.TabIndex = 39;
            // 
            // lbPower
            // 
            this.lbPower.Location = new System.Drawing.Point(107, 10);
            this.lbPower.Name = "lbPower";
            this.lbPower.Size = new System.Drawing.Size(58, 27);
            this.lbPower.Text = global::Rfid.Properties.Resources.Power;
            // 
            // timerInventory
            // 
            this.timerInventory.Interval = 5;
            this.timerInventory.Tick += new System.EventHandler(this.timerInventory_Tick);
            // 
            // InventoryEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.tcMain);
            this.MinimizeBox = false;
            this.Name = "InventoryEditForm";
            this.Text = global::Rfid.Properties.Resources.DocInventory;
            this.Load += new System.EventHandler(this.InventoryEditForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.InventoryEditForm_Closing);
            this.tcMain.ResumeLayout(false);
            this.MainPage.ResumeLayout(false);
            this.InventoryPage.ResumeLayout(false);
            this.OptionsPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Form for a new document: tbId stays empty, which Load and SaveDoc treat as not yet
        /// saved.
        /// </summary>
        public InventoryEditForm()
        {
            InitializeComponent();
        }


        // Конструктор формы, параметрами этого конструктора будут id документа, дата и ответственный
        public InventoryEditForm(int docId, DateTime dateDoc, string manager)
        {
           
            // The document fields are set after InitializeComponent so the controls exist. Load
            // and SaveDoc read tbId to choose between a new and an existing document, with empty
            // text or "-1" meaning new.
            InitializeComponent();

            this.tbId.Text = docId.ToString();
            this.dpDateDoc.Value = dateDoc;
            this.tbManager.Text = manager;
        }

        
        /// <summary>
        /// Runs before the form closes. It drops the grid table, stops the timer, lets the beep
        /// loop end, then disconnects and powers off the reader, reversing Load's power-on and
        /// connect.
        /// </summary>
        private void InventoryEditForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dataTabInvent = null;
            // A scan still running stops, with its beep thread.
            timerInventory.Enabled = false;
            queryflag = false;

            //Отключаемся от считывателя и выключаем его питание
            RWDev.DisConnectReader();
            RWDev.ModulePowerOff();
        }


        /// <summary>
        /// Order matters here. The tables and grid style must exist before any rows are added, and
        /// if the connection fails the form closes before any document data is loaded.
        /// </summary>
        private void InventoryEditForm_Load(object sender, EventArgs e)
        {

            //Питание RFID выключается и вновь включается. 
            RWDev.ModulePowerOff();
            RWDev.ModulePowerOn();

            // The power list holds 0 to 30, so the combo index equals the power byte that
            // btnUpdate_Click sends.
            int i = 0;
            //заполняется список power
            for (i = 0; i < 31; i++)
                cbPowerDbm.Items.Add(i.ToString());

            cbPowerDbm.SelectedIndex = 0;

            // 253 entries from 3 to 255 hundred-ms steps. The index plus 3 is the scan-time byte.
            for (i = 3; i <= 255; i++)
            {
                cbInventoryScan.Items.Add(Convert.ToString(i) + "*100ms");
            }
            // Index 27 shows 30*100ms until FillDataRfidScan selects the reader's own value.
            cbInventoryScan.SelectedIndex = 27;

            DoDataTabs();
            DoTableStyle();

            // подключение ридера
            string result = RfidReader.ConnectToRfidReader();
            // Only the exact string "success" counts as connected; any other text is shown to the
            // user as the message.
            if (result == "success")
            {
                btInventoryStart.Enabled = true;
                FillDataRfidScan();
            }
            else
            {
                MessageBox.Show(result, "Communication");
                // Closing drops the table, so there is nothing left to fill.
                this.Close();
                return;
            }
            //если документ инвентаризации новый
            if (this.tbId.Text == "" || this.tbId.Text == "-1")
            {
                // New document: the number label and box stay hidden until SaveDoc receives an id.
                tbId.Visible = false;
                lbId.Visible = false;
                //Заполняем табличную часть номенклатурой
                NomenklatureViewModel callNomenklatures = new NomenklatureViewModel();
                System.Collections.ArrayList tabNomen = callNomenklatures.GetNomenklatures();
                // Row Id runs 1, 2, 3 in list order and must stay unique because the Id column is
                // Unique. CountFact starts at 0 and only the scan raises it.
                int rowNum = 1;
                DataRow row;
                foreach (Nomenklature p in tabNomen)
                {
                    row = dataTabInvent.NewRow();
                    row["Id"] = rowNum;
                    row["NomName"] = p.Name;
                    row["NomId"] = p.Id;
                    row["CountPlan"] = p.CountPlan;
                    row["CountFact"] = 0;
                    dataTabInvent.Rows.Add(row);
                    rowNum++;
                }
            }
            else  //если документ инвентаризации уже был
            {
                // здесь заполнение фактических остатков если документ существует
                UpdateTabNomenklatures(true);
            }
        }

        //заполнение данных в вкладке настроек
        private void FillDataRfidScan()
        {
            // Reads the reader information once and mirrors it into the Options tab combos;
            // nothing is written to the reader here.
            byte[] VersionInfo = new byte[2];
            byte ReaderType = 0;
            byte TrType = 0;
            byte dmaxfre = 0;
            byte dminfre = 0;
            byte powerdbm = 0;
            byte ScanTime = 0;
            byte Ant = 0;
            byte BeepEn = 0;
            byte OutputRep = 0;
            byte CheckAnt = 0;
            int fCmdRet = 0x30;
            int frequency;
            byte Baud = 0x05;

            // Set to 0xff before the call, which takes it by ref.
            readerAddr = 0xff;

            //читаем информацию считывателя
            fCmdRet = RWDev.GetReaderInformation(ref readerAddr, VersionInfo, ref ReaderType, ref TrType, ref dmaxfre, ref dminfre, ref powerdbm, ref ScanTime, ref Ant, ref BeepEn, ref OutputRep, ref CheckAnt);


            // An exception anywhere in this block stops the remaining selections and is ignored,
            // so the later combos keep their earlier selection.
            try
            {
                //Версия Reader
                string stmp = VersionInfo[0].ToString().PadLeft(2, '0') + "." + VersionInfo[1].ToString().PadLeft(2, '0');
                // The two version bytes become "MM.mm" with zero padding; for example, 3 and 5
                // give "03.05".
                tbVersion.Text = stmp;
                //выбор наименьшей и наибольших частот
                this.cbDmaxfre.Items.Clear();
                this.cbDminfre.Items.Clear();
                // The band code puts the top two bits of dmaxfre into bits 3-2 and the top two
                // bits of dminfre into bits 1-0. Example: dmaxfre 0x00 and dminfre 0x80 give 0 | 2
                // = 2, the 902.75 MHz list, which is the band btnUpdate_Click writes.
                switch (Convert.ToByte((dmaxfre & 0xc0) >> 4 | dminfre >> 6))
                {
                    // Band 1: 20 channels from 920.125 MHz in 0.25 MHz steps, the last being
                    // 924.875.
                    case 0x01:
                        for (frequency = 0; frequency < (25 - 5); frequency++)
                        {
                            this.cbDminfre.Items.Add(Convert.ToString(920.125 + frequency * 0.25) + " MHz");
                            this.cbDmaxfre.Items.Add(Convert.ToString(920.125 + frequency * 0.25) + " MHz");
                        }
                        break;
                    // Band 2: 50 channels from 902.75 to 927.25 MHz in 0.5 MHz steps.
                    case 0x02:
                        for (frequency = 0; frequency < 50; frequency++)
                        {
                            this.cbDminfre.Items.Add(Convert.ToString(902.75 + frequency * 0.5) + " MHz");
                            this.cbDmaxfre.Items.Add(Convert.ToString(902.75 + frequency * 0.5) + " MHz");
                        }
                        break;
                    // Band 3: 32 channels from 917.1 MHz in 0.2 MHz steps.
                    case 0x03:
                        for (frequency = 0; frequency < (37 - 5); frequency++)
                        {
                            this.cbDminfre.Items.Add(Convert.ToString(917.1 + frequency * 0.2) + " MHz");
                            this.cbDmaxfre.Items.Add(Convert.ToString(917.1 + frequency * 0.2) + " MHz");
                        }
                        break;
                    // Band 4: 15 channels from 865.1 to 867.9 MHz in 0.2 MHz steps.
                    case 0x04:
                        for (frequency = 0; frequency < 15; frequency++)
                        {
                            this.cbDminfre.Items.Add(Convert.ToString(865.1 + frequency * 0.2) + " MHz");
                            this.cbDmaxfre.Items.Add(Convert.ToString(865.1 + frequency * 0.2) + " MHz");
                        }
                        break;
                    // Any other code leaves both lists empty, so the selections below throw and
                    // the catch ends the block.
                    default:
                        break;
                }
                //Установка наименьшей и наибольших частот
                this.cbDminfre.SelectedIndex = dminfre & 0x3f;
                this.cbDmaxfre.SelectedIndex = dmaxfre & 0x3f;

                // Baud is the local 0x05 here, so 5 - 2 selects item 3, 57600bps. Codes above 3
                // map back by subtracting 2, matching btnUpdate_Click.
                if (Baud > 0x03)
                    this.cbBaud.SelectedIndex = Convert.ToInt32(Baud - 0x02);
                else
                    this.cbBaud.SelectedIndex = Convert.ToInt32(Baud);
                this.cbPowerDbm.SelectedIndex = Convert.ToInt32(powerdbm);
                // The scan list starts at 3, so the reader's scan time minus 3 is the index. A
                // value below 3 gives a negative index, which throws into the catch.
                this.cbInventoryScan.SelectedIndex = Convert.ToInt32(ScanTime) - 3;

            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }


        //Готовим таблицу товаров
        private void DoDataTabs()
        {

            //Кодов найдены
            tabCodeNomId = new DataTable();
            // In tabCodeNomId, Id is the nomenclature a code belongs to. Code is unique, so one
            // code cannot be added twice, and Found marks codes already counted.
            tabCodeNomId.Columns.Clear();
            DataColumn workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "Id";
            workCol.ReadOnly = true;
            workCol.Unique = false;
            tabCodeNomId.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Code";
            workCol.ReadOnly = true;
            workCol.Unique = true;
            tabCodeNomId.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Boolean");
            workCol.ColumnName = "Found";
            workCol.ReadOnly = false;
            workCol.Unique = false;
            tabCodeNomId.Columns.Add(workCol);

            //Описываем структуру вывода во временную таблицу зап-ей Инвентаризации
            dataTabInvent = new DataTable("dataTabInvent");
            // The table name must equal the grid style's MappingName. CountFact is the only
            // writable column, and it is the one the scan raises.
            dataTabInvent.Columns.Clear();

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "Id";
            workCol.Caption = global::Rfid.Properties.Resources.Number;
            workCol.ReadOnly = true;
            workCol.Unique = true;
            dataTabInvent.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "NomName";
            workCol.Caption = global::Rfid.Properties.Resources.Nomenclature1;
            workCol.ReadOnly = true;
            workCol.Unique = false;
            dataTabInvent.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "NomId";
            workCol.Unique = false;
            workCol.ReadOnly = true;
            dataTabInvent.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "CountPlan";
            workCol.Caption = global::Rfid.Properties.Resources.Plan;
            workCol.ReadOnly = true;
            workCol.Unique = false;
            dataTabInvent.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "CountFact";
            workCol.Caption = global::Rfid.Properties.Resources.Fact;
            workCol.ReadOnly = false;
            workCol.Unique = false;
            dataTabInvent.Columns.Add(workCol);
        }

        //Формируем колонки grid
        private void DoTableStyle()
        {
            // Only NomName, CountPlan and CountFact get column styles, so the Id and NomId columns
            // are not shown in the grid.
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = "dataTabInvent";
            ts1.GridColumnStyles.Clear();

            DataGridTextBoxColumn col2 = new DataGridTextBoxColumn();
            col2.MappingName = "NomName";
            col2.HeaderText = global::Rfid.Properties.Resources.Nomenclature1;
            col2.Width = 112;
            ts1.GridColumnStyles.Add(col2);

            col2 = new DataGridTextBoxColumn();
            col2.MappingName = "CountPlan";
            col2.HeaderText = global::Rfid.Properties.Resources.Plan;
            col2.Width = 40;
            ts1.GridColumnStyles.Add(col2);


            col2 = new DataGridTextBoxColumn();
            col2.MappingName = "CountFact";
            col2.HeaderText = global::Rfid.Properties.Resources.Fact;
            col2.Width = 40;
            ts1.GridColumnStyles.Add(col2);

            this.dgDataInventory.TableStyles.Clear();
            this.dgDataInventory.DataSource = dataTabInvent;
            this.dgDataInventory.TableStyles.Add(ts1);

        }

        /// <summary>
        /// Has the view model fill dataTabInvent for the document number in tbId. fullRows is true
        /// on load and when the view-all box is cleared.
        /// </summary>
        private void UpdateTabNomenklatures(bool fullRows)
        {
            DataInventoryViewModel callDataInventory = new DataInventoryViewModel();
            callDataInventory.FillDataInventory(Convert.ToInt32(tbId.Text), fullRows, ref dataTabInvent);
        }
        

        /// <summary>
        /// One button both starts and stops the scan by toggling the timer. The button label, the
        /// settings button and the beep thread then follow the new timer state.
        /// </summary>
        private void btActivateScan_Click(object sender, EventArgs e)
        {
            timerInventory.Enabled = !timerInventory.Enabled;  //переключаем таймер

            if (!timerInventory.Enabled)  //если timerInventory.Enabled  будет false
            {
                btInventoryStart.Text = global::Rfid.Properties.Resources.Start;
                // Clearing queryflag ends callbeep's loop, so the beep thread exits.
                queryflag = false;
                btnUpdate.Enabled = true;
            }
            else
            {
                btInventoryStart.Text = global::Rfid.Properties.Resources.Finish;

                //Получаем уже считанные коды из справочника RFID
                
                RfidViewModel callFillTabNomIdRfid = new RfidViewModel();
                // Reloads the known codes into tabCodeNomId before the first tick, so the ticks
                // match codes against the current list.
                callFillTabNomIdRfid.FillTabNomIdRfid(ref tabCodeNomId);
            

                //End of Получаем уже считанные коды из справочника RFID

              
                list.Clear();

                //гудок
                Thread TBeep = new Thread(new ThreadStart(callbeep));
                // queryflag is set before Start so the loop does not end at its first check.
                // beepflag starts false, so nothing sounds until a tick counts a code.
                queryflag = true;
                beepflag = false;
                TBeep.Priority = ThreadPriority.BelowNormal;
                TBeep.Start();
                // Reader settings cannot be written while polling is on.
                btnUpdate.Enabled = false;
                Target = 0x00;
            }
        }

        //метод вызова гудка
        private void callbeep()
        {
            // Runs on its own thread until queryflag clears. While beepflag is set it beeps and
            // then waits 200 ms, and otherwise it just rechecks the flags.
            while (this.queryflag)
            {
                if(this.beepflag)
                {
                    MessageBeep(25);
                    Thread.Sleep(200);
                }
            }
        }

        private void timerInventory_Tick(object sender, EventArgs e)
        {

            if (isStopInventory)
                return;

            // Set before polling; both normal exits below clear it again.
            isStopInventory = true;

            int EPClength = 0;
            byte Ant = 0;
            int CardNum = 0;
            string temp = "";
            string Focctemp = "";
            string nr = "";
            // Buffer the reader writes all records of one poll into. EPClength reports how many
            // bytes it used.
            byte[] EPCData = new byte[32000];

           

            FastFlag = 0x01;

            // Sessions 0 and 1 always use target 0. Higher sessions flip the target between 0 and
            // 1 on each tick once more than one empty poll has been counted.
            if (MaskInfo.Session == 0 || MaskInfo.Session == 1)
                Target = 0x00;
            else
            {
                if (AA_times > 1)
                    Target = Convert.ToByte(1 - Target);
            }
            Scantime = 0x0a;
            InAnt = 0x80; //считываем все антенны

            //Начинаем искать RFID метки
            fCmdRet = RWDev.Inventory_G2(ref readerAddr, MaskInfo.QValue, MaskInfo.Session, MaskInfo.MaskMem, MaskInfo.MaskAdr, MaskInfo.MaskLen, MaskInfo.MaskData, MaskInfo.MaskFlag, MaskInfo.AdrTID, MaskInfo.LenTID, MaskInfo.TIDFlag, Target, InAnt, Scantime, FastFlag, EPCData, ref Ant, ref EPClength, ref CardNum);
            // No tag answered: the beep is cleared, the empty poll is counted for sessions above
            // 1, and the flag is released without the sleep.
            if (CardNum == 0)
            {
                beepflag = false;
                //увеличиваем счётчик пустых опросов AA_times
                if (MaskInfo.Session > 1)
                    AA_times++;

                isStopInventory = false;
                return;
            }

            beepflag = false;
            // Only results 0x01 and 0x02 carry records. Other codes skip parsing but still reach
            // the sleep below.
            if (fCmdRet == 0x01 || fCmdRet == 0x02)
            {
                // Copies just the used bytes, then turns them into uppercase hex with two
                // characters per byte.
                byte[] daw = new byte[EPClength];
                Array.Copy(EPCData, daw, EPClength);
                Focctemp = ByteArrayToHexString(daw);
                // m is the byte offset of the current record in daw, and the Substring positions
                // use m * 2 because each byte is two hex chars.
                int m = 0;
                if (CardNum > 0)
                {
                    for (int i = 0; i < CardNum; i++)
                    {

                        // Each record is one length byte, then Len code bytes, then one more byte.
                        // Example: daw {02, AB, CD, 5F} gives hex "02ABCD5F", Len 2, temp "ABCD"
                        // and nr "5F", and m moves to 4 for the next record.
                        int Len = daw[m];
                        if (Len == 0)
                            temp = "00";
                        else
                            temp = Focctemp.Substring(m * 2 + 2, Len * 2);

                        nr = Focctemp.Substring(m * 2 + 2 + Len * 2, 2);

                        //Проверяем, найден ли этот Код RFID
                        DataRow workRow = tabCodeNomId.AsEnumerable().Where(p => p.Field<string>("Code") == temp).FirstOrDefault();
     
                       
                        // -1 means the code is not known. A known code whose Id is -1 is also
                        // skipped.
                        Int32 nomId = -1;
                        if (workRow != null)
                        {

                            nomId = (Int32)workRow["Id"];

                            // Found stops a code that answers on later polls from being counted
                            // again while it stays marked.
                            if (nomId != -1 && (bool)workRow["Found"] != true)
                            {
                                DataRow workRowInvent = null;

                                // An exception in the lookup leaves workRowInvent null, so the
                                // code is skipped and not marked Found.
                                try
                                {
                                    workRowInvent = dataTabInvent.AsEnumerable().Where(p => p.Field<Int32>("NomId") == nomId).FirstOrDefault();
                                }
                                catch (Exception)
                                {

                                }

                                if (workRowInvent != null)
                                {

                                    Int32 countFact = (Int32)workRowInvent["CountFact"];
                                    // Each distinct code adds one; for example, three tags of the
                                    // same nomenclature turn CountFact 0 into 3.
                                    workRowInvent["CountFact"] = countFact + 1;

                                    // A code is marked only after a grid row was raised, so a code
                                    // with no matching row stays unmarked.
                                    workRow["Found"] = true;

                                    //Необходимо подать сигнал устройству, что найден элемент
                                    beepflag = true;
                                }
                            }
                        }


                        // Moves past the length byte, the code bytes and the trailing byte.
                        m += Len + 2;
                    }
                }
            }
            isStopInventory = false;
            // Blocks the UI thread for (scantime + 3) * 10 ms after the flag is cleared; for
            // example, a MaskInfo.scantime of 7 gives 100 ms.
            Thread.Sleep((MaskInfo.scantime + 3) * 10);
        }

        //метод, преобразующий байт в hex-строку
        private string ByteArrayToHexString(byte[] data)
        {
            // Each byte becomes two zero-padded hex digits; for example, 0x0A gives "0a", which
            // ToUpper turns into "0A".
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));

            return sb.ToString().ToUpper();
        }

        private void ComboBox_PowerDbm_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The result is ignored here, because SaveDoc shows its own messages.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            SaveDoc();
        }

        //Функция проверки заполнения формы и вызова процедуры записи документа Инвентаризации
        private bool SaveDoc()
        {

            // Both checks run, so a missing manager and an empty table each show a message before
            // the save is refused.
            bool ret = true;
            
            //Проверяем заполнение Ответственного
            if (string.IsNullOrEmpty(this.tbManager.Text))
            {
                MessageBox.Show(global::Rfid.Properties.Resources.NoResponsable, "Communication");
                ret = false;
            }
            //Проверяем заполнение таблицы
            var objectList = dataTabInvent.AsEnumerable();
            if (objectList.Count() == 0)
            {
                MessageBox.Show(global::Rfid.Properties.Resources.TablePartEmpty, "Communication");
                ret = false;
            }
            objectList = null;
            //Сохраняем документ в БД
            if (ret)
            {
                DataInventoryViewModel callDataInventory = new DataInventoryViewModel();
                // Empty text or "-1" means no saved document yet, so the table is inserted as a
                // new document; otherwise the existing one is updated.
                if (this.tbId.Text == "" || this.tbId.Text == "-1")
                {
                    int documentId = callDataInventory.CreateDocInventory(this.dpDateDoc.Value, this.tbManager.Text, this.dataTabInvent);
                    // An id of 0 means creation failed. Any other id is shown in tbId, which makes
                    // later saves update instead of create.
                    if (documentId != 0)
                    {
                        MessageBox.Show(global::Rfid.Properties.Resources.DocCreated, "Communication");
                        tbId.Text = documentId.ToString();
                        tbId.Visible = true;
                        lbId.Visible = true;
                    }
                    else
                    {
                       
                        MessageBox.Show(global::Rfid.Properties.Resources.DocCreationFailed, "Communication");
                        ret = false;
                    }
                }
                else
                {
                    int id = Convert.ToInt32(tbId.Text);
                    string result = callDataInventory.UpdateDocInventory(id, this.dpDateDoc.Value, this.tbManager.Text, this.dataTabInvent);
                    // Only "success" counts as updated. Any other text is shown as the message,
                    // and ret stays true.
                    if (result == "success")
                        MessageBox.Show(global::Rfid.Properties.Resources.DocUpdated, "Communication");
                    else
                        MessageBox.Show(result, "Communication");
                }
            }
            return ret;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // An unsaved document has nothing to delete. On success the form closes, and otherwise
            // nothing is shown.
            if (this.tbId.Text != "" && this.tbId.Text != "-1")
            {
                DataInventoryViewModel callDataInventory = new DataInventoryViewModel();
                string result = callDataInventory.DeleteInventoryDoc(Convert.ToInt32(tbId.Text));
                if (result == "success")
                {
                    MessageBox.Show(global::Rfid.Properties.Resources.DocRemoved, "Communication");
                    this.Close();
                }
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbViewAllRows_CheckStateChanged(object sender, EventArgs e)
        {
            // Only an empty tbId triggers a save first, because loading rows needs a document
            // number. Checked loads with fullRows false, and cleared loads with true.
            bool ret = true;

            if (string.IsNullOrEmpty(this.tbId.Text))
            {
                ret = SaveDoc();
            }
            if (ret)
            {
                if (this.cbViewAllRows.Checked)
                    UpdateTabNomenklatures(false);
                else
                    UpdateTabNomenklatures(true);
            }
        }

        /// <summary>
        /// Builds the settings bytes from the combos and sends them in one call. band is fixed at
        /// 2, so the frequency bytes match the 902.75 MHz list.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            byte Power;
            byte Dminfre;
            byte Dmaxfre;
            // Combo items 0 to 2 send codes 0 to 2, while items 3 and 4 send 5 and 6, skipping
            // codes 3 and 4.
            byte Baud;
            byte ScanTime;

            //обработка скорости передачи
            if (this.cbBaud.SelectedIndex > 2)
                Baud = Convert.ToByte(this.cbBaud.SelectedIndex + 2);
            else
                Baud = Convert.ToByte(this.cbBaud.SelectedIndex);


            byte band = 0x02;

            // (2 & 0x03) << 6 = 0x80 goes into Dminfre and (2 & 0x0c) << 4 = 0 into Dmaxfre, so
            // FillDataRfidScan decodes band 2 again. Example: min item 4 and max item 10 give
            // Dminfre 0x84 and Dmaxfre 0x0A.
            Dminfre = Convert.ToByte((band & 0x03) << 6 | (this.cbDminfre.SelectedIndex) & 0x3f);
            Dmaxfre = Convert.ToByte((band & 0x0c) << 4 | (this.cbDmaxfre.SelectedIndex) & 0x3f);
            // The inverse of Load's list, so index 27 gives 30.
            ScanTime = Convert.ToByte(this.cbInventoryScan.SelectedIndex + 3);
            Power = Convert.ToByte(this.cbPowerDbm.SelectedIndex);

            // Min above max is not sent to the reader.
            if (this.cbDminfre.SelectedIndex > this.cbDmaxfre.SelectedIndex)
            {
                MessageBox.Show("dminfre > dmaxfre!", "Information");
                return;
            }

            // Baud goes in by ref and is read back, so the combo below shows the value as the call
            // returned it.
            RfidReader.UpdateRfidReader(Power, Dminfre, Dmaxfre, band, ScanTime, ref Baud);

            //чтобы в поле выбрать правильный baud после раздельного изменения значений
            if (Baud > 2)
                this.cbBaud.SelectedIndex = Convert.ToInt32(Baud - 2);
            else
                this.cbBaud.SelectedIndex = Convert.ToInt32(Baud);

        }
    }
}
