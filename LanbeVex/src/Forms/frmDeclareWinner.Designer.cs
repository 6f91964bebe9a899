namespace LanbeVex.Forms
{
    partial class frmDeclareWinner
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnYes = new DigiUserControls.DigiButton();
            this.btnNo = new DigiUserControls.DigiButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg = new gLabel.gLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Angle = 90F;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.DynamicFontSize = true;
            this.btnYes.EndColor = System.Drawing.Color.Tomato;
            this.btnYes.EndHoverColor = System.Drawing.Color.Gold;
            this.btnYes.Location = new System.Drawing.Point(74, 22);
            this.btnYes.MouseClickedColor = System.Drawing.SystemColors.Highlight;
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(84, 33);
            this.btnYes.StartColor = System.Drawing.Color.Gold;
            this.btnYes.StartHoverColor = System.Drawing.Color.Tomato;
            this.btnYes.TabIndex = 23;
            this.btnYes.Text = "Ok";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnNo
            // 
            this.btnNo.Angle = 90F;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.DynamicFontSize = true;
            this.btnNo.EndColor = System.Drawing.Color.Tomato;
            this.btnNo.EndHoverColor = System.Drawing.Color.Gold;
            this.btnNo.Location = new System.Drawing.Point(204, 22);
            this.btnNo.MouseClickedColor = System.Drawing.SystemColors.Highlight;
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(84, 33);
            this.btnNo.StartColor = System.Drawing.Color.Gold;
            this.btnNo.StartHoverColor = System.Drawing.Color.Tomato;
            this.btnNo.TabIndex = 24;
            this.btnNo.Text = "Cancel";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMsg, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.43903F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.56097F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 169);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNo);
            this.panel1.Controls.Add(this.btnYes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(363, 75);
            this.panel1.TabIndex = 0;
            // 
            // lblMsg
            // 
            this.lblMsg.BorderWidth = 1F;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Feather = 80;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblMsg.ForeColorBlend = cBlendItems1;
            this.lblMsg.Glow = 12;
            this.lblMsg.GlowColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(3, 0);
            this.lblMsg.MouseOver = false;
            this.lblMsg.MouseOverColor = System.Drawing.Color.Gray;
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.PulseSpeed = 25;
            this.lblMsg.Size = new System.Drawing.Size(363, 88);
            this.lblMsg.TabIndex = 20;
            this.lblMsg.Text = "There are still performers in the queue! Do you really want to declare a winner?";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDeclareWinner
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(369, 169);
            this.Color1 = System.Drawing.Color.DarkRed;
            this.Color2 = System.Drawing.Color.Orange;
            this.ColorAngle = -90F;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeclareWinner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.TopMost = true;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmDeclareWinner_KeyUp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DigiUserControls.DigiButton btnYes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DigiUserControls.DigiButton btnNo;
        public gLabel.gLabel lblMsg;
        private System.Windows.Forms.Timer timer1;
    }
}
