/*
 * Shows a read-only summary of one nomenclature row. Text boxes are bound through
 * nomenklatureBindingSource, and two tabs list the row's RFID codes and barcodes. Callers get one
 * shared form through Instance, which points the binding source at the caller's BindingSource and
 * copies its current position. On Load the table adapter fills the dataset, and then both lists
 * are rebuilt from the id shown in the hidden tbId box. The Up and Down keys scroll the form by 16
 * pixels.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Rfid.ViewModels;
using Rfid.Models;
using Rfid.Properties;

namespace Rfid
{
  public class NomenklatureSummaryForm : Form
  {
    /// <summary>
    /// The single cached form that Instance returns; it is created on the first call and reused
    /// after that.
    /// </summary>
    private static NomenklatureSummaryForm defaultInstance;
    private Panel topBorderPanel;
    private Panel leftBorderPanel;
    private Panel rightBorderPanel;
    private TabControl tcAllPages;
    private TabPage PageInform;
    private TabPage PageRfid;
    private ListView lvRfid;
    private bdRfidDataSet bdRfidDataSet;
    private BindingSource nomenklatureBindingSource;
    private bdRfidDataSetTableAdapters.NomenklatureTableAdapter nomenklatureTableAdapter;
    private Label lbId_1C;
    private TextBox tbId_1C;
    private Label lbName;
    private TextBox tbName;
    private TextBox tbFullName;
    private Label lbFullName;
    private Label lbArticul;
    private TextBox tbArticul;
    private TextBox tbId;
    private TabPage PageBarcode;
    private ListView lvBarcode;
    private System.ComponentModel.IContainer components = null;

    public NomenklatureSummaryForm()
    {
      this.InitializeComponent();
      this.AttachVisibilityBindings(this.Controls);
    }

    private void NomenklatureSummaryViewDialog_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Up)
      {
        // The AutoScrollPosition getter returns negative offsets and the setter takes positive
        // ones, so Y is negated. For example, scrolled 32 px down, the getter gives -32 and Up
        // sets 32-16=16.
        this.AutoScrollPosition = new Point(0, -this.AutoScrollPosition.Y - 16);
        e.Handled = true;
      }
      if (e.KeyCode != Keys.Down)
        return;
      this.AutoScrollPosition = new Point(0, -this.AutoScrollPosition.Y + 16);
      e.Handled = true;
    }

    private void NomenklatureSummaryViewDialog_Load(object sender, EventArgs e)
    {
      // The lists read the row id from tbId, which gets its value through the binding, so they are
      // built after the fill.
      this.nomenklatureTableAdapter.Fill(this.bdRfidDataSet.Nomenklature);
      this.FillRfidList();
      this.FillBarcodeList();
    }

    private void FillRfidList()
    {
      // Clear removes the columns as well as the items, so the single header column is added again
      // on every rebuild.
      this.lvRfid.Clear();
      ColumnHeader columnHeader = new ColumnHeader();
      columnHeader.Text = Resources.Code1;
      columnHeader.TextAlign = HorizontalAlignment.Left;
      columnHeader.Width = 200;
      lvRfid.Columns.Add(columnHeader);
      int id_Nomenklature = 0;
      try
      {
        // Empty or non-numeric text, as when there is no current row, throws here; the error is
        // swallowed and the id stays 0.
        id_Nomenklature = Convert.ToInt32(tbId.Text);
      }
      catch(Exception)
      {
      }
      // Only positive ids are queried; otherwise the list keeps just its header.
      if (id_Nomenklature > 0)
      {
        ArrayList rfides = new RfidViewModel().GetRfides(id_Nomenklature);
        foreach (RfidCode rfidCode in rfides)
        {
          ListViewItem itm = new ListViewItem(rfidCode.Code);
          this.lvRfid.Items.Add(itm);
        }
      }
    }

    private void FillBarcodeList()
    {
      // Built the same way as the RFID list, but from the barcode view model.
      this.lvBarcode.Clear();
      ColumnHeader columnHeader = new ColumnHeader();
      columnHeader.Text = Resources.Code1;
      columnHeader.TextAlign = HorizontalAlignment.Left;
      columnHeader.Width = 200;
      lvBarcode.Columns.Add(columnHeader);
      int id_Nomenklature = 0;
      try
      {
        id_Nomenklature = Convert.ToInt32(tbId.Text);
      }
      catch(Exception)
      {
      }
      if (id_Nomenklature > 0)
      {
        BarcodeViewModel barcodeViewModel = new BarcodeViewModel();
        foreach (Barcode code in barcodeViewModel.GetBarcodes(id_Nomenklature))
        {
          ListViewItem itm = new ListViewItem(code.Code);
          this.lvBarcode.Items.Add(itm);
        }
      }
    }

    /// <summary>
    /// Only the direct children of the given collection are checked; controls inside tab pages are
    /// not visited. Visible bindings get Visibility_Format, and OnPropertyChanged writes changes
    /// back immediately.
    /// </summary>
    public void AttachVisibilityBindings(Control.ControlCollection controls)
    {
      for (int index = 0; index < controls.Count; ++index)
      {
        if (controls[index].DataBindings["Visible"] != null)
        {
          controls[index].DataBindings["Visible"].Format += new ConvertEventHandler(this.Visibility_Format);
          controls[index].DataBindings["Visible"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
      }
    }

    /// <summary>
    /// Only DBNull hides a control; any other value, even 0 or an empty string, makes it visible.
    /// </summary>
    public void Visibility_Format(object sender, ConvertEventArgs e)
    {
      if (e.Value == DBNull.Value)
      {
        e.Value = false;
      }
      else
      {
        e.Value = true;
      }
    }

    public static NomenklatureSummaryForm Instance(BindingSource bindingSource)
    {
      // The binding source is set only when the form is first created, so later calls copy just
      // the position from their source. The scroll resets to the top each time. For example, a
      // caller at position 5 makes the form show row 5.
      Cursor.Current = Cursors.WaitCursor;
      if (defaultInstance == null)
      {
        defaultInstance = new NomenklatureSummaryForm();
        defaultInstance.nomenklatureBindingSource.DataSource = bindingSource;
      }
      defaultInstance.AutoScrollPosition = new Point(0, 0);
      defaultInstance.nomenklatureBindingSource.Position = bindingSource.Position;
      Cursor.Current = Cursors.Default;
      return defaultInstance;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.topBorderPanel = new System.Windows.Forms.Panel();
      this.leftBorderPanel = new System.Windows.Forms.Panel();
      this.rightBorderPanel = new System.Windows.Forms.Panel();
      this.tcAllPages = new System.Windows.Forms.TabControl();
      this.PageInform = new System.Windows.Forms.TabPage();
      this.tbArticul = new System.Windows.Forms.TextBox();
      this.nomenklatureBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.bdRfidDataSet = new Rfid.bdRfidDataSet();
      this.lbArticul = new System.Windows.Forms.Label();
      this.tbFullName = new System.Windows.Forms.TextBox();
      this.lbFullName = new System.Windows.Forms.Label();
      this.PageRfid = new System.Windows.Forms.TabPage();
      this.lvRfid = new System.Windows.Forms.ListView();
      this.lbId_1C = new System.Windows.Forms.Label();
      this.tbId_1C = new System.Windows.Forms.TextBox();
      this.lbName = new System.Windows.Forms.Label();
      this.tbName = new System.Windows.Forms.TextBox();
      this.nomenklatureTableAdapter = new Rfid.bdRfidDataSetTableAdapters.NomenklatureTableAdapter();
      this.tbId = new System.Windows.Forms.TextBox();
      this.PageBarcode = new System.Windows.Forms.TabPage();
      this.lvBarcode = new System.Windows.Forms.ListView();
      this.tcAllPages.SuspendLayout();
      this.PageInform.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).BeginInit();
      this.PageRfid.SuspendLayout();
      this.PageBarcode.SuspendLayout();
      this.SuspendLayout();
      // 
      // topBorderPanel
      // 
      this.topBorderPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.topBorderPanel.Location = new System.Drawing.Point(4, 0);
      this.topBorderPanel.Name = "topBorderPanel";
      this.topBorderPanel.Size = new System.Drawing.Size(230, 2);
      // 
      // leftBorderPanel
      // 
      this.leftBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
      this.leftBorderPanel.Location = new System.Drawing.Point(0, 0);
      this.leftBorderPanel.Name = "leftBorderPanel";
      this.leftBorderPanel.Size = new System.Drawing.Size(4, 295);
      // 
      // rightBorderPanel
      // 
      this.rightBorderPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.rightBorderPanel.Location = new System.Drawing.Point(234, 0);
      this.rightBorderPanel.Name = "rightBorderPanel";
      this.rightBorderPanel.Size = new System.Drawing.Size(4, 295);
      // 
      // tcAllPages
      // 
      this.tcAllPages.Controls.Add(this.PageInform);
      this.tcAllPages.Controls.Add(this.PageRfid);
      this.tcAllPages.Controls.Add(this.PageBarcode);
      this.tcAllPages.Location = new System.Drawing.Point(11, 114);
      this.tcAllPages.Name = "tcAllPages";
      this.tcAllPages.SelectedIndex = 0;
      this.tcAllPages.Size = new System.Drawing.Size(217, 178);
      this.tcAllPages.TabIndex = 13;
      // 
      // PageInform
      // 
      this.PageInform.Controls.Add(this.tbArticul);
      this.PageInform.Controls.Add(this.lbArticul);
      this.PageInform.Controls.Add(this.tbFullName);
      this.PageInform.Controls.Add(this.lbFullName);
      this.PageInform.Location = new System.Drawing.Point(4, 30);
      this.PageInform.Name = "PageInform";
      this.PageInform.Size = new System.Drawing.Size(209, 144);
      this.PageInform.Text = Resources.Common;
      // 
      // tbArticul
      // 
      this.tbArticul.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.nomenklatureBindingSource, "Артикул", true));
      this.tbArticul.Location = new System.Drawing.Point(3, 114);
      this.tbArticul.Name = "tbArticul";
      this.tbArticul.ReadOnly = true;
      this.tbArticul.Size = new System.Drawing.Size(203, 27);
      this.tbArticul.TabIndex = 3;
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
      // lbArticul
      // 
      this.lbArticul.Location = new System.Drawing.Point(3, 91);
      this.lbArticul.Name = "lbArticul";
      this.lbArticul.Size = new System.Drawing.Size(100, 20);
      this.lbArticul.Text = Resources.Articul;
      // 
      // tbFullName
      // 
      this.tbFullName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.nomenklatureBindingSource, "Полное наименование", true));
      this.tbFullName.Location = new System.Drawing.Point(3, 23);
      this.tbFullName.Multiline = true;
      this.tbFullName.Name = "tbFullName";
      this.tbFullName.ReadOnly = true;
      this.tbFullName.Size = new System.Drawing.Size(203, 65);
      this.tbFullName.TabIndex = 1;
      // 
      // lbFullName
      // 
      this.lbFullName.Location = new System.Drawing.Point(3, 0);
      this.lbFullName.Name = "lbFullName";
      this.lbFullName.Size = new System.Drawing.Size(203, 20);
      this.lbFullName.Text = Resources.FullName;
      // 
      // PageRfid
      // 
      this.PageRfid.Controls.Add(this.lvRfid);
      this.PageRfid.Location = new System.Drawing.Point(4, 30);
      this.PageRfid.Name = "PageRfid";
      this.PageRfid.Size = new System.Drawing.Size(209, 144);
      this.PageRfid.Text = "RFID";
      // 
      // lvRfid
      // 
      this.lvRfid.Location = new System.Drawing.Point(3, 3);
      this.lvRfid.Name = "lvRfid";
      this.lvRfid.Size = new System.Drawing.Size(203, 138);
      this.lvRfid.TabIndex = 0;
      this.lvRfid.View = System.Windows.Forms.View.Details;
      // 
      // lbId_1C
      // 
      this.lbId_1C.Location = new System.Drawing.Point(11, 5);
      this.lbId_1C.Name = "lbId_1C";
      this.lbId_1C.Size = new System.Drawing.Size(217, 20);
      this.lbId_1C.Text = Resources.Number1C;
      // 
      // tbId_1C
      // 
      this.tbId_1C.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.nomenklatureBindingSource, "Номер 1С", true));
      this.tbId_1C.Location = new System.Drawing.Point(10, 28);
      this.tbId_1C.Name = "tbId_1C";
      this.tbId_1C.ReadOnly = true;
      this.tbId_1C.Size = new System.Drawing.Size(217, 27);
      this.tbId_1C.TabIndex = 18;
      // 
      // lbName
      // 
      this.lbName.Location = new System.Drawing.Point(10, 58);
      this.lbName.Name = "lbName";
      this.lbName.Size = new System.Drawing.Size(217, 20);
      this.lbName.Text = Resources.Name;
      // 
      // tbName
      // 
      this.tbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.nomenklatureBindingSource, "Наименование", true));
      this.tbName.Location = new System.Drawing.Point(11, 81);
      this.tbName.Name = "tbName";
      this.tbName.ReadOnly = true;
      this.tbName.Size = new System.Drawing.Size(213, 27);
      this.tbName.TabIndex = 19;
      // 
      // nomenklatureTableAdapter
      // 
      this.nomenklatureTableAdapter.ClearBeforeFill = true;
      // 
      // tbId
      // 
      this.tbId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.nomenklatureBindingSource, "Номер", true));
      this.tbId.Location = new System.Drawing.Point(198, 0);
      this.tbId.Name = "tbId";
      this.tbId.Size = new System.Drawing.Size(14, 27);
      this.tbId.TabIndex = 25;
      this.tbId.Visible = false;
      // 
      // PageBarcode
      // 
      this.PageBarcode.Controls.Add(this.lvBarcode);
      this.PageBarcode.Location = new System.Drawing.Point(4, 30);
      this.PageBarcode.Name = "PageBarcode";
      this.PageBarcode.Size = new System.Drawing.Size(209, 144);
      this.PageBarcode.Text = "Barcode";
      // 
      // lvBarcode
      // 
      this.lvBarcode.Location = new System.Drawing.Point(3, 3);
      this.lvBarcode.Name = "lvBarcode";
      this.lvBarcode.Size = new System.Drawing.Size(203, 138);
      this.lvBarcode.TabIndex = 0;
      this.lvBarcode.View = System.Windows.Forms.View.Details;
      // 
      // NomenklatureSummaryViewDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(238, 295);
      this.Controls.Add(this.tbId);
      this.Controls.Add(this.tbName);
      this.Controls.Add(this.tbId_1C);
      this.Controls.Add(this.lbName);
      this.Controls.Add(this.lbId_1C);
      this.Controls.Add(this.tcAllPages);
      this.Controls.Add(this.topBorderPanel);
      this.Controls.Add(this.leftBorderPanel);
      this.Controls.Add(this.rightBorderPanel);
      this.MinimizeBox = false;
      this.Name = "NomenklatureSummaryViewDialog";
      this.Text = Resources.Nomenclature1;
      this.Load += new System.EventHandler(this.NomenklatureSummaryViewDialog_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NomenklatureSummaryViewDialog_KeyDown);
      this.tcAllPages.ResumeLayout(false);
      this.PageInform.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).EndInit();
      this.PageRfid.ResumeLayout(false);
      this.PageBarcode.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
