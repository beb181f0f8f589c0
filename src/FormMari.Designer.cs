using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using MARI;

namespace MARI
{
    partial class FormMari
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbPlatform = new System.Windows.Forms.Label();
            this.cbPlatform = new System.Windows.Forms.ComboBox();
            this.btnOpenFiles = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnCsv = new System.Windows.Forms.Button();
            this.btnScissors = new System.Windows.Forms.Button();
            this.btnF2 = new System.Windows.Forms.Button();
            this.btnAnalyzer = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbProgress = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbBiosId = new System.Windows.Forms.Label();
            this.tbBiosId = new System.Windows.Forms.TextBox();
            this.lbRcVersion = new System.Windows.Forms.Label();
            this.tbRcVersion = new System.Windows.Forms.TextBox();
            this.lbProcessor = new System.Windows.Forms.Label();
            this.tbProcessor = new System.Windows.Forms.TextBox();
            this.lbStepping = new System.Windows.Forms.Label();
            this.tbStepping = new System.Windows.Forms.TextBox();
            this.lbMemSpeed = new System.Windows.Forms.Label();
            this.tbMemSpeed = new System.Windows.Forms.TextBox();
            this.lbMemVdd = new System.Windows.Forms.Label();
            this.tbMemVdd = new System.Windows.Forms.TextBox();
            this.gbStepSize = new System.Windows.Forms.GroupBox();
            this.lbRxTiming = new System.Windows.Forms.Label();
            this.tbRxTiming = new System.Windows.Forms.TextBox();
            this.lbRxVoltage = new System.Windows.Forms.Label();
            this.tbRxVoltage = new System.Windows.Forms.TextBox();
            this.lbTxTiming = new System.Windows.Forms.Label();
            this.tbTxTiming = new System.Windows.Forms.TextBox();
            this.lbTxVoltage = new System.Windows.Forms.Label();
            this.tbTxVoltage = new System.Windows.Forms.TextBox();
            this.lbCmdTiming = new System.Windows.Forms.Label();
            this.tbCmdTiming = new System.Windows.Forms.TextBox();
            this.lbCmdVoltage = new System.Windows.Forms.Label();
            this.tbCmdVoltage = new System.Windows.Forms.TextBox();
            this.gbConsistency = new System.Windows.Forms.GroupBox();
            this.lbWarnSpeed = new System.Windows.Forms.Label();
            this.lbWarnProcessor = new System.Windows.Forms.Label();
            this.lbWarnRcVersion = new System.Windows.Forms.Label();
            this.lbWarnPartNumber = new System.Windows.Forms.Label();
            this.lbWarnGuideline = new System.Windows.Forms.Label();
            this.lbWarnRankMargin = new System.Windows.Forms.Label();
            this.lbWarnSlash = new System.Windows.Forms.Label();
            this.lbWarnLaneMargin = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbConsoleOutput = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dGvRmtTbl = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dGvRmtSum = new System.Windows.Forms.DataGridView();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.comboBoxRmtResults = new System.Windows.Forms.ComboBox();
            this.lbRankOkPL = new System.Windows.Forms.Label();
            this.lbLaneOkPL = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbPlatformPL = new System.Windows.Forms.Label();
            this.tbPlatformPL = new System.Windows.Forms.TextBox();
            this.lbBiosIdPL = new System.Windows.Forms.Label();
            this.tbBiosIdPL = new System.Windows.Forms.TextBox();
            this.lbRcVersionPL = new System.Windows.Forms.Label();
            this.tbRcVersionPL = new System.Windows.Forms.TextBox();
            this.lbProcessorPL = new System.Windows.Forms.Label();
            this.tbProcessorPL = new System.Windows.Forms.TextBox();
            this.lbSteppingPL = new System.Windows.Forms.Label();
            this.tbSteppingPL = new System.Windows.Forms.TextBox();
            this.lbMemSpeedPL = new System.Windows.Forms.Label();
            this.tbMemSpeedPL = new System.Windows.Forms.TextBox();
            this.lbMemVddPL = new System.Windows.Forms.Label();
            this.tbMemVddPL = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dGvPerRankTbl = new System.Windows.Forms.DataGridView();
            this.dGvPerLaneTbl = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dGvPerRankSum = new System.Windows.Forms.DataGridView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tbObservation = new System.Windows.Forms.TextBox();
            this.btnReload = new System.Windows.Forms.Button();
            this.rbMin = new System.Windows.Forms.RadioButton();
            this.rbMean = new System.Windows.Forms.RadioButton();
            this.rbStdev = new System.Windows.Forms.RadioButton();
            this.cbShowLane = new System.Windows.Forms.CheckBox();
            this.gbMagSocket = new System.Windows.Forms.GroupBox();
            this.dGvSocketView = new System.Windows.Forms.DataGridView();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.dGvChannelView = new System.Windows.Forms.DataGridView();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.dGvDimmView = new System.Windows.Forms.DataGridView();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.dGvRankView = new System.Windows.Forms.DataGridView();
            this.gbMagStat = new System.Windows.Forms.GroupBox();
            this.dGvStatView = new System.Windows.Forms.DataGridView();
            this.gbMagLane = new System.Windows.Forms.GroupBox();
            this.dGvLaneView = new System.Windows.Forms.DataGridView();
            this.gbFocus = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFocusScope = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFocusLane = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbFocusNode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFocusChnl = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFocusDimm = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFocusRank = new System.Windows.Forms.ComboBox();
            this.btnFocus = new System.Windows.Forms.Button();
            this.btnFocusCsv = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.bwLogParser = new System.ComponentModel.BackgroundWorker();
            this.bwReportGen = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbStepSize.SuspendLayout();
            this.gbConsistency.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbMagSocket.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.gbMagStat.SuspendLayout();
            this.gbMagLane.SuspendLayout();
            this.gbFocus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRmtTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRmtSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerRankTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerLaneTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerRankSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvSocketView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvChannelView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDimmView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRankView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvStatView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLaneView)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPlatform
            // 
            this.lbPlatform.AutoSize = true;
            this.lbPlatform.Location = new System.Drawing.Point(12, 15);
            this.lbPlatform.Name = "lbPlatform";
            this.lbPlatform.Text = "Platform:";
            // 
            // cbPlatform
            // 
            this.cbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlatform.Location = new System.Drawing.Point(70, 12);
            this.cbPlatform.Name = "cbPlatform";
            this.cbPlatform.Size = new System.Drawing.Size(170, 21);
            this.cbPlatform.SelectedIndexChanged += new System.EventHandler(this.cbPlatform_SelectedIndexChanged);
            // 
            // btnOpenFiles
            // 
            this.btnOpenFiles.Location = new System.Drawing.Point(250, 10);
            this.btnOpenFiles.Name = "btnOpenFiles";
            this.btnOpenFiles.Size = new System.Drawing.Size(80, 23);
            this.btnOpenFiles.Text = "Open Files";
            this.btnOpenFiles.UseVisualStyleBackColor = true;
            this.btnOpenFiles.Click += new System.EventHandler(this.btnOpenFiles_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(336, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 23);
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Enabled = false;
            this.btnExcel.Location = new System.Drawing.Point(402, 10);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(60, 23);
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnCsv
            // 
            this.btnCsv.Enabled = false;
            this.btnCsv.Location = new System.Drawing.Point(468, 10);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(60, 23);
            this.btnCsv.Text = "CSV";
            this.btnCsv.UseVisualStyleBackColor = true;
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // btnScissors
            // 
            this.btnScissors.Location = new System.Drawing.Point(534, 10);
            this.btnScissors.Name = "btnScissors";
            this.btnScissors.Size = new System.Drawing.Size(85, 23);
            this.btnScissors.Text = "Log Scissors";
            this.btnScissors.UseVisualStyleBackColor = true;
            this.btnScissors.Click += new System.EventHandler(this.btnScissors_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(625, 10);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new System.Drawing.Size(80, 23);
            this.btnF2.Text = "Ctl-A + F2";
            this.btnF2.UseVisualStyleBackColor = true;
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnAnalyzer
            // 
            this.btnAnalyzer.Location = new System.Drawing.Point(711, 10);
            this.btnAnalyzer.Name = "btnAnalyzer";
            this.btnAnalyzer.Size = new System.Drawing.Size(70, 23);
            this.btnAnalyzer.Text = "Analyzer";
            this.btnAnalyzer.UseVisualStyleBackColor = true;
            this.btnAnalyzer.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(787, 10);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(60, 23);
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Location = new System.Drawing.Point(863, 10);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 23);
            // 
            // lbProgress
            // 
            this.lbProgress.AutoSize = true;
            this.lbProgress.Location = new System.Drawing.Point(1073, 15);
            this.lbProgress.Name = "lbProgress";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(12, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1256, 746);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.gbConsistency);
            this.tabPage1.Controls.Add(this.gbStepSize);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1248, 720);
            this.tabPage1.Text = "Summary";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1248, 720);
            this.tabPage2.Text = "Log";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbFocus);
            this.tabPage3.Controls.Add(this.gbMagLane);
            this.tabPage3.Controls.Add(this.gbMagStat);
            this.tabPage3.Controls.Add(this.groupBox15);
            this.tabPage3.Controls.Add(this.groupBox14);
            this.tabPage3.Controls.Add(this.groupBox13);
            this.tabPage3.Controls.Add(this.gbMagSocket);
            this.tabPage3.Controls.Add(this.cbShowLane);
            this.tabPage3.Controls.Add(this.rbStdev);
            this.tabPage3.Controls.Add(this.rbMean);
            this.tabPage3.Controls.Add(this.rbMin);
            this.tabPage3.Controls.Add(this.btnReload);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1248, 720);
            this.tabPage3.Text = "Magnifier";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbMemVdd);
            this.groupBox1.Controls.Add(this.lbMemVdd);
            this.groupBox1.Controls.Add(this.tbMemSpeed);
            this.groupBox1.Controls.Add(this.lbMemSpeed);
            this.groupBox1.Controls.Add(this.tbStepping);
            this.groupBox1.Controls.Add(this.lbStepping);
            this.groupBox1.Controls.Add(this.tbProcessor);
            this.groupBox1.Controls.Add(this.lbProcessor);
            this.groupBox1.Controls.Add(this.tbRcVersion);
            this.groupBox1.Controls.Add(this.lbRcVersion);
            this.groupBox1.Controls.Add(this.tbBiosId);
            this.groupBox1.Controls.Add(this.lbBiosId);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 190);
            this.groupBox1.Text = "System Information";
            // 
            // lbBiosId
            // 
            this.lbBiosId.AutoSize = true;
            this.lbBiosId.Enabled = false;
            this.lbBiosId.Location = new System.Drawing.Point(8, 25);
            this.lbBiosId.Name = "lbBiosId";
            this.lbBiosId.Text = "Bios ID";
            // 
            // tbBiosId
            // 
            this.tbBiosId.ReadOnly = true;
            this.tbBiosId.Location = new System.Drawing.Point(93, 22);
            this.tbBiosId.Name = "tbBiosId";
            this.tbBiosId.Size = new System.Drawing.Size(190, 20);
            // 
            // lbRcVersion
            // 
            this.lbRcVersion.AutoSize = true;
            this.lbRcVersion.Enabled = false;
            this.lbRcVersion.Location = new System.Drawing.Point(8, 51);
            this.lbRcVersion.Name = "lbRcVersion";
            this.lbRcVersion.Text = "RC Version";
            // 
            // tbRcVersion
            // 
            this.tbRcVersion.ReadOnly = true;
            this.tbRcVersion.Location = new System.Drawing.Point(93, 48);
            this.tbRcVersion.Name = "tbRcVersion";
            this.tbRcVersion.Size = new System.Drawing.Size(190, 20);
            // 
            // lbProcessor
            // 
            this.lbProcessor.AutoSize = true;
            this.lbProcessor.Enabled = false;
            this.lbProcessor.Location = new System.Drawing.Point(8, 77);
            this.lbProcessor.Name = "lbProcessor";
            this.lbProcessor.Text = "Processor";
            // 
            // tbProcessor
            // 
            this.tbProcessor.ReadOnly = true;
            this.tbProcessor.Location = new System.Drawing.Point(93, 74);
            this.tbProcessor.Name = "tbProcessor";
            this.tbProcessor.Size = new System.Drawing.Size(190, 20);
            // 
            // lbStepping
            // 
            this.lbStepping.AutoSize = true;
            this.lbStepping.Enabled = false;
            this.lbStepping.Location = new System.Drawing.Point(8, 103);
            this.lbStepping.Name = "lbStepping";
            this.lbStepping.Text = "Stepping";
            // 
            // tbStepping
            // 
            this.tbStepping.ReadOnly = true;
            this.tbStepping.Location = new System.Drawing.Point(93, 100);
            this.tbStepping.Name = "tbStepping";
            this.tbStepping.Size = new System.Drawing.Size(190, 20);
            // 
            // lbMemSpeed
            // 
            this.lbMemSpeed.AutoSize = true;
            this.lbMemSpeed.Enabled = false;
            this.lbMemSpeed.Location = new System.Drawing.Point(8, 129);
            this.lbMemSpeed.Name = "lbMemSpeed";
            this.lbMemSpeed.Text = "Memory Speed";
            // 
            // tbMemSpeed
            // 
            this.tbMemSpeed.ReadOnly = true;
            this.tbMemSpeed.Location = new System.Drawing.Point(93, 126);
            this.tbMemSpeed.Name = "tbMemSpeed";
            this.tbMemSpeed.Size = new System.Drawing.Size(190, 20);
            // 
            // lbMemVdd
            // 
            this.lbMemVdd.AutoSize = true;
            this.lbMemVdd.Enabled = false;
            this.lbMemVdd.Location = new System.Drawing.Point(8, 155);
            this.lbMemVdd.Name = "lbMemVdd";
            this.lbMemVdd.Text = "Memory Vdd";
            // 
            // tbMemVdd
            // 
            this.tbMemVdd.ReadOnly = true;
            this.tbMemVdd.Location = new System.Drawing.Point(93, 152);
            this.tbMemVdd.Name = "tbMemVdd";
            this.tbMemVdd.Size = new System.Drawing.Size(190, 20);
            // 
            // gbStepSize
            // 
            this.gbStepSize.Controls.Add(this.tbCmdVoltage);
            this.gbStepSize.Controls.Add(this.lbCmdVoltage);
            this.gbStepSize.Controls.Add(this.tbCmdTiming);
            this.gbStepSize.Controls.Add(this.lbCmdTiming);
            this.gbStepSize.Controls.Add(this.tbTxVoltage);
            this.gbStepSize.Controls.Add(this.lbTxVoltage);
            this.gbStepSize.Controls.Add(this.tbTxTiming);
            this.gbStepSize.Controls.Add(this.lbTxTiming);
            this.gbStepSize.Controls.Add(this.tbRxVoltage);
            this.gbStepSize.Controls.Add(this.lbRxVoltage);
            this.gbStepSize.Controls.Add(this.tbRxTiming);
            this.gbStepSize.Controls.Add(this.lbRxTiming);
            this.gbStepSize.Location = new System.Drawing.Point(302, 6);
            this.gbStepSize.Name = "gbStepSize";
            this.gbStepSize.Size = new System.Drawing.Size(220, 190);
            this.gbStepSize.Text = "Step Size";
            // 
            // lbRxTiming
            // 
            this.lbRxTiming.AutoSize = true;
            this.lbRxTiming.Enabled = false;
            this.lbRxTiming.Location = new System.Drawing.Point(8, 25);
            this.lbRxTiming.Name = "lbRxTiming";
            this.lbRxTiming.Text = "Rx Timing";
            // 
            // tbRxTiming
            // 
            this.tbRxTiming.ReadOnly = true;
            this.tbRxTiming.Location = new System.Drawing.Point(93, 22);
            this.tbRxTiming.Name = "tbRxTiming";
            this.tbRxTiming.Size = new System.Drawing.Size(110, 20);
            // 
            // lbRxVoltage
            // 
            this.lbRxVoltage.AutoSize = true;
            this.lbRxVoltage.Enabled = false;
            this.lbRxVoltage.Location = new System.Drawing.Point(8, 51);
            this.lbRxVoltage.Name = "lbRxVoltage";
            this.lbRxVoltage.Text = "Rx Voltage";
            // 
            // tbRxVoltage
            // 
            this.tbRxVoltage.ReadOnly = true;
            this.tbRxVoltage.Location = new System.Drawing.Point(93, 48);
            this.tbRxVoltage.Name = "tbRxVoltage";
            this.tbRxVoltage.Size = new System.Drawing.Size(110, 20);
            // 
            // lbTxTiming
            // 
            this.lbTxTiming.AutoSize = true;
            this.lbTxTiming.Enabled = false;
            this.lbTxTiming.Location = new System.Drawing.Point(8, 77);
            this.lbTxTiming.Name = "lbTxTiming";
            this.lbTxTiming.Text = "Tx Timing";
            // 
            // tbTxTiming
            // 
            this.tbTxTiming.ReadOnly = true;
            this.tbTxTiming.Location = new System.Drawing.Point(93, 74);
            this.tbTxTiming.Name = "tbTxTiming";
            this.tbTxTiming.Size = new System.Drawing.Size(110, 20);
            // 
            // lbTxVoltage
            // 
            this.lbTxVoltage.AutoSize = true;
            this.lbTxVoltage.Enabled = false;
            this.lbTxVoltage.Location = new System.Drawing.Point(8, 103);
            this.lbTxVoltage.Name = "lbTxVoltage";
            this.lbTxVoltage.Text = "Tx Voltage";
            // 
            // tbTxVoltage
            // 
            this.tbTxVoltage.ReadOnly = true;
            this.tbTxVoltage.Location = new System.Drawing.Point(93, 100);
            this.tbTxVoltage.Name = "tbTxVoltage";
            this.tbTxVoltage.Size = new System.Drawing.Size(110, 20);
            // 
            // lbCmdTiming
            // 
            this.lbCmdTiming.AutoSize = true;
            this.lbCmdTiming.Enabled = false;
            this.lbCmdTiming.Location = new System.Drawing.Point(8, 129);
            this.lbCmdTiming.Name = "lbCmdTiming";
            this.lbCmdTiming.Text = "Cmd Timing";
            // 
            // tbCmdTiming
            // 
            this.tbCmdTiming.ReadOnly = true;
            this.tbCmdTiming.Location = new System.Drawing.Point(93, 126);
            this.tbCmdTiming.Name = "tbCmdTiming";
            this.tbCmdTiming.Size = new System.Drawing.Size(110, 20);
            // 
            // lbCmdVoltage
            // 
            this.lbCmdVoltage.AutoSize = true;
            this.lbCmdVoltage.Enabled = false;
            this.lbCmdVoltage.Location = new System.Drawing.Point(8, 155);
            this.lbCmdVoltage.Name = "lbCmdVoltage";
            this.lbCmdVoltage.Text = "Cmd Voltage";
            // 
            // tbCmdVoltage
            // 
            this.tbCmdVoltage.ReadOnly = true;
            this.tbCmdVoltage.Location = new System.Drawing.Point(93, 152);
            this.tbCmdVoltage.Name = "tbCmdVoltage";
            this.tbCmdVoltage.Size = new System.Drawing.Size(110, 20);
            // 
            // gbConsistency
            // 
            this.gbConsistency.Controls.Add(this.lbWarnLaneMargin);
            this.gbConsistency.Controls.Add(this.lbWarnSlash);
            this.gbConsistency.Controls.Add(this.lbWarnRankMargin);
            this.gbConsistency.Controls.Add(this.lbWarnGuideline);
            this.gbConsistency.Controls.Add(this.lbWarnPartNumber);
            this.gbConsistency.Controls.Add(this.lbWarnRcVersion);
            this.gbConsistency.Controls.Add(this.lbWarnProcessor);
            this.gbConsistency.Controls.Add(this.lbWarnSpeed);
            this.gbConsistency.Location = new System.Drawing.Point(528, 6);
            this.gbConsistency.Name = "gbConsistency";
            this.gbConsistency.Size = new System.Drawing.Size(200, 190);
            this.gbConsistency.Text = "Consistency";
            this.gbConsistency.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gbConsistency_MouseDoubleClick);
            // 
            // lbWarnSpeed
            // 
            this.lbWarnSpeed.AutoSize = true;
            this.lbWarnSpeed.Enabled = false;
            this.lbWarnSpeed.ForeColor = System.Drawing.Color.Red;
            this.lbWarnSpeed.Location = new System.Drawing.Point(10, 22);
            this.lbWarnSpeed.Name = "lbWarnSpeed";
            this.lbWarnSpeed.Text = "Memory Speed";
            // 
            // lbWarnProcessor
            // 
            this.lbWarnProcessor.AutoSize = true;
            this.lbWarnProcessor.Enabled = false;
            this.lbWarnProcessor.ForeColor = System.Drawing.Color.Red;
            this.lbWarnProcessor.Location = new System.Drawing.Point(10, 46);
            this.lbWarnProcessor.Name = "lbWarnProcessor";
            this.lbWarnProcessor.Text = "Processor";
            // 
            // lbWarnRcVersion
            // 
            this.lbWarnRcVersion.AutoSize = true;
            this.lbWarnRcVersion.Enabled = false;
            this.lbWarnRcVersion.ForeColor = System.Drawing.Color.Red;
            this.lbWarnRcVersion.Location = new System.Drawing.Point(10, 70);
            this.lbWarnRcVersion.Name = "lbWarnRcVersion";
            this.lbWarnRcVersion.Text = "RC Version";
            // 
            // lbWarnPartNumber
            // 
            this.lbWarnPartNumber.AutoSize = true;
            this.lbWarnPartNumber.Enabled = false;
            this.lbWarnPartNumber.ForeColor = System.Drawing.Color.Red;
            this.lbWarnPartNumber.Location = new System.Drawing.Point(10, 94);
            this.lbWarnPartNumber.Name = "lbWarnPartNumber";
            this.lbWarnPartNumber.Text = "DIMM Part Number";
            // 
            // lbWarnGuideline
            // 
            this.lbWarnGuideline.AutoSize = true;
            this.lbWarnGuideline.Enabled = false;
            this.lbWarnGuideline.ForeColor = System.Drawing.Color.Red;
            this.lbWarnGuideline.Location = new System.Drawing.Point(10, 118);
            this.lbWarnGuideline.Name = "lbWarnGuideline";
            this.lbWarnGuideline.Text = "Guideline";
            // 
            // lbWarnRankMargin
            // 
            this.lbWarnRankMargin.AutoSize = true;
            this.lbWarnRankMargin.Enabled = false;
            this.lbWarnRankMargin.ForeColor = System.Drawing.Color.Red;
            this.lbWarnRankMargin.Location = new System.Drawing.Point(10, 142);
            this.lbWarnRankMargin.Name = "lbWarnRankMargin";
            this.lbWarnRankMargin.Text = "Rank Margin";
            // 
            // lbWarnSlash
            // 
            this.lbWarnSlash.AutoSize = true;
            this.lbWarnSlash.Enabled = false;
            this.lbWarnSlash.Location = new System.Drawing.Point(80, 142);
            this.lbWarnSlash.Name = "lbWarnSlash";
            this.lbWarnSlash.Text = "/";
            // 
            // lbWarnLaneMargin
            // 
            this.lbWarnLaneMargin.AutoSize = true;
            this.lbWarnLaneMargin.Enabled = false;
            this.lbWarnLaneMargin.ForeColor = System.Drawing.Color.Red;
            this.lbWarnLaneMargin.Location = new System.Drawing.Point(92, 142);
            this.lbWarnLaneMargin.Name = "lbWarnLaneMargin";
            this.lbWarnLaneMargin.Text = "Lane Margin";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbConsoleOutput);
            this.groupBox4.Location = new System.Drawing.Point(734, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(508, 190);
            this.groupBox4.Text = "Console";
            // 
            // tbConsoleOutput
            // 
            this.tbConsoleOutput.Multiline = true;
            this.tbConsoleOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbConsoleOutput.ReadOnly = true;
            this.tbConsoleOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbConsoleOutput.WordWrap = false;
            this.tbConsoleOutput.Location = new System.Drawing.Point(6, 19);
            this.tbConsoleOutput.Name = "tbConsoleOutput";
            this.tbConsoleOutput.Size = new System.Drawing.Size(496, 165);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dGvRmtTbl);
            this.groupBox2.Location = new System.Drawing.Point(6, 202);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1236, 380);
            this.groupBox2.Text = "Worst Case of Each Log (drop log files here)";
            // 
            // dGvRmtTbl
            // 
            this.dGvRmtTbl.AllowUserToAddRows = false;
            this.dGvRmtTbl.AllowUserToDeleteRows = false;
            this.dGvRmtTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRmtTbl.AllowDrop = true;
            this.dGvRmtTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvRmtTbl.Name = "dGvRmtTbl";
            this.dGvRmtTbl.ReadOnly = true;
            this.dGvRmtTbl.RowHeadersVisible = false;
            this.dGvRmtTbl.DragDrop += new System.Windows.Forms.DragEventHandler(this.dGvRmtTbl_DragDrop);
            this.dGvRmtTbl.DragEnter += new System.Windows.Forms.DragEventHandler(this.dGvRmtTbl_DragEnter);
            this.dGvRmtTbl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dGvRmtSum);
            this.groupBox3.Location = new System.Drawing.Point(6, 588);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1236, 126);
            this.groupBox3.Text = "Summary";
            // 
            // dGvRmtSum
            // 
            this.dGvRmtSum.AllowUserToAddRows = false;
            this.dGvRmtSum.AllowUserToDeleteRows = false;
            this.dGvRmtSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRmtSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvRmtSum.Name = "dGvRmtSum";
            this.dGvRmtSum.ReadOnly = true;
            this.dGvRmtSum.RowHeadersVisible = false;
            this.dGvRmtSum.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox5);
            this.groupBox9.Controls.Add(this.lbLaneOkPL);
            this.groupBox9.Controls.Add(this.lbRankOkPL);
            this.groupBox9.Controls.Add(this.comboBoxRmtResults);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(320, 708);
            this.groupBox9.Text = "Log";
            // 
            // comboBoxRmtResults
            // 
            this.comboBoxRmtResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRmtResults.Location = new System.Drawing.Point(8, 22);
            this.comboBoxRmtResults.Name = "comboBoxRmtResults";
            this.comboBoxRmtResults.Size = new System.Drawing.Size(304, 21);
            this.comboBoxRmtResults.SelectedIndexChanged += new System.EventHandler(this.comboBoxRmtResults_SelectedIndexChanged);
            // 
            // lbRankOkPL
            // 
            this.lbRankOkPL.Enabled = false;
            this.lbRankOkPL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRankOkPL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbRankOkPL.Location = new System.Drawing.Point(8, 52);
            this.lbRankOkPL.Name = "lbRankOkPL";
            this.lbRankOkPL.Size = new System.Drawing.Size(100, 20);
            this.lbRankOkPL.Text = "Rank Margin";
            // 
            // lbLaneOkPL
            // 
            this.lbLaneOkPL.Enabled = false;
            this.lbLaneOkPL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLaneOkPL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbLaneOkPL.Location = new System.Drawing.Point(114, 52);
            this.lbLaneOkPL.Name = "lbLaneOkPL";
            this.lbLaneOkPL.Size = new System.Drawing.Size(100, 20);
            this.lbLaneOkPL.Text = "Lane Margin";
            this.lbLaneOkPL.Click += new System.EventHandler(this.lbLaneOkPL_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbMemVddPL);
            this.groupBox5.Controls.Add(this.lbMemVddPL);
            this.groupBox5.Controls.Add(this.tbMemSpeedPL);
            this.groupBox5.Controls.Add(this.lbMemSpeedPL);
            this.groupBox5.Controls.Add(this.tbSteppingPL);
            this.groupBox5.Controls.Add(this.lbSteppingPL);
            this.groupBox5.Controls.Add(this.tbProcessorPL);
            this.groupBox5.Controls.Add(this.lbProcessorPL);
            this.groupBox5.Controls.Add(this.tbRcVersionPL);
            this.groupBox5.Controls.Add(this.lbRcVersionPL);
            this.groupBox5.Controls.Add(this.tbBiosIdPL);
            this.groupBox5.Controls.Add(this.lbBiosIdPL);
            this.groupBox5.Controls.Add(this.tbPlatformPL);
            this.groupBox5.Controls.Add(this.lbPlatformPL);
            this.groupBox5.Location = new System.Drawing.Point(8, 80);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(304, 214);
            this.groupBox5.Text = "System Information";
            // 
            // lbPlatformPL
            // 
            this.lbPlatformPL.AutoSize = true;
            this.lbPlatformPL.Location = new System.Drawing.Point(8, 25);
            this.lbPlatformPL.Name = "lbPlatformPL";
            this.lbPlatformPL.Text = "Platform";
            // 
            // tbPlatformPL
            // 
            this.tbPlatformPL.ReadOnly = true;
            this.tbPlatformPL.Location = new System.Drawing.Point(93, 22);
            this.tbPlatformPL.Name = "tbPlatformPL";
            this.tbPlatformPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbBiosIdPL
            // 
            this.lbBiosIdPL.AutoSize = true;
            this.lbBiosIdPL.Location = new System.Drawing.Point(8, 51);
            this.lbBiosIdPL.Name = "lbBiosIdPL";
            this.lbBiosIdPL.Text = "Bios ID";
            // 
            // tbBiosIdPL
            // 
            this.tbBiosIdPL.ReadOnly = true;
            this.tbBiosIdPL.Location = new System.Drawing.Point(93, 48);
            this.tbBiosIdPL.Name = "tbBiosIdPL";
            this.tbBiosIdPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbRcVersionPL
            // 
            this.lbRcVersionPL.AutoSize = true;
            this.lbRcVersionPL.Location = new System.Drawing.Point(8, 77);
            this.lbRcVersionPL.Name = "lbRcVersionPL";
            this.lbRcVersionPL.Text = "RC Version";
            // 
            // tbRcVersionPL
            // 
            this.tbRcVersionPL.ReadOnly = true;
            this.tbRcVersionPL.Location = new System.Drawing.Point(93, 74);
            this.tbRcVersionPL.Name = "tbRcVersionPL";
            this.tbRcVersionPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbProcessorPL
            // 
            this.lbProcessorPL.AutoSize = true;
            this.lbProcessorPL.Location = new System.Drawing.Point(8, 103);
            this.lbProcessorPL.Name = "lbProcessorPL";
            this.lbProcessorPL.Text = "Processor";
            // 
            // tbProcessorPL
            // 
            this.tbProcessorPL.ReadOnly = true;
            this.tbProcessorPL.Location = new System.Drawing.Point(93, 100);
            this.tbProcessorPL.Name = "tbProcessorPL";
            this.tbProcessorPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbSteppingPL
            // 
            this.lbSteppingPL.AutoSize = true;
            this.lbSteppingPL.Location = new System.Drawing.Point(8, 129);
            this.lbSteppingPL.Name = "lbSteppingPL";
            this.lbSteppingPL.Text = "Stepping";
            // 
            // tbSteppingPL
            // 
            this.tbSteppingPL.ReadOnly = true;
            this.tbSteppingPL.Location = new System.Drawing.Point(93, 126);
            this.tbSteppingPL.Name = "tbSteppingPL";
            this.tbSteppingPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbMemSpeedPL
            // 
            this.lbMemSpeedPL.AutoSize = true;
            this.lbMemSpeedPL.Location = new System.Drawing.Point(8, 155);
            this.lbMemSpeedPL.Name = "lbMemSpeedPL";
            this.lbMemSpeedPL.Text = "Memory Speed";
            // 
            // tbMemSpeedPL
            // 
            this.tbMemSpeedPL.ReadOnly = true;
            this.tbMemSpeedPL.Location = new System.Drawing.Point(93, 152);
            this.tbMemSpeedPL.Name = "tbMemSpeedPL";
            this.tbMemSpeedPL.Size = new System.Drawing.Size(200, 20);
            // 
            // lbMemVddPL
            // 
            this.lbMemVddPL.AutoSize = true;
            this.lbMemVddPL.Location = new System.Drawing.Point(8, 181);
            this.lbMemVddPL.Name = "lbMemVddPL";
            this.lbMemVddPL.Text = "Memory Vdd";
            // 
            // tbMemVddPL
            // 
            this.tbMemVddPL.ReadOnly = true;
            this.tbMemVddPL.Location = new System.Drawing.Point(93, 178);
            this.tbMemVddPL.Name = "tbMemVddPL";
            this.tbMemVddPL.Size = new System.Drawing.Size(200, 20);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox8);
            this.groupBox10.Controls.Add(this.groupBox6);
            this.groupBox10.Controls.Add(this.groupBox7);
            this.groupBox10.Location = new System.Drawing.Point(332, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(910, 708);
            this.groupBox10.Text = "Margin";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dGvPerLaneTbl);
            this.groupBox7.Controls.Add(this.dGvPerRankTbl);
            this.groupBox7.Location = new System.Drawing.Point(8, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(894, 440);
            this.groupBox7.Text = "Rank Margin (click a rank for its lanes)";
            // 
            // dGvPerRankTbl
            // 
            this.dGvPerRankTbl.AllowUserToAddRows = false;
            this.dGvPerRankTbl.AllowUserToDeleteRows = false;
            this.dGvPerRankTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvPerRankTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dGvPerRankTbl.Location = new System.Drawing.Point(6, 19);
            this.dGvPerRankTbl.Name = "dGvPerRankTbl";
            this.dGvPerRankTbl.ReadOnly = true;
            this.dGvPerRankTbl.RowHeadersVisible = false;
            this.dGvPerRankTbl.Size = new System.Drawing.Size(882, 415);
            this.dGvPerRankTbl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvPerRankTbl_CellClick);
            this.dGvPerRankTbl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvPerRankTbl_KeyUp);
            this.dGvPerRankTbl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // dGvPerLaneTbl
            // 
            this.dGvPerLaneTbl.AllowUserToAddRows = false;
            this.dGvPerLaneTbl.AllowUserToDeleteRows = false;
            this.dGvPerLaneTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvPerLaneTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.dGvPerLaneTbl.Location = new System.Drawing.Point(468, 19);
            this.dGvPerLaneTbl.Name = "dGvPerLaneTbl";
            this.dGvPerLaneTbl.ReadOnly = true;
            this.dGvPerLaneTbl.RowHeadersVisible = false;
            this.dGvPerLaneTbl.Size = new System.Drawing.Size(0, 415);
            this.dGvPerLaneTbl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dGvPerRankSum);
            this.groupBox6.Location = new System.Drawing.Point(8, 465);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(894, 100);
            this.groupBox6.Text = "Summary";
            // 
            // dGvPerRankSum
            // 
            this.dGvPerRankSum.AllowUserToAddRows = false;
            this.dGvPerRankSum.AllowUserToDeleteRows = false;
            this.dGvPerRankSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvPerRankSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvPerRankSum.Name = "dGvPerRankSum";
            this.dGvPerRankSum.ReadOnly = true;
            this.dGvPerRankSum.RowHeadersVisible = false;
            this.dGvPerRankSum.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tbObservation);
            this.groupBox8.Location = new System.Drawing.Point(8, 571);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(894, 130);
            this.groupBox8.Text = "Observation";
            // 
            // tbObservation
            // 
            this.tbObservation.Multiline = true;
            this.tbObservation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObservation.ReadOnly = true;
            this.tbObservation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbObservation.Location = new System.Drawing.Point(6, 19);
            this.tbObservation.Name = "tbObservation";
            this.tbObservation.Size = new System.Drawing.Size(882, 105);
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(6, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(75, 23);
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // rbMin
            // 
            this.rbMin.AutoSize = true;
            this.rbMin.Checked = true;
            this.rbMin.Enabled = false;
            this.rbMin.Location = new System.Drawing.Point(95, 9);
            this.rbMin.Name = "rbMin";
            this.rbMin.Text = "Min";
            this.rbMin.UseVisualStyleBackColor = true;
            this.rbMin.CheckedChanged += new System.EventHandler(this.rbStats_CheckedChanged);
            // 
            // rbMean
            // 
            this.rbMean.AutoSize = true;
            this.rbMean.Enabled = false;
            this.rbMean.Location = new System.Drawing.Point(150, 9);
            this.rbMean.Name = "rbMean";
            this.rbMean.Text = "Mean";
            this.rbMean.UseVisualStyleBackColor = true;
            this.rbMean.CheckedChanged += new System.EventHandler(this.rbStats_CheckedChanged);
            // 
            // rbStdev
            // 
            this.rbStdev.AutoSize = true;
            this.rbStdev.Enabled = false;
            this.rbStdev.Location = new System.Drawing.Point(210, 9);
            this.rbStdev.Name = "rbStdev";
            this.rbStdev.Text = "Stdev";
            this.rbStdev.UseVisualStyleBackColor = true;
            this.rbStdev.CheckedChanged += new System.EventHandler(this.rbStats_CheckedChanged);
            // 
            // cbShowLane
            // 
            this.cbShowLane.AutoSize = true;
            this.cbShowLane.Enabled = false;
            this.cbShowLane.Location = new System.Drawing.Point(280, 9);
            this.cbShowLane.Name = "cbShowLane";
            this.cbShowLane.Text = "Show Lane";
            this.cbShowLane.UseVisualStyleBackColor = true;
            this.cbShowLane.CheckedChanged += new System.EventHandler(this.cbShowLane_CheckedChanged);
            // 
            // gbMagSocket
            // 
            this.gbMagSocket.Controls.Add(this.dGvSocketView);
            this.gbMagSocket.Location = new System.Drawing.Point(6, 35);
            this.gbMagSocket.Name = "gbMagSocket";
            this.gbMagSocket.Size = new System.Drawing.Size(610, 135);
            this.gbMagSocket.Text = "Socket";
            // 
            // dGvSocketView
            // 
            this.dGvSocketView.AllowUserToAddRows = false;
            this.dGvSocketView.AllowUserToDeleteRows = false;
            this.dGvSocketView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvSocketView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvSocketView.Name = "dGvSocketView";
            this.dGvSocketView.ReadOnly = true;
            this.dGvSocketView.RowHeadersVisible = false;
            this.dGvSocketView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvAllRankLvlView_CellClick);
            this.dGvSocketView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvAllRankLvlView_KeyUp);
            this.dGvSocketView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dGvChannelView);
            this.groupBox13.Location = new System.Drawing.Point(6, 175);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(610, 135);
            this.groupBox13.Text = "Channel";
            // 
            // dGvChannelView
            // 
            this.dGvChannelView.AllowUserToAddRows = false;
            this.dGvChannelView.AllowUserToDeleteRows = false;
            this.dGvChannelView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvChannelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvChannelView.Name = "dGvChannelView";
            this.dGvChannelView.ReadOnly = true;
            this.dGvChannelView.RowHeadersVisible = false;
            this.dGvChannelView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvAllRankLvlView_CellClick);
            this.dGvChannelView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvAllRankLvlView_KeyUp);
            this.dGvChannelView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.dGvDimmView);
            this.groupBox14.Location = new System.Drawing.Point(6, 315);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(610, 135);
            this.groupBox14.Text = "DIMM";
            // 
            // dGvDimmView
            // 
            this.dGvDimmView.AllowUserToAddRows = false;
            this.dGvDimmView.AllowUserToDeleteRows = false;
            this.dGvDimmView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDimmView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvDimmView.Name = "dGvDimmView";
            this.dGvDimmView.ReadOnly = true;
            this.dGvDimmView.RowHeadersVisible = false;
            this.dGvDimmView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvAllRankLvlView_CellClick);
            this.dGvDimmView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvAllRankLvlView_KeyUp);
            this.dGvDimmView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.dGvRankView);
            this.groupBox15.Location = new System.Drawing.Point(6, 455);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(610, 135);
            this.groupBox15.Text = "Rank";
            // 
            // dGvRankView
            // 
            this.dGvRankView.AllowUserToAddRows = false;
            this.dGvRankView.AllowUserToDeleteRows = false;
            this.dGvRankView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRankView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvRankView.Name = "dGvRankView";
            this.dGvRankView.ReadOnly = true;
            this.dGvRankView.RowHeadersVisible = false;
            this.dGvRankView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvAllRankLvlView_CellClick);
            this.dGvRankView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvAllRankLvlView_KeyUp);
            this.dGvRankView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // gbMagStat
            // 
            this.gbMagStat.Controls.Add(this.dGvStatView);
            this.gbMagStat.Location = new System.Drawing.Point(6, 595);
            this.gbMagStat.Name = "gbMagStat";
            this.gbMagStat.Size = new System.Drawing.Size(610, 120);
            this.gbMagStat.Text = "Statistics";
            // 
            // dGvStatView
            // 
            this.dGvStatView.AllowUserToAddRows = false;
            this.dGvStatView.AllowUserToDeleteRows = false;
            this.dGvStatView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvStatView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvStatView.Name = "dGvStatView";
            this.dGvStatView.ReadOnly = true;
            this.dGvStatView.RowHeadersVisible = false;
            this.dGvStatView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // gbMagLane
            // 
            this.gbMagLane.Controls.Add(this.dGvLaneView);
            this.gbMagLane.Location = new System.Drawing.Point(622, 6);
            this.gbMagLane.Name = "gbMagLane";
            this.gbMagLane.Size = new System.Drawing.Size(620, 560);
            this.gbMagLane.Text = "Lane";
            // 
            // dGvLaneView
            // 
            this.dGvLaneView.AllowUserToAddRows = false;
            this.dGvLaneView.AllowUserToDeleteRows = false;
            this.dGvLaneView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvLaneView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvLaneView.Name = "dGvLaneView";
            this.dGvLaneView.ReadOnly = true;
            this.dGvLaneView.RowHeadersVisible = false;
            this.dGvLaneView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvLaneView_CellClick);
            this.dGvLaneView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dGvLaneView_KeyUp);
            this.dGvLaneView.Sorted += new System.EventHandler(this.dGvLaneView_Sorted);
            this.dGvLaneView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dGvClearSelection_DataBindingComplete);
            // 
            // gbFocus
            // 
            this.gbFocus.Controls.Add(this.btnFocusCsv);
            this.gbFocus.Controls.Add(this.btnFocus);
            this.gbFocus.Controls.Add(this.cbFocusRank);
            this.gbFocus.Controls.Add(this.label5);
            this.gbFocus.Controls.Add(this.cbFocusDimm);
            this.gbFocus.Controls.Add(this.label4);
            this.gbFocus.Controls.Add(this.cbFocusChnl);
            this.gbFocus.Controls.Add(this.label3);
            this.gbFocus.Controls.Add(this.cbFocusNode);
            this.gbFocus.Controls.Add(this.label6);
            this.gbFocus.Controls.Add(this.cbFocusLane);
            this.gbFocus.Controls.Add(this.label2);
            this.gbFocus.Controls.Add(this.cbFocusScope);
            this.gbFocus.Controls.Add(this.label1);
            this.gbFocus.Enabled = false;
            this.gbFocus.Location = new System.Drawing.Point(622, 572);
            this.gbFocus.Name = "gbFocus";
            this.gbFocus.Size = new System.Drawing.Size(620, 142);
            this.gbFocus.Text = "Focus";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Scope";
            // 
            // cbFocusScope
            // 
            this.cbFocusScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusScope.Location = new System.Drawing.Point(10, 42);
            this.cbFocusScope.Name = "cbFocusScope";
            this.cbFocusScope.Size = new System.Drawing.Size(90, 21);
            this.cbFocusScope.SelectedIndexChanged += new System.EventHandler(this.cbFocusScope_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 24);
            this.label2.Name = "label2";
            this.label2.Text = "Lane";
            // 
            // cbFocusLane
            // 
            this.cbFocusLane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusLane.Location = new System.Drawing.Point(108, 42);
            this.cbFocusLane.Name = "cbFocusLane";
            this.cbFocusLane.Size = new System.Drawing.Size(100, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(216, 24);
            this.label6.Name = "label6";
            this.label6.Text = "Node";
            // 
            // cbFocusNode
            // 
            this.cbFocusNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusNode.Location = new System.Drawing.Point(216, 42);
            this.cbFocusNode.Name = "cbFocusNode";
            this.cbFocusNode.Size = new System.Drawing.Size(60, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(284, 24);
            this.label3.Name = "label3";
            this.label3.Text = "Channel";
            // 
            // cbFocusChnl
            // 
            this.cbFocusChnl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusChnl.Location = new System.Drawing.Point(284, 42);
            this.cbFocusChnl.Name = "cbFocusChnl";
            this.cbFocusChnl.Size = new System.Drawing.Size(60, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(352, 24);
            this.label4.Name = "label4";
            this.label4.Text = "DIMM";
            // 
            // cbFocusDimm
            // 
            this.cbFocusDimm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusDimm.Location = new System.Drawing.Point(352, 42);
            this.cbFocusDimm.Name = "cbFocusDimm";
            this.cbFocusDimm.Size = new System.Drawing.Size(60, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 24);
            this.label5.Name = "label5";
            this.label5.Text = "Rank";
            // 
            // cbFocusRank
            // 
            this.cbFocusRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFocusRank.Location = new System.Drawing.Point(420, 42);
            this.cbFocusRank.Name = "cbFocusRank";
            this.cbFocusRank.Size = new System.Drawing.Size(60, 21);
            // 
            // btnFocus
            // 
            this.btnFocus.Location = new System.Drawing.Point(498, 40);
            this.btnFocus.Name = "btnFocus";
            this.btnFocus.Size = new System.Drawing.Size(75, 23);
            this.btnFocus.Text = "Focus";
            this.btnFocus.UseVisualStyleBackColor = true;
            this.btnFocus.Click += new System.EventHandler(this.btnFocus_Click);
            // 
            // btnFocusCsv
            // 
            this.btnFocusCsv.Location = new System.Drawing.Point(498, 70);
            this.btnFocusCsv.Name = "btnFocusCsv";
            this.btnFocusCsv.Size = new System.Drawing.Size(75, 23);
            this.btnFocusCsv.Text = "Focus CSV";
            this.btnFocusCsv.UseVisualStyleBackColor = true;
            this.btnFocusCsv.Click += new System.EventHandler(this.btnFocusCsv_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Logs (*.log;*.txt;*.tsv)|*.log;*.txt;*.tsv|All files (*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "CSV (*.csv)|*.csv";
            // 
            // bwLogParser
            // 
            this.bwLogParser.WorkerReportsProgress = true;
            this.bwLogParser.WorkerSupportsCancellation = true;
            this.bwLogParser.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLogParser_DoWork);
            this.bwLogParser.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLogParser_ProgressChanged);
            this.bwLogParser.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLogParser_RunWorkerCompleted);
            // 
            // bwReportGen
            // 
            this.bwReportGen.WorkerReportsProgress = true;
            this.bwReportGen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReportGen_DoWork);
            this.bwReportGen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwReportGen_ProgressChanged);
            this.bwReportGen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwReportGen_RunWorkerCompleted);
            // 
            // FormMari
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnAnalyzer);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnScissors);
            this.Controls.Add(this.btnCsv);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOpenFiles);
            this.Controls.Add(this.cbPlatform);
            this.Controls.Add(this.lbPlatform);
            this.Name = "FormMari";
            this.Text = "MARI";
            ((System.ComponentModel.ISupportInitialize)(this.dGvRmtTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRmtSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerRankTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerLaneTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvPerRankSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvSocketView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvChannelView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDimmView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRankView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvStatView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLaneView)).EndInit();
            this.gbFocus.ResumeLayout(false);
            this.gbFocus.PerformLayout();
            this.gbMagLane.ResumeLayout(false);
            this.gbMagLane.PerformLayout();
            this.gbMagStat.ResumeLayout(false);
            this.gbMagStat.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.gbMagSocket.ResumeLayout(false);
            this.gbMagSocket.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbConsistency.ResumeLayout(false);
            this.gbConsistency.PerformLayout();
            this.gbStepSize.ResumeLayout(false);
            this.gbStepSize.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataTable CalculateStats(List<RankMarginData> MagStats, string Request)
        {
            DataTable Mags = new DataTable();

            AddRmtResultColumnsStats(Mags, "Stats", 1);

            List<RankMarginData> MagStatsDqs = MagStats.Where(RankData => RankData.RxDqsn != 255).ToList();

            if ((Request == "ALL") || (Request == "MAX"))
            {
                if (MagStats.Count() == MagStatsDqs.Count())
                {
                    Mags.Rows.Add("MAX", MagStats.Max(rmt=>rmt.RxDqsn), MagStats.Max(rmt => rmt.RxDqsp), MagStats.Max(rmt => rmt.RxVn), MagStats.Max(rmt => rmt.RxVp), MagStats.Max(rmt => rmt.TxDqn), MagStats.Max(rmt => rmt.TxDqp), MagStats.Max(rmt => rmt.TxVn), MagStats.Max(rmt => rmt.TxVp), MagStats.Max(rmt => rmt.Cmdn), MagStats.Max(rmt => rmt.Cmdp), MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
                else if(MagStatsDqs.Count() != 0)
                {
                    Mags.Rows.Add("MAX", MagStatsDqs.Max(rmt => rmt.RxDqsn), MagStatsDqs.Max(rmt => rmt.RxDqsp), MagStatsDqs.Max(rmt => rmt.RxVn), MagStatsDqs.Max(rmt => rmt.RxVp), MagStatsDqs.Max(rmt => rmt.TxDqn), MagStatsDqs.Max(rmt => rmt.TxDqp), MagStatsDqs.Max(rmt => rmt.TxVn), MagStatsDqs.Max(rmt => rmt.TxVp), MagStatsDqs.Max(rmt => rmt.Cmdn), MagStatsDqs.Max(rmt => rmt.Cmdp), MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
                else
                {
                    Mags.Rows.Add("MAX", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
            }

            if ((Request == "ALL") || (Request == "MIN"))
            {
                if (MagStatsDqs.Count() != 0)
                {
                    Mags.Rows.Add("MIN", MagStats.Min(rmt => rmt.RxDqsn), MagStats.Min(rmt => rmt.RxDqsp), MagStats.Min(rmt => rmt.RxVn), MagStats.Min(rmt => rmt.RxVp), MagStats.Min(rmt => rmt.TxDqn), MagStats.Min(rmt => rmt.TxDqp), MagStats.Min(rmt => rmt.TxVn), MagStats.Min(rmt => rmt.TxVp), MagStats.Min(rmt => rmt.Cmdn), MagStats.Min(rmt => rmt.Cmdp), MagStats.Min(rmt => rmt.CmdVn), MagStats.Min(rmt => rmt.CmdVp), MagStats.Min(rmt => rmt.Ctln), MagStats.Min(rmt => rmt.Ctlp));
                }
                else
                {
                    Mags.Rows.Add("MIN", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, MagStats.Min(rmt => rmt.CmdVn), MagStats.Min(rmt => rmt.CmdVp), MagStats.Min(rmt => rmt.Ctln), MagStats.Min(rmt => rmt.Ctlp));
                }
            }

            if ((Request == "ALL") || (Request == "MEAN") || (Request == "STDEV.S"))
            {
                double RxDqsnMean = 0;
                double RxDqspMean = 0;
                double RxVnMean = 0;
                double RxVpMean = 0;
                double TxDqnMean = 0;
                double TxDqpMean = 0;
                double TxVnMean = 0;
                double TxVpMean = 0;
                double CmdnMean = 0;
                double CmdpMean = 0;
                double CmdVnMean = 0;
                double CmdVpMean = 0;
                double CtlnMean = 0;
                double CtlpMean = 0;

                double RxDqsnStdev = 0;
                double RxDqspStdev = 0;
                double RxVnStdev = 0;
                double RxVpStdev = 0;
                double TxDqnStdev = 0;
                double TxDqpStdev = 0;
                double TxVnStdev = 0;
                double TxVpStdev = 0;
                double CmdnStdev = 0;
                double CmdpStdev = 0;
                double CmdVnStdev = 0;
                double CmdVpStdev = 0;
                double CtlnStdev = 0;
                double CtlpStdev = 0;

                if (MagStatsDqs.Count() != 0)
                {
                    RxDqsnMean = MagStatsDqs.Average(rmt => rmt.RxDqsn);
                    RxDqspMean = MagStatsDqs.Average(rmt => rmt.RxDqsp);
                    RxVnMean = MagStatsDqs.Average(rmt => rmt.RxVn);
                    RxVpMean = MagStatsDqs.Average(rmt => rmt.RxVp);
                    TxDqnMean = MagStatsDqs.Average(rmt => rmt.TxDqn);
                    TxDqpMean = MagStatsDqs.Average(rmt => rmt.TxDqp);
                    TxVnMean = MagStatsDqs.Average(rmt => rmt.TxVn);
                    TxVpMean = MagStatsDqs.Average(rmt => rmt.TxVp);
                    CmdnMean = MagStatsDqs.Average(rmt => rmt.Cmdn);
                    CmdpMean = MagStatsDqs.Average(rmt => rmt.Cmdp);
                }
                CmdVnMean = MagStats.Average(rmt => rmt.CmdVn);
                CmdVpMean = MagStats.Average(rmt => rmt.CmdVp);
                CtlnMean = MagStats.Average(rmt => rmt.Ctln);
                CtlpMean = MagStats.Average(rmt => rmt.Ctlp);

                if((Request == "ALL") || (Request == "MEAN"))
                {
                    if (MagStatsDqs.Count() != 0)
                    {
                        Mags.Rows.Add("MEAN", RxDqsnMean, RxDqspMean, RxVnMean, RxVpMean, TxDqnMean, TxDqpMean, TxVnMean, TxVpMean, CmdnMean, CmdpMean, CmdVnMean, CmdVpMean, CtlnMean, CtlpMean);
                    }
                    else
                    {
                        Mags.Rows.Add("MEAN", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, CmdVnMean, CmdVpMean, CtlnMean, CtlpMean);
                    }
                }

                if ((Request == "ALL") || (Request == "STDEV.S"))
                {
                    if (MagStatsDqs.Count() != 0)
                    {
                        RxDqsnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.RxDqsn - RxDqsnMean) * (rmt.RxDqsn - RxDqsnMean)) / (MagStatsDqs.Count() - 1)); 
                        RxDqspStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.RxDqsp - RxDqspMean) * (rmt.RxDqsp - RxDqspMean)) / (MagStatsDqs.Count() - 1));
                        RxVnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.RxVn - RxVnMean) * (rmt.RxVn - RxVnMean)) / (MagStatsDqs.Count() - 1));
                        RxVpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.RxVp - RxVpMean) * (rmt.RxVp - RxVpMean)) / (MagStatsDqs.Count() - 1));
                        TxDqnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.TxDqn - TxDqnMean) * (rmt.TxDqn - TxDqnMean)) / (MagStatsDqs.Count() - 1));
                        TxDqpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.TxDqp - TxDqpMean) * (rmt.TxDqp - TxDqpMean)) / (MagStatsDqs.Count() - 1));
                        TxVnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.TxVn - TxVnMean) * (rmt.TxVn - TxVnMean)) / (MagStatsDqs.Count() - 1));
                        TxVpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.TxVp - TxVpMean) * (rmt.TxVp - TxVpMean)) / (MagStatsDqs.Count() - 1));
                        CmdnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.Cmdn - CmdnMean) * (rmt.Cmdn - CmdnMean)) / (MagStatsDqs.Count() - 1));
                        CmdpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => (rmt.Cmdp - CmdpMean) * (rmt.Cmdp - CmdpMean)) / (MagStatsDqs.Count() - 1));
                    }
                    CmdVnStdev = Math.Sqrt(MagStats.Sum(rmt => (rmt.CmdVn - CmdVnMean) * (rmt.CmdVn - CmdVnMean)) / (MagStats.Count() - 1));
                    CmdVpStdev = Math.Sqrt(MagStats.Sum(rmt => (rmt.CmdVp - CmdVpMean) * (rmt.CmdVp - CmdVpMean)) / (MagStats.Count() - 1));
                    CtlnStdev = Math.Sqrt(MagStats.Sum(rmt => (rmt.Ctln - CtlnMean) * (rmt.Ctln - CtlnMean)) / (MagStats.Count() - 1));
                    CtlpStdev = Math.Sqrt(MagStats.Sum(rmt => (rmt.Ctlp - CtlpMean) * (rmt.Ctlp - CtlpMean)) / (MagStats.Count() - 1));

                    if (MagStatsDqs.Count() != 0)
                    {
                        Mags.Rows.Add("STDEV.S", RxDqsnStdev, RxDqspStdev, RxVnStdev, RxVpStdev, TxDqnStdev, TxDqpStdev, TxVnStdev, TxVpStdev, CmdnStdev, CmdpStdev, CmdVnStdev, CmdVpStdev, CtlnStdev, CtlpStdev);
                    }
                    else
                    {
                        Mags.Rows.Add("STDEV.S", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, CmdVnStdev, CmdVpStdev, CtlnStdev, CtlpStdev);
                    }
                }
            }

            //round the results to 2 decimal places. 
            foreach(DataRow row in Mags.Rows)
            {
                for (int j = 1; j < Mags.Columns.Count; j++)
                {
                    row[j] = Math.Round((double)row[j], 2);
                }
            }

            return Mags;
        }
    }
}
