/*
 * Drives the Focus panel and a set of shared grid helpers. InitializeFocus fills the lane, scope,
 * node, channel, DIMM and rank combo boxes from the loaded data. The scope selector locks the DIMM
 * and rank boxes to their "All" entries. btnFocus_Click filters MagLaneAll by substrings of each
 * record's Label built from those selections, shows the matches, highlights them with CheckMargin
 * and passes a composed label to ShowLaneStats. CalculateStats reduces a lane list to MAX, MIN,
 * MEAN and sample standard deviation rows, while the other helpers build shared column layouts,
 * turn 255 into "*" for display, restore grid selections after a statistics switch, and fill or
 * clear the system information boxes.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace MARI
{
    public partial class FormMari : Form
    {
        #region Global CalculateStats Variables Area
        /// <summary>
        /// Builds a Double-typed table whose first column holds the statistic name and whose other
        /// eight follow the Rx/Tx order of AddRmtResultColumnsStats at level 0. Request picks the
        /// rows: "MAX", "MIN", "MEAN" or "STDEV.S" each give one row, "ALL" gives all four in that
        /// order, and any other text returns the columns with no rows.
        /// </summary>
        private DataTable CalculateStats(List<LaneMarginData> MagStats, string Request)
        {
            DataTable rmtDataTbl = new DataTable();
            this.AddRmtResultColumnsStats(rmtDataTbl, "Stats", 0);

            if (Request == "ALL" || Request == "MAX")
            {
                rmtDataTbl.Rows.Add("MAX",
                               MagStats.Max(rmt => rmt.RxDqsn),
                               MagStats.Max(rmt => rmt.RxDqsp),
                               MagStats.Max(rmt => rmt.RxVn),
                               MagStats.Max(rmt => rmt.RxVp),
                               MagStats.Max(rmt => rmt.TxDqn),
                               MagStats.Max(rmt => rmt.TxDqp),
                               MagStats.Max(rmt => rmt.TxVn),
                               MagStats.Max(rmt => rmt.TxVp)
                              );
            }

            if (Request == "ALL" || Request == "MIN")
            {
                rmtDataTbl.Rows.Add("MIN",
                               MagStats.Min(rmt => rmt.RxDqsn),
                               MagStats.Min(rmt => rmt.RxDqsp),
                               MagStats.Min(rmt => rmt.RxVn),
                               MagStats.Min(rmt => rmt.RxVp),
                               MagStats.Min(rmt => rmt.TxDqn),
                               MagStats.Min(rmt => rmt.TxDqp),
                               MagStats.Min(rmt => rmt.TxVn),
                               MagStats.Min(rmt => rmt.TxVp)
                              );
            }

            // The means are computed for STDEV.S as well as MEAN because the deviation is taken
            // around them; a STDEV.S request uses them without adding a MEAN row.
            if (Request == "ALL" || Request == "MEAN" || Request == "STDEV.S")
            {
                double RxDqsn_m = MagStats.Average(rmt => rmt.RxDqsn);
                double RxDqsp_m = MagStats.Average(rmt => rmt.RxDqsp);
                double RxVn_m = MagStats.Average(rmt => rmt.RxVn);
                double RxVp_m = MagStats.Average(rmt => rmt.RxVp);
                double TxDqn_m = MagStats.Average(rmt => rmt.TxDqn);
                double TxDqp_m = MagStats.Average(rmt => rmt.TxDqp);
                double TxVn_m = MagStats.Average(rmt => rmt.TxVn);
                double TxVp_m = MagStats.Average(rmt => rmt.TxVp);

                if (Request == "ALL" || Request == "MEAN")
                {
                    rmtDataTbl.Rows.Add("MEAN",
                                        RxDqsn_m,
                                        RxDqsp_m,
                                        RxVn_m,
                                        RxVp_m,
                                        TxDqn_m,
                                        TxDqp_m,
                                        TxVn_m,
                                        TxVp_m
                                       );
                }
                if (Request == "ALL" || Request == "STDEV.S")
                {
                    // Sample standard deviation: squared distances from the mean are summed and
                    // divided by n - 1 before the square root. Example with RxDqsn values 2 and 4:
                    // mean 3, sum 1 + 1 = 2, divided by 1, square root 1.414..., rounded below to
                    // 1.41.
                    double RxDqsn_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.RxDqsn - RxDqsn_m) * (rmt.RxDqsn - RxDqsn_m)) / (MagStats.Count() - 1));
                    double RxDqsp_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.RxDqsp - RxDqsp_m) * (rmt.RxDqsp - RxDqsp_m)) / (MagStats.Count() - 1));
                    double RxVn_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.RxVn - RxVn_m) * (rmt.RxVn - RxVn_m)) / (MagStats.Count() - 1));
                    double RxVp_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.RxVp - RxVp_m) * (rmt.RxVp - RxVp_m)) / (MagStats.Count() - 1));
                    double TxDqn_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.TxDqn - TxDqn_m) * (rmt.TxDqn - TxDqn_m)) / (MagStats.Count() - 1));
                    double TxDqp_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.TxDqp - TxDqp_m) * (rmt.TxDqp - TxDqp_m)) / (MagStats.Count() - 1));
                    double TxVn_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.TxVn - TxVn_m) * (rmt.TxVn - TxVn_m)) / (MagStats.Count() - 1));
                    double TxVp_s = Math.Sqrt(MagStats.Sum(rmt => (rmt.TxVp - TxVp_m) * (rmt.TxVp - TxVp_m)) / (MagStats.Count() - 1));

                    rmtDataTbl.Rows.Add("STDEV.S",
                                        RxDqsn_s,
                                        RxDqsp_s,
                                        RxVn_s,
                                        RxVp_s,
                                        TxDqn_s,
                                        TxDqp_s,
                                        TxVn_s,
                                        TxVp_s
                                       );
                }
            }
            // Every value except the label column is rounded to two decimals once all rows exist.
            // The unboxing cast to double matches because AddRmtResultColumnsStats typed those
            // columns Double. Math.Round here uses its default midpoint rounding to even.
            foreach (DataRow row in rmtDataTbl.Rows)
            {
                for (int j = 1; j < rmtDataTbl.Columns.Count; j++)
                {
                    row[j] = Math.Round((double)row[j], 2);
                }
            }
            return rmtDataTbl;
        }

        #endregion Global CalculateStats Variables Area
        #region Initialize Focus Area
        /// <summary>
        /// With no lanes in MagLaneAll the Focus group stays disabled with empty combo boxes.
        /// Otherwise it is enabled and each box is bound to an int-to-text dictionary through a
        /// BindingSource, so every item is a KeyValuePair whose Value is shown and whose Key is the
        /// SelectedValue.
        /// </summary>
        private void InitializeFocus()
        {
            gbFocus.Enabled = false;

            /* Clear Focus Combo Boxes Datasource */
            cbFocusLane.DataSource = null;
            cbFocusScope.DataSource = null;
            cbFocusNode.DataSource = null;
            cbFocusChnl.DataSource = null;
            cbFocusDimm.DataSource = null;
            cbFocusRank.DataSource = null;

            /* Initial Focus Combo Boxes */
            if (MagLaneAll.Count() != 0)
            {
                gbFocus.Enabled = true;

                Dictionary<int, string> Lane = new Dictionary<int, string>();
                // The guideline text decides the layout: containing "DDR5" gives 2 subchannels of
                // 40 lanes, anything else 1 set of 72 lanes.
                int scValue = CommonGuideline.Field<string>("Guideline").Contains("DDR5") ? 2 : 1;
                int laneValue = CommonGuideline.Field<string>("Guideline").Contains("DDR5") ? 40 : 72;
                for (int k = 0; k < scValue; k++)
                {
                    for (int l = 0; l < laneValue; l++)
                    {
                        // DDR5 keys run on across subchannels, e.g. k = 1, l = 5 gives key 45
                        // shown as "SC1.Lane05"; DDR4 keys are the lane numbers, "Lane00" to
                        // "Lane71". The two-digit format matters because btnFocus_Click reads
                        // exactly two characters after "Lane".
                        if (scValue > 1)  // DDR5
                            Lane.Add(k * 40 + l, "SC" + k + ".Lane" + l.ToString("00"));
                        else              // DDR4
                            Lane.Add(l, "Lane" + l.ToString("00"));
                    }
                }
                cbFocusLane.DataSource = new BindingSource(Lane, null);
                cbFocusLane.DisplayMember = "Value";
                cbFocusLane.ValueMember = "Key";

                Dictionary<int, string> Scope = new Dictionary<int, string>();
                Scope.Add(0, "Rank");
                Scope.Add(1, "Dimm");
                Scope.Add(2, "Channel");
                cbFocusScope.DataSource = new BindingSource(Scope, null);
                cbFocusScope.DisplayMember = "Value";
                cbFocusScope.ValueMember = "Key";

                Dictionary<int, string> Node = new Dictionary<int, string>();
                // Node and channel counts come from the first loaded log only.
                for (int k = 0; k < LogList[0].MaxSocket; k++)
                {
                    Node.Add(k, "N" + k);
                }
                cbFocusNode.DataSource = new BindingSource(Node, null);
                cbFocusNode.DisplayMember = "Value";
                cbFocusNode.ValueMember = "Key";

                Dictionary<int, string> Channel = new Dictionary<int, string>();
                for (int k = 0; k < LogList[0].MaxChannel; k++)
                {
                    Channel.Add(k, "C" + k);
                }
                cbFocusChnl.DataSource = new BindingSource(Channel, null);
                cbFocusChnl.DisplayMember = "Value";
                cbFocusChnl.ValueMember = "Key";

                // Key 100 is the "All" entry for DIMM and rank. cbFocusScope_SelectedIndexChanged
                // selects it by that value, and btnFocus_Click skips the filter when the text is
                // "DAll" or "RAll".
                Dictionary<int, string> Dimm = new Dictionary<int, string>();
                Dimm.Add(0, "D0");
                Dimm.Add(1, "D1");
                Dimm.Add(100, "DAll");
                cbFocusDimm.DataSource = new BindingSource(Dimm, null);
                cbFocusDimm.DisplayMember = "Value";
                cbFocusDimm.ValueMember = "Key";

                Dictionary<int, string> Rank = new Dictionary<int, string>();
                Rank.Add(0, "R0");
                Rank.Add(1, "R1");
                Rank.Add(2, "R2");
                Rank.Add(3, "R3");
                Rank.Add(100, "RAll");
                cbFocusRank.DataSource = new BindingSource(Rank, null);
                cbFocusRank.DisplayMember = "Value";
                cbFocusRank.ValueMember = "Key";
            }
        }
        /// <summary>
        /// Locks the finer levels to match the chosen scope. Rank leaves both boxes open on their
        /// first entry, Dimm forces rank to RAll and disables it, and Channel forces both to their
        /// All entries. The switch reads the displayed text, so it must match the Scope values set
        /// in InitializeFocus; any other text changes nothing.
        /// </summary>
        private void cbFocusScope_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbFocusScope.Text)
            {
                case "Rank":
                    cbFocusRank.SelectedValue = 0;
                    cbFocusRank.Enabled = true;
                    cbFocusDimm.SelectedValue = 0;
                    cbFocusDimm.Enabled = true;
                    break;
                case "Dimm":
                    cbFocusRank.SelectedValue = 100;
                    cbFocusRank.Enabled = false;
                    cbFocusDimm.SelectedValue = 0;
                    cbFocusDimm.Enabled = true;
                    break;
                case "Channel":
                    cbFocusRank.SelectedValue = 100;
                    cbFocusRank.Enabled = false;
                    cbFocusDimm.SelectedValue = 100;
                    cbFocusDimm.Enabled = false;
                    break;
                default:
                    break;
            }
        }
        // Focus
        private void btnFocus_Click(object sender, EventArgs e)
        {
            /* Clear Datasource of Result DGVs */
            dGvSocketView.DataSource = null;
            dGvChannelView.DataSource = null;
            dGvDimmView.DataSource = null;
            dGvRankView.DataSource = null;
            dGvLaneView.DataSource = null;

            /* Clear Datasource of Statistics DGV */
            dGvStatView.DataSource = null;
            gbMagStat.Text = "Statistics";

            // The show-lane check box and the Min, Mean and Stdev radio buttons are disabled while
            // a focused lane list is built.
            cbShowLane.Enabled = false;
            rbMin.Enabled = false;
            rbMean.Enabled = false;
            rbStdev.Enabled = false;

            // Turns the selected lane text into label fragments: "SC1.Lane05" gives labelsc ".SC1"
            // and labelln ".L05". A DDR4 "Lane05" gives labelsc "", so the second Where keeps
            // every record. Records stay when their Label contains both fragments.
            String labelsc = cbFocusLane.Text.Contains("SC") ? ".SC" + cbFocusLane.Text.Substring(cbFocusLane.Text.IndexOf("SC") + 2, 1) : "";
            String labelln = ".L" + cbFocusLane.Text.Substring(cbFocusLane.Text.IndexOf("Lane") + 4, 2);
            List<LaneMarginData> FocusData = MagLaneAll.Where(LaneData => LaneData.Label.Contains(labelln)).Where(LaneData => LaneData.Label.Contains(labelsc)).ToList();

            // An empty or "All" rank or DIMM selection applies no filter; otherwise the shown
            // text, such as "R0" or "D1", must appear in the Label.
            if (!String.IsNullOrEmpty(cbFocusRank.Text) && cbFocusRank.Text != "RAll")
            {
                FocusData = FocusData.Where(LaneData => LaneData.Label.Contains(cbFocusRank.Text)).ToList();
            }
            if (!String.IsNullOrEmpty(cbFocusDimm.Text) && cbFocusDimm.Text != "DAll")
            {
                FocusData = FocusData.Where(LaneData => LaneData.Label.Contains(cbFocusDimm.Text)).ToList();
            }
            // Node and channel are applied as one fragment, e.g. "N0.C1", so a record needs both,
            // in that order, in its Label.
            FocusData = FocusData.Where(LaneData => LaneData.Label.Contains(cbFocusNode.Text + "." + cbFocusChnl.Text)).ToList();
            // With no match the lane grid stays cleared and no statistics are shown.
            if (FocusData.Count() > 0)
            {
                DataTable rmtDataTbl = new DataTable();
                // Level 0 gives the label column and eight Int32 Rx/Tx columns, matching the nine
                // values added per record.
                AddRmtResultColumns(rmtDataTbl, "Focus", 0);
                foreach (LaneMarginData rmt in FocusData)
                {
                    rmtDataTbl.Rows.Add(rmt.Label,
                                        rmt.RxDqsn,
                                        rmt.RxDqsp,
                                        rmt.RxVn,
                                        rmt.RxVp,
                                        rmt.TxDqn,
                                        rmt.TxDqp,
                                        rmt.TxVn,
                                        rmt.TxVp);
                }
                dGvLaneView.DataSource = rmtDataTbl;
                // The label column's width is set after binding, because the grid creates its
                // columns when DataSource is assigned.
                dGvLaneView.Columns[0].Width = 133;

                // Highlight margins against the guideline
                CheckMargin(dGvLaneView, CommonGuideline);

                // The name passed on joins the selections in label order. A DDR5 lane gives e.g.
                // "N0.C1.D0.SC1.R0.L05", and Channel scope on DDR4 gives "N0.C1.DAll.RAll.L05".
                ShowLaneStats(cbFocusNode.Text + "." + cbFocusChnl.Text + "." + cbFocusDimm.Text + labelsc + "." + cbFocusRank.Text + labelln, 9);
            }
        }
        private void btnFocusCsv_Click(object sender, EventArgs e)
        {
            // Reload and the Focus group are disabled while ReportGenCsvLane writes the chosen
            // file and are re-enabled once it returns. A cancelled dialog does nothing.
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                btnReload.Enabled = false;
                gbFocus.Enabled = false;
                ReportGenCsvLane(saveFileDialog2.FileName);
                tbConsoleOutput.AppendText("All Lane Margin data points has been saved to " + saveFileDialog2.FileName + "." + "\r\n");
                btnReload.Enabled = true;
                gbFocus.Enabled = true;
            }
        }

        // Handling Sorted
        private void dGvLaneView_Sorted(object sender, EventArgs e)
        {
            // CheckMargin is re-applied after a header sort, only while the Min statistic is
            // selected.
            if (rbMin.Checked)
                CheckMargin(dGvLaneView, CommonGuideline);
        }

        // Show Lane Margins when click each row header
        private void cbShowLane_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box replays a click on the first of the rank, DIMM and channel views,
            // in that priority, that has data and a selected cell. That grid is passed as sender
            // with (0, 0) event arguments. Unchecking empties the lane grid.
            if (cbShowLane.Checked)
            {
                if (dGvRankView.DataSource != null && dGvRankView.SelectedCells.Count > 0)  // DGV Rank View
                {
                    dGvAllRankLvlView_CellClick(dGvRankView, new DataGridViewCellEventArgs(0, 0));
                }
                else if (dGvDimmView.DataSource != null && dGvDimmView.SelectedCells.Count > 0)  // DGV DIMM View
                {
                    dGvAllRankLvlView_CellClick(dGvDimmView, new DataGridViewCellEventArgs(0, 0));
                }
                else if (dGvChannelView.DataSource != null && dGvChannelView.SelectedCells.Count > 0)  // DGV Channel View
                {
                    dGvAllRankLvlView_CellClick(dGvChannelView, new DataGridViewCellEventArgs(0, 0));
                }
            }
            else
            {
                dGvLaneView.DataSource = null;
            }
        }

        // Radio Button Statistics
        private void rbStats_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged both for the button losing the check and for the
            // one gaining it; this guard lets only the newly checked one act.
            if (((RadioButton)sender).Checked)
            {
                // Before the reload, records the current cell of each view that has data and a
                // selection, in socket, channel, DIMM, rank, lane order. The using block disposes
                // this scratch table at the end.
                DataTable selectedCells = new DataTable();
                using (selectedCells)
                {
                    selectedCells.Columns.Add("Dgv", typeof(DataGridView));
                    selectedCells.Columns.Add("Col", typeof(Int32));
                    selectedCells.Columns.Add("Row", typeof(Int32));
                    if (dGvSocketView.DataSource != null && dGvSocketView.SelectedCells.Count > 0)
                    {
                        selectedCells.Rows.Add(dGvSocketView, dGvSocketView.CurrentCell.ColumnIndex, dGvSocketView.CurrentCell.RowIndex);
                    }
                    if (dGvChannelView.DataSource != null && dGvChannelView.SelectedCells.Count > 0)
                    {
                        selectedCells.Rows.Add(dGvChannelView, dGvChannelView.CurrentCell.ColumnIndex, dGvChannelView.CurrentCell.RowIndex);
                    }
                    if (dGvDimmView.DataSource != null && dGvDimmView.SelectedCells.Count > 0)
                    {
                        selectedCells.Rows.Add(dGvDimmView, dGvDimmView.CurrentCell.ColumnIndex, dGvDimmView.CurrentCell.RowIndex);
                    }
                    if (dGvRankView.DataSource != null && dGvRankView.SelectedCells.Count > 0)
                    {
                        selectedCells.Rows.Add(dGvRankView, dGvRankView.CurrentCell.ColumnIndex, dGvRankView.CurrentCell.RowIndex);
                    }
                    if (dGvLaneView.DataSource != null && dGvLaneView.SelectedCells.Count > 0)
                    {
                        selectedCells.Rows.Add(dGvLaneView, dGvLaneView.CurrentCell.ColumnIndex, dGvLaneView.CurrentCell.RowIndex);
                    }

                    // The saved column and row indexes are applied unchanged to the grids as they
                    // stand after btnReload_Click.
                    btnReload_Click(sender, e);

                    // Show-lane is switched off during the replay, which empties the lane grid
                    // through cbShowLane_CheckedChanged. It is turned on again only when the lane
                    // view had a selection. Because that entry comes last, the re-check replays
                    // the already restored parent view's click to refill the lane grid before its
                    // cell is selected.
                    Boolean showLane = cbShowLane.Checked;
                    cbShowLane.Checked = false;
                    for (int i = 0; i < selectedCells.Rows.Count; i++)
                    {
                        DataGridView dGv = (DataGridView)selectedCells.Rows[i]["Dgv"];
                        if (dGv == dGvLaneView)
                        {
                            cbShowLane.Checked = true;
                        }
                        dGv[(int)selectedCells.Rows[i]["Col"], (int)selectedCells.Rows[i]["Row"]].Selected = true;
                        dGv.CurrentCell = dGv[(int)selectedCells.Rows[i]["Col"], (int)selectedCells.Rows[i]["Row"]];
                        // Summary views go through dGvAllRankLvlView_CellClick and the lane view
                        // through dGvLaneView_CellClick, each with the grid as sender.
                        if (dGv != dGvLaneView)
                        {
                            dGvAllRankLvlView_CellClick(dGv, new DataGridViewCellEventArgs(0, 0));
                        }
                        else
                        {
                            dGvLaneView_CellClick(dGv, new DataGridViewCellEventArgs(0, 0));
                        }
                    }
                    // Restoring the saved setting raises CheckedChanged again when it differs from
                    // the current state, so an unchecked original clears the lane grid.
                    cbShowLane.Checked = showLane;
                }
            }
        }
        #region Utilities Area
        /// <summary>
        /// Column sets grow with level. Level 0 gives the label plus 8 Int32 Rx/Tx margins (9
        /// columns), 1 or more adds 6 Int32 command and control margins (15), and 2 or more adds 10
        /// string DIMM and file details (25). The label argument names the first column, and row
        /// values must be added in this order.
        /// </summary>
        public void AddRmtResultColumns(DataTable rmtDataTbl, String label, int level)
        {
            rmtDataTbl.Columns.Add(label, typeof(String));
            rmtDataTbl.Columns.Add("RxDqs-", typeof(Int32));
            rmtDataTbl.Columns.Add("RxDqs+", typeof(Int32));
            rmtDataTbl.Columns.Add("RxV-", typeof(Int32));
            rmtDataTbl.Columns.Add("RxV+", typeof(Int32));
            rmtDataTbl.Columns.Add("TxDq-", typeof(Int32));
            rmtDataTbl.Columns.Add("TxDq+", typeof(Int32));
            rmtDataTbl.Columns.Add("TxV-", typeof(Int32));
            rmtDataTbl.Columns.Add("TxV+", typeof(Int32));
            if (level >= 1)
            {
                rmtDataTbl.Columns.Add("Cmd-", typeof(Int32));
                rmtDataTbl.Columns.Add("Cmd+", typeof(Int32));
                rmtDataTbl.Columns.Add("CmdV-", typeof(Int32));
                rmtDataTbl.Columns.Add("CmdV+", typeof(Int32));
                rmtDataTbl.Columns.Add("Ctl-", typeof(Int32));
                rmtDataTbl.Columns.Add("Ctl+", typeof(Int32));
            }
            if (level >= 2)
            {
                rmtDataTbl.Columns.Add("DimmVendor", typeof(String));
                rmtDataTbl.Columns.Add("PartNumber", typeof(String));
                rmtDataTbl.Columns.Add("SerialNumber", typeof(String));
                rmtDataTbl.Columns.Add("DimmSize", typeof(String));
                rmtDataTbl.Columns.Add("DimmType", typeof(String));
                rmtDataTbl.Columns.Add("DimmSpeed", typeof(String));
                rmtDataTbl.Columns.Add("DateCode", typeof(String));
                rmtDataTbl.Columns.Add("DramVendor", typeof(String));
                rmtDataTbl.Columns.Add("RcdVendor", typeof(String));
                rmtDataTbl.Columns.Add("FileName", typeof(String));
            }
        }

        /// <summary>
        /// Same names and order as AddRmtResultColumns, but Double-typed so averages and deviations
        /// keep fractions. Level 2 or more adds nothing beyond level 1, giving at most 15 columns.
        /// </summary>
        public void AddRmtResultColumnsStats(DataTable rmtDataTbl, String label, int level)
        {
            rmtDataTbl.Columns.Add(label, typeof(String));
            rmtDataTbl.Columns.Add("RxDqs-", typeof(Double));
            rmtDataTbl.Columns.Add("RxDqs+", typeof(Double));
            rmtDataTbl.Columns.Add("RxV-", typeof(Double));
            rmtDataTbl.Columns.Add("RxV+", typeof(Double));
            rmtDataTbl.Columns.Add("TxDq-", typeof(Double));
            rmtDataTbl.Columns.Add("TxDq+", typeof(Double));
            rmtDataTbl.Columns.Add("TxV-", typeof(Double));
            rmtDataTbl.Columns.Add("TxV+", typeof(Double));
            if (level >= 1)
            {
                rmtDataTbl.Columns.Add("Cmd-", typeof(Double));
                rmtDataTbl.Columns.Add("Cmd+", typeof(Double));
                rmtDataTbl.Columns.Add("CmdV-", typeof(Double));
                rmtDataTbl.Columns.Add("CmdV+", typeof(Double));
                rmtDataTbl.Columns.Add("Ctl-", typeof(Double));
                rmtDataTbl.Columns.Add("Ctl+", typeof(Double));
            }
        }

        /// <summary>
        /// Affects only the columns present at call time, so it must run after the grid's columns
        /// exist.
        /// </summary>
        public void DisableDgvSort(DataGridView dGvTbl)
        {
            foreach (DataGridViewColumn col in dGvTbl.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Colours every numeric cell from column 1 on whose value is below the guideline's value in
        /// the same column, the rule CheckMarginExcel applies to the report, and clears the colour of
        /// the others. "*" and empty cells and columns past the guideline's margins are left alone.
        /// </summary>
        public void CheckMargin(DataGridView dGvTbl, DataRow guideline)
        {
            // Capping the loop at the smaller column count keeps guideline[cn] in range. The
            // guideline row is matched by position, so its table must list margins in the grid's
            // column order. Example: a margin of 10 under a guideline of 12 turns yellow, while 12
            // or more clears the colour.
            int columnCount = Math.Min(dGvTbl.Columns.Count, guideline.Table.Columns.Count);
            foreach (DataGridViewRow row in dGvTbl.Rows)
            {
                for (int cn = 1; cn < columnCount; cn++)
                {
                    if (double.TryParse(Convert.ToString(row.Cells[cn].Value), out double margin))
                    {
                        row.Cells[cn].Style.BackColor = margin < Convert.ToDouble(guideline[cn]) ? System.Drawing.Color.Yellow : System.Drawing.Color.Empty;
                    }
                }
            }
            // Invalidate forces a repaint so the new back colours appear at once.
            dGvTbl.Invalidate();
        }

        /// <summary>
        /// A copy of the table with string columns in which 255, the parser's stand-in for "*",
        /// reads "*" again.
        /// </summary>
        public DataTable PutStarToDT(DataTable srcDT)
        {
            DataTable starDT = new DataTable();
            foreach (DataColumn col in srcDT.Columns)
            {
                starDT.Columns.Add(col.ColumnName, typeof(String));
            }
            foreach (DataRow row in srcDT.Rows)
            {
                // Each value is written as text. Only values that were not already strings and
                // whose text is "255" become "*", so an Int32 255 shows "*" while a string "255"
                // stays. DBNull values become empty strings through Convert.ToString.
                starDT.Rows.Add(row.ItemArray.Select(value => !(value is string) && Convert.ToString(value) == "255" ? "*" : Convert.ToString(value)).ToArray<object>());
            }
            return starDT;
        }

        /// <summary>
        /// The label and the 14 margins of a rank in the column order of AddRmtResultColumns.
        /// </summary>
        private object[] RankMarginItems(RankMarginData rmt)
        {
            // The order matches level 1 of AddRmtResultColumns, so the array can go straight into
            // Rows.Add.
            return new object[] { rmt.Label, rmt.RxDqsn, rmt.RxDqsp, rmt.RxVn, rmt.RxVp, rmt.TxDqn, rmt.TxDqp, rmt.TxVn, rmt.TxVp, rmt.Cmdn, rmt.Cmdp, rmt.CmdVn, rmt.CmdVp, rmt.Ctln, rmt.Ctlp };
        }
        #endregion Utilities Area
        /// <summary>
        /// Fills each text box from the log at index and enables its label only when that field is
        /// non-null. A null field leaves its box and label untouched.
        /// </summary>
        private void ShowSystemInformation(int index)
        {
            if (LogList[index].Processor != null)
            {
                lbProcessor.Enabled = true;
                tbProcessor.Text = LogList[index].Processor;
            }
            if (LogList[index].Stepping != null)
            {
                lbStepping.Enabled = true;
                tbStepping.Text = LogList[index].Stepping;
            }
            if (LogList[index].MemSpeed != null)
            {
                lbMemSpeed.Enabled = true;
                tbMemSpeed.Text = LogList[index].MemSpeed;
            }
            if (LogList[index].MemVdd != null)
            {
                lbMemVdd.Enabled = true;
                tbMemVdd.Text = LogList[index].MemVdd;
            }
            if (LogList[index].RcVersion != null)
            {
                lbRcVersion.Enabled = true;
                tbRcVersion.Text = LogList[index].RcVersion;
            }
            if (LogList[index].BiosId != null)
            {
                lbBiosId.Enabled = true;
                tbBiosId.Text = LogList[index].BiosId;
            }
            // The resolution boxes are filled only for DDR4 logs with a guideline. The four
            // characters after "DDR4-" in the first guideline item are parsed as the speed, e.g.
            // "DDR4-3200" gives 3200.
            if (LogList[index].Guideline != null && LogList[index].DDRVer == 4)
            {
                int SpeedBinStrStartIdx = LogList[index].Guideline[0].ToString().IndexOf("DDR4-");
                Double SpeedBinInt = Double.Parse(LogList[index].Guideline[0].ToString().Substring(SpeedBinStrStartIdx + 5, 4));
                Double VddMax = 1.2;
                // Worked with 3200: 0.015625 × 1 / 3200e6 × 1e12 = 4.88 ps for Rx and Tx timing.
                // The command timing halves the speed to 1600 and gives 9.77 ps. Rx voltage does
                // not depend on speed: 0.49 × 1.2 / 128 × 1000 = 4.59 mV.
                tbRxTiming.Text = Math.Round(0.015625 * (1d / (SpeedBinInt * 1e6)) * 1e12, 2).ToString() + " ps";
                tbRxVoltage.Text = Math.Round(0.49 * VddMax / 128d * 1000d, 2).ToString() + " mV";
                tbTxTiming.Text = Math.Round(0.015625 * (1d / (SpeedBinInt * 1e6)) * 1e12, 2).ToString() + " ps";
                // The Tx and command voltage steps are fixed text rather than computed.
                tbTxVoltage.Text = "7.8 mV";
                tbCmdTiming.Text = Math.Round(0.015625 * (1d / (SpeedBinInt / 2d * 1e6)) * 1e12, 2).ToString() + " ps";
                tbCmdVoltage.Text = "6.25 mV";
                lbRxTiming.Enabled = true;
                lbRxVoltage.Enabled = true;
                lbTxTiming.Enabled = true;
                lbTxVoltage.Enabled = true;
                lbCmdTiming.Enabled = true;
                lbCmdVoltage.Enabled = true;
            }
        }
        /// <summary>
        /// Disables every label and empties every text box that ShowSystemInformation can fill,
        /// including the six DDR4 resolution fields.
        /// </summary>
        private void ClearSystemInformation()
        {
            lbProcessor.Enabled = false;
            tbProcessor.Text = null;
            lbStepping.Enabled = false;
            tbStepping.Text = null;
            lbMemSpeed.Enabled = false;
            tbMemSpeed.Text = null;
            lbMemVdd.Enabled = false;
            tbMemVdd.Text = null;
            lbRcVersion.Enabled = false;
            tbRcVersion.Text = null;
            lbBiosId.Enabled = false;
            tbBiosId.Text = null;
            lbRxTiming.Enabled = false;
            tbRxTiming.Text = null;
            lbRxVoltage.Enabled = false;
            tbRxVoltage.Text = null;
            lbTxTiming.Enabled = false;
            tbTxTiming.Text = null;
            lbTxVoltage.Enabled = false;
            tbTxVoltage.Text = null;
            lbCmdTiming.Enabled = false;
            tbCmdTiming.Text = null;
            lbCmdVoltage.Enabled = false;
            tbCmdVoltage.Text = null;
        }
        #endregion Initialize Focus Area
    }
}
