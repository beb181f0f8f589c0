/*
 * Drives FormMari end to end through the Harness helpers. Each test opens a fresh form and feeds
 * it sample logs. It then reads back named private controls, public fields and written files to
 * check parsing, guideline choice, highlighting, reports and clearing. Controls are found by their
 * designer names, so renaming a control breaks these tests even when the behaviour stays the same.
 * A dialog raised by an action is handled by a callback registered with Harness.CloseModal before
 * that action runs. The sample logs fix the expected numbers, so editing whitley.log or
 * whitley2.log changes many assertions at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace MARI.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Returns a row's cell values in column order so a whole row can be compared with one
        /// Assert.Equal. Boxed values compare by type as well as value, so a boxed int never equals
        /// a boxed double. That is why the expected arrays here use int literals while the
        /// magnifier tests use doubles.
        /// </summary>
        static object[] Cells(DataGridViewRow row)
        {
            return row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value).ToArray();
        }

        /// <summary>
        /// Reads the console text box that the form writes progress and warning lines to; each line
        /// ends in \r\n.
        /// </summary>
        static string Console(FormMari form)
        {
            return Harness.Get<TextBox>(form, "tbConsoleOutput").Text;
        }

        [Fact]
        public void StartOpensThreeTabsWithThePlatformList()
        {
            FormMari form = Harness.Open();
            ComboBox platforms = Harness.Get<ComboBox>(form, "cbPlatform");

            Assert.Equal("MARI", form.Text);
            Assert.Equal(3, Harness.Get<TabControl>(form, "tabControl1").TabCount);
            // The combo box items must be exactly the sequence in form.Platforms, and index 0 is
            // selected when the form starts.
            Assert.Equal(form.Platforms, platforms.Items.Cast<string>());
            Assert.Equal(0, platforms.SelectedIndex);
            // Changing only the selection must update PlatformIndex, with no further call from the
            // test.
            platforms.SelectedIndex = 3;
            Assert.Equal(3, form.PlatformIndex);
        }

        [Fact]
        public void ParsingALogShowsItsWorstCaseAgainstTheGuideline()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));

            // The console line quotes the full path handed to Drop, not just the file name.
            Assert.Contains("Open file " + Harness.Data("whitley.log") + " - Done\r\n", Console(form));
            DataGridView results = Harness.Get<DataGridView>(form, "dGvRmtTbl");
            // The row holds the file name and then fourteen worst-case margins, in the column
            // order of the CSV header checked in CsvReportListsEveryRankWithItsDimm (RxDqs-
            // through Ctl+).
            Assert.Equal(new object[] { "whitley.log", 18, 19, 6, 12, 12, 12, 12, 12, 40, 41, 30, 31, 50, 51 }, Cells(results.Rows[0]));
            // Cell 3 is RxV-. Its worst case of 6 is below the guideline value of 7, as the
            // observation text in OneLogAndMagnifierTests states, so it turns yellow. RxV+ at 12
            // keeps its colour.
            Assert.Equal(Color.Yellow, results.Rows[0].Cells[3].Style.BackColor);
            Assert.NotEqual(Color.Yellow, results.Rows[0].Cells[4].Style.BackColor);
            // The summary grid puts the guideline name in row 0 and the Worst Case row in row 1;
            // with one log, row 1 repeats the results row.
            DataGridView summary = Harness.Get<DataGridView>(form, "dGvRmtSum");
            Assert.Equal("Whitley DDR4-3200 Guideline", summary.Rows[0].Cells[0].Value);
            Assert.Equal(new object[] { "Worst Case", 18, 19, 6, 12, 12, 12, 12, 12, 40, 41, 30, 31, 50, 51 }, Cells(summary.Rows[1]));
            Assert.Equal(Color.Yellow, summary.Rows[1].Cells[3].Style.BackColor);
            // These header boxes are filled from the parsed log: Vdd is shown with three decimals
            // and a V, and the Rx timing with a ps unit.
            Assert.Equal("ICX.SYS.0020.D", Harness.Get<TextBox>(form, "tbBiosId").Text);
            Assert.Equal("ICX", Harness.Get<TextBox>(form, "tbProcessor").Text);
            Assert.Equal("4", Harness.Get<TextBox>(form, "tbStepping").Text);
            Assert.Equal("DDR4-3200", Harness.Get<TextBox>(form, "tbMemSpeed").Text);
            Assert.Equal("1.200V", Harness.Get<TextBox>(form, "tbMemVdd").Text);
            Assert.Equal("0.0.2.1234", Harness.Get<TextBox>(form, "tbRcVersion").Text);
            Assert.Equal("4.88 ps", Harness.Get<TextBox>(form, "tbRxTiming").Text);
            // comboBoxRmtResults lists each parsed log by its file name only.
            Assert.Equal(new[] { "whitley.log" }, Harness.Get<ComboBox>(form, "comboBoxRmtResults").Items.Cast<string>());
        }

        [Fact]
        public void ARepeatedWiderDimmVendorRowIsSkippedAndTheRowsBelowKeepTheirFields()
        {
            string log = Path.Combine(Harness.NewFolder(), "vendor.log");
            var lines = File.ReadAllLines(Harness.Data("whitley.log")).ToList();
            // An extra DIMM: row made mostly of empty cells is inserted at index 6. The expected
            // fields below are the ones the unchanged log gives in the CSV test, so this row must
            // not shift them.
            lines.Insert(6, "    | DIMM: Samsung | DIMM: Samsung |  |  |  |  |  |  |  |  |");
            File.WriteAllLines(log, lines);
            FormMari form = Harness.Open();
            Harness.Drop(form, log);

            // Reads the first entry of the first log's three-index DimmInfoTable.
            DimmInfo dimm = form.LogList[0].DimmInfoTable[0, 0, 0];
            Assert.Equal(new[] { "Samsung", "Samsung", "IDT", "16GB", "M393A2K43DB3-CWE", "1A2B3C4D" }, new[] { dimm.DimmVendor, dimm.DramVendor, dimm.RcdVendor, dimm.DimmSize, dimm.PartNumber, dimm.SerialNumber });
        }

        [Fact]
        public void ParsingATsvFileSkipsIoLevelAndCrossTimeLines()
        {
            FormMari form = Harness.Open();
            // Platform index 1 is selected before the drop; the TSV still resolves to the Whitley
            // DDR4-3200 guideline.
            Harness.Get<ComboBox>(form, "cbPlatform").SelectedIndex = 1;
            Harness.Drop(form, Harness.Data("margins.tsv"));

            Assert.Contains("margins.tsv - Done\r\n", Console(form));
            DataGridView results = Harness.Get<DataGridView>(form, "dGvRmtTbl");
            Assert.Equal(new object[] { "margins.tsv", 10, 11, 14, 15, 12, 13, 16, 17, 30, 31, 32, 33, 34, 35 }, Cells(results.Rows[0]));
            Assert.Equal("Whitley DDR4-3200 Guideline", form.CommonGuideline[0]);
            Assert.Equal("1.200V", Harness.Get<TextBox>(form, "tbMemVdd").Text);
            // Exactly one lane result is kept, so the IO-level and cross-time lines in the TSV
            // must not be read as lane margins.
            Assert.Equal("N0.C1.D0.R0.L05", form.LogList[0].LaneMarginResult.Single().Label);
        }

        [Fact]
        public void OpeningMoreLogsAddsThemAndLightsWhatDiffers()
        {
            FormMari form = Harness.Open();
            Harness.Get<ComboBox>(form, "cbPlatform").SelectedIndex = 1;
            Harness.Drop(form, Harness.Data("whitley.log"));
            string title = null;
            // Registered before the second drop, which raises a dialog when the two logs'
            // guidelines differ; the callback records that dialog's lbTitle1 text.
            Harness.CloseModal(dialog => title = dialog.Controls["lbTitle1"].Text);
            Harness.Drop(form, Harness.Data("whitley2.log"));

            Assert.Equal(2, form.LogList.Count);
            Assert.Equal(2, Harness.Get<DataGridView>(form, "dGvRmtTbl").Rows.Count);
            // Each log keeps its own guideline list, and the second log resolves to DDR4-2933.
            Assert.Equal("Whitley DDR4-2933 Guideline", form.LogList[1].Guideline[0]);
            Assert.Equal("Identified guidelines are inconsist between logs.", title);
            // The common guideline after a mismatch depends on the selected platform. With index
            // 1, as here, it is the second log's DDR4-2933.
            // ACellThatMeetsTheNewCommonGuidelineLosesItsColour leaves index 0 and ends on an
            // Eagle Stream DDR5-4400 guideline.
            Assert.Equal("Whitley DDR4-2933 Guideline", form.CommonGuideline[0]);
            // Each field that differs between the two logs enables its warning label. Both logs
            // report the same processor, so lbWarnProcessor stays disabled.
            foreach (string warning in new[] { "lbWarnSpeed", "lbWarnRankMargin", "lbWarnLaneMargin", "lbWarnRcVersion", "lbWarnPartNumber", "lbWarnGuideline" })
            {
                Assert.True(Harness.Get<Label>(form, warning).Enabled, warning);
            }
            Assert.False(Harness.Get<Label>(form, "lbWarnProcessor").Enabled);
        }

        [Fact]
        public void ACellThatMeetsTheNewCommonGuidelineLosesItsColour()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            DataGridView results = Harness.Get<DataGridView>(form, "dGvRmtTbl");
            // Before the second log arrives, the RxV- worst case of 6 is yellow against the first
            // log's guideline.
            Assert.Equal(Color.Yellow, results.Rows[0].Cells[3].Style.BackColor);
            Harness.CloseModal(dialog => { });
            Harness.Drop(form, Harness.Data("whitley2.log"));

            // The value stays 6 but loses its colour, so highlighting is recomputed against the
            // new common guideline rather than kept from the first parse. Color.Empty is the
            // default style colour.
            Assert.Equal("Eagle Stream DDR5-4400 Guideline", form.CommonGuideline[0]);
            Assert.Equal(6, results.Rows[0].Cells[3].Value);
            Assert.Equal(Color.Empty, results.Rows[0].Cells[3].Style.BackColor);
        }

        [Fact]
        public void ParserNotesDroppedRowsAnUnclosedBlockAndWhatTheLogLacks()
        {
            string log = Path.Combine(Harness.NewFolder(), "broken.log");
            // The rank R1 line holds only three values, so it is dropped and reported with its
            // 1-based line number, 5. No STOP line closes the START_BSSA_RMT block.
            File.WriteAllLines(log, new[]
            {
                "START_BSSA_RMT",
                "Rank Margin",
                "  RxDqs-  RxDqs+",
                "N0.C0.D0.R0:  -20  21  -22  23  -24  25  -26  27  -40  41  -30  31  -50  51",
                "N0.C0.D0.R1:  -20  21  -22",
                "end of margins",
            });
            FormMari form = Harness.Open();
            // A preset default guideline lets a log with no memory speed still get a guideline.
            // defaultGuideline is a row index into GuidelineTable, and row 3 is the Whitley
            // DDR4-3200 guideline.
            form.defaultGuidelineSet = true;
            form.defaultGuideline = 3;
            Harness.Drop(form, log);

            // Only the complete R0 row is kept.
            Assert.Single(form.LogList[0].RankMarginResult);
            string console = Console(form);
            Assert.Contains("  - Rank margin data does not well formatted at line: 5. This data point has been dropped.", console);
            Assert.Contains("  - START_BSSA_RMT structure does not end up correctly", console);
            Assert.Contains("  - No lane margin data found.", console);
            Assert.Contains("  - No memory speed found.", console);
            Assert.Equal("Whitley DDR4-3200 Guideline", form.CommonGuideline[0]);
        }

        [Fact]
        public void PurleyTakesTheDefaultGuidelineEvenWhenANameMatches()
        {
            FormMari form = Harness.Open();
            form.defaultGuidelineSet = true;
            form.defaultGuideline = 8;
            Harness.Drop(form, Harness.Data("purley.log"));

            Assert.Equal("Purley", form.LogList[0].Platform);
            Assert.Equal("DDR4-2666", form.LogList[0].MemSpeed);
            // The log reports DDR4-2666, and a Purley DDR4-2666 guideline exists (see the
            // guideline dialog test). Even so, the Purley log takes the preset default at index 8,
            // DDR4-2933.
            Assert.Equal("Purley DDR4-2933 Guideline", form.LogList[0].Guideline[0]);
        }

        [Fact]
        public void ExcelReportWritesInfoSummaryAndOneSheetPerLog()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            string report = Path.Combine(Harness.NewFolder(), "report.xlsx");
            // OutputFile is a private instance field, so it is set through reflection; this makes
            // the worker write to a path the test controls.
            form.GetType().GetField("OutputFile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, report);
            BackgroundWorker worker = Harness.Get<BackgroundWorker>(form, "bwReportGen");
            // RunWorkerAsync returns at once, so the test calls Harness.Wait before it reads the
            // console or opens the workbook.
            worker.RunWorkerAsync();
            Harness.Wait(worker);

            Assert.Contains("Excel report has been generated and saved to " + report, Console(form));
            using (XLWorkbook book = new XLWorkbook(report))
            {
                // The sheets are Info, Summary and then one per log, named after the file without
                // its extension.
                Assert.Equal(new[] { "Info", "Summary", "whitley" }, book.Worksheets.Select(sheet => sheet.Name));
                Assert.Equal("MARI", book.Worksheet("Info").Cell(1, 1).GetString());
                IXLWorksheet summary = book.Worksheet("Summary");
                // Summary cell (2,4) is the worst-case RxV- of 6, filled pure yellow (255,255,0)
                // to match the grid.
                Assert.Equal(6, summary.Cell(2, 4).GetDouble());
                Assert.Equal(XLColor.FromArgb(255, 255, 0), summary.Cell(2, 4).Style.Fill.BackgroundColor);
                // Row 4, column 2 is RxDqs- of the third rank, N0.C1.D0.R0, which is written as
                // the text * rather than a number.
                Assert.Equal("*", book.Worksheet("whitley").Cell(4, 2).GetString());
                // Column 17 is the part number: it follows the rank label, the fourteen margins
                // and the DIMM vendor.
                Assert.Equal("M393A2K43DB3-CWE", book.Worksheet("whitley").Cell(2, 17).GetString());
            }
        }

        [Fact]
        public void CsvReportListsEveryRankWithItsDimm()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            string csv = Path.Combine(Harness.NewFolder(), "ranks.csv");
            // ReportGenCsv is private, so it is invoked by name with the target path.
            Harness.Call(form, "ReportGenCsv", csv);

            string[] lines = File.ReadAllLines(csv);
            // The header lists the rank, fourteen margins, nine DIMM fields and the source file
            // name.
            Assert.Equal("Rank,RxDqs-,RxDqs+,RxV-,RxV+,TxDq-,TxDq+,TxV-,TxV+,Cmd-,Cmd+,CmdV-,CmdV+,Ctl-,Ctl+,DimmVendor,PartNumber,SerialNumber,DimmSize,DimmType,DimmSpeed,DateCode,DramVendor,RcdVendor,FileName", lines[0]);
            Assert.Equal("N0.C0.D0.R0,20,21,22,23,24,25,26,27,40,41,30,31,50,51,Samsung,M393A2K43DB3-CWE,1A2B3C4D,16GB,RDIMM/B,3200,2019-WW10,Samsung,IDT,whitley.log", lines[1]);
            // lines[3] is the third rank. Its starred Rx timing margins are written as *, while
            // RxV- onward stay numeric. Its serial number differs from the first DIMM's.
            Assert.StartsWith("N0.C1.D0.R0,*,*,12,", lines[3]);
            Assert.EndsWith(",1A2B3C4E,16GB,RDIMM/B,3200,2019-WW10,Samsung,IDT,whitley.log", lines[3]);
        }

        [Fact]
        public void ClearDropsEverythingAndTheNextParseStartsOver()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            // A log is selected first so the per-log grids are filled, which means the clear has
            // to reset them too.
            Harness.Get<ComboBox>(form, "comboBoxRmtResults").SelectedIndex = 0;
            Harness.Call(form, "btnClear_Click", form, EventArgs.Empty);

            Assert.Empty(form.LogList);
            // Clearing unbinds each grid by setting its DataSource to null.
            Assert.Null(Harness.Get<DataGridView>(form, "dGvRmtTbl").DataSource);
            Assert.Null(Harness.Get<DataGridView>(form, "dGvRmtSum").DataSource);
            Assert.Null(Harness.Get<DataGridView>(form, "dGvPerRankTbl").DataSource);
            Assert.Equal("", Harness.Get<TextBox>(form, "tbPlatformPL").Text);
            Assert.Equal("", Console(form));
            Assert.Equal("", Harness.Get<TextBox>(form, "tbBiosId").Text);
            Assert.False(Harness.Get<Label>(form, "lbBiosId").Enabled);
            Assert.Empty(Harness.Get<ComboBox>(form, "comboBoxRmtResults").Items);
            Assert.Equal(0, Harness.Get<ProgressBar>(form, "progressBar1").Value);

            // A parse after clearing must give exactly one log and one row, with nothing kept from
            // before.
            Harness.Drop(form, Harness.Data("whitley.log"));
            Assert.Single(form.LogList);
            Assert.Single(Harness.Get<DataGridView>(form, "dGvRmtTbl").Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void AboutNamesTheProgram()
        {
            FormMari form = Harness.Open();
            string caption = null;
            // The callback receives the message box and records its caption.
            Harness.CloseModal(box => caption = box.Text);
            Harness.Call(form, "btnAbout_Click", form, EventArgs.Empty);

            Assert.Equal("About MARI", caption);
        }

        [Fact]
        public void DoubleClickingTheConsistencyBoxListsTheLogs()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            // A left-button MouseEventArgs with a click count of 2.
            Harness.Call(form, "gbConsistency_MouseDoubleClick", form, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

            Assert.Contains("\r\nLog Information\r\n", Console(form));
            // Each log is printed as one tab-separated line: guideline, processor with its
            // stepping in parentheses, speed, two more fields, RC version, part number and full
            // path.
            Assert.Contains("Whitley DDR4-3200 Guideline\tICX (4)\tDDR4-3200\t3\t3\t0.0.2.1234\tM393A2K43DB3-CWE\t" + Harness.Data("whitley.log"), Console(form));
        }
    }
}
