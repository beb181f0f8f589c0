/*
 * Drives the single-log tab of the main form and its tool buttons. Picking a log in the results
 * combo box maps the combo position to a LogList entry. It then fills the per-rank grid and a
 * summary grid of guideline and worst-case rows, lists worst-case values below the guideline, and
 * selects the first rank row. Each later click or key in the per-rank grid refilters the per-lane
 * grid to the current rank's lanes, and that grid is shown or hidden by trading width with the
 * rank grid. Other handlers open tool windows, print a per-log summary to the console box, and
 * dispose the form's components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NaturalSort.Extension;

namespace MARI
{
    public partial class FormMari : Form
    {
        private void dGvPerRankTbl_KeyUp(object sender, KeyEventArgs e)
        {
            // Only refreshes once a table is bound, since PerRankTblChangedByUser reads the grid's
            // current cell and the per-rank string table.
            if (((DataGridView)sender).DataSource != null)
            {
                PerRankTblChangedByUser();
            }
        }

        private void dGvPerRankTbl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PerRankTblChangedByUser();
        }

        /// <summary>
        /// Treats the combo position as counting only logs that have rank margin results, and turns
        /// it into a LogList index.
        /// </summary>
        private int SelectedLogIndex()
        {
            int indexLog = comboBoxRmtResults.SelectedIndex;
            //스킵되는 Log 포인터 계산
            for (int i = 0; i <= indexLog; i++)
            {
                if (LogList[i].RankMarginResult == null || LogList[i].RankMarginResult.Count == 0)
                {
                    indexLog += 1;
                }
            }
            return indexLog;
        }

        /// <summary>
        /// Shows the picked log on the second tab: its system information, its ranks and summary
        /// against its own guideline, what falls short, and the first rank's lanes.
        /// </summary>
        private void comboBoxRmtResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            SerialLog log = LogList[SelectedLogIndex()];
            tbPlatformPL.Text = log.Platform;
            tbBiosIdPL.Text = log.BiosId;
            tbRcVersionPL.Text = log.RcVersion;
            tbProcessorPL.Text = log.Processor;
            tbSteppingPL.Text = log.Stepping;
            tbMemSpeedPL.Text = log.MemSpeed;
            tbMemVddPL.Text = log.MemVdd;

            RmtPerRankTbl.Clear();
            foreach (RankMarginData rmt in log.RankMarginResult)
            {
                RmtPerRankTbl.Rows.Add(RankMarginItems(rmt));
            }
            // The grid is bound to the string copy made by PutStarToDT, not to RmtPerRankTbl
            // itself; PerRankTblChangedByUser later reads rank labels from this copy.
            RmtPerRankTblStr = PutStarToDT(RmtPerRankTbl);
            dGvPerRankTbl.DataSource = RmtPerRankTblStr;
            dGvPerRankTbl.Columns[0].Width = 120;
            CheckMargin(dGvPerRankTbl, log.Guideline);
            DisableDgvSort(dGvPerRankTbl);

            DataTable perRankSum = new DataTable();
            AddRmtResultColumns(perRankSum, "Summary", 1);
            // Row 0 of the summary is the guideline and row 1 the worst case, both with the same
            // columns as the per-rank rows.
            perRankSum.Rows.Add(log.Guideline.ItemArray);
            DataRow worstCase = perRankSum.Rows.Add(RankMarginItems(log.GetWorstRankMargin()));
            dGvPerRankSum.DataSource = perRankSum;
            dGvPerRankSum.Columns[0].Width = 250;
            CheckMargin(dGvPerRankSum, log.Guideline);

            tbObservation.Clear();
            // Column 0 is the label, so comparison starts at 1. Example: worst 12 against
            // guideline 15 adds a line for that column, while 15 against 15 does not.
            for (int cn = 1; cn < perRankSum.Columns.Count; cn++)
            {
                if ((int)worstCase[cn] < (int)log.Guideline[cn])
                {
                    tbObservation.AppendText(perRankSum.Columns[cn].ColumnName + " worst case " + worstCase[cn] + " is below the guideline " + log.Guideline[cn] + ".\r\n");
                }
            }
            // An empty observation box means no column fell short, so a single pass line naming
            // the guideline replaces the list.
            if (tbObservation.TextLength == 0)
            {
                tbObservation.AppendText("All worst case margins meet " + log.Guideline[0] + ".\r\n");
            }

            lbRankOkPL.Enabled = log.RankMarginResult.Count > 0;
            lbLaneOkPL.Enabled = log.LaneMarginResult.Count > 0;
            LaneMarginViewer(log.LaneMarginResult.Count > 0);
            // Puts the current cell on the first rank so the lane grid that follows shows that
            // rank's lanes.
            dGvPerRankTbl.CurrentCell = dGvPerRankTbl[0, 0];
            PerRankTblChangedByUser();
        }

        private void PerRankTblChangedByUser()
        {
            int indexLog = SelectedLogIndex();

            // The row index matches the per-rank string table because the grid is bound directly
            // to it with sorting disabled.
            int indexPerRankRow = dGvPerRankTbl.CurrentCell.RowIndex;
            RmtPerLaneTbl.Clear();

            //결과 없으면 Lane Viewer를 리셋한다.
            if (LogList[indexLog].LaneMarginResult != null && LogList[indexLog].LaneMarginResult.Count != 0)
            {
                // Lanes are matched when their label contains the rank row's label text, so one
                // rank can collect many lane rows.
                foreach (var lmd in LogList[indexLog].LaneMarginResult)
                {
                    if (lmd.Label.Contains(RmtPerRankTblStr.Rows[indexPerRankRow][0].ToString()))
                    {
                        RmtPerLaneTbl.Rows.Add(lmd.Label, lmd.RxDqsn, lmd.RxDqsp, lmd.RxVn, lmd.RxVp, lmd.TxDqn, lmd.TxDqp, lmd.TxVn, lmd.TxVp);
                    }
                }

                // The grid is bound only once; later calls refill the same RmtPerLaneTbl, and the
                // grid shows the new rows. Column widths are therefore set only on first binding
                // or after a reset to null.
                if (dGvPerLaneTbl.DataSource == null)
                {
                    dGvPerLaneTbl.DataSource = RmtPerLaneTbl;
                    dGvPerLaneTbl.Columns[0].Width = 120;
                    for (int i = 1; i < dGvPerLaneTbl.Columns.Count; i++)
                    {
                        dGvPerLaneTbl.Columns[i].Width = 35;
                    }
                }
                CheckMargin(dGvPerLaneTbl, LogList[indexLog].Guideline);
                DisableDgvSort(dGvPerLaneTbl);
            }
            else
            {
                dGvPerLaneTbl.DataSource = null;
            }
        }

        private void LaneMarginViewer(bool show)
        {
            // A lane grid width of 420 marks it as open. HideLmv keeps it closed even when the log
            // has lane results.
            if (show && dGvPerLaneTbl.Width != 420 && !HideLmv)
            {
                // The rank grid gives up 424 pixels for 420 of lane grid, and closing returns the
                // same amounts, so one open and one close restore both widths.
                dGvPerRankTbl.Width -= 424;
                dGvPerLaneTbl.Width += 420;
            }
            else if (!show && dGvPerLaneTbl.Width != 0)
            {
                dGvPerRankTbl.Width += 424;
                dGvPerLaneTbl.Width -= 420;
            }
        }

        private void lbLaneOkPL_Click(object sender, EventArgs e)
        {
            // The label's border style doubles as the toggle state: FixedSingle means the lane
            // viewer is shown, and Fixed3D means the user hid it.
            if (lbLaneOkPL.BorderStyle == BorderStyle.FixedSingle)
            {
                lbLaneOkPL.BorderStyle = BorderStyle.Fixed3D;
                HideLmv = true;
                LaneMarginViewer(false);
            }
            else if (lbLaneOkPL.BorderStyle == BorderStyle.Fixed3D)
            {
                lbLaneOkPL.BorderStyle = BorderStyle.FixedSingle;
                HideLmv = false;
                LaneMarginViewer(true);
            }
        }

        private void btnScissors_Click(object sender, EventArgs e)
        {
            // Each click opens a new modeless window, so several can be open at once.
            FormScissors fs = new FormScissors();
            fs.Show();
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            FormF2 f2 = new FormF2();
            f2.Show();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Name and version come from the application's assembly attributes.
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About " + Application.ProductName);
        }

        /// <summary>
        /// Windows' natural order of file names (file2 before file10, case ignored). shlwapi.dll
        /// is not there under Mono, so the comparison is handed on to NaturalSort.Extension.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// Built once and shared by every call, it orders digit runs by number and the rest
            /// ordinally with case ignored.
            /// </summary>
            private static readonly IComparer<string> NaturalComparer = StringComparison.OrdinalIgnoreCase.WithNaturalSort();

            public static int StrCmpLogicalW(string psz1, string psz2)
            {
                // Negative when psz1 sorts first, zero when equal, positive otherwise. For
                // example, file2 against file10 is negative.
                return NaturalComparer.Compare(psz1, psz2);
            }
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            // The analyzer receives this form so it can work with the main form's data.
            FormAnalyzer fa = new FormAnalyzer(this);
            fa.Show();
        }

        /// <summary>
        /// Shared by any grid wired to it; it clears the selection that binding would leave on the
        /// first cell.
        /// </summary>
        private void dGvClearSelection_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        private void gbConsistency_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the group box prints nothing until at least one log is loaded.
            if(LogList.Count > 0)
            {
                ShowLogInformation();
            }
        }

        /// <summary>
        /// Writes one tab-separated line per log in the column order of the header. Missing values
        /// print N/A, some with an extra tab to keep the columns roughly aligned.
        /// </summary>
        private void ShowLogInformation()
        {
            tbConsoleOutput.AppendText("\r\nLog Information\r\n");
            tbConsoleOutput.AppendText("Guideline  /  Processor (Stepping)  /  Memory Speed  /  Rank Margin Count  /  Lane Margin Count  /  RC Version  /  DIMM Part Number  /  File Name\r\n");
            for (int i = 0; i < LogList.Count; i++)
            {
                // Part Number
                var listPartNum = new System.Collections.Generic.List<string>();
                System.Text.StringBuilder strName = new System.Text.StringBuilder(LogList[i].Guideline[0].ToString() + "\t");
                strName.Append((LogList[i].Processor != null ? LogList[i].Processor + " (" + LogList[i].Stepping + ")\t" : "N/A\t"));
                strName.Append((LogList[i].MemSpeed != null ? LogList[i].MemSpeed + "\t" : "N/A\t\t"));
                strName.Append(LogList[i].RankMarginResult.Count + "\t" + LogList[i].LaneMarginResult.Count + "\t");
                strName.Append((LogList[i].RcVersion != null ? LogList[i].RcVersion + "\t" : "N/A\t\t"));

                if (LogList[i].DimmInfoTable != null)
                {
                    var dimmTable = LogList[i].DimmInfoTable;
                    // Walks the DIMM table as socket, channel and slot using each dimension's
                    // bounds, skipping empty slots and blank part numbers.
                    for (int socketID = dimmTable.GetLowerBound(0); socketID <= dimmTable.GetUpperBound(0); socketID++)
                    {
                        for (int channelID = dimmTable.GetLowerBound(1); channelID <= dimmTable.GetUpperBound(1); channelID++)
                        {
                            for (int slotID = dimmTable.GetLowerBound(2); slotID <= dimmTable.GetUpperBound(2); slotID++)
                            {
                                var thisDimm = dimmTable[socketID, channelID, slotID];
                                if (thisDimm != null && thisDimm.PartNumber != "")
                                {
                                    listPartNum.Add(thisDimm.PartNumber);
                                }
                            }
                        }
                    }
                }

                if (listPartNum.Count != 0)
                {
                    // Distinct keeps the first appearance of each part number, which is then
                    // joined with commas.
                    var partNumbers = listPartNum.Distinct().ToArray();
                    for (int j = 0; j < partNumbers.Count(); j++)
                    {
                        strName.Append(partNumbers[j]);
                        if(j < partNumbers.Count() - 1)
                        {
                            strName.Append(",");
                        }
                    }
                }
                else
                {
                    strName.Append("N/A\t\t");
                }

                strName.Append("\t" + LogList[i].FileNameFull + "\r\n");
                tbConsoleOutput.AppendText(strName.ToString());
            }
            tbConsoleOutput.AppendText("\r\n");
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class then releases
            // the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
