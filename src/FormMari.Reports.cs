/*
 * Builds reports from the parsed logs in LogList: an Excel workbook made through Office interop on
 * the bwReportGen BackgroundWorker, and CSV files written directly on the calling thread. For
 * Excel, btnExcel_Click stores OutputFile and clears Aborted before starting the worker. DoWork
 * writes an Info sheet, a Summary sheet and one sheet per log that has rank margin rows.
 * ProgressChanged moves the bar, and RunWorkerCompleted reads Aborted to report the outcome and
 * turn the controls back on. ExportDTToSheet writes each table block and returns the next free
 * row, and CheckMarginExcel depends on that fixed layout to find the cells it colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace MARI
{
    public partial class FormMari : Form
    {
        /// <summary>
        /// OutputFile and Aborted are set before RunWorkerAsync because DoWork and
        /// RunWorkerCompleted both read them. Cancelling the dialog starts nothing.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OutputFile = saveFileDialog1.FileName;
                Aborted = false;
                EnableFileButtons(false);
                // RunWorkerAsync throws InvalidOperationException if bwReportGen is still busy
                // with an earlier run.
                bwReportGen.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The CSV export runs on the UI thread. The success line is appended only after
        /// ReportGenCsv returns, so an exception while writing skips it.
        /// </summary>
        private void btnCsv_Click(object sender, EventArgs e)
        {
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                ReportGenCsv(saveFileDialog2.FileName);
                tbConsoleOutput.AppendText("CSV report has been generated and saved to " + saveFileDialog2.FileName + ".\r\n");
            }
        }

        /// <summary>
        /// Runs on the worker thread. Progress is reported as step 3 before the sheets are filled
        /// and step 4 after all of them are written. Any exception sets Aborted, closes Excel and
        /// shows the message, and RunWorkerCompleted then reports the failure.
        /// </summary>
        private void bwReportGen_DoWork(object sender, DoWorkEventArgs e)
        {
            // Declared outside the try so the catch block can quit the Excel instance started
            // here.
            Excel.Application xlApp = null;
            try
            {
                int CurrentRow;
                int numOfBwLoop;
                xlApp = new Excel.Application();
                Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(Type.Missing);
                Excel.Worksheet xlWorkSheet = null;
                numOfBwLoop = 3;
                bwReportGen.ReportProgress(numOfBwLoop);

                //create worksheet 1 - Info
                xlWorkBook.Author = "Memory Assistant for Intel® Xeon® Platforms";
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                xlWorkSheet.Name = "Info";
                Excel.Range range;
                // Columns 3 to 8 hold short values and get width 14. Columns 1, 2 and 9 (file
                // name, guideline, part numbers) get width 45.
                for (int col = 1; col < 10; col++)
                {
                    range = (Excel.Range)xlWorkSheet.Cells[1, col];
                    if ((col >= 3) && (col <= 8)) range.EntireColumn.ColumnWidth = 14;
                    else range.EntireColumn.ColumnWidth = 45;
                    range.EntireColumn.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                }
                // Log rows start at row 5, below the title in row 1, the heading in row 3 and the
                // column header in row 4.
                CurrentRow = 5;
                xlWorkSheet.Cells[1, 1] = this.Text;
                xlWorkSheet.Range[xlWorkSheet.Cells[1, 1], xlWorkSheet.Cells[1, 1]].Font.Bold = true;
                xlWorkSheet.Range[xlWorkSheet.Cells[1, 1], xlWorkSheet.Cells[1, 1]].Font.Italic = true;
                xlWorkSheet.Cells[3, 1] = "Log Information";
                xlWorkSheet.Range[xlWorkSheet.Cells[3, 1], xlWorkSheet.Cells[3, 1]].Font.Underline = true;
                xlWorkSheet.Cells[4, 1] = "File Name";
                xlWorkSheet.Cells[4, 2] = "Guideline";
                xlWorkSheet.Cells[4, 3] = "Processor";
                xlWorkSheet.Cells[4, 4] = "Stepping";
                xlWorkSheet.Cells[4, 5] = "Memory Speed";
                xlWorkSheet.Cells[4, 6] = "Rank Margin #";
                xlWorkSheet.Cells[4, 7] = "Lane Margin #";
                xlWorkSheet.Cells[4, 8] = "RC Version";
                xlWorkSheet.Cells[4, 9] = "DIMM Part Number";
                xlWorkSheet.Range[xlWorkSheet.Cells[4, 1], xlWorkSheet.Cells[4, 9]].Interior.ColorIndex = 23;
                xlWorkSheet.Range[xlWorkSheet.Cells[4, 1], xlWorkSheet.Cells[4, 9]].Font.Color = Excel.XlRgbColor.rgbWhite;

                // One Info row per log, in LogList order.
                for (int i = 0; i < LogList.Count; i++)
                {
                    xlWorkSheet.Cells[CurrentRow, 1] = LogList[i].FileName;
                    xlWorkSheet.Cells[CurrentRow, 2] = LogList[i].Guideline[0].ToString();
                    xlWorkSheet.Cells[CurrentRow, 3] = LogList[i].Processor;
                    xlWorkSheet.Cells[CurrentRow, 4] = LogList[i].Stepping;
                    xlWorkSheet.Cells[CurrentRow, 5] = LogList[i].MemSpeed;
                    // These two cells hold how many rank and lane margin entries the log has, not
                    // the margin values.
                    xlWorkSheet.Cells[CurrentRow, 6] = LogList[i].RankMarginResult.Count;
                    xlWorkSheet.Cells[CurrentRow, 7] = LogList[i].LaneMarginResult.Count;
                    xlWorkSheet.Cells[CurrentRow, 8] = LogList[i].RcVersion;
                    //scan DIMM info
                    List<String> PartNumList = new List<String> { };
                    // Collects every nonempty part number from all socket, channel and slot
                    // positions. The loops use GetLowerBound and GetUpperBound, so any array
                    // bounds are covered.
                    if (LogList[i].DimmInfoTable != null)
                    {
                        DimmInfo[,,] dimmList = LogList[i].DimmInfoTable;
                        int i0max = dimmList.GetUpperBound(0);
                        int i1max = dimmList.GetUpperBound(1);
                        int i2max = dimmList.GetUpperBound(2);
                        for (int i0 = dimmList.GetLowerBound(0); i0 <= i0max; i0++)
                            for (int i1 = dimmList.GetLowerBound(1); i1 <= i1max; i1++)
                                for (int i2 = dimmList.GetLowerBound(2); i2 <= i2max; i2++)
                                {
                                    if ((dimmList[i0, i1, i2] != null) && (dimmList[i0, i1, i2].PartNumber != ""))
                                    {
                                        PartNumList.Add(dimmList[i0, i1, i2].PartNumber);
                                    }
                                }
                    }
                    //fill dimm partNumber cell
                    if (PartNumList.Count != 0)
                    {
                        
                        // Distinct keeps the first occurrence order before joining with commas, so
                        // part numbers A, B, A become "A,B". The cell stays empty when no part
                        // number was found.
                        string[] distinctPartNumArray = PartNumList.Distinct().ToArray();
                        StringBuilder sb = new StringBuilder();
                        for (int j = 0; j < distinctPartNumArray.Count(); j++)
                        {
                            sb.Append(distinctPartNumArray[j]);
                            if (j < distinctPartNumArray.Count() - 1) sb.Append(",");
                        }
                        xlWorkSheet.Cells[CurrentRow, 9] = sb.ToString();
                    }
                    CurrentRow++;
                }
                // Borders run from header row 4 to the last log row. With no logs, CurrentRow is
                // still 5, so only the header row gets borders.
                xlWorkSheet.Range[xlWorkSheet.Cells[4, 1], xlWorkSheet.Cells[CurrentRow - 1, 9]].Cells.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                CurrentRow++;
                InsertConfidentialTag(xlWorkSheet, CurrentRow);

                //write worksheet 2 - summary
                xlWorkBook.Sheets.Add(After: xlWorkBook.Sheets[xlWorkBook.Sheets.Count]);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                xlWorkSheet.Name = "Summary";
                range = (Excel.Range)xlWorkSheet.Cells[1, 1];
                range.EntireColumn.ColumnWidth = 45;
                CurrentRow = 1;
                // With n rows in RmtResultTbl, its header is row 1 and its data rows are 2 to n+1,
                // and the call returns n+2. Adding 2 puts the RmtResultSum header at n+4 and its
                // first data row at n+5. CheckMarginExcel expects exactly this layout.
                CurrentRow = ExportDTToSheet(RmtResultTbl, xlWorkSheet, CurrentRow);
                CurrentRow = CurrentRow + 2;
                CurrentRow = ExportDTToSheet(RmtResultSum, xlWorkSheet, CurrentRow);
                CurrentRow++;
                InsertConfidentialTag(xlWorkSheet, CurrentRow);
                // The Summary sheet is checked against the guideline of the first log (index 0).
                CheckMarginExcel(xlWorkSheet, RmtResultTbl, RmtResultSum, 0);

                //write other worksheets
                DataTable SummaryTemp = new DataTable();
                AddRmtResultColumns(SummaryTemp, "Summary", 1);
                // Sheet names drop spaces and brackets, lose everything from the last dot, and
                // keep at most the last 15 characters. For example, "run [A] 01.log" becomes
                // "runA01".
                int MaxLogNameCount = 15;
                String[] sheetNames = new string[LogList.Count];
                for (int ln = 0; ln < LogList.Count; ln++)
                {
                    sheetNames[ln] = LogList[ln].FileName.Replace(" ", "").Replace("[", "").Replace("]", "");
                    sheetNames[ln] = sheetNames[ln].Substring(0, sheetNames[ln].LastIndexOf("."));
                    if (sheetNames[ln].Length > MaxLogNameCount) sheetNames[ln] = sheetNames[ln].Substring(sheetNames[ln].Length - MaxLogNameCount, MaxLogNameCount);
                }
                //check duplication
                if (sheetNames.Length != sheetNames.Distinct().Count())
                {
                    for (int ln = 0; ln < LogList.Count; ln++) sheetNames[ln] = "Log" + (ln + 1);
                }
                for (int ln = 0; ln < LogList.Count; ln++)
                {
                    DataTable RmtResultDT = ExtractRmtResultFromLog(ln);
                    // Logs without rank margin rows get no sheet of their own.
                    if (RmtResultDT.Rows.Count != 0)
                    {
                        DataTable RmtResultTemp = PutStarToDT(RmtResultDT);
                        SummaryTemp.Clear();
                        // The guideline row goes first when the log has one. The "Worst Case" row
                        // after it holds the minimum of each of the 14 margin columns. These
                        // minima are safe to take because the table has at least one row here, and
                        // Field<int> needs those columns to hold ints.
                        if (LogList[ln].Guideline != null) SummaryTemp.Rows.Add(LogList[ln].Guideline.ItemArray);
                        SummaryTemp.Rows.Add(
                            "Worst Case",
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("RxDqs-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("RxDqs+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("RxV-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("RxV+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("TxDq-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("TxDq+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("TxV-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("TxV+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("Cmd-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("Cmd+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("CmdV-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("CmdV+")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("Ctl-")),
                            RmtResultDT.AsEnumerable().Min(r => r.Field<int>("Ctl+")));
                        xlWorkBook.Sheets.Add(After: xlWorkBook.Sheets[xlWorkBook.Sheets.Count]);
                        xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                        xlWorkSheet.Name = sheetNames[ln];
                        range = (Excel.Range)xlWorkSheet.Cells[1, 1];
                        range.EntireColumn.ColumnWidth = 45;
                        CurrentRow = 1;
                        CurrentRow = ExportDTToSheet(RmtResultTemp, xlWorkSheet, CurrentRow);
                        CurrentRow = CurrentRow + 2;
                        // This uses the same two-block layout as the Summary sheet, so the row
                        // offsets in CheckMarginExcel also hold here.
                        CurrentRow = ExportDTToSheet(SummaryTemp, xlWorkSheet, CurrentRow);
                        CurrentRow++;
                        InsertConfidentialTag(xlWorkSheet, CurrentRow);
                        // ToTable(false, ...) keeps every row, duplicates included, and only Rank
                        // plus the margin columns in this order. As a result, column cn lines up
                        // with Guideline[cn] and with sheet column cn+1.
                        using (DataView view = new DataView(RmtResultDT))
                        {
                            DataTable distinctValues = view.ToTable(false, new string[] { "Rank", "RxDqs-", "RxDqs+", "RxV-", "RxV+", "TxDq-", "TxDq+", "TxV-", "TxV+", "Cmd-", "Cmd+", "CmdV-", "CmdV+", "Ctl-", "Ctl+" });
                            CheckMarginExcel(xlWorkSheet, distinctValues, SummaryTemp, ln);
                        }
                    }
                }
                // The per-log loop reports no progress, so the bar jumps straight from step 3 to
                // step 4.
                numOfBwLoop++;
                bwReportGen.ReportProgress(numOfBwLoop);

                // The Summary sheet is selected before saving. DisplayAlerts is set to false so
                // SaveAs does not stop with a prompt, for example when OutputFile already exists.
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Sheets["Summary"];
                xlWorkSheet.Select(Type.Missing);
                xlApp.DisplayAlerts = false;
                xlApp.ActiveWorkbook.SaveAs(OutputFile,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing);
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // RunWorkerCompleted reads Aborted to choose the failure message.
                Aborted = true;
                // With alerts off, Quit closes the unsaved workbook without a prompt.
                if (xlApp != null) xlApp.DisplayAlerts = false;
                xlApp?.Quit();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The bar is split into LogList.Count + 4 steps. If Maximum is 1000
        /// and there are 2 logs, the step is 1000 / 6 = 166, so step 3 shows 498 and step 4 shows
        /// 664.
        /// </summary>
        private void bwReportGen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progressBarStep = progressBar1.Maximum / (LogList.Count + 4);  //ProgressBar value step on a scale of 1000 prevents a step of 0
            progressBar1.Value = progressBarStep * e.ProgressPercentage;
            // The dot count follows the step number modulo 5. Steps 3 and 4 pick the four- and
            // five-dot texts, and step 0 would also refresh dGvRmtTbl.
            switch (e.ProgressPercentage % 5)
            {
                default: break;
                case 0:
                    lbProgress.Text = "Generate Report.";
                    dGvRmtTbl.Refresh();
                    break;
                case 1:
                    lbProgress.Text = " Generate Report..";
                    break;
                case 2:
                    lbProgress.Text = "  Generate Report...";
                    break;
                case 3:
                    lbProgress.Text = "   Generate Report....";
                    break;
                case 4:
                    lbProgress.Text = "    Generate Report.....";
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes, whether the save succeeded or not. DoWork
        /// catches its own exceptions, so only Aborted decides the message. The bar is filled in
        /// both cases.
        /// </summary>
        private void bwReportGen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Aborted) 
            { 
                lbProgress.Text = "Aborted!";
                progressBar1.Value = progressBar1.Maximum;
                tbConsoleOutput.AppendText("Generate Excel report failed.\r\n");
            }
            else
            {
                lbProgress.Text = "Excel Generated!";
                progressBar1.Value = progressBar1.Maximum;
                tbConsoleOutput.AppendText("Excel report has been generated and saved to " + OutputFile + ".\r\n");
            }

            // These controls are turned back on in both outcomes.
            btnOpenFiles.Enabled = true;
            btnClear.Enabled = true;
            btnExcel.Enabled = true;
            btnCsv.Enabled = true;
            dGvRmtTbl.AllowDrop = true;
        }

        /// <summary>
        /// Writes a header row of column names and then the rows, with column 0 going into column A
        /// and the other columns starting at column B. It returns the row just after the last data
        /// row: starting at row 1 with 3 rows, the header is row 1, the data is rows 2 to 4, and 5
        /// is returned.
        /// </summary>
        private int ExportDTToSheet(DataTable srcDT, Excel.Worksheet wsheet, int CurrentRow)
        {
            Excel.Range range;
            for (int col = 0; col < srcDT.Columns.Count; col++) wsheet.Cells[CurrentRow, col + 1] = srcDT.Columns[col].ColumnName;
            wsheet.Range[wsheet.Cells[CurrentRow, 1], wsheet.Cells[CurrentRow, srcDT.Columns.Count]].Interior.ColorIndex = 23;
            wsheet.Range[wsheet.Cells[CurrentRow, 1], wsheet.Cells[CurrentRow, srcDT.Columns.Count]].Font.Color = Excel.XlRgbColor.rgbWhite;
            wsheet.Range[wsheet.Cells[CurrentRow, 1], wsheet.Cells[CurrentRow, srcDT.Columns.Count]].Cells.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            CurrentRow++;
            // Values are staged in 2-D string arrays so each block goes to Excel in a single
            // Value2 assignment instead of one call per cell.
            string[,] NameRng = new string[srcDT.Rows.Count, 1];
            string[,] ValueRng = new string[srcDT.Rows.Count, srcDT.Columns.Count - 1];
            for (var i = 0; i < srcDT.Rows.Count; i++)
            {
                NameRng[i, 0] = srcDT.Rows[i][0].ToString();
                for (var j = 1; j < srcDT.Columns.Count; j++)
                {
                    ValueRng[i, j - 1] = srcDT.Rows[i][j].ToString();
                }
                // A row whose first cell contains "Guideline" gets a yellow-green fill across all
                // its columns.
                if (srcDT.Rows[i][0].ToString().Contains("Guideline")) 
                    wsheet.Range[wsheet.Cells[CurrentRow, 1], wsheet.Cells[CurrentRow, srcDT.Columns.Count]].Interior.Color = Excel.XlRgbColor.rgbYellowGreen;
                CurrentRow++;
            }

            // CurrentRow minus the row count is the first data row. The name block is anchored in
            // column A there.
            range = (Excel.Range)wsheet.Cells[CurrentRow - srcDT.Rows.Count, 1];
            range = range.get_Resize(ValueRng.GetLength(0), ValueRng.GetLength(1));
            range.Value2 = NameRng;
            range.Cells.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            // The value block starts one column to the right, in column B, on the same first data
            // row.
            range = (Excel.Range)wsheet.Cells[CurrentRow - srcDT.Rows.Count, 2];
            range = range.get_Resize(ValueRng.GetLength(0), ValueRng.GetLength(1));
            range.Value2 = ValueRng;
            range.Cells.NumberFormat = "0";
            range.Value2 = range.Value;
            range.Cells.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            return (CurrentRow);
        }

        /// <summary>
        /// Fills yellow every cell whose value is below the matching item of log ln's guideline
        /// row. It assumes both blocks were written from row 1 by ExportDTToSheet: ResultDT row rn
        /// sits on sheet row rn+2, and SumDT row rn sits on rn+5+ResultDT.Rows.Count. Column 0 (the
        /// label) is skipped. Nothing happens when either table is empty or the log has no
        /// guideline.
        /// </summary>
        private void CheckMarginExcel(Excel.Worksheet wsheet, DataTable ResultDT, DataTable SumDT, int ln)
        {
            if(ResultDT.Rows.Count !=0 && SumDT.Rows.Count !=0 && LogList[ln].Guideline != null)
            {
                //plot Guideline
                for (int rn = 0; rn < ResultDT.Rows.Count; rn++)
                {
                    for (int cn = 1; cn < ResultDT.Columns.Count; cn++)
                    {
                        // Both sides are unboxed as int, so these table cells and guideline items
                        // must hold boxed ints. For example, a guideline of 10 against a value of
                        // 8 colors the cell, while a value of 10 does not.
                        if ((int)ResultDT.Rows[rn][cn] < (int)LogList[ln].Guideline[cn]) 
                            wsheet.Range[wsheet.Cells[rn + 2, cn + 1], wsheet.Cells[rn + 2, cn + 1]].Interior.Color = Excel.XlRgbColor.rgbYellow;
                    }
                }

                //plot Workcase
                for (int rn = 0; rn < SumDT.Rows.Count; rn++)
                {
                    for (int cn = 1; cn < SumDT.Columns.Count; cn++)
                    {
                        // The guideline row in SumDT is compared against itself and is never
                        // colored. Only the worst-case minima can fall below it.
                        if ((int)SumDT.Rows[rn][cn] < (int)LogList[ln].Guideline[cn]) 
                            wsheet.Range[wsheet.Cells[rn + 5 + ResultDT.Rows.Count, cn + 1], wsheet.Cells[rn + 5 + ResultDT.Rows.Count, cn + 1]].Interior.Color = Excel.XlRgbColor.rgbYellow;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tag into column A of the given row in red, bold and centered. The callers
        /// pass the row just after a blank row that follows the last block.
        /// </summary>
        private void InsertConfidentialTag(Excel.Worksheet wsheet, int row)
        {
            wsheet.Cells[row, 1] = "Intel Confidential / Customer Confidential";
            Excel.Range tagRange = wsheet.Range[wsheet.Cells[row, 1], wsheet.Cells[row, 1]];
            tagRange.Font.Color = Excel.XlRgbColor.rgbRed;
            tagRange.Font.Bold = true;
            tagRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
        }
        
        /// <summary>
        /// Writes one CSV holding a single header line and the rank rows of every log that has rank
        /// margin data, in LogList order. Values are written as plain text joined by commas,
        /// without quoting.
        /// </summary>
        private void ReportGenCsv(String fileName)
        {
            // Write RankMargin Result to CSV
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                for (int ln = 0; ln < LogList.Count; ln++)
                {
                    DataTable RmtResultDT = ExtractRmtResultFromLog(ln);
                    if (RmtResultDT.Rows.Count != 0)
                    {
                        DataTable RmtResultTemp = PutStarToDT(RmtResultDT);

                        //header, before the first log that has rank margin rows
                        if (LogList.Take(ln).All(log => log.RankMarginResult.Count == 0))
                        {
                            for (int col = 0; col < RmtResultTemp.Columns.Count; col++)
                            {
                                sw.Write(RmtResultTemp.Columns[col]);
                                if (col < RmtResultTemp.Columns.Count - 1) sw.Write(",");
                            }
                            sw.Write(sw.NewLine);
                        }

                        //data
                        for (int row = 0; row < RmtResultTemp.Rows.Count; row++)
                        {
                            for (int col = 0; col < RmtResultTemp.Columns.Count; col++)
                            {
                                // DataRow items that are unset hold DBNull rather than null, and
                                // DBNull prints as empty text.
                                if (RmtResultTemp.Rows[row][col] != null)
                                    sw.Write(RmtResultTemp.Rows[row][col].ToString());
                                if (col < RmtResultTemp.Columns.Count - 1) sw.Write(",");
                            }
                            sw.Write(sw.NewLine);
                        }
                    }
                }
                sw.Close();
            }
        }

        /// <summary>
        /// One row per rank of the log with the level-2 columns of AddRmtResultColumns. The DIMM
        /// fields come from DimmInfoTable[socket, channel, slot], read from the N#, C# and D# parts
        /// of the rank label, and stay empty where the log has no such table or slot.
        /// </summary>
        public DataTable ExtractRmtResultFromLog(int ln)
        {
            DataTable rmtDataTbl = new DataTable();
            AddRmtResultColumns(rmtDataTbl, "Rank", 2);
            DimmInfo[,,] dimmTable = LogList[ln].DimmInfoTable;
            foreach (RankMarginData rmt in LogList[ln].RankMarginResult)
            {
                DimmInfo dimm = null;
                // The match is unanchored, so the first N#.C#.D# anywhere in the label is used.
                // For example, "N1.C2.D0" gives socket 1, channel 2, slot 0.
                Match location = Regex.Match(rmt.Label, @"N(\d+)\.C(\d+)\.D(\d+)");
                if (dimmTable != null && location.Success)
                {
                    int socket = Int32.Parse(location.Groups[1].Value);
                    int channel = Int32.Parse(location.Groups[2].Value);
                    int slot = Int32.Parse(location.Groups[3].Value);
                    // The digits cannot be negative, so only the upper limits are checked. This
                    // assumes the table has zero-based bounds.
                    if (socket < dimmTable.GetLength(0) && channel < dimmTable.GetLength(1) && slot < dimmTable.GetLength(2))
                    {
                        dimm = dimmTable[socket, channel, slot];
                    }
                }
                // The DIMM values and the file name follow the items from RankMarginItems. Their
                // combined count and order must match the level-2 columns created above, or
                // Rows.Add throws.
                rmtDataTbl.Rows.Add(RankMarginItems(rmt).Concat(new object[] { dimm?.DimmVendor, dimm?.PartNumber, dimm?.SerialNumber, dimm?.DimmSize, dimm?.RawCard, dimm?.Speed, dimm?.DateCode, dimm?.DramVendor, dimm?.RcdVendor, LogList[ln].FileName }).ToArray());
            }
            return rmtDataTbl;
        }

        /// <summary>
        /// Writes MagLaneAll as CSV, one line per entry: the label followed by eight margins. The
        /// field order matches the fixed header line.
        /// </summary>
        private void ReportGenCsvLane(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.Write("Lane,RxDqs-,RxDqs+,RxV-,RxV+,TxDq-,TxDq+,TxV-,TxV+");
                sw.Write(sw.NewLine);
                foreach (LaneMarginData data in MagLaneAll)
                {
                    sw.Write(data.Label+","+data.RxDqsn+","+ data.RxDqsp+","+ data.RxVn+","+ data.RxVp+ ","+ data.TxDqn+ ","+ data.TxDqp+ ","+ data.TxVn+ ","+ data.TxVp);
                    sw.Write(sw.NewLine);
                }
                sw.Close();
            }
        }
    }
}
