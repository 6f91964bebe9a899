namespace LanbeVex.Forms
{
    partial class frmFlashPlayer
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.lblFlash = new gLabel.gLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblFlash
            // 
            this.lblFlash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlash.Font = new System.Drawing.Font("Arial", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Orange,
        System.Drawing.Color.Gold,
        System.Drawing.Color.LimeGreen,
        System.Drawing.Color.DeepSkyBlue,
        System.Drawing.Color.Violet};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.2F,
        0.4F,
        0.6F,
        0.8F,
        1F};
            this.lblFlash.ForeColorBlend = cBlendItems1;
            this.lblFlash.Glow = 8;
            this.lblFlash.GlowColor = System.Drawing.Color.White;
            this.lblFlash.Location = new System.Drawing.Point(0, 0);
            this.lblFlash.Name = "lblFlash";
            this.lblFlash.Pulse = true;
            this.lblFlash.PulseSpeed = 25;
            this.lblFlash.Size = new System.Drawing.Size(800, 600);
            this.lblFlash.TabIndex = 0;
            this.lblFlash.Text = "It's a tie!";
            this.lblFlash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFlash.Click += new System.EventHandler(this.frmFlashPlayer_Close);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmFlashPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblFlash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmFlashPlayer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFlashPlayer_Close);
            this.ResumeLayout(false);
        }

        #endregion

        protected gLabel.gLabel lblFlash;
        private System.Windows.Forms.Timer timer1;
    }
}
