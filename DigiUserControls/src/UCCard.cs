/*
 * A score card with a header button above a score button, where a timer swaps the score button's
 * gradient between two color pairs: the highlight pair (StartColor/EndColor) and the pair captured
 * when the card is built. The constructor copies the designer colors into both pairs, so blinking
 * shows no visible change until StartColor or EndColor is set. HighlightHighest(true) starts the
 * timer using BlinkFrequency as its interval. Each tick flips newColorsOn and repaints.
 * HighlightHighest(false) stops the timer and restores the captured colors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Score Card shown against each participant
    /// </summary>
    public class UCCard : UserControl
    {
        /// <summary>
        /// Must be at least 1 before HighlightHighest(true) is called, because Timer.Interval rejects
        /// values below 1.
        /// </summary>
        int blinkFrequency;
        /// <summary>
        /// Records which pair the last tick applied. HighlightHighest(false) does not reset it, so
        /// after a restart the first tick applies the original pair if the flag was left true.
        /// </summary>
        bool newColorsOn;
        public UCCard()
        {
            InitializeComponent();
            _startColor = txtContent.StartColor;
            _endColor = txtContent.EndColor;
            // The original pair is fixed here, so later changes to StartColor or EndColor do not
            // affect what ApplyOldColor restores.
            _oldStartColor = txtContent.StartColor;
            _oldEndColor = txtContent.EndColor;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!newColorsOn)
            {
                ApplyNewColor();
                newColorsOn = true;
            }
            else
            {
                ApplyOldColor();
                newColorsOn = false;
            }
            // Invalidate queues a repaint of the score button so the swapped colors actually
            // appear.
            this.txtContent.Invalidate();
        }

        /// <summary>
        /// Makes the card blink if it has highest score in the event.
        /// </summary>
        /// <param name="val"></param>
        public void HighlightHighest(bool val)
        {
            if (val)
            {
                // The interval is read on each start, so a changed BlinkFrequency only takes effect
                // on the next start.
                timer1.Interval = blinkFrequency;
                timer1.Start();
            }
            else
            {
                timer1.Stop();
                // Restores the original pair so a card stopped mid-blink does not stay in
                // highlight colors.
                ApplyOldColor();
            }
        }
        /// <summary>
        /// Gets or sets the blink interval of the card when highest score
        /// </summary>
        public int BlinkFrequency
        {
            get { return blinkFrequency; }
            set { blinkFrequency = value; }
        }
        Color _startColor;
        /// <summary>
        /// Gets or sets the primary color of the card
        /// </summary>
        public Color StartColor
        {
            get { return _startColor; }
            set { _startColor = value; }
        }
        Color _endColor;
        /// <summary>
        /// Gets or sets the secondary color of the card
        /// </summary>
        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }

        private void ApplyNewColor()
        {
            this.txtContent.StartColor = StartColor;
            this.txtContent.EndColor = EndColor;
        }

        Color _oldStartColor, _oldEndColor;
        private void ApplyOldColor()
        {
            this.txtContent.StartColor = _oldStartColor;
            this.txtContent.EndColor = _oldEndColor;
        }

        /// <summary>
        /// Gets or sets the score 
        /// </summary>
        public string Score
        {
            get { return this.txtContent.Text; }
            set { this.txtContent.Text = value; this.txtContent.Invalidate(); }
        }
        
        /// <summary>
        /// Gets or sets heading of the card
        /// </summary>
        public string Header
        {
            set { this.txtHeader.Text = value; }
        }
        
        /// <summary>
        /// Write-only. It sets just the two inner buttons and leaves the card's own inherited
        /// Enabled state unchanged.
        /// </summary>
        public bool Enabled
        {
            set { this.txtHeader.Enabled = value; this.txtContent.Enabled = value; }
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private DigiButton txtContent;
        private DigiButton txtHeader;
        private System.Windows.Forms.Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The timer was created inside components, so this also disposes timer1.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtContent = new DigiButton();
            this.txtHeader = new DigiButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.txtContent, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtHeader, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30.23256F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 69.76744F));
            this.tableLayoutPanel1.Size = new Size(284, 272);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtContent
            // 
            this.txtContent.Angle = 90F;
            this.txtContent.Dock = DockStyle.Fill;
            this.txtContent.DynamicFontSize = true;
            this.txtContent.EndColor = Color.Gold;
            this.txtContent.EndHoverColor = Color.White;
            this.txtContent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtContent.Location = new Point(0, 82);
            this.txtContent.Margin = new Padding(0);
            this.txtContent.MouseClickedColor = SystemColors.Highlight;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(284, 190);
            this.txtContent.StartColor = Color.Firebrick;
            this.txtContent.StartHoverColor = SystemColors.ActiveCaption;
            this.txtContent.TabIndex = 0;
            this.txtContent.Text = "0";
            this.txtContent.UseVisualStyleBackColor = true;
            // 
            // txtHeader
            // 
            this.txtHeader.Angle = 90F;
            this.txtHeader.Dock = DockStyle.Fill;
            this.txtHeader.DynamicFontSize = true;
            this.txtHeader.EndColor = Color.DarkOrange;
            this.txtHeader.EndHoverColor = Color.White;
            this.txtHeader.Location = new Point(0, 0);
            this.txtHeader.Margin = new Padding(0);
            this.txtHeader.MouseClickedColor = SystemColors.Highlight;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new Size(284, 82);
            this.txtHeader.StartColor = Color.White;
            this.txtHeader.StartHoverColor = SystemColors.ActiveCaption;
            this.txtHeader.TabIndex = 1;
            this.txtHeader.Text = "0";
            this.txtHeader.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // UCCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCCard";
            this.Size = new Size(284, 272);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
