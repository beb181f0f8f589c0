/*
 * Checks the per-log tab and the magnifier tab of FormMari. Picking a parsed log fills its rank,
 * summary, observation and lane grids. The magnifier drills down from socket to channel, DIMM and
 * rank, with MAX, MIN, MEAN and STDEV.S at each level. Click sets CurrentCell before calling a
 * private handler, so the grid's selection matches the event arguments as after a real click.
 * Reload prepares most magnifier tests by parsing on platform index 1 and then pressing Reload.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MARI.Tests
{
    public class OneLogAndMagnifierTests
    {
        /// <summary>
        /// Returns one grid column as strings. Convert.ToString makes int, double and string cells
        /// compare alike, and turns a null cell into an empty string.
        /// </summary>
        static string[] Column(FormMari form, string grid, int column = 0)
        {
            return Harness.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// Returns a row's raw cell values, which keep their types, unlike Column. Expected arrays
        /// must therefore match each grid's types: doubles in the socket view, and strings or
        /// doubles in the statistics view depending on the level clicked.
        /// </summary>
        static object[] Row(FormMari form, string grid, int row)
        {
            return Harness.Get<DataGridView>(form, grid).Rows[row].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value).ToArray();
        }

        /// <summary>Clicks a cell of a grid as the user does: the cell becomes current, then the grid's click handler runs.</summary>
        static void Click(FormMari form, string grid, int row, string handler, int column = 1)
        {
            DataGridView view = Harness.Get<DataGridView>(form, grid);
            view.CurrentCell = view[column, row];
            // The grid itself is passed as sender, because one handler,
            // dGvAllRankLvlView_CellClick, serves all four level grids.
            Harness.Call(form, handler, view, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Opens a form on platform index 1, parses the named sample logs and presses Reload, which
        /// fills the magnifier grids.
        /// </summary>
        static FormMari Reload(params string[] logs)
        {
            FormMari form = Harness.Open();
            Harness.Get<ComboBox>(form, "cbPlatform").SelectedIndex = 1;
            Harness.Drop(form, logs.Select(Harness.Data).ToArray());
            Harness.Call(form, "btnReload_Click", form, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void PickingALogShowsItsRanksSummaryObservationAndLanes()
        {
            string noRanks = Path.Combine(Harness.NewFolder(), "noranks.log");
            // This log has a processor, a stepping and a speed but no START_BSSA_RMT block, so it
            // yields no rank margins.
            File.WriteAllLines(noRanks, new[] { "ICX processor detected", "ICX CPU Stepping 4 detected", "START_DIMMINFO_SYSTEM_TABLE", "| DDR4-3200 |", "STOP_DIMMINFO_SYSTEM_TABLE" });
            FormMari form = Harness.Open();
            Harness.Get<ComboBox>(form, "cbPlatform").SelectedIndex = 1;
            // Absorbs the guideline-mismatch dialog raised by mixing these logs.
            Harness.CloseModal(dialog => { });
            Harness.Drop(form, noRanks, Harness.Data("whitley2.log"), Harness.Data("whitley.log"));
            Harness.Get<ComboBox>(form, "comboBoxRmtResults").SelectedIndex = 1;

            Assert.Equal("Whitley", Harness.Get<TextBox>(form, "tbPlatformPL").Text);
            Assert.Equal("0.0.2.1234", Harness.Get<TextBox>(form, "tbRcVersionPL").Text);
            // The rows expected at index 1 are whitley.log's ranks, the same ones the CSV and
            // analyzer tests list.
            Assert.Equal(new[] { "N0.C0.D0.R0", "N0.C0.D0.R1", "N0.C1.D0.R0" }, Column(form, "dGvPerRankTbl"));
            Assert.Equal("*", Row(form, "dGvPerRankTbl", 2)[1]);
            Assert.Equal(new[] { "Whitley DDR4-3200 Guideline", "Worst Case" }, Column(form, "dGvPerRankSum"));
            Assert.Equal(6, Row(form, "dGvPerRankSum", 1)[3]);
            // The observation names the field, its worst case and the guideline value it falls
            // short of.
            Assert.Equal("RxV- worst case 6 is below the guideline 7.\r\n", Harness.Get<TextBox>(form, "tbObservation").Text);
            Assert.Equal(new[] { "N0.C0.D0.R0.L00", "N0.C0.D0.R0.L01" }, Column(form, "dGvPerLaneTbl"));
            // The lane grid is shown at a width of 420; a width of 0 is how it is hidden.
            Assert.Equal(420, Harness.Get<DataGridView>(form, "dGvPerLaneTbl").Width);

            // Clicking rank row 1 limits the lane grid to that rank's lanes.
            Click(form, "dGvPerRankTbl", 1, "dGvPerRankTbl_CellClick");
            Assert.Equal(new[] { "N0.C0.D0.R1.L00" }, Column(form, "dGvPerLaneTbl"));

            // Each call to lbLaneOkPL_Click toggles the lane grid between widths 0 and 420.
            Harness.Call(form, "lbLaneOkPL_Click", form, EventArgs.Empty);
            Assert.Equal(0, Harness.Get<DataGridView>(form, "dGvPerLaneTbl").Width);
            Harness.Call(form, "lbLaneOkPL_Click", form, EventArgs.Empty);
            Assert.Equal(420, Harness.Get<DataGridView>(form, "dGvPerLaneTbl").Width);
        }

        [Fact]
        public void MagnifierDrillsFromSocketToRankWithMinMeanStdevAndLanes()
        {
            FormMari form = Reload("whitley.log");

            Assert.Equal(new[] { "N0" }, Column(form, "dGvSocketView"));
            // Socket values are doubles. With the default statistic they equal the log's worst
            // case (18, 19, 6 …), so MIN is the starting choice.
            Assert.Equal(new object[] { "N0", 18d, 19d, 6d, 12d, 12d, 12d, 12d, 12d, 40d, 41d, 30d, 31d, 50d, 51d }, Row(form, "dGvSocketView", 0));
            Click(form, "dGvSocketView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new[] { "N0.C0", "N0.C1" }, Column(form, "dGvChannelView"));
            Assert.Equal(new[] { "MAX", "MIN", "MEAN", "STDEV.S" }, Column(form, "dGvStatView"));
            // Row 1 of the statistics grid is MIN and column 3 is RxV-; at channel level it is
            // stored as a string.
            Assert.Equal("6", Row(form, "dGvStatView", 1)[3]);
            Click(form, "dGvChannelView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new[] { "N0.C0.D0" }, Column(form, "dGvDimmView"));
            Click(form, "dGvDimmView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new[] { "N0.C0.D0.R0", "N0.C0.D0.R1" }, Column(form, "dGvRankView"));
            Click(form, "dGvRankView", 1, "dGvAllRankLvlView_CellClick");
            // Clicking a rank puts its label into the statistics header.
            Assert.Equal("N0.C0.D0.R1", Harness.Get<DataGridView>(form, "dGvStatView").Columns[0].HeaderText);
            Assert.Equal(new object[] { "MIN", "18", "19", "6", "17", "16", "15", "14", "13", "42", "43", "32", "33", "52", "53" }, Row(form, "dGvStatView", 1));

            // Without the starred rank RxDqs- is (20 + 18) / 2; CmdV- takes all three ranks: (30 + 32 + 34) / 3.
            Harness.Get<RadioButton>(form, "rbMean").Checked = true;
            Assert.Equal(19d, Row(form, "dGvSocketView", 0)[1]);
            Assert.Equal(32d, Row(form, "dGvSocketView", 0)[11]);
            Harness.Get<RadioButton>(form, "rbStdev").Checked = true;
            // The sample standard deviation of 20 and 18 is sqrt(2), shown rounded as 1.41. CmdV-
            // over 30, 32 and 34 gives exactly 2.
            Assert.Equal(1.41, Row(form, "dGvSocketView", 0)[1]);
            Assert.Equal(2d, Row(form, "dGvSocketView", 0)[11]);

            // With cbShowLane checked, the lane grid shows the lanes of the rank clicked last, R1.
            Harness.Get<CheckBox>(form, "cbShowLane").Checked = true;
            Assert.Equal(new[] { "N0.C0.D0.R1.L00" }, Column(form, "dGvLaneView"));
        }

        [Fact]
        public void StarredRankIsShownAsStarInTheRankGridAndItsStatistics()
        {
            FormMari form = Reload("whitley.log");
            Click(form, "dGvSocketView", 0, "dGvAllRankLvlView_CellClick");
            Click(form, "dGvChannelView", 1, "dGvAllRankLvlView_CellClick");
            Click(form, "dGvDimmView", 0, "dGvAllRankLvlView_CellClick");

            // A rank whose RxDqs- is "*" has no Rx, Tx or Cmd statistics; CmdV- on are kept.
            Assert.Equal(new object[] { "N0.C1.D0.R0", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "34", "35", "54", "55" }, Row(form, "dGvRankView", 0));
            // Selecting the starred rank makes the MEAN row show * in the same fields, while CmdV-
            // keeps the rank's own value of 34.
            Click(form, "dGvRankView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new object[] { "MEAN", "*", "*", "*" }, Row(form, "dGvStatView", 2).Take(4));
            Assert.Equal("34", Row(form, "dGvStatView", 2)[11]);
        }

        [Fact]
        public void MagnifierSplitsDdr5DimmsAndLanesBySubchannel()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("spr.log"));
            // Here Reload runs on the default platform, with no platform chosen first.
            Harness.Call(form, "btnReload_Click", form, EventArgs.Empty);
            Harness.Get<CheckBox>(form, "cbShowLane").Checked = true;
            Click(form, "dGvSocketView", 0, "dGvAllRankLvlView_CellClick");
            Click(form, "dGvChannelView", 0, "dGvAllRankLvlView_CellClick");

            // DDR5 labels carry an SC part for the subchannel. At channel level, lanes are pooled
            // over all DIMMs and ranks, shown as DAll and RAll.
            Assert.Equal(new[] { "N0.C0.DAll.SC0.RAll.L00", "N0.C0.DAll.SC1.RAll.L00" }, Column(form, "dGvLaneView"));
            Click(form, "dGvDimmView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new[] { "N0.C0.D0.SC0.R0", "N0.C0.D0.SC1.R0" }, Column(form, "dGvRankView"));
            Assert.Equal(new[] { "N0.C0.D0.SC0.RAll.L00", "N0.C0.D0.SC1.RAll.L00" }, Column(form, "dGvLaneView"));
        }

        [Fact]
        public void ClickingAChannelLaneShowsItsRanksStatisticsAndSetsTheFocus()
        {
            FormMari form = Reload("whitley.log");
            Harness.Get<CheckBox>(form, "cbShowLane").Checked = true;
            Click(form, "dGvSocketView", 0, "dGvAllRankLvlView_CellClick");
            Click(form, "dGvChannelView", 0, "dGvAllRankLvlView_CellClick");
            Assert.Equal(new[] { "N0.C0.DAll.RAll.L00", "N0.C0.DAll.RAll.L01" }, Column(form, "dGvLaneView"));
            // Clicking lane L00 at channel level pools that lane from both ranks of N0.C0, so n =
            // 2. Their RxDqs- values are 10 and 20 (see the lane CSV below), giving MAX 20, MIN 10
            // and MEAN 15.
            Click(form, "dGvLaneView", 0, "dGvLaneView_CellClick");

            Assert.Equal("Statistics ( n = 2 )", Harness.Get<GroupBox>(form, "gbMagStat").Text);
            Assert.Equal(new object[] { 20d, 10d, 15d }, new[] { 0, 1, 2 }.Select(row => Row(form, "dGvStatView", row)[1]));
            // The click also copies the lane's scope, lane, node and channel into the focus combo
            // boxes.
            Assert.Equal(new[] { "Channel", "Lane00", "N0", "C0" }, new[] { "cbFocusScope", "cbFocusLane", "cbFocusNode", "cbFocusChnl" }.Select(box => Harness.Get<ComboBox>(form, box).Text));
        }

        [Fact]
        public void FocusShowsTheChosenLaneAndFocusCsvSavesAllLanes()
        {
            FormMari form = Reload("whitley.log");
            Assert.True(Harness.Get<GroupBox>(form, "gbFocus").Enabled);
            // Scope index 1 with lane index 1 focuses lane L01 across the ranks of one DIMM, which
            // shows up as RAll in cbFocusRank.
            Harness.Get<ComboBox>(form, "cbFocusScope").SelectedIndex = 1;
            Harness.Get<ComboBox>(form, "cbFocusLane").SelectedIndex = 1;
            Harness.Call(form, "btnFocus_Click", form, EventArgs.Empty);

            Assert.Equal("RAll", Harness.Get<ComboBox>(form, "cbFocusRank").Text);
            Assert.Equal("Focus", Harness.Get<DataGridView>(form, "dGvLaneView").Columns[0].HeaderText);
            Assert.Equal(new[] { "N0.C0.D0.R0.L01" }, Column(form, "dGvLaneView"));
            Assert.Equal("N0.C0.D0.RAll.L01", Harness.Get<DataGridView>(form, "dGvStatView").Columns[0].HeaderText);
            // RxV- MIN is 3, which is the L01 value in the CSV written below.
            Assert.Equal(3d, Row(form, "dGvStatView", 1)[3]);

            string csv = Path.Combine(Harness.NewFolder(), "lanes.csv");
            // ReportGenCsvLane writes every lane of the log with eight margins each, not only the
            // focused lane.
            Harness.Call(form, "ReportGenCsvLane", csv);
            Assert.Equal(new[]
            {
                "Lane,RxDqs-,RxDqs+,RxV-,RxV+,TxDq-,TxDq+,TxV-,TxV+",
                "N0.C0.D0.R0.L00,10,11,12,13,14,15,16,17",
                "N0.C0.D0.R0.L01,11,12,3,14,15,16,17,18",
                "N0.C0.D0.R1.L00,20,21,22,23,24,25,26,27",
            }, File.ReadAllLines(csv));
        }
    }
}
