namespace LanbeVex.Forms
{
    partial class frmQuickText
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblQucikText = new gLabel.gLabel();
            this.SuspendLayout();
            // 
            // lblQucikText
            // 
            this.lblQucikText.BackColor = System.Drawing.Color.Transparent;
            this.lblQucikText.BorderWidth = 1F;
            this.lblQucikText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQucikText.FillType = gLabel.gLabel.eFillType.LinearGradient;
            this.lblQucikText.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.lblQucikText.Font = new System.Drawing.Font("Calibri", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQucikText.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblQucikText.Glow = 15;
            this.lblQucikText.GlowColor = System.Drawing.Color.Black;
            this.lblQucikText.Location = new System.Drawing.Point(0, 0);
            this.lblQucikText.MouseOver = false;
            this.lblQucikText.MouseOverColor = System.Drawing.Color.Gray;
            this.lblQucikText.Name = "lblQucikText";
            this.lblQucikText.PulseSpeed = 25;
            this.lblQucikText.Size = new System.Drawing.Size(1000, 400);
            this.lblQucikText.TabIndex = 0;
            this.lblQucikText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmQuickText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 400);
            this.Controls.Add(this.lblQucikText);
            this.Name = "frmQuickText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Text";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmQuickText_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public gLabel.gLabel lblQucikText;
    }
}
