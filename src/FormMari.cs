/*
 * Drills through memory margin data pooled from the parsed serial logs, by socket, channel, DIMM,
 * rank and lane. Reload copies every log's rank and lane margin records into MagRankAll and
 * MagLaneAll, then fills the socket grid. A click or key-up in a level grid does three things: it
 * shows statistics of every record whose label contains that row's label, fills the grid one level
 * down, and, if lanes are shown, fills the lane grid. All matching is by substring of dotted
 * labels such as "N0.C2.D1.R0". CommonGuideline must be set before drilling down, because its
 * Guideline name decides the DDR5 subchannel and lane counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace MARI
{
	public partial class FormMari : Form
	{
		/// <summary>
		/// Index into Platforms, kept in step with the platform combo box, whose items are
		/// Platforms in the same order.
		/// </summary>
		public int PlatformIndex = 0;
		public int CurrentLogIndex = 0;
		private string CurrentStructure = null;
		private int CurrentLine = 0;
		private string[] InputFiles = null;
		private string OutputFile = null;
		private bool Aborted = false;
		private bool errMessageInUse = false;
		public int defaultGuideline = 0;
		public bool defaultGuidelineSet = false;
		/// <summary>
		/// Guideline row whose "Guideline" text is checked for "DDR5" when building DIMM and lane
		/// views, and which is passed to CheckMargin.
		/// </summary>
		public DataRow CommonGuideline;
		public List<SerialLog> LogList = new List<SerialLog>();
		public string[] Platforms = { "Eagle Stream - SPR", "Whitley - ICX", "Cedar Island - CPX", "Purley - SKX / CLX", "Jacobsville - SNR" };
		public DataTable GuidelineTable = new DataTable();
		/// <summary>
		/// Rank margin records of all loaded logs, rebuilt by Reload in LogList order; every
		/// rank-level view and statistic filters this list.
		/// </summary>
		private List<RankMarginData> MagRankAll = new List<RankMarginData>();
		/// <summary>
		/// Lane margin records of all loaded logs, rebuilt together with MagRankAll.
		/// </summary>
		private List<LaneMarginData> MagLaneAll = new List<LaneMarginData>();
		private List<string> errMessage = new List<string>();
		private int StartLine = 0;
		// One worst-case row per log, the guideline and worst case of all logs, and the ranks and
		// lanes of the log picked on the second tab (RmtPerRankTblStr with 255 shown as "*").
		private DataTable RmtResultTbl = new DataTable();
		private DataTable RmtResultSum = new DataTable();
		private DataTable RmtPerRankTbl = new DataTable();
		private DataTable RmtPerRankTblStr = new DataTable();
		private DataTable RmtPerLaneTbl = new DataTable();

		private bool HideLmv = false;

		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Button btnOpenFiles;
		private OpenFileDialog openFileDialog1;
		private GroupBox groupBox1;
		private Label lbBiosId;
		private TextBox tbBiosId;
		private TextBox tbRcVersion;
		private Label lbRcVersion;
		private TextBox tbProcessor;
		private Label lbProcessor;
		private TextBox tbMemVdd;
		private Label lbMemVdd;
		private TextBox tbMemSpeed;
		private Label lbMemSpeed;
		private TextBox tbStepping;
		private Label lbStepping;
		private ProgressBar progressBar1;
		private Button btnAbout;
		private Label lbPlatform;
		private Button btnClear;
		private DataGridView dGvRmtTbl;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private DataGridView dGvRmtSum;
		private GroupBox groupBox4;
		private TextBox tbConsoleOutput;
		private BackgroundWorker bwLogParser;
		private Button btnExcel;
		private SaveFileDialog saveFileDialog1;
		private BackgroundWorker bwReportGen;
		private GroupBox groupBox5;
		private TextBox tbPlatformPL;
		private Label lbPlatformPL;
		private TextBox tbSteppingPL;
		private TextBox tbMemVddPL;
		private Label lbSteppingPL;
		private Label lbMemVddPL;
		private TextBox tbMemSpeedPL;
		private Label lbMemSpeedPL;
		private TextBox tbProcessorPL;
		private TextBox tbBiosIdPL;
		private Label lbProcessorPL;
		private Label lbBiosIdPL;
		private TextBox tbRcVersionPL;
		private Label lbRcVersionPL;
		private GroupBox groupBox6;
		private DataGridView dGvPerRankSum;
		private GroupBox groupBox7;
		private DataGridView dGvPerRankTbl;
		private GroupBox groupBox8;
		private TextBox tbObservation;
		private ComboBox comboBoxRmtResults;
		private Button btnCsv;
		private SaveFileDialog saveFileDialog2;
		private GroupBox groupBox9;
		private Label lbProgress;
		private Label lbLaneOkPL;
		private Label lbRankOkPL;
		private DataGridView dGvPerLaneTbl;
		private GroupBox groupBox10;
		private Button btnScissors;
		private Button btnF2;
		private Button btnAnalyzer;
		private ComboBox cbPlatform;
		private GroupBox gbStepSize;
		private TextBox tbTxTiming;
		private TextBox tbTxVoltage;
		private Label lbTxTiming;
		private Label lbTxVoltage;
		private TextBox tbRxVoltage;
		private Label lbRxVoltage;
		private TextBox tbRxTiming;
		private TextBox tbCmdVoltage;
		private Label lbRxTiming;
		private Label lbCmdVoltage;
		private TextBox tbCmdTiming;
		private Label lbCmdTiming;
		private TabPage tabPage3;
		private GroupBox groupBox13;
		private DataGridView dGvChannelView;
		private GroupBox gbMagSocket;
		private DataGridView dGvSocketView;
		private GroupBox groupBox15;
		private DataGridView dGvRankView;
		private GroupBox groupBox14;
		private DataGridView dGvDimmView;
		private GroupBox gbMagLane;
		private DataGridView dGvLaneView;
		private GroupBox gbMagStat;
		private DataGridView dGvStatView;
		private CheckBox cbShowLane;
		private Button btnReload;
		private GroupBox gbFocus;
		private Button btnFocus;
		private ComboBox cbFocusScope;
		private ComboBox cbFocusLane;
		private Label label2;
		private Label label1;
		private ComboBox cbFocusRank;
		private Label label5;
		private ComboBox cbFocusDimm;
		private Label label4;
		private ComboBox cbFocusChnl;
		private Label label3;
		private Label label6;
		private ComboBox cbFocusNode;
		private Button btnFocusCsv;
		private RadioButton rbMin;
		private RadioButton rbStdev;
		private RadioButton rbMean;
		private GroupBox gbConsistency;
		private Label lbWarnSpeed;
		private Label lbWarnProcessor;
		private Label lbWarnLaneMargin;
		private Label lbWarnRankMargin;
		private Label lbWarnRcVersion;
		private Label lbWarnPartNumber;
		private Label lbWarnGuideline;
		private Label lbWarnSlash;

		/// <summary>
		/// Fills the platform list, selects its first entry, and gives the result, summary,
		/// per-rank, per-lane and guideline tables their columns before any rows are added.
		/// </summary>
		public FormMari()
		{
			InitializeComponent();
			cbPlatform.Items.AddRange(Platforms);
			cbPlatform.SelectedIndex = 0;
			AddRmtResultColumns(RmtResultTbl, "File Name", 1);
			AddRmtResultColumns(RmtResultSum, "Summary", 1);
			AddRmtResultColumns(RmtPerRankTbl, "Rank", 1);
			AddRmtResultColumns(RmtPerLaneTbl, "Lane", 0);
			// The program's default guidelines, in column order RxDqs-, RxDqs+, RxV-, RxV+, TxDq-,
			// TxDq+, TxV-, TxV+, Cmd-, Cmd+, CmdV-, CmdV+, Ctl-, Ctl+. A name carries the platform
			// and the speed that logs are matched on.
			AddRmtResultColumns(GuidelineTable, "Guideline", 1);
			GuidelineTable.Rows.Add("Eagle Stream DDR5-4400 Guideline", 6, 6, 6, 6, 6, 6, 6, 6, 12, 12, 8, 8, 12, 12);
			GuidelineTable.Rows.Add("Eagle Stream DDR5-4800 Guideline", 6, 6, 6, 6, 6, 6, 6, 6, 12, 12, 8, 8, 12, 12);
			GuidelineTable.Rows.Add("Whitley DDR4-2933 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Whitley DDR4-3200 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Cedar Island DDR4-2933 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Cedar Island DDR4-3200 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Purley DDR4-2400 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Purley DDR4-2666 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Purley DDR4-2933 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Jacobsville DDR4-2666 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
			GuidelineTable.Rows.Add("Jacobsville DDR4-2933 Guideline", 7, 7, 7, 7, 7, 7, 7, 7, 16, 16, 10, 10, 16, 16);
		}

		private void cbPlatform_SelectedIndexChanged(object sender, EventArgs e)
		{
			PlatformIndex = cbPlatform.SelectedIndex;
		}

		/// <summary>
		/// Rebuilds the pooled data from scratch, so reloading twice does not duplicate records.
		/// Lane display can be switched on only when some log gave lane data.
		/// </summary>
		private void btnReload_Click(object sender, EventArgs e)
		{
			dGvStatView.DataSource = null;
			gbMagStat.Text = "Statistics";
			cbShowLane.Enabled = false;
			MagRankAll.Clear();
			MagLaneAll.Clear();

			for (int i = 0; i < LogList.Count; i++)
			{
				MagRankAll.AddRange(LogList[i].RankMarginResult);
				MagLaneAll.AddRange(LogList[i].LaneMarginResult);
			}
			InitializeFocus();
			if (MagLaneAll.Count() != 0)
			{
				cbShowLane.Enabled = true;
			}
			rbMin.Enabled = true;
			rbMean.Enabled = true;
			rbStdev.Enabled = true;
			// A null label interpolates as empty text, so the socket rows become "N0" through
			// "N7".
			ShowNextRankView(null, "Reload");

		}
		/// <summary>
		/// The grid's name gives its level, e.g. "dGvChannelView" becomes "Channel". Column 0 of
		/// the current row holds the label, which drives the statistics, the next level and the
		/// lanes. The rank grid has no level below it. A socket row never triggers the lane view.
		/// </summary>
		private void dGvAllRankLvlView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView senderDGV = (DataGridView)sender;
			string scope = senderDGV.Name.Replace("dGv", string.Empty).Replace("View", string.Empty);
			ShowRankStats(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString(), senderDGV.CurrentCell.ColumnIndex);
			if (scope != "Rank")
			{
				ShowNextRankView(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString(), scope);
			}
			if (cbShowLane.Checked && scope != "Socket")
			{
				ShowLaneView(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString());
			}
		}
		/// <summary>
		/// Same steps as a cell click, for arrow-key moves, but only once the grid has data bound.
		/// </summary>
		private void dGvAllRankLvlView_KeyUp(object sender, KeyEventArgs e)
		{
			DataGridView senderDGV = (DataGridView)sender;
			if (senderDGV.DataSource != null)
			{
				string scope = senderDGV.Name.Replace("dGv", string.Empty).Replace("View", string.Empty);
				ShowRankStats(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString(), senderDGV.CurrentCell.ColumnIndex);
				if (scope != "Rank")
				{
					ShowNextRankView(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString(), scope);
				}
				if (cbShowLane.Checked && scope != "Socket")
				{
					ShowLaneView(senderDGV.Rows[senderDGV.CurrentCell.RowIndex].Cells[0].Value.ToString());
				}
			}
		}
		/// <summary>
		/// Fills the grid one level below scope with one statistics row per child label that has
		/// data. It clears that grid and every deeper one first, so no view from an earlier
		/// selection stays shown. Any other scope leaves NextLvCount at 0, so no rows are built.
		/// </summary>
		private void ShowNextRankView(string label, string scope)
		{

			DataTable NextLvDT = new DataTable();
			using (NextLvDT)
			{
				DataGridView TargetDGV = dGvSocketView;
				string NextLvPrefix = null;
				int NextLvCount = 0;
				switch (scope)
				{
					case "Reload":
						dGvSocketView.DataSource = null;
						dGvChannelView.DataSource = null;
						dGvDimmView.DataSource = null;
						dGvRankView.DataSource = null;
						dGvLaneView.DataSource = null;
						TargetDGV = dGvSocketView;
						AddRmtResultColumnsStats(NextLvDT, "Socket", 1);
						NextLvPrefix = "N";
						NextLvCount = 8;
						break;
					case "Socket":
						dGvChannelView.DataSource = null;
						dGvDimmView.DataSource = null;
						dGvRankView.DataSource = null;
						dGvLaneView.DataSource = null;
						TargetDGV = dGvChannelView;
						AddRmtResultColumnsStats(NextLvDT, "Channel", 1);
						NextLvPrefix = ".C";
						NextLvCount = 8;
						break;
					case "Channel":
						dGvDimmView.DataSource = null;
						dGvRankView.DataSource = null;
						dGvLaneView.DataSource = null;
						TargetDGV = dGvDimmView;
						AddRmtResultColumnsStats(NextLvDT, "Dimm", 1);
						NextLvPrefix = ".D";
						NextLvCount = 2;
						break;
					case "Dimm":
						dGvRankView.DataSource = null;
						dGvLaneView.DataSource = null;
						TargetDGV = dGvRankView;
						AddRmtResultColumnsStats(NextLvDT, "Rank", 1);
						NextLvPrefix = ".R";
						NextLvCount = 4;
						break;
				}
				int LoopSC = scope == "Dimm" && CommonGuideline.Field<string>("Guideline").Contains("DDR5") ? 2 : 1; // DDR5 truncation is managed in guideline.

				for (int i = 0; i < NextLvCount; i++)
				{
					for (int j = 0; j < LoopSC; j++)
					{
						// With label "N0" and scope "Socket" this gives "N0.C0" to "N0.C7". For a
						// DDR5 DIMM "N0.C1.D0" it gives "N0.C1.D0.SC0.R0", "N0.C1.D0.SC1.R0",
						// "N0.C1.D0.SC0.R1", and so on, each rank with both subchannels in turn.
						string NextLvLabel = LoopSC > 1 ? $"{label}.SC{j}{NextLvPrefix}{i}" : $"{label}{NextLvPrefix}{i}";
						List<RankMarginData> NextLvData = MagRankAll.Where(RankData => RankData.Label.Contains(NextLvLabel)).ToList();
						DataTable result = new DataTable();
						// Child labels with no matching records get no row, so absent channels or
						// DIMMs are simply left out.
						if (NextLvData.Count() > 0)
						{
							if (this.rbMin.Checked)
							{
								result = CalculateStats(NextLvData, "MIN");
							}
							if (this.rbMean.Checked)
							{
								result = CalculateStats(NextLvData, "MEAN");
							}
							if (this.rbStdev.Checked)
							{
								result = CalculateStats(NextLvData, "STDEV.S");
							}
							// The first cell takes the child label so that clicking this row
							// drills further with the right label.
							result.Rows[0][0] = NextLvLabel;
							NextLvDT.Rows.Add(result.Rows[0].ItemArray);
						}
					}
				}

				if (NextLvDT.Rows.Count > 0)
				{
					// Only the rank grid's table passes through PutStarToDT before binding.
					if (TargetDGV == dGvRankView)
					{
						NextLvDT = PutStarToDT(NextLvDT);
					}
					TargetDGV.DataSource = NextLvDT;
					TargetDGV.Columns[0].Width = 100;

					// Rows are checked against the guideline only while the minimum statistic is
					// shown.
					if (rbMin.Checked)
					{
						CheckMargin(TargetDGV, CommonGuideline);
					}
					DisableDgvSort(TargetDGV);
				}
			}
		}
		/// <summary>
		/// Builds per-lane statistics under the clicked channel, DIMM or rank. DDR5 guidelines give
		/// two subchannels of 40 lanes each, others one set of 72. Records must contain the clicked
		/// label, the two-digit ".L" lane tag and the subchannel tag.
		/// </summary>
		private void ShowLaneView(string label)
		{
			dGvLaneView.DataSource = null;
			DataTable LaneDT = new DataTable();
			AddRmtResultColumnsStats(LaneDT, "Lane", 0);
			// when there is no *.D# label, use "DAll" 
			string ChildLvLabel = null;
			int LoopSC = CommonGuideline.Field<string>("Guideline").Contains("DDR5") ? 2 : 1; // DDR5 truncation is managed in guideline.
			int LoopLane = CommonGuideline.Field<string>("Guideline").Contains("DDR5") ? 40 : 72; // DDR5 truncation is managed in guideline.
			for (int j = 0; j < LoopSC; j++)
			{
				string labelsc = LoopSC > 1 ? $".SC{j}" : "";
				if (label.Contains(".R"))
				{
					ChildLvLabel = label;
				}
				else if (label.Contains(".D"))
				{
					ChildLvLabel = label + labelsc + ".RAll";
				}
				else
				{
					// E.g. channel "N0.C2" on a non-DDR5 guideline gives rows
					// "N0.C2.DAll.RAll.L00" to "N0.C2.DAll.RAll.L71". These "All" markers are
					// later read by ShowLaneStats and UpdateFocusSelection.
					ChildLvLabel = label + ".DAll" + labelsc + ".RAll";
				}

				for (int i = 0; i < LoopLane; i++)
				{
					List<LaneMarginData> LaneResult = MagLaneAll.Where(LaneData => LaneData.Label.Contains(label)).Where(LaneData => LaneData.Label.Contains(".L" + i.ToString("00"))).Where(LaneData => LaneData.Label.Contains(labelsc)).ToList();

					if (LaneResult.Count() > 0)
					{
						DataTable result = new DataTable();
						if (this.rbMin.Checked)
						{
							result = CalculateStats(LaneResult, "MIN");
						}
						else if (this.rbMean.Checked)
						{
							result = CalculateStats(LaneResult, "MEAN");
						}
						else if (this.rbStdev.Checked)
						{
							result = CalculateStats(LaneResult, "STDEV.S");
						}
						// The row label says which levels were pooled, not the labels of the
						// records used.
						result.Rows[0][0] = ChildLvLabel + ".L" + i.ToString("00");
						LaneDT.Rows.Add(result.Rows[0].ItemArray);
					}
					// Percentage done over both subchannel passes. E.g. with 72 lanes, lane 36
					// gives 100/72/1*36 = 50.00. With DDR5, subchannel 1 lane 0 gives 100/40/2*40
					// = 50.00. Refresh repaints the caption while the loop runs.
					this.gbMagLane.Text = $"Calculating ({(100.0 / LoopLane / LoopSC * (LoopLane * j + i)).ToString("00.00")}%)";
					this.gbMagLane.Refresh();
				}
			}
			this.gbMagLane.Text = "Lane";
			if (LaneDT.Rows.Count > 0)
			{
				dGvLaneView.DataSource = LaneDT;
				this.dGvLaneView.Columns[0].Width = 133;
				if (rbMin.Checked)
				{
					CheckMargin(dGvLaneView, CommonGuideline);
				}
			}
		}
		/// <summary>
		/// Pools every rank record whose label contains label and shows all statistics, with the
		/// stats column renamed to the label and n as the record count.
		/// </summary>
		private void ShowRankStats(string label, int highlight)
		{
			dGvStatView.DataSource = null;
			gbMagStat.Text = "Statistics";
			List<RankMarginData> StatData = MagRankAll.Where(RankData => RankData.Label.Contains(label)).ToList();
			DataTable result = CalculateStats(StatData, "ALL");
			result.Columns["Stats"].ColumnName = label;
			if (result.Rows.Count > 0)
			{
				gbMagStat.Text = "Statistics ( n = " + StatData.Count() + " )";
				result = PutStarToDT(result);
				dGvStatView.DataSource = result;
				this.dGvStatView.Columns[0].Width = 100;
				DisableDgvSort(dGvStatView);
				// Selects the cell in the clicked column on the row of the statistic now shown:
				// row 1 for minimum, 2 for mean, 3 for standard deviation.
				if (rbMin.Checked)
				{
					dGvStatView[highlight, 1].Selected = true;
				}
				if (rbMean.Checked)
				{
					dGvStatView[highlight, 2].Selected = true;
				}
				if (rbStdev.Checked)
				{
					dGvStatView[highlight, 3].Selected = true;
				}
			}
		}

		/// <summary>
		/// When the lane grid's first column is headed "Focus", clicks leave the statistics and
		/// focus controls alone.
		/// </summary>
		private void dGvLaneView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dGvLaneView.Columns[0].HeaderText != "Focus")
			{
				ShowLaneStats(this.dGvLaneView.Rows[this.dGvLaneView.CurrentCell.RowIndex].Cells[0].Value.ToString(), this.dGvLaneView.CurrentCell.ColumnIndex);
				UpdateFocusSelection(this.dGvLaneView.Rows[this.dGvLaneView.CurrentCell.RowIndex].Cells[0].Value.ToString());
			}
		}

		private void dGvLaneView_KeyUp(object sender, KeyEventArgs e)
		{
			if (((DataGridView)sender).DataSource != null && this.dGvLaneView.Columns[0].HeaderText != "Focus")
			{
				ShowLaneStats(this.dGvLaneView.Rows[this.dGvLaneView.CurrentCell.RowIndex].Cells[0].Value.ToString(), this.dGvLaneView.CurrentCell.ColumnIndex);
				UpdateFocusSelection(this.dGvLaneView.Rows[this.dGvLaneView.CurrentCell.RowIndex].Cells[0].Value.ToString());
			}
		}

		/// <summary>
		/// Turns a lane row label back into a filter by splitting out the "All" markers and
		/// requiring every piece. E.g. "N0.C2.DAll.SC1.RAll.L05" gives "N0.C2", ".SC1" and ".L05".
		/// Each filter narrows the list before the next one is applied.
		/// </summary>
		private void ShowLaneStats(string label, int highlight)
		{
			dGvStatView.DataSource = null;
			gbMagStat.Text = "Statistics";
			List<LaneMarginData> LaneResult = MagLaneAll;
			string[] keyword = label.Split(new string[] { ".DAll", ".RAll" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < keyword.Count(); i++)
			{
				LaneResult = LaneResult.Where(LaneData => LaneData.Label.Contains(keyword[i])).ToList();
			}
			DataTable result = CalculateStats(LaneResult, "ALL");
			result.Columns["Stats"].ColumnName = label;
			if (result.Rows.Count > 0)
			{
				gbMagStat.Text = "Statistics ( n = " + LaneResult.Count() + " )";
				dGvStatView.DataSource = result;
				this.dGvStatView.Columns[0].Width = 140;
				DisableDgvSort(dGvStatView);
				// Column indexes of 9 or more are never selected in the statistics grid.
				if (highlight < 9)
				{
					if (rbMin.Checked)
					{
						dGvStatView[highlight, 1].Selected = true;
					}
					if (rbMean.Checked)
					{
						dGvStatView[highlight, 2].Selected = true;
					}
					if (rbStdev.Checked)
					{
						dGvStatView[highlight, 3].Selected = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Sets the focus combo boxes from a lane row label. Scope is 2 when DIMMs were pooled, 1
		/// when only ranks were, else 0. "DAll" is tested first because those labels also contain
		/// "RAll".
		/// </summary>
		private void UpdateFocusSelection(string label)
		{
			if (label.Contains("DAll"))
			{
				this.cbFocusScope.SelectedIndex = 2;
			}
			else if (label.Contains("RAll"))
			{
				this.cbFocusScope.SelectedIndex = 1;
			}
			else
			{
				this.cbFocusScope.SelectedIndex = 0;
			}
			// Lanes of subchannel 1 follow the 40 of subchannel 0. E.g. "N0.C2.D1.SC1.RAll.L05"
			// selects lane 1*40 + 5 = 45.
			int indLaneSC = label.Contains("SC") ? int.Parse(label.Substring(label.IndexOf("SC") + 2, 1)) : 0;
			int indLane = int.Parse(label.Substring(label.IndexOf("L") + 1, 2));
			this.cbFocusLane.SelectedIndex = indLaneSC * 40 + indLane;
			// Each index is the single digit after the first occurrence of its letter. So "N0.C2"
			// gives node 0 and channel 2, and the lowercase "ll" in "DAll" never matches "L".
			this.cbFocusNode.SelectedIndex = int.Parse(label.Substring(label.IndexOf("N") + 1, 1));
			this.cbFocusChnl.SelectedIndex = int.Parse(label.Substring(label.IndexOf("C") + 1, 1));
			// DIMM and rank selections are left unchanged when the label pooled over them.
			if (!label.Contains("DAll"))
			{
				this.cbFocusDimm.SelectedIndex = int.Parse(label.Substring(label.IndexOf("D") + 1, 1));
			}
			if (!label.Contains("RAll"))
			{
				this.cbFocusRank.SelectedIndex = int.Parse(label.Substring(label.IndexOf("R") + 1, 1));
			}
		}
	}
}
