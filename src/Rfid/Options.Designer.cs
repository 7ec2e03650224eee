namespace Rfid
{
    public partial class Options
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btChoosePath = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 20);
            this.label1.Text = Properties.Resources.ExchangeFolderPath;
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(12, 53);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(179, 27);
            this.tbPath.TabIndex = 1;
            // 
            // btChoosePath
            // 
            this.btChoosePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btChoosePath.Location = new System.Drawing.Point(197, 53);
            this.btChoosePath.Name = "btChoosePath";
            this.btChoosePath.Size = new System.Drawing.Size(30, 27);
            this.btChoosePath.TabIndex = 2;
            this.btChoosePath.Text = "...";
            this.btChoosePath.Click += new System.EventHandler(this.btChoosePath_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btChoosePath);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.label1);
            this.Name = "Options";
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button btChoosePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
