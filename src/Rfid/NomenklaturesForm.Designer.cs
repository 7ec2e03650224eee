using System.Data;
using System.Windows.Forms;

namespace Rfid
{
    partial class NomenklaturesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nomenklatureBindingSource = new BindingSource(this.components);
            this.bdRfidDataSet = new bdRfidDataSet();
            this.dgNomenklatures = new DataGrid();
            this.nomenklatureTableAdapter = new bdRfidDataSetTableAdapters.NomenklatureTableAdapter();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).BeginInit();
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
            this.bdRfidDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dgNomenklatures
            // 
            this.dgNomenklatures.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgNomenklatures.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgNomenklatures.DataSource = this.nomenklatureBindingSource;
            this.dgNomenklatures.GridLineColor = System.Drawing.SystemColors.WindowFrame;
            this.dgNomenklatures.Location = new System.Drawing.Point(4, 3);
            this.dgNomenklatures.Name = "dgNomenklatures";
            this.dgNomenklatures.SelectionForeColor = System.Drawing.SystemColors.Control;
            this.dgNomenklatures.Size = new System.Drawing.Size(231, 253);
            this.dgNomenklatures.TabIndex = 0;
            this.dgNomenklatures.Click += new System.EventHandler(this.dgNomenklatures_Click);
            // 
            // nomenklatureTableAdapter
            // 
            this.nomenklatureTableAdapter.ClearBeforeFill = true;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(4, 262);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(231, 30);
            this.btClose.TabIndex = 42;
            this.btClose.Text = Properties.Resources.Close;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // NomenklaturesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.dgNomenklatures);
            this.Name = "NomenklaturesForm";
            this.Text = Properties.Resources.DirNomenclature;
            this.Load += new System.EventHandler(this.NomenklaturesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nomenklatureBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdRfidDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGrid dgNomenklatures;
        private DataTable dataTable1;
        private bdRfidDataSet bdRfidDataSet;
        private BindingSource nomenklatureBindingSource;
        private bdRfidDataSetTableAdapters.NomenklatureTableAdapter nomenklatureTableAdapter;
        private Button btClose;
    }
}
