/*
 * A fixed 60 by 50 bordered tile that stacks lblNo over 40 percent of it and lblMarks over 60
 * percent; both labels are public for callers to fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// A judge's result: the judge number and the marks given
    /// </summary>
    public class UCResult : UserControl
    {
        public UCResult()
        {
            InitializeComponent();
        }

        private TableLayoutPanel tableLayoutPanel1;
        public Label lblNo;
        public Label lblMarks;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblNo = new Label();
            this.lblMarks = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMarks, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.Size = new Size(60, 50);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = Color.Gold;
            this.lblNo.Dock = DockStyle.Fill;
            this.lblNo.Margin = new Padding(0);
            this.lblNo.Name = "lblNo";
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "0";
            this.lblNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMarks
            // 
            this.lblMarks.BackColor = Color.White;
            this.lblMarks.Dock = DockStyle.Fill;
            this.lblMarks.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMarks.Margin = new Padding(0);
            this.lblMarks.Name = "lblMarks";
            this.lblMarks.TabIndex = 1;
            this.lblMarks.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UCResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCResult";
            this.Size = new Size(60, 50);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
