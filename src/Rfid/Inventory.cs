/*
 * Shows the inventory documents in a grid and opens the edit form for a new document or for a
 * tapped one. The table behind the grid is rebuilt from scratch on load, on each activation and
 * from the Update menu item. UpdateInventDocsTab creates new columns, binds the grid with a style
 * whose mapping name matches the table name, and then has DataInventoryViewModel fill the rows.
 * Because the Activated handler reloads, the list reflects the database each time the form comes
 * back to the front.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Rfid.ViewModels;
using Rfid.Models;
using System.Data.SqlServerCe;

namespace Rfid
{
    public class Inventory : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGrid dgInventDocs;
        private System.Data.DataTable inventDocsTab;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem miNew;
        private System.Windows.Forms.MenuItem miUpdate;
        private System.Windows.Forms.Button btClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.dgInventDocs = new System.Windows.Forms.DataGrid();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.miNew = new System.Windows.Forms.MenuItem();
            this.miUpdate = new System.Windows.Forms.MenuItem();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgInventDocs
            // 
            this.dgInventDocs.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.dgInventDocs.Location = new System.Drawing.Point(3, 30);
            this.dgInventDocs.Name = "dgInventDocs";
            this.dgInventDocs.Size = new System.Drawing.Size(232, 222);
            this.dgInventDocs.TabIndex = 0;
            this.dgInventDocs.Click += new System.EventHandler(this.dgInventDocs_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.miNew);
            this.mainMenu.MenuItems.Add(this.miUpdate);
            // 
            // miNew
            // 
            this.miNew.Text = Properties.Resources.New;
            this.miNew.Click += new System.EventHandler(miNew_Click);
            // 
            // miUpdate
            // 
            this.miUpdate.Text = Properties.Resources.Update;
            this.miUpdate.Click += new System.EventHandler(miUpdate_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(4, 258);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(231, 30);
            this.btClose.TabIndex = 43;
            this.btClose.Text = Properties.Resources.Close;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // Inventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.dgInventDocs);
            this.Menu = this.mainMenu;
            this.Name = "Inventory";
            this.Text = Properties.Resources.InventoryList;
            this.Load += new System.EventHandler(this.Inventory_Load);
            this.Activated += new System.EventHandler(this.Inventory_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        public Inventory()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void Inventory_Load(object sender, System.EventArgs e)
        {
            UpdateInventDocsTab();
        }

        /// <summary>
        /// Creates a new, empty table on each call, replacing the one the grid was bound to. The
        /// table name must stay equal to the style's MappingName in DoTableStyle, or the grid will
        /// not apply that style.
        /// </summary>
        private void DoDataTabs()
        {
            //create the dataTable

            inventDocsTab = new DataTable();
            inventDocsTab.TableName = "inventDocTab";
            inventDocsTab.Columns.Clear();

            DataColumn clmnId = new DataColumn();
            clmnId.DataType = System.Type.GetType("System.Int32");
            clmnId.ColumnName = "Id";            
            clmnId.Caption = Properties.Resources.Number;
            clmnId.ReadOnly = true;
            // Id is unique, so two rows with the same document id during the fill raise a
            // constraint error.
            clmnId.Unique = true;
            inventDocsTab.Columns.Add(clmnId);

            DataColumn clmnDateDoc = new DataColumn();
            clmnDateDoc.DataType = System.Type.GetType("System.DateTime");
            clmnDateDoc.ColumnName = "DateDoc";
            clmnDateDoc.Caption = Properties.Resources.Date1;
            clmnDateDoc.ReadOnly = true;
            clmnDateDoc.Unique = false;
            inventDocsTab.Columns.Add(clmnDateDoc);

            DataColumn clmnManager = new DataColumn();
            clmnManager.DataType = System.Type.GetType("System.String");
            clmnManager.ColumnName = "Manager";
            clmnManager.Caption = Properties.Resources.Manager;
            clmnManager.Unique = false;
            clmnManager.ReadOnly = true;
            inventDocsTab.Columns.Add(clmnManager);           
        }

        /// <summary>
        /// Shows the three columns under resource captions at widths 40, 50 and 117. That is 207 in
        /// all, which fits within the grid's width of 232.
        /// </summary>
        private void DoTableStyle()
        {
            DataGridTableStyle invDocsTabStyle = new DataGridTableStyle();
            invDocsTabStyle.MappingName = "inventDocTab";

            // Forming a style for the grid
            invDocsTabStyle.GridColumnStyles.Clear(); //clear the collection of columns

            DataGridTextBoxColumn textColumn  = new DataGridTextBoxColumn();
            textColumn.MappingName = "Id";
            textColumn.HeaderText = Properties.Resources.Number;
            textColumn.Width = 40;
            invDocsTabStyle.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.MappingName = "DateDoc";
            textColumn.HeaderText = Properties.Resources.Date1;
            textColumn.Width = 50;
            invDocsTabStyle.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.MappingName = "Manager";
            textColumn.HeaderText = Properties.Resources.Manager;
            textColumn.Width = 117;
            invDocsTabStyle.GridColumnStyles.Add(textColumn);

            // Old styles are cleared and the new table is bound before the style is added. Only
            // this style is then attached, and it applies to the fresh table.
            this.dgInventDocs.TableStyles.Clear();
            this.dgInventDocs.DataSource = inventDocsTab;
            this.dgInventDocs.TableStyles.Add(invDocsTabStyle);
        }

        /// <summary>
        /// Opens a blank edit form without waiting for it. This list reloads when the form becomes
        /// active again.
        /// </summary>
        private void miNew_Click(object sender, System.EventArgs e)
        {
            InventoryEditForm inventoryEditForm = new InventoryEditForm();
            inventoryEditForm.Show();
        }

        private void miUpdate_Click(object sender, System.EventArgs e)
        {
            UpdateInventDocsTab();
        }

        /// <summary>
        /// Opens the selected document in the edit form. CurrentRowIndex is -1 when no row is
        /// selected. Otherwise it is used directly as an index into inventDocsTab.Rows, so the
        /// grid's row order must match the table's.
        /// </summary>
        private void dgInventDocs_Click(object sender, System.EventArgs e)
        {
            if(dgInventDocs.CurrentRowIndex != -1)
            {
                DataRow rowInventDoc = inventDocsTab.Rows[dgInventDocs.CurrentRowIndex];
                int docId = Convert.ToInt32(rowInventDoc["Id"].ToString());
                DateTime dateDoc = Convert.ToDateTime(rowInventDoc["DateDoc"].ToString());
                string manager = rowInventDoc["Manager"].ToString();

                InventoryEditForm inventoryEditForm = new InventoryEditForm(docId, dateDoc, manager);
                inventoryEditForm.Show();
            }
        }

        /// <summary>
        /// The order matters: the table must exist before the style binds it. The view model then
        /// receives the table by reference and fills it after binding, so the new rows appear in
        /// the grid.
        /// </summary>
        private void UpdateInventDocsTab()
        {
            // Copy data from the inventory documents database
            DoDataTabs();

            DoTableStyle();

            DataInventoryViewModel dataInventoryViewModel = new DataInventoryViewModel();
            dataInventoryViewModel.GetDocsInventory(ref inventDocsTab);
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads each time the form becomes active, so changes saved elsewhere appear in the
        /// list.
        /// </summary>
        private void Inventory_Activated(object sender, System.EventArgs e)
        {
            UpdateInventDocsTab();
        }
    }
}
