namespace LanbeVex.Forms
{
    partial class frmSecondarySplash
    {
        private System.Windows.Forms.PictureBox pbxSplash;
        private System.Windows.Forms.OpenFileDialog openImageDialog;
        public FormTools.Components.GSharpLabel lblDemoDeterrent;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pbxSplash = new System.Windows.Forms.PictureBox();
            this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblDemoDeterrent = new FormTools.Components.GSharpLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxSplash
            // 
            this.pbxSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxSplash.Location = new System.Drawing.Point(0, 0);
            this.pbxSplash.Name = "pbxSplash";
            this.pbxSplash.Size = new System.Drawing.Size(284, 262);
            this.pbxSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxSplash.TabIndex = 0;
            this.pbxSplash.TabStop = false;
            this.pbxSplash.Click += new System.EventHandler(this.pbxSplash_Click);
            // 
            // lblDemoDeterrent
            // 
            this.lblDemoDeterrent.BackColor = System.Drawing.Color.Transparent;
            this.lblDemoDeterrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDemoDeterrent.Font = new System.Drawing.Font("Arial", 63F, System.Drawing.FontStyle.Bold);
            this.lblDemoDeterrent.GlowSize = 25;
            this.lblDemoDeterrent.Location = new System.Drawing.Point(0, 0);
            this.lblDemoDeterrent.Name = "lblDemoDeterrent";
            this.lblDemoDeterrent.Size = new System.Drawing.Size(284, 262);
            this.lblDemoDeterrent.TabIndex = 1;
            this.lblDemoDeterrent.Text = "DEMO";
            this.lblDemoDeterrent.Visible = false;
            // 
            // frmSecondarySplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.lblDemoDeterrent);
            this.Controls.Add(this.pbxSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSecondarySplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplash)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
