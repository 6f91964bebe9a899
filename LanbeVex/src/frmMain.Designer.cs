using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeVex
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.pnlNavigation = new TableLayoutPanel();
            this.pnlPerformers = new TableLayoutPanel();
            this.btnSave = new DigiUserControls.DigiButton();
            this.btnOpen = new DigiUserControls.DigiButton();
            this.btnClear = new DigiUserControls.DigiButton();
            this.dgvPerformers = new DataGridView();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.digiPanel1 = new DigiUserControls.DigiPanel();
            this.btnTop = new PictureBox();
            this.digiPanel4 = new DigiUserControls.DigiPanel();
            this.btnBottom = new PictureBox();
            this.digiPanel2 = new DigiUserControls.DigiPanel();
            this.btnUp = new PictureBox();
            this.digiPanel3 = new DigiUserControls.DigiPanel();
            this.btnDown = new PictureBox();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.rdbTriviaCubes = new RadioButton();
            this.rdbTriviaPads = new RadioButton();
            this.panel2 = new Panel();
            this.pnlABC = new TableLayoutPanel();
            this.labelAutoSizeFont1 = new DigiUserControls.LabelAutoSizeFont();
            this.txtC = new DigiUserControls.NumericTextBox();
            this.txtB = new DigiUserControls.NumericTextBox();
            this.labelAutoSizeFont2 = new DigiUserControls.LabelAutoSizeFont();
            this.labelAutoSizeFont3 = new DigiUserControls.LabelAutoSizeFont();
            this.txtA = new DigiUserControls.NumericTextBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.txtBuzz = new DigiUserControls.NumericTextBox();
            this.txtD = new DigiUserControls.NumericTextBox();
            this.labelAutoSizeFont4 = new DigiUserControls.LabelAutoSizeFont();
            this.labelAutoSizeFont5 = new DigiUserControls.LabelAutoSizeFont();
            this.txtTotalBuzz = new DigiUserControls.NumericTextBox();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.txtJudges = new DigiUserControls.NumericTextBox();
            this.label2 = new Label();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.tblPnlResult = new TableLayoutPanel();
            this.ucResult1 = new DigiUserControls.UCResult();
            this.ucResult2 = new DigiUserControls.UCResult();
            this.ucResult3 = new DigiUserControls.UCResult();
            this.ucResult4 = new DigiUserControls.UCResult();
            this.ucResult5 = new DigiUserControls.UCResult();
            this.ucResult6 = new DigiUserControls.UCResult();
            this.ucResult7 = new DigiUserControls.UCResult();
            this.ucResult8 = new DigiUserControls.UCResult();
            this.ucResult9 = new DigiUserControls.UCResult();
            this.ucResult10 = new DigiUserControls.UCResult();
            this.ucResult11 = new DigiUserControls.UCResult();
            this.ucResult12 = new DigiUserControls.UCResult();
            this.ucResult13 = new DigiUserControls.UCResult();
            this.ucResult14 = new DigiUserControls.UCResult();
            this.ucResult15 = new DigiUserControls.UCResult();
            this.ucResult16 = new DigiUserControls.UCResult();
            this.ucResult17 = new DigiUserControls.UCResult();
            this.ucResult18 = new DigiUserControls.UCResult();
            this.ucResult19 = new DigiUserControls.UCResult();
            this.ucResult20 = new DigiUserControls.UCResult();
            this.ucResult21 = new DigiUserControls.UCResult();
            this.ucResult22 = new DigiUserControls.UCResult();
            this.ucResult23 = new DigiUserControls.UCResult();
            this.ucResult24 = new DigiUserControls.UCResult();
            this.ucResult25 = new DigiUserControls.UCResult();
            this.label5 = new Label();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.tableLayoutPanel16 = new TableLayoutPanel();
            this.dgvStatistics = new DataGridView();
            this.lblVoting = new Label();
            this.cmbBuzzers = new ComboBox();
            this.cmbJudges = new ComboBox();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.txtQuickBox = new TextBox();
            this.dbtnQuickText = new DigiUserControls.DigiButton();
            this.dbtnFontSetting = new DigiUserControls.DigiButton();
            this.tableLayoutPanel15 = new TableLayoutPanel();
            this.btnStartPerformance = new DigiUserControls.DigiButton();
            this.dbtnStartPerformanceTime = new DigiUserControls.DigiButton();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.lblMediaFile = new Label();
            this.lblPerformerName = new Label();
            this.lblNextPerformer = new Label();
            this.pbxAbout = new PictureBox();
            this.btnStartVote = new DigiUserControls.DigiButton();
            this.PerformedName = new DataGridViewTextBoxColumn();
            this.Points = new DataGridViewTextBoxColumn();
            this.Buzzes = new DataGridViewTextBoxColumn();
            this.Score = new DataGridViewTextBoxColumn();
            this.ScorePerJudge = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel17 = new TableLayoutPanel();
            this.btnClearStat = new DigiUserControls.DigiButton();
            this.btnWinner = new DigiUserControls.DigiButton();
            this.label9 = new Label();
            this.dbtnReload = new DigiUserControls.DigiButton();
            this.dbtnShowHideJudgeResults = new DigiUserControls.DigiButton();
            this.toolTip1 = new ToolTip(this.components);
            this.panel5 = new Panel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.lblPostVoteTime = new Label();
            this.cbxVoteTime = new ComboBox();
            this.lblPostVote = new Label();
            this.PerformerName = new DataGridViewTextBoxColumn();
            this.MediaFile = new DataGridViewTextBoxColumn();
            this.clmPeformerDuration = new DataGridViewComboBoxColumn();
            this.clmTimeRemaining = new DataGridViewTextBoxColumn();
            this.MediaText = new DataGridViewTextBoxColumn();
            this.Browse = new DataGridViewImageColumn();
            this.Delete = new DataGridViewImageColumn();
            this.lblDemoDeterrent = new FormTools.Components.GSharpLabel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // tableLayoutPanel2: performer list, performance and statistics
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Controls.Add(this.pnlPerformers, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgvPerformers, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pnlNavigation, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel15, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel14, 0, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel2.SetColumnSpan(this.pnlPerformers, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel15, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel14, 2);
            // 
            // pnlPerformers
            // 
            this.pnlPerformers.ColumnCount = 3;
            this.pnlPerformers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.pnlPerformers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.pnlPerformers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.pnlPerformers.Controls.Add(this.btnOpen, 0, 0);
            this.pnlPerformers.Controls.Add(this.btnSave, 1, 0);
            this.pnlPerformers.Controls.Add(this.btnClear, 2, 0);
            this.pnlPerformers.Dock = DockStyle.Fill;
            this.pnlPerformers.Name = "pnlPerformers";
            this.pnlPerformers.RowCount = 1;
            this.pnlPerformers.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // btnOpen, btnSave, btnClear
            // 
            this.SetButton(this.btnOpen, "btnOpen", "Open");
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.SetButton(this.btnSave, "btnSave", "Save");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.SetButton(this.btnClear, "btnClear", "Clear");
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dgvPerformers
            // 
            this.dgvPerformers.AllowUserToAddRows = false;
            this.dgvPerformers.AllowUserToDeleteRows = false;
            this.dgvPerformers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPerformers.Columns.AddRange(new DataGridViewColumn[] {
            this.PerformerName,
            this.MediaFile,
            this.clmPeformerDuration,
            this.clmTimeRemaining,
            this.MediaText,
            this.Browse,
            this.Delete});
            this.dgvPerformers.Dock = DockStyle.Fill;
            this.dgvPerformers.MultiSelect = false;
            this.dgvPerformers.Name = "dgvPerformers";
            this.dgvPerformers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPerformers.CellClick += new DataGridViewCellEventHandler(this.dgvPerformers_CellClick);
            // 
            // PerformerName
            // 
            this.PerformerName.FillWeight = 150F;
            this.PerformerName.HeaderText = "Performer";
            this.PerformerName.Name = "PerformerName";
            // 
            // MediaFile
            // 
            this.MediaFile.HeaderText = "Media File";
            this.MediaFile.Name = "MediaFile";
            this.MediaFile.Visible = false;
            // 
            // clmPeformerDuration: minutes; a value below 1 is read as seconds (0.30 = 30 s)
            // 
            this.clmPeformerDuration.HeaderText = "Duration";
            this.clmPeformerDuration.Items.AddRange(new object[] { "0.10", "0.30", "0.45", "1", "2", "3", "4", "5", "10" });
            this.clmPeformerDuration.Name = "clmPeformerDuration";
            // 
            // clmTimeRemaining
            // 
            this.clmTimeRemaining.HeaderText = "Time Left";
            this.clmTimeRemaining.Name = "clmTimeRemaining";
            this.clmTimeRemaining.ReadOnly = true;
            // 
            // MediaText
            // 
            this.MediaText.FillWeight = 150F;
            this.MediaText.HeaderText = "Media";
            this.MediaText.Name = "MediaText";
            // 
            // Browse
            // 
            this.Browse.DefaultCellStyle.NullValue = null;
            this.Browse.FillWeight = 50F;
            this.Browse.HeaderText = "Browse";
            this.Browse.Name = "Browse";
            this.Browse.ToolTipText = "Browse for the performer's media file";
            // 
            // Delete
            // 
            this.Delete.DefaultCellStyle.NullValue = null;
            this.Delete.FillWeight = 50F;
            this.Delete.HeaderText = "Delete";
            this.Delete.Name = "Delete";
            this.Delete.ToolTipText = "Delete the performer";
            // 
            // pnlNavigation: Top, Up, Down and Bottom, each inside its DigiPanel
            // 
            this.pnlNavigation.ColumnCount = 1;
            this.pnlNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.pnlNavigation.Controls.Add(this.digiPanel1, 0, 0);
            this.pnlNavigation.Controls.Add(this.digiPanel2, 0, 1);
            this.pnlNavigation.Controls.Add(this.digiPanel3, 0, 2);
            this.pnlNavigation.Controls.Add(this.digiPanel4, 0, 3);
            this.pnlNavigation.Dock = DockStyle.Fill;
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.RowCount = 5;
            this.pnlNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.pnlNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.pnlNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.pnlNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.pnlNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.SetArrow(this.digiPanel1, this.btnTop, "btnTop", "Move to top");
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            this.SetArrow(this.digiPanel2, this.btnUp, "btnUp", "Move up");
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.SetArrow(this.digiPanel3, this.btnDown, "btnDown", "Move down");
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.SetArrow(this.digiPanel4, this.btnBottom, "btnBottom", "Move to bottom");
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // tableLayoutPanel15: performance and voting
            // 
            this.tableLayoutPanel15.ColumnCount = 4;
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel15.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.lblPerformerName, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnStartPerformance, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnStartVote, 3, 0);
            this.tableLayoutPanel15.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.lblMediaFile, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.dbtnStartPerformanceTime, 2, 1);
            this.tableLayoutPanel15.Controls.Add(this.lblVoting, 3, 1);
            this.tableLayoutPanel15.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.lblNextPerformer, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.panel5, 2, 2);
            this.tableLayoutPanel15.Controls.Add(this.pbxAbout, 3, 2);
            this.tableLayoutPanel15.Dock = DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.SetLabel(this.label6, "label6", "Performer:");
            this.SetLabel(this.lblPerformerName, "lblPerformerName", "");
            this.SetLabel(this.label7, "label7", "Media:");
            this.SetLabel(this.lblMediaFile, "lblMediaFile", "");
            this.SetLabel(this.label8, "label8", "Next:");
            this.SetLabel(this.lblNextPerformer, "lblNextPerformer", "");
            this.SetButton(this.btnStartPerformance, "btnStartPerformance", "Start Media");
            this.btnStartPerformance.Click += new System.EventHandler(this.btnStartPerformance_Click);
            this.SetButton(this.btnStartVote, "btnStartVote", "Start Voting");
            this.btnStartVote.Click += new System.EventHandler(this.btnStartVote_Click);
            this.SetButton(this.dbtnStartPerformanceTime, "dbtnStartPerformanceTime", "Start Time");
            this.dbtnStartPerformanceTime.Click += new System.EventHandler(this.dbtnStartPerformanceTime_Click);
            // 
            // lblVoting
            // 
            this.SetLabel(this.lblVoting, "lblVoting", "Voting Deactivated");
            this.lblVoting.BackColor = Color.Transparent;
            this.lblVoting.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel5: post-vote countdown
            // 
            this.panel5.Controls.Add(this.tableLayoutPanel4);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.lblPostVote, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbxVoteTime, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblPostVoteTime, 2, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.SetLabel(this.lblPostVote, "lblPostVote", "Vote after (s):");
            this.SetLabel(this.lblPostVoteTime, "lblPostVoteTime", "0:00");
            // 
            // cbxVoteTime: whole seconds, "0" for no post-vote countdown
            // 
            this.cbxVoteTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxVoteTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVoteTime.Items.AddRange(new object[] { "0", "5", "10", "15", "20", "30", "45", "60", "90", "120" });
            this.cbxVoteTime.Name = "cbxVoteTime";
            // 
            // pbxAbout
            // 
            this.pbxAbout.BackColor = Color.Gold;
            this.pbxAbout.Dock = DockStyle.Fill;
            this.pbxAbout.Name = "pbxAbout";
            this.toolTip1.SetToolTip(this.pbxAbout, "About");
            this.pbxAbout.Click += new System.EventHandler(this.pbxAbout_Click);
            // 
            // tableLayoutPanel14: statistics
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel17, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel16, 0, 1);
            this.tableLayoutPanel14.Dock = DockStyle.Fill;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel17.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.btnClearStat, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.btnWinner, 2, 0);
            this.tableLayoutPanel17.Dock = DockStyle.Fill;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.SetLabel(this.label9, "label9", "Statistics");
            this.SetButton(this.btnClearStat, "btnClearStat", "Clear Statistics");
            this.btnClearStat.Click += new System.EventHandler(this.btnClearStat_Click);
            this.SetButton(this.btnWinner, "btnWinner", "Declare Winner");
            this.btnWinner.Click += new System.EventHandler(this.btnWinner_Click);
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel16.Controls.Add(this.dgvStatistics, 0, 0);
            this.tableLayoutPanel16.Dock = DockStyle.Fill;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // dgvStatistics
            // 
            this.dgvStatistics.AllowUserToAddRows = false;
            this.dgvStatistics.AllowUserToDeleteRows = false;
            this.dgvStatistics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStatistics.Columns.AddRange(new DataGridViewColumn[] {
            this.PerformedName,
            this.Points,
            this.Buzzes,
            this.Score,
            this.ScorePerJudge});
            this.dgvStatistics.Dock = DockStyle.Fill;
            this.dgvStatistics.MultiSelect = false;
            this.dgvStatistics.Name = "dgvStatistics";
            this.dgvStatistics.ReadOnly = true;
            this.dgvStatistics.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStatistics.CellClick += new DataGridViewCellEventHandler(this.dgvStatistics_CellClick);
            this.PerformedName.FillWeight = 200F;
            this.PerformedName.HeaderText = "Performer";
            this.PerformedName.Name = "PerformedName";
            this.Points.HeaderText = "Points";
            this.Points.Name = "Points";
            this.Buzzes.HeaderText = "Buzzes";
            this.Buzzes.Name = "Buzzes";
            this.Score.HeaderText = "Score";
            this.Score.Name = "Score";
            this.ScorePerJudge.HeaderText = "Score Per Judge";
            this.ScorePerJudge.Name = "ScorePerJudge";
            this.ScorePerJudge.Visible = false;
            // 
            // tableLayoutPanel3: settings, judge results and quick text
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel10, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel11, 0, 2);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            // 
            // tableLayoutPanel6: settings
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel6.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel9, 3, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // panel1: pads or cubes
            // 
            this.panel1.Controls.Add(this.rdbTriviaCubes);
            this.panel1.Controls.Add(this.rdbTriviaPads);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.rdbTriviaPads.AutoSize = true;
            this.rdbTriviaPads.Checked = true;
            this.rdbTriviaPads.Location = new Point(6, 20);
            this.rdbTriviaPads.Name = "rdbTriviaPads";
            this.rdbTriviaPads.Text = "Trivia Pads";
            this.rdbTriviaCubes.AutoSize = true;
            this.rdbTriviaCubes.Location = new Point(6, 60);
            this.rdbTriviaCubes.Name = "rdbTriviaCubes";
            this.rdbTriviaCubes.Text = "Trivia Cubes";
            this.rdbTriviaCubes.CheckedChanged += new System.EventHandler(this.rdbTriviaCubes_CheckedChanged);
            // 
            // panel2 / pnlABC: points for A-D
            // 
            this.panel2.Controls.Add(this.pnlABC);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.pnlABC.ColumnCount = 2;
            this.pnlABC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.pnlABC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.pnlABC.Controls.Add(this.labelAutoSizeFont1, 0, 0);
            this.pnlABC.Controls.Add(this.txtA, 1, 0);
            this.pnlABC.Controls.Add(this.labelAutoSizeFont2, 0, 1);
            this.pnlABC.Controls.Add(this.txtB, 1, 1);
            this.pnlABC.Controls.Add(this.labelAutoSizeFont3, 0, 2);
            this.pnlABC.Controls.Add(this.txtC, 1, 2);
            this.pnlABC.Controls.Add(this.labelAutoSizeFont4, 0, 3);
            this.pnlABC.Controls.Add(this.txtD, 1, 3);
            this.pnlABC.Dock = DockStyle.Fill;
            this.pnlABC.Name = "pnlABC";
            this.pnlABC.RowCount = 4;
            this.pnlABC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlABC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlABC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlABC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.SetLabel(this.labelAutoSizeFont1, "labelAutoSizeFont1", "A");
            this.SetNumber(this.txtA, "txtA", "4");
            this.SetLabel(this.labelAutoSizeFont2, "labelAutoSizeFont2", "B");
            this.SetNumber(this.txtB, "txtB", "3");
            this.SetLabel(this.labelAutoSizeFont3, "labelAutoSizeFont3", "C");
            this.SetNumber(this.txtC, "txtC", "2");
            this.SetLabel(this.labelAutoSizeFont4, "labelAutoSizeFont4", "D");
            this.SetNumber(this.txtD, "txtD", "1");
            // 
            // tableLayoutPanel8 / panel3: buzz value and buzz limit
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.labelAutoSizeFont5, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtBuzz, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel8.SetColumnSpan(this.panel3, 2);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
            this.SetLabel(this.labelAutoSizeFont5, "labelAutoSizeFont5", "Buzz");
            this.SetNumber(this.txtBuzz, "txtBuzz", "-1");
            this.panel3.Controls.Add(this.txtTotalBuzz);
            this.panel3.Controls.Add(this.cmbBuzzers);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Buzz limit";
            this.cmbBuzzers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBuzzers.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13",
                "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25" });
            this.cmbBuzzers.Location = new Point(3, 28);
            this.cmbBuzzers.Name = "cmbBuzzers";
            this.cmbBuzzers.Size = new Size(60, 21);
            this.cmbBuzzers.SelectedIndexChanged += new System.EventHandler(this.cmbBuzzers_SelectedIndexChanged);
            this.SetNumber(this.txtTotalBuzz, "txtTotalBuzz", "3");
            this.cmbBuzzers.SelectedIndex = 2;
            this.txtTotalBuzz.Dock = DockStyle.None;
            this.txtTotalBuzz.Location = new Point(70, 28);
            this.txtTotalBuzz.Size = new Size(40, 20);
            // 
            // tableLayoutPanel9 / panel4: judges
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panel4.Controls.Add(this.txtJudges);
            this.panel4.Controls.Add(this.cmbJudges);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Judges";
            var judges = new List<string>();
            for (int i = 1; i <= 25; i++)
                judges.Add(i.ToString());
            // Its own BindingContext binds the list at once, so the default judge count can be
            // selected here.
            this.cmbJudges.BindingContext = new BindingContext();
            this.cmbJudges.DataSource = judges;
            this.cmbJudges.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbJudges.Location = new Point(3, 28);
            this.cmbJudges.Name = "cmbJudges";
            this.cmbJudges.Size = new Size(60, 21);
            this.cmbJudges.SelectedIndexChanged += new System.EventHandler(this.cmbJudges_SelectedIndexChanged);
            this.SetNumber(this.txtJudges, "txtJudges", "5");
            this.cmbJudges.SelectedIndex = 4;
            this.txtJudges.Dock = DockStyle.None;
            this.txtJudges.Location = new Point(70, 28);
            this.txtJudges.Size = new Size(40, 20);
            // 
            // tableLayoutPanel10 / tableLayoutPanel12: judge results
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel12.Controls.Add(this.tblPnlResult, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.dbtnShowHideJudgeResults, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.dbtnReload, 1, 1);
            this.tableLayoutPanel12.SetRowSpan(this.tblPnlResult, 2);
            this.tableLayoutPanel12.Dock = DockStyle.Fill;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.SetButton(this.dbtnShowHideJudgeResults, "dbtnShowHideJudgeResults", "  Show\n Judge\nResults");
            this.dbtnShowHideJudgeResults.Enabled = false;
            this.dbtnShowHideJudgeResults.Click += new System.EventHandler(this.dbtnShowHideJudgeResults_Click);
            this.SetButton(this.dbtnReload, "dbtnReload", "Reload");
            this.dbtnReload.Click += new System.EventHandler(this.dbtnReload_Click);
            // 
            // tblPnlResult: the judge boxes ("1".."25", added by the constructor) fill rows 0-3 from
            // column 3; ucResult1..ucResult25 fill rows 4-7 the same way.
            // 
            this.tblPnlResult.ColumnCount = 7;
            for (int c = 0; c < 7; c++)
                this.tblPnlResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 7));
            this.tblPnlResult.RowCount = 8;
            for (int r = 0; r < 8; r++)
                this.tblPnlResult.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblPnlResult.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tblPnlResult.Dock = DockStyle.Fill;
            this.tblPnlResult.Name = "tblPnlResult";
            this.SetLabel(this.label5, "label5", "Judge Results");
            this.tblPnlResult.Controls.Add(this.label5, 0, 0);
            this.tblPnlResult.SetColumnSpan(this.label5, 3);
            DigiUserControls.UCResult[] ucResults = { this.ucResult1, this.ucResult2, this.ucResult3, this.ucResult4, this.ucResult5,
                this.ucResult6, this.ucResult7, this.ucResult8, this.ucResult9, this.ucResult10, this.ucResult11, this.ucResult12,
                this.ucResult13, this.ucResult14, this.ucResult15, this.ucResult16, this.ucResult17, this.ucResult18, this.ucResult19,
                this.ucResult20, this.ucResult21, this.ucResult22, this.ucResult23, this.ucResult24, this.ucResult25 };
            for (int i = 0; i < ucResults.Length; i++)
            {
                ucResults[i].Dock = DockStyle.Fill;
                ucResults[i].Name = "ucResult" + (i + 1);
                this.tblPnlResult.Controls.Add(ucResults[i], (i + 3) % 7, 4 + (i + 3) / 7);
            }
            // 
            // tableLayoutPanel11: quick text
            // 
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel11.Controls.Add(this.txtQuickBox, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.dbtnQuickText, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.dbtnFontSetting, 2, 0);
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.txtQuickBox.Dock = DockStyle.Fill;
            this.txtQuickBox.Multiline = true;
            this.txtQuickBox.Name = "txtQuickBox";
            this.txtQuickBox.TextChanged += new System.EventHandler(this.txtQuickBox_TextChanged);
            this.SetButton(this.dbtnQuickText, "dbtnQuickText", "Show\nQuick\n Text");
            this.dbtnQuickText.Click += new System.EventHandler(this.dbtnQuickText_Click);
            this.SetButton(this.dbtnFontSetting, "dbtnFontSetting", "Font\nSettings");
            this.dbtnFontSetting.Click += new System.EventHandler(this.dbtnFontSetting_Click);
            // 
            // openFileDialog1 / saveFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "Talent Hunt Files|*.Xml|All Files|*.*";
            // 
            // lblDemoDeterrent
            // 
            this.lblDemoDeterrent.BackColor = Color.Transparent;
            this.lblDemoDeterrent.Dock = DockStyle.Fill;
            this.lblDemoDeterrent.Font = new Font("Arial", 63F, FontStyle.Bold);
            this.lblDemoDeterrent.GlowSize = 25;
            this.lblDemoDeterrent.Name = "lblDemoDeterrent";
            this.lblDemoDeterrent.Text = "DEMO";
            this.lblDemoDeterrent.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDemoDeterrent.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.lblDemoDeterrent);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmMain";
            this.Text = "Talent Hunt";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private void SetButton(DigiUserControls.DigiButton button, string name, string text)
        {
            button.Angle = 90F;
            button.Dock = DockStyle.Fill;
            button.DynamicFontSize = true;
            button.EndColor = Color.Tomato;
            button.EndHoverColor = Color.Gold;
            button.MouseClickedColor = SystemColors.Highlight;
            button.Name = name;
            button.StartColor = Color.Gold;
            button.StartHoverColor = Color.Tomato;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
        }

        private void SetLabel(Label label, string name, string text)
        {
            label.Dock = DockStyle.Fill;
            label.Name = name;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// The Tag holds the default that txtA_Validated restores when the box is left empty.
        /// </summary>
        private void SetNumber(DigiUserControls.NumericTextBox box, string name, string value)
        {
            box.Dock = DockStyle.Fill;
            box.Name = name;
            box.Tag = value;
            box.Text = value;
            box.Validated += new System.EventHandler(this.txtA_Validated);
        }

        private void SetArrow(DigiUserControls.DigiPanel panel, PictureBox arrow, string name, string tip)
        {
            panel.Color1 = Color.Gold;
            panel.Color2 = Color.Tomato;
            panel.Controls.Add(arrow);
            panel.Dock = DockStyle.Fill;
            arrow.BackColor = Color.Transparent;
            arrow.Dock = DockStyle.Fill;
            arrow.Name = name;
            this.toolTip1.SetToolTip(arrow, tip);
            arrow.MouseEnter += new System.EventHandler(this.btnTop_MouseEnter);
            arrow.MouseLeave += new System.EventHandler(this.btnTop_MouseLeave);
            arrow.MouseDown += new MouseEventHandler(this.btnTop_MouseDown);
            arrow.MouseUp += new MouseEventHandler(this.btnTop_MouseUp);
        }

        /// <summary>
        /// The score shown in a judge's box: a transparent label filling the box, cleared again by
        /// initializeJudgeResults.
        /// </summary>
        private Control NewScore(string score)
        {
            return new Label()
            {
                BackColor = Color.Transparent,
                Dock = DockStyle.Fill,
                Font = new Font("Arial", 14F, FontStyle.Bold),
                Text = score,
                TextAlign = ContentAlignment.MiddleCenter
            };
        }

        /// <summary>
        /// The performer's time is up. Raised off the UI thread, so it is marshalled like the
        /// post-vote countdown's end; the media is stopped as the Stop Media button does.
        /// </summary>
        private void performanceTimer_CountdownEnd(object sender, CountDown.CountdownEndEventArgs e)
        {
            if (this.InvokeRequired)
                Invoke(new delCountDownEndDelegate(performanceTimer_CountdownEnd), new object[] { sender, e });
            else
            {
                dbtnStartPerformanceTime.Text = "Start Time";
                performanceTimer = null;
                if (btnStartPerformance.Text.StartsWith("Stop"))
                    btnStartPerformance_Click(null, null);
            }
        }
    }
}
