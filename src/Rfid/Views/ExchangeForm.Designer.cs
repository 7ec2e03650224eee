namespace Rfid.Views
{
    public partial class ExchangeForm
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
            this.btDownload = new System.Windows.Forms.Button();
            this.btUnload = new System.Windows.Forms.Button();
            this.lbResult = new System.Windows.Forms.Label();
            this.pbStateExchange = new System.Windows.Forms.ProgressBar();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btDownload
            // 
            this.btDownload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.btDownload.Location = new System.Drawing.Point(15, 24);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(204, 30);
            this.btDownload.TabIndex = 0;
            this.btDownload.Text = Properties.Resources.Download;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // btUnload
            // 
            this.btUnload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.btUnload.Location = new System.Drawing.Point(15, 70);
            this.btUnload.Name = "btUnload";
            this.btUnload.Size = new System.Drawing.Size(204, 30);
            this.btUnload.TabIndex = 1;
            this.btUnload.Text = Properties.Resources.Unload;
            this.btUnload.Click += new System.EventHandler(this.btUnload_Click);
            // 
            // lbResult
            // 
            this.lbResult.Location = new System.Drawing.Point(15, 150);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(204, 90);
            // 
            // pbStateExchange
            // 
            this.pbStateExchange.Location = new System.Drawing.Point(15, 116);
            this.pbStateExchange.Name = "pbStateExchange";
            this.pbStateExchange.Size = new System.Drawing.Size(204, 20);
            this.pbStateExchange.Visible = false;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(15, 258);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(204, 30);
            this.btClose.TabIndex = 42;
            this.btClose.Text = Properties.Resources.Close;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // ExchangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.pbStateExchange);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.btUnload);
            this.Controls.Add(this.btDownload);
            this.Name = "ExchangeForm";
            this.Text = Properties.Resources.Exchange1C;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btDownload;
        private System.Windows.Forms.Button btUnload;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.ProgressBar pbStateExchange;
        private System.Windows.Forms.Button btClose;
    }
}
