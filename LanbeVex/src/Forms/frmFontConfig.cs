/*
 * A single shared dialog where the user picks a font family, style, underline and strikeout, nine
 * gradient text colours, two background colours and an optional background image, and sees them on
 * a preview label before Save writes them into Options.QFont. The constructor fills the font list.
 * Load copies the stored player font into the list and the style buttons. Shown paints the colour
 * panels from the stored colours, then attaches the change handlers and loads the size, preview
 * font and background settings. Each style or family change rebuilds the preview through
 * PopulateStyleSheet. Save and Cancel detach the handlers, and only Save copies the preview back
 * to the options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// Derives from frmParent, whose Color1, Color2 and ColorAngle properties are set at the end of
    /// InitializeComponent.
    /// </summary>
    public class frmFontConfig : frmParent
    {
        #region VARIABLE DECLARATIONS
        //varibale declarations for this instance
        DigiUserControls.ComboBoxFontItem playerFont;
        DigiUserControls.ComboBoxFontItem scoreFont;
        /// <summary>
        /// The single instance handed out by GetInstance; Dispose sets it back to null so the next
        /// request builds a fresh form.
        /// </summary>
        static frmFontConfig frm;
        Color[] DefaultColor;
        DigiUserControls.DigiButton btnOk;
        TableLayoutPanel tableLayoutPanel1;
        gLabel.gLabel gLabel1;
        Panel panel1;
        DigiUserControls.DigiButton btnCancel;
        DigiUserControls.FontComboBox cmbFonList;
        /// <summary>
        /// The newest preview font built by PopulateStyleSheet and assigned to lblResult.
        /// </summary>
        System.Drawing.Font sampleFont = null;
        System.ComponentModel.IContainer components = null;
        GroupBox groupBox1;
        GroupBox groupBox2;
        RadioButton rdbBoldItalic;
        RadioButton rdbBold;
        RadioButton rdbItalic;
        RadioButton rdbRegular;
        CheckBox chkbUnderline;
        CheckBox chkbStrikeOut;
        Label label1;
        GroupBox groupBox3;
        /// <summary>
        /// The preview label; on Save its Font and ForeColorBlend.iColor become the stored player
        /// font and font colours.
        /// </summary>
        internal gLabel.gLabel lblResult;
        private GroupBox grpColors;
        private RadioButton rdbMultiColor;
        private RadioButton rdbSolidColor;
        /// <summary>
        /// The nine foreground colour swatches, tagged "1" to "9" in grpColors; GetPanel finds them
        /// by that tag.
        /// </summary>
        internal Panel cpnl3;
        internal Panel cpnl2;
        internal Panel cpnl5;
        internal Panel cpnl8;
        internal Panel cpnl7;
        internal Panel cpnl9;
        internal Panel cpnl4;
        internal Panel cpnl6;
        internal Panel cpnl1;
        private ColorDialog colorDialog1;
        private ComboBox cmbFontSize;
        private Label label2;
        private GroupBox groupBox4;
        /// <summary>
        /// The two background colour swatches, stored on Save as Color1 and Color2 line colours;
        /// they sit in groupBox4, so GetPanel never returns them.
        /// </summary>
        internal Panel pnlColor1;
        internal Panel pnlColor2;
        private DigiUserControls.DigiButton btnBrowse;
        private TextBox txtImagePath;
        private CheckBox chkbUseImage;
        #endregion
        private OpenFileDialog openFileDialog1;
        private CheckBox chkbTiled;
        #region ON FORM INITIALIZATION
        /// <summary>
        /// Private so instances come only from GetInstance.
        /// </summary>
        private frmFontConfig()
        {
            InitializeComponent();

            // The list must be filled here, before Load tries to select the stored family in it.
            cmbFonList.Populate(true);
            DefaultColor = new Color[]{Color.FromArgb(255,255,255),  Color.FromArgb(135,206,250),  Color.FromArgb(255,128,0),
                              Color.FromArgb(124,252,0),  Color.FromArgb(255,255,255), Color.FromArgb(255,128,0), Color.FromArgb(0,255,0), Color.FromArgb(255,255,0),Color.White };
        }
        /// <summary>
        /// on form shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmFontConfig_Shown(object sender, EventArgs e)
        {
            cmbFonList.Focus();
            FormulateFontColors();
            // Handlers are attached only now, after Load has set the style buttons, so that setup
            // does not trigger preview rebuilds; each attach must be matched by the detach in Save
            // or Cancel.
            cmbFonList.SelectedIndexChanged += new System.EventHandler(cmbFonList_SelectedIndexChanged);
            RegisterAllEvents();
            cmbFontSize.SelectedItem = LanbeVex.Classes.Options.QFont.FontSize.ToString();
            // This replaces the preview font with the stored one, at whatever size it was saved
            // with, until the first style or family change rebuilds it at 42.
            lblResult.Font = (System.Drawing.Font)LanbeVex.Classes.Options.QFont.PlayerFont;
            chkbTiled.Checked = LanbeVex.Classes.Options.QFont.BacgroundTile;
            chkbUseImage.Checked = LanbeVex.Classes.Options.QFont.UseBackground;
            txtImagePath.Text = LanbeVex.Classes.Options.QFont.BackgroundPath;
            pnlColor1.BackColor = LanbeVex.Classes.Options.QFont.Color1.LineColor;
            pnlColor2.BackColor = LanbeVex.Classes.Options.QFont.Color2.LineColor;
        }
        /// <summary>
        /// sets colors for the sample 
        /// </summary>
        void FormulateFontColors()
        {
            Color[] arr = LanbeVex.Classes.Options.QFont.FontColor;
            // Stored colour v goes to the panel tagged v, e.g. arr[0] to cpnl1; only tags 1 to 9
            // exist, so an array of more than nine colours gets a null panel and throws.
            for (int v = 1; v <= arr.Length; v++)
            {
                Panel p = GetPanel(v);
                p.BackColor = arr[v - 1];
                p.Refresh();
            }
            // Copies the freshly painted panels into the preview gradient.
            ApplyColor();
        }

        /// <summary>
        /// return instance of (singleton) form
        /// </summary>
        /// <returns></returns>
        public static frmFontConfig GetInstance()
        {
            if (frm == null)
                frm = new frmFontConfig();
            return frm;
        }
        /// <summary>
        /// get the respective panel
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        Panel GetPanel(int val)
        {
            Panel p = null;
            // Linear search of grpColors by Tag text; returns the first match, or null when no
            // panel carries that number.
            foreach (Control c in grpColors.Controls)
            {
                if (c is Panel && c.Tag.ToString().Equals(val.ToString()))
                {
                    p = c as Panel;
                    break;
                }
            }
            return p;
        }
        #endregion
        #region BUTTON CLICK EVENTS
        //Ok button clicked
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Removing a new delegate works because delegates compare equal by target and method,
            // so this detaches the one attached in Shown.
            cmbFonList.SelectedIndexChanged -= new EventHandler(cmbFonList_SelectedIndexChanged);
            UnRegisterAllEvents();
            this.Visible = false;
            // Rebuilds the preview from the current controls so the font saved below is the
            // 42-point one with the chosen family and style, not the one Shown loaded.
            PopulateStyleSheet();

            LanbeVex.Classes.Options.QFont.PlayerFont = (LanbeVex.Classes.SerializableFont)lblResult.Font;
            // The nine colours ApplyColor last put into the blend, in panel order 1 to 9.
            LanbeVex.Classes.Options.QFont.FontColor = lblResult.ForeColorBlend.iColor; //Color for lblResult
            // With no size selected SelectedItem is null and Convert.ToInt32 returns 0.
            LanbeVex.Classes.Options.QFont.FontSize = Convert.ToInt32(cmbFontSize.SelectedItem);
            LanbeVex.Classes.Options.QFont.UseBackground = chkbUseImage.Checked;
            LanbeVex.Classes.Options.QFont.BacgroundTile = chkbTiled.Checked;
            LanbeVex.Classes.Options.QFont.BackgroundPath = txtImagePath.Text;
            LanbeVex.Classes.Options.QFont.Color1.LineColor = pnlColor1.BackColor;
            LanbeVex.Classes.Options.QFont.Color2.LineColor = pnlColor2.BackColor;
            this.Close();
        }

        /// <summary>
        /// All six style controls route to PopulateStyleSheet; calling this twice without
        /// UnRegisterAllEvents would attach every handler twice.
        /// </summary>
        private void RegisterAllEvents()
        {
            rdbBold.CheckedChanged += new System.EventHandler(this.rdbBold_CheckedChanged);
            rdbItalic.CheckedChanged += new System.EventHandler(this.rdbItalic_CheckedChanged);
            rdbRegular.CheckedChanged += new System.EventHandler(this.rdbRegular_CheckedChanged);
            rdbBoldItalic.CheckedChanged += new System.EventHandler(this.rdbBoldItalic_CheckedChanged);
            chkbStrikeOut.CheckedChanged += new System.EventHandler(this.chkbStrikeOut_CheckedChanged);
            chkbUnderline.CheckedChanged += new System.EventHandler(this.chkbUnderline_CheckedChanged);
        }

        private void UnRegisterAllEvents()
        {
            rdbBold.CheckedChanged -= new System.EventHandler(this.rdbBold_CheckedChanged);
            rdbItalic.CheckedChanged -= new System.EventHandler(this.rdbItalic_CheckedChanged);
            rdbRegular.CheckedChanged -= new System.EventHandler(this.rdbRegular_CheckedChanged);
            rdbBoldItalic.CheckedChanged -= new System.EventHandler(this.rdbBoldItalic_CheckedChanged);
            chkbStrikeOut.CheckedChanged -= new System.EventHandler(this.chkbStrikeOut_CheckedChanged);
            chkbUnderline.CheckedChanged -= new System.EventHandler(this.chkbUnderline_CheckedChanged);

        }

        #region FONT STYLE CONTROLS CLICK EVENTS

        private void chkbUnderline_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }

        private void chkbStrikeOut_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }

        private void rdbBoldItalic_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }

        private void rdbItalic_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }

        private void rdbBold_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }

        private void rdbRegular_CheckedChanged(object sender, EventArgs e)
        {
            PopulateStyleSheet();
        }
        #endregion
        /// <summary>
        /// populates controls with player's specified font
        /// </summary>
        private void PopulatePlayerFont()
        {
            // Any failure here, such as a missing stored font, is swallowed and leaves the list
            // and style buttons at their designer state (Regular checked).
            try
            {
                DigiUserControls.ComboBoxFontItem item = new DigiUserControls.ComboBoxFontItem();
                item.Text = LanbeVex.Classes.Options.QFont.PlayerFont.FontValue.FontFamily.Name;
                item.Font = (System.Drawing.Font)LanbeVex.Classes.Options.QFont.PlayerFont;
                playerFont = item;
                cmbFonList.Text = LanbeVex.Classes.Options.QFont.PlayerFont.FontValue.FontFamily.Name;
                cmbFonList.SelectedItem = item;

                // Runs while the style handlers are still detached, so setting the buttons does
                // not rebuild the preview.
                SetPlayerAttributes();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Load runs before Shown, so the stored style is in the buttons before the handlers are
        /// hooked.
        /// </summary>
        private void frmFontConfig_Load(object sender, EventArgs e)
        {
            PopulatePlayerFont();
        }

        //cancel button clicked
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching Options.QFont, so every change made in the dialog is
            // dropped.
            cmbFonList.SelectedIndexChanged -= new EventHandler(cmbFonList_SelectedIndexChanged);
            UnRegisterAllEvents();
            this.Close();
        }
        #endregion

        #region FONT STYLING PROCESSES
        /// <summary>
        /// restyles lblResult when a font is chosen
        /// </summary>
        private void cmbFonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; the preview is then left as it is.
            if (cmbFonList.SelectedIndex > -1)
                PopulateStyleSheet();
        }

        /// <summary>
        /// does the actual styling of lblResult
        /// </summary>
        private void PopulateStyleSheet()
        {
            // Reads the item at SelectedIndex; with no font selected (the stored family is not in
            // the list), the sample keeps its own family.
            sampleFont = new Font(cmbFonList.SelectedIndex > -1 ? (cmbFonList.Items[cmbFonList.SelectedIndex] as DigiUserControls.ComboBoxFontItem).Font.FontFamily : lblResult.Font.FontFamily, 42, FontStyle.Regular);
            FontStyle fs = FontStyle.Regular;
            // The four style buttons share groupBox1, so at most one is checked; Regular falls
            // through to FontStyle.Regular. Example: Bold with Underline checked gives Bold |
            // Underline.
            if (rdbBold.Checked)
                fs = FontStyle.Bold;
            else if (rdbItalic.Checked)
                fs = FontStyle.Italic;
            else if (rdbBoldItalic.Checked)
                fs = (FontStyle.Bold | FontStyle.Italic);
            if (chkbStrikeOut.Checked)
                fs |= FontStyle.Strikeout;
            if (chkbUnderline.Checked)
                fs |= FontStyle.Underline;

            // 42 is a fixed preview size. cmbFontSize does not affect the sample. The regular font
            // above is only a step and is freed.
            using (Font regular = sampleFont) sampleFont = new Font(regular.FontFamily, 42, fs);
            // Invalidate makes the gradient label repaint with the new font.
            lblResult.Font = sampleFont;
            lblResult.Invalidate();
        }

        /// <summary>
        /// Set the specified score font.
        /// </summary>
        private void SetScoreAttributes()
        {
            bool strikeout = scoreFont.Font.Strikeout;
            bool underline = scoreFont.Font.Underline;
            //bold italic
            if (scoreFont.Font.Bold && scoreFont.Font.Italic)
                rdbBoldItalic.Checked = true;
            //Bold
            else if (scoreFont.Font.Bold)
            {
                try
                {
                    rdbBold.Checked = true;
                }
                catch (Exception) { }
            }
            else if (scoreFont.Font.Italic)
                rdbItalic.Checked = true;
            else
                rdbRegular.Checked = true;
            chkbStrikeOut.Checked = strikeout;
            chkbUnderline.Checked = underline;
        }
        /// <summary>
        /// Sets the specified player font.
        /// </summary>
        private void SetPlayerAttributes()
        {
            // Underline and strikeout are read first and applied after the style button, since
            // checking a radio button can run style handlers when they are attached.
            bool strikeout = playerFont.Font.Strikeout;
            bool underline = playerFont.Font.Underline;

            // Bold and italic together map to the BoldItalic button; checking any one button
            // clears the others in the group.
            if (playerFont.Font.Bold && playerFont.Font.Italic)
                rdbBoldItalic.Checked = true;
            else if (playerFont.Font.Bold)
                rdbBold.Checked = true;
            else if (playerFont.Font.Italic)
                rdbItalic.Checked = true;
            else
                rdbRegular.Checked = true;
            chkbStrikeOut.Checked = strikeout;
            chkbUnderline.Checked = underline;
        }
        #endregion
        #region CONTROL EVENTS
        /// <summary>
        /// Event fired when mouse enters panel.
        /// </summary>
        private void cpnl9_MouseHover(object sender, EventArgs e)
        {
            // Wired to MouseEnter of all eleven colour panels; a single border marks the swatch
            // under the mouse, and MouseLeave restores the 3D border.
            Panel clr = sender as Panel;
            try
            {
                clr.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception)
            {
                clr.BorderStyle = BorderStyle.Fixed3D;
            }
        }
        /// <summary>
        /// Event fired when mouse leaves panel.
        /// </summary>
        private void cpnl9_MouseLeave(object sender, EventArgs e)
        {
            Panel clr = sender as Panel;
            try
            {
                clr.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Method fired to apply choosen colors to lblResult.
        /// </summary>
        private void ApplyColor()
        {
            // Panel order here matches tags 1 to 9, so index i holds the swatch tagged i + 1, the
            // same mapping FormulateFontColors uses when loading.
            lblResult.ForeColorBlend.iColor = new Color[] { cpnl1.BackColor, cpnl2.BackColor, cpnl3.BackColor, cpnl4.BackColor,
                cpnl5.BackColor, cpnl6.BackColor, cpnl7.BackColor, cpnl8.BackColor, cpnl9.BackColor };

            lblResult.Invalidate();
        }
        /// <summary>
        /// Method fired when a color chooser panel clicked.
        /// </summary>
        private void cpnl1_Click(object sender, EventArgs e)
        {
            // Shared by all eleven swatches; the dialog opens on the swatch's current colour and a
            // cancelled dialog leaves it unchanged.
            Panel clr = sender as Panel;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = clr.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                clr.BackColor = colorDialog1.Color;
            }
            // Runs even when the dialog was cancelled or a background swatch was clicked, which
            // just re-applies the current foreground panels.
            ApplyColor();
        }
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only fills the path box; the file is not opened or checked here, and the path is
            // stored as typed on Save.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtImagePath.Text = this.openFileDialog1.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the static instance here lets GetInstance build a new form after this one
            // is closed and disposed.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The font size list offers 50 to 200, and the Solid and Multi Color
        /// buttons are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            btnOk = new DigiUserControls.DigiButton();
            btnCancel = new DigiUserControls.DigiButton();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            gLabel1 = new gLabel.gLabel();
            panel1 = new System.Windows.Forms.Panel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            chkbTiled = new System.Windows.Forms.CheckBox();
            btnBrowse = new DigiUserControls.DigiButton();
            txtImagePath = new System.Windows.Forms.TextBox();
            chkbUseImage = new System.Windows.Forms.CheckBox();
            pnlColor1 = new System.Windows.Forms.Panel();
            pnlColor2 = new System.Windows.Forms.Panel();
            cmbFontSize = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            grpColors = new System.Windows.Forms.GroupBox();
            cpnl6 = new System.Windows.Forms.Panel();
            cpnl1 = new System.Windows.Forms.Panel();
            cpnl3 = new System.Windows.Forms.Panel();
            cpnl2 = new System.Windows.Forms.Panel();
            cpnl5 = new System.Windows.Forms.Panel();
            cpnl8 = new System.Windows.Forms.Panel();
            cpnl7 = new System.Windows.Forms.Panel();
            cpnl9 = new System.Windows.Forms.Panel();
            cpnl4 = new System.Windows.Forms.Panel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            lblResult = new gLabel.gLabel();
            label1 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rdbSolidColor = new System.Windows.Forms.RadioButton();
            chkbUnderline = new System.Windows.Forms.CheckBox();
            chkbStrikeOut = new System.Windows.Forms.CheckBox();
            rdbMultiColor = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rdbBoldItalic = new System.Windows.Forms.RadioButton();
            rdbBold = new System.Windows.Forms.RadioButton();
            rdbItalic = new System.Windows.Forms.RadioButton();
            rdbRegular = new System.Windows.Forms.RadioButton();
            cmbFonList = new DigiUserControls.FontComboBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox4.SuspendLayout();
            grpColors.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files|*.*";
            // 
            // btnOk
            // 
            btnOk.Angle = 90F;
            btnOk.DynamicFontSize = true;
            btnOk.EndColor = System.Drawing.Color.Tomato;
            btnOk.EndHoverColor = System.Drawing.Color.Gold;
            btnOk.Location = new System.Drawing.Point(231, 519);
            btnOk.MouseClickedColor = SystemColors.Highlight;
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(108, 36);
            btnOk.StartColor = System.Drawing.Color.Gold;
            btnOk.StartHoverColor = System.Drawing.Color.Tomato;
            btnOk.TabIndex = 23;
            btnOk.Text = "Save";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Angle = 90F;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.DynamicFontSize = true;
            btnCancel.EndColor = System.Drawing.Color.Tomato;
            btnCancel.EndHoverColor = System.Drawing.Color.Gold;
            btnCancel.Location = new System.Drawing.Point(449, 519);
            btnCancel.MouseClickedColor = SystemColors.Highlight;
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(108, 36);
            btnCancel.StartColor = System.Drawing.Color.Gold;
            btnCancel.StartHoverColor = System.Drawing.Color.Tomato;
            btnCancel.TabIndex = 24;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(gLabel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.12121F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.87878F));
            tableLayoutPanel1.Size = new System.Drawing.Size(794, 643);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // gLabel1
            // 
            gLabel1.BorderWidth = 1F;
            gLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            gLabel1.Feather = 50;
            gLabel1.FillType = gLabel.gLabel.eFillType.LinearGradient;
            gLabel1.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            gLabel1.Font = new System.Drawing.Font("Calibri", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            gLabel1.ForeColor = System.Drawing.Color.Goldenrod;
            cBlendItems1.iColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 128, 0), Color.FromArgb(124, 252, 0), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 160, 122), Color.FromArgb(255, 255, 255), Color.FromArgb(0, 250, 154), Color.FromArgb(255, 255, 0), Color.White };
            cBlendItems1.iPoint = new float[] { 0F, 0.202847F, 0.3451957F, 0.4412811F, 0.5729538F, 0.6761566F, 0.7793595F, 0.9003559F, 1F };
            gLabel1.ForeColorBlend = cBlendItems1;
            gLabel1.Glow = 35;
            gLabel1.GlowColor = System.Drawing.Color.Black;
            gLabel1.Location = new System.Drawing.Point(3, 0);
            gLabel1.MouseOver = false;
            gLabel1.Name = "gLabel1";
            gLabel1.Pulse = true;
            gLabel1.PulseSpeed = 50;
            gLabel1.Size = new System.Drawing.Size(788, 77);
            gLabel1.TabIndex = 2;
            gLabel1.Text = "Font Configuration";
            gLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox4);
            panel1.Controls.Add(cmbFontSize);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(grpColors);
            panel1.Controls.Add(groupBox3);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(cmbFonList);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOk);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 80);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(788, 560);
            panel1.TabIndex = 0;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(chkbTiled);
            groupBox4.Controls.Add(btnBrowse);
            groupBox4.Controls.Add(txtImagePath);
            groupBox4.Controls.Add(chkbUseImage);
            groupBox4.Controls.Add(pnlColor1);
            groupBox4.Controls.Add(pnlColor2);
            groupBox4.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox4.Location = new System.Drawing.Point(20, 305);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(749, 72);
            groupBox4.TabIndex = 41;
            groupBox4.TabStop = false;
            groupBox4.Text = "BackColor Selection";
            // 
            // chkbTiled
            // 
            chkbTiled.AutoSize = true;
            chkbTiled.Location = new System.Drawing.Point(160, 32);
            chkbTiled.Name = "chkbTiled";
            chkbTiled.Size = new System.Drawing.Size(62, 30);
            chkbTiled.TabIndex = 50;
            chkbTiled.Text = "Tile";
            chkbTiled.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            btnBrowse.Angle = 90F;
            btnBrowse.DynamicFontSize = true;
            btnBrowse.EndColor = System.Drawing.Color.Tomato;
            btnBrowse.EndHoverColor = System.Drawing.Color.Gold;
            btnBrowse.Location = new System.Drawing.Point(630, 30);
            btnBrowse.MouseClickedColor = SystemColors.Highlight;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(82, 28);
            btnBrowse.StartColor = System.Drawing.Color.Gold;
            btnBrowse.StartHoverColor = System.Drawing.Color.Tomato;
            btnBrowse.TabIndex = 49;
            btnBrowse.Text = "Browse";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += new System.EventHandler(btnBrowse_Click);
            // 
            // txtImagePath
            // 
            txtImagePath.Location = new System.Drawing.Point(411, 27);
            txtImagePath.Name = "txtImagePath";
            txtImagePath.Size = new System.Drawing.Size(195, 33);
            txtImagePath.TabIndex = 48;
            // 
            // chkbUseImage
            // 
            chkbUseImage.AutoSize = true;
            chkbUseImage.Location = new System.Drawing.Point(15, 31);
            chkbUseImage.Name = "chkbUseImage";
            chkbUseImage.Size = new System.Drawing.Size(123, 30);
            chkbUseImage.TabIndex = 47;
            chkbUseImage.Text = "Use Image";
            chkbUseImage.UseVisualStyleBackColor = true;
            // 
            // pnlColor1
            // 
            pnlColor1.BackColor = System.Drawing.Color.Red;
            pnlColor1.BorderStyle = BorderStyle.Fixed3D;
            pnlColor1.Location = new System.Drawing.Point(303, 26);
            pnlColor1.Name = "pnlColor1";
            pnlColor1.Size = new System.Drawing.Size(33, 34);
            pnlColor1.TabIndex = 46;
            pnlColor1.Tag = "6";
            pnlColor1.Click += new System.EventHandler(cpnl1_Click);
            pnlColor1.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            pnlColor1.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // pnlColor2
            // 
            pnlColor2.BackColor = System.Drawing.Color.Cyan;
            pnlColor2.BorderStyle = BorderStyle.Fixed3D;
            pnlColor2.Location = new System.Drawing.Point(356, 26);
            pnlColor2.Name = "pnlColor2";
            pnlColor2.Size = new System.Drawing.Size(33, 34);
            pnlColor2.TabIndex = 37;
            pnlColor2.Tag = "7";
            pnlColor2.Click += new System.EventHandler(cpnl1_Click);
            pnlColor2.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            pnlColor2.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cmbFontSize
            // 
            cmbFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFontSize.Font = new System.Drawing.Font("Calibri", 20.25F, FontStyle.Bold);
            cmbFontSize.FormattingEnabled = true;
            cmbFontSize.Items.AddRange(new object[] { "50", "54", "58", "62", "66", "70", "74", "78", "85", "90", "100", "110", "120", "130", "140", "150", "160", "170", "180", "190", "200" });
            cmbFontSize.Location = new System.Drawing.Point(666, 35);
            cmbFontSize.Name = "cmbFontSize";
            cmbFontSize.Size = new System.Drawing.Size(103, 41);
            cmbFontSize.TabIndex = 40;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(671, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 26);
            label2.TabIndex = 39;
            label2.Text = "Font Size";
            // 
            // grpColors
            // 
            grpColors.Controls.Add(cpnl6);
            grpColors.Controls.Add(cpnl1);
            grpColors.Controls.Add(cpnl3);
            grpColors.Controls.Add(cpnl2);
            grpColors.Controls.Add(cpnl5);
            grpColors.Controls.Add(cpnl8);
            grpColors.Controls.Add(cpnl7);
            grpColors.Controls.Add(cpnl9);
            grpColors.Controls.Add(cpnl4);
            grpColors.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            grpColors.Location = new System.Drawing.Point(20, 229);
            grpColors.Name = "grpColors";
            grpColors.Size = new System.Drawing.Size(749, 72);
            grpColors.TabIndex = 37;
            grpColors.TabStop = false;
            grpColors.Text = "ForeColor Selection";
            // 
            // cpnl6
            // 
            cpnl6.BackColor = System.Drawing.Color.Red;
            cpnl6.BorderStyle = BorderStyle.Fixed3D;
            cpnl6.Location = new System.Drawing.Point(412, 27);
            cpnl6.Name = "cpnl6";
            cpnl6.Size = new System.Drawing.Size(33, 34);
            cpnl6.TabIndex = 46;
            cpnl6.Tag = "6";
            cpnl6.Click += new System.EventHandler(cpnl1_Click);
            cpnl6.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl6.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl1
            // 
            cpnl1.BackColor = System.Drawing.Color.Red;
            cpnl1.BorderStyle = BorderStyle.Fixed3D;
            cpnl1.Location = new System.Drawing.Point(142, 27);
            cpnl1.Name = "cpnl1";
            cpnl1.Size = new System.Drawing.Size(33, 34);
            cpnl1.TabIndex = 45;
            cpnl1.Tag = "1";
            cpnl1.Click += new System.EventHandler(cpnl1_Click);
            cpnl1.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl1.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl3
            // 
            cpnl3.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            cpnl3.BorderStyle = BorderStyle.Fixed3D;
            cpnl3.Location = new System.Drawing.Point(250, 27);
            cpnl3.Name = "cpnl3";
            cpnl3.Size = new System.Drawing.Size(33, 34);
            cpnl3.TabIndex = 44;
            cpnl3.Tag = "3";
            cpnl3.Click += new System.EventHandler(cpnl1_Click);
            cpnl3.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl3.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl2
            // 
            cpnl2.BackColor = System.Drawing.Color.Red;
            cpnl2.BorderStyle = BorderStyle.Fixed3D;
            cpnl2.Location = new System.Drawing.Point(197, 27);
            cpnl2.Name = "cpnl2";
            cpnl2.Size = new System.Drawing.Size(33, 34);
            cpnl2.TabIndex = 43;
            cpnl2.Tag = "2";
            cpnl2.Click += new System.EventHandler(cpnl1_Click);
            cpnl2.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl2.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl5
            // 
            cpnl5.BackColor = System.Drawing.Color.Lime;
            cpnl5.BorderStyle = BorderStyle.Fixed3D;
            cpnl5.Location = new System.Drawing.Point(356, 27);
            cpnl5.Name = "cpnl5";
            cpnl5.Size = new System.Drawing.Size(33, 34);
            cpnl5.TabIndex = 42;
            cpnl5.Tag = "5";
            cpnl5.Click += new System.EventHandler(cpnl1_Click);
            cpnl5.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl5.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl8
            // 
            cpnl8.BackColor = System.Drawing.Color.Blue;
            cpnl8.BorderStyle = BorderStyle.Fixed3D;
            cpnl8.Location = new System.Drawing.Point(518, 27);
            cpnl8.Name = "cpnl8";
            cpnl8.Size = new System.Drawing.Size(33, 34);
            cpnl8.TabIndex = 41;
            cpnl8.Tag = "8";
            cpnl8.Click += new System.EventHandler(cpnl1_Click);
            cpnl8.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl8.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl7
            // 
            cpnl7.BackColor = System.Drawing.Color.Cyan;
            cpnl7.BorderStyle = BorderStyle.Fixed3D;
            cpnl7.Location = new System.Drawing.Point(465, 27);
            cpnl7.Name = "cpnl7";
            cpnl7.Size = new System.Drawing.Size(33, 34);
            cpnl7.TabIndex = 37;
            cpnl7.Tag = "7";
            cpnl7.Click += new System.EventHandler(cpnl1_Click);
            cpnl7.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl7.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl9
            // 
            cpnl9.BackColor = System.Drawing.Color.Fuchsia;
            cpnl9.BorderStyle = BorderStyle.Fixed3D;
            cpnl9.Location = new System.Drawing.Point(573, 27);
            cpnl9.Name = "cpnl9";
            cpnl9.Size = new System.Drawing.Size(33, 34);
            cpnl9.TabIndex = 36;
            cpnl9.Tag = "9";
            cpnl9.Click += new System.EventHandler(cpnl1_Click);
            cpnl9.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl9.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // cpnl4
            // 
            cpnl4.BackColor = System.Drawing.Color.Yellow;
            cpnl4.BorderStyle = BorderStyle.Fixed3D;
            cpnl4.Location = new System.Drawing.Point(303, 27);
            cpnl4.Name = "cpnl4";
            cpnl4.Size = new System.Drawing.Size(33, 34);
            cpnl4.TabIndex = 38;
            cpnl4.Tag = "4";
            cpnl4.Click += new System.EventHandler(cpnl1_Click);
            cpnl4.MouseEnter += new System.EventHandler(cpnl9_MouseHover);
            cpnl4.MouseLeave += new System.EventHandler(cpnl9_MouseLeave);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(lblResult);
            groupBox3.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox3.Location = new System.Drawing.Point(20, 381);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(749, 128);
            groupBox3.TabIndex = 35;
            groupBox3.TabStop = false;
            groupBox3.Text = "Sample";
            // 
            // lblResult
            // 
            lblResult.BorderWidth = 1F;
            lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            lblResult.FillType = gLabel.gLabel.eFillType.LinearGradient;
            lblResult.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            lblResult.Font = new System.Drawing.Font("Calibri", 39.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblResult.ForeColor = System.Drawing.Color.Goldenrod;
            cBlendItems2.iColor = new Color[] { Color.AliceBlue, Color.FromArgb(255, 255, 255), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 128, 0), Color.FromArgb(173, 255, 47), Color.FromArgb(255, 99, 71), Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(192, 192, 255) };
            cBlendItems2.iPoint = new float[] { 0F, 0.1281139F, 0.2206406F, 0.3309608F, 0.4661922F, 0.5765125F, 0.6939502F, 0.772242F, 1F };
            lblResult.ForeColorBlend = cBlendItems2;
            lblResult.Glow = 15;
            lblResult.GlowColor = System.Drawing.Color.Black;
            lblResult.Location = new System.Drawing.Point(3, 29);
            lblResult.MouseOver = false;
            lblResult.MouseOverColor = System.Drawing.Color.Gray;
            lblResult.Name = "lblResult";
            lblResult.PulseSpeed = 25;
            lblResult.Size = new System.Drawing.Size(743, 96);
            lblResult.TabIndex = 1;
            lblResult.Text = "Contoso  0123456789";
            lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(34, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(109, 26);
            label1.TabIndex = 34;
            label1.Text = "Select Font";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rdbSolidColor);
            groupBox2.Controls.Add(chkbUnderline);
            groupBox2.Controls.Add(chkbStrikeOut);
            groupBox2.Controls.Add(rdbMultiColor);
            groupBox2.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox2.Location = new System.Drawing.Point(20, 153);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(749, 72);
            groupBox2.TabIndex = 33;
            groupBox2.TabStop = false;
            groupBox2.Text = "Font Effects";
            // 
            // rdbSolidColor
            // 
            rdbSolidColor.AutoSize = true;
            rdbSolidColor.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rdbSolidColor.Location = new System.Drawing.Point(411, 31);
            rdbSolidColor.Name = "rdbSolidColor";
            rdbSolidColor.Size = new System.Drawing.Size(122, 30);
            rdbSolidColor.TabIndex = 35;
            rdbSolidColor.TabStop = true;
            rdbSolidColor.Text = "Solid Color";
            rdbSolidColor.UseVisualStyleBackColor = true;
            rdbSolidColor.Visible = false;
            // 
            // chkbUnderline
            // 
            chkbUnderline.AutoSize = true;
            chkbUnderline.Location = new System.Drawing.Point(548, 32);
            chkbUnderline.Name = "chkbUnderline";
            chkbUnderline.Size = new System.Drawing.Size(117, 30);
            chkbUnderline.TabIndex = 1;
            chkbUnderline.Text = "Underline";
            chkbUnderline.UseVisualStyleBackColor = true;
            // 
            // chkbStrikeOut
            // 
            chkbStrikeOut.AutoSize = true;
            chkbStrikeOut.Location = new System.Drawing.Point(60, 32);
            chkbStrikeOut.Name = "chkbStrikeOut";
            chkbStrikeOut.Size = new System.Drawing.Size(112, 30);
            chkbStrikeOut.TabIndex = 0;
            chkbStrikeOut.Text = "StrikeOut";
            chkbStrikeOut.UseVisualStyleBackColor = true;
            // 
            // rdbMultiColor
            // 
            rdbMultiColor.AutoSize = true;
            rdbMultiColor.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rdbMultiColor.Location = new System.Drawing.Point(548, 31);
            rdbMultiColor.Name = "rdbMultiColor";
            rdbMultiColor.Size = new System.Drawing.Size(126, 30);
            rdbMultiColor.TabIndex = 36;
            rdbMultiColor.TabStop = true;
            rdbMultiColor.Text = "Multi Color";
            rdbMultiColor.UseVisualStyleBackColor = true;
            rdbMultiColor.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rdbBoldItalic);
            groupBox1.Controls.Add(rdbBold);
            groupBox1.Controls.Add(rdbItalic);
            groupBox1.Controls.Add(rdbRegular);
            groupBox1.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox1.Location = new System.Drawing.Point(20, 82);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(749, 67);
            groupBox1.TabIndex = 32;
            groupBox1.TabStop = false;
            groupBox1.Text = "Font Style";
            // 
            // rdbBoldItalic
            // 
            rdbBoldItalic.AutoSize = true;
            rdbBoldItalic.Font = new System.Drawing.Font("Calibri", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            rdbBoldItalic.Location = new System.Drawing.Point(548, 26);
            rdbBoldItalic.Name = "rdbBoldItalic";
            rdbBoldItalic.Size = new System.Drawing.Size(117, 30);
            rdbBoldItalic.TabIndex = 35;
            rdbBoldItalic.TabStop = true;
            rdbBoldItalic.Text = "Bold Italic";
            rdbBoldItalic.UseVisualStyleBackColor = true;
            // 
            // rdbBold
            // 
            rdbBold.AutoSize = true;
            rdbBold.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rdbBold.Location = new System.Drawing.Point(397, 26);
            rdbBold.Name = "rdbBold";
            rdbBold.Size = new System.Drawing.Size(69, 30);
            rdbBold.TabIndex = 34;
            rdbBold.TabStop = true;
            rdbBold.Text = "Bold";
            rdbBold.UseVisualStyleBackColor = true;
            // 
            // rdbItalic
            // 
            rdbItalic.AutoSize = true;
            rdbItalic.Font = new System.Drawing.Font("Calibri", 15.75F, FontStyle.Italic, GraphicsUnit.Point, 0);
            rdbItalic.Location = new System.Drawing.Point(243, 26);
            rdbItalic.Name = "rdbItalic";
            rdbItalic.Size = new System.Drawing.Size(72, 30);
            rdbItalic.TabIndex = 33;
            rdbItalic.TabStop = true;
            rdbItalic.Text = "Italic";
            rdbItalic.UseVisualStyleBackColor = true;
            // 
            // rdbRegular
            // 
            rdbRegular.AutoSize = true;
            rdbRegular.Checked = true;
            rdbRegular.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular);
            rdbRegular.Location = new System.Drawing.Point(67, 26);
            rdbRegular.Name = "rdbRegular";
            rdbRegular.Size = new System.Drawing.Size(94, 30);
            rdbRegular.TabIndex = 32;
            rdbRegular.TabStop = true;
            rdbRegular.Text = "Regular";
            rdbRegular.UseVisualStyleBackColor = true;
            // 
            // cmbFonList
            // 
            cmbFonList.DrawMode = DrawMode.OwnerDrawVariable;
            cmbFonList.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFonList.DropDownWidth = 200;
            cmbFonList.Font = new System.Drawing.Font("Calibri", 20.25F, FontStyle.Bold);
            cmbFonList.FormattingEnabled = true;
            cmbFonList.IntegralHeight = false;
            cmbFonList.Location = new System.Drawing.Point(20, 35);
            cmbFonList.MaxDropDownItems = 10;
            cmbFonList.Name = "cmbFonList";
            cmbFonList.Size = new System.Drawing.Size(636, 41);
            cmbFonList.TabIndex = 29;
            // 
            // frmFontConfig
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(794, 643);
            Color1 = System.Drawing.Color.DarkRed;
            Color2 = System.Drawing.Color.Orange;
            ColorAngle = -45F;
            Controls.Add(tableLayoutPanel1);
            Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFontConfig";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " ";
            TopMost = true;
            Load += new System.EventHandler(frmFontConfig_Load);
            Shown += new System.EventHandler(frmFontConfig_Shown);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            grpColors.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

        }
    }
}
