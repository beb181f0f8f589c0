/*
 * Exercises the tool windows opened from FormMari's buttons: the scissors window that cuts a
 * serial log into numbered parts, the F2 renamer, the guideline dialog and the analyzer grid. Each
 * tool is found after its button handler runs, as the last open form of its type. Files are fed to
 * a tool by dropping them onto one of its named text boxes. Split collects only serial_1.log to
 * serial_3.log, so any parts beyond three go unchecked.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MARI.Tests
{
    public class ToolWindowTests
    {
        /// <summary>Opens a tool window from its button on the main window.</summary>
        static T OpenTool<T>(FormMari form, string handler) where T : Form
        {
            Harness.Call(form, handler, form, EventArgs.Empty);
            // Last picks the most recently opened window if several of that type are open.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Splits a log made of the lines given and returns the parts' lines, part 1 first.</summary>
        static string[][] Split(Action<FormScissors> mode, params string[] lines)
        {
            FormScissors scissors = OpenTool<FormScissors>(Harness.Open(), "btnScissors_Click");
            string folder = Harness.NewFolder();
            File.WriteAllLines(Path.Combine(folder, "serial.log"), lines);
            // The mode callback sets the cut options, so it has to run before the file is dropped.
            mode(scissors);
            Harness.DropFiles(scissors, "tbLogScissors", Path.Combine(folder, "serial.log"));
            scissors.Close();
            // Parts are named after the source with _1, _2 and _3 suffixes; File.Exists skips
            // numbers that were not written.
            return Enumerable.Range(1, 3).Select(n => Path.Combine(folder, "serial_" + n + ".log")).Where(File.Exists).Select(File.ReadAllLines).ToArray();
        }

        [Fact]
        public void ScissorsAutoKeepsOnlyRunsThatReachedTheMarginTable()
        {
            string[][] parts = Split(scissors =>
            {
                // Auto mode is checked by default.
                Assert.True(Harness.Get<CheckBox>(scissors, "cbAuto").Checked);
                bool refused = false;
                // Dropping plain text instead of a file list must raise a message box, which the
                // callback records.
                Harness.CloseModal(box => refused = true);
                Harness.DropData(scissors, "tbLogScissors", new DataObject(DataFormats.Text, "serial.log"));
                Assert.True(refused);
            }, "boot", "ICX processor detected", "START_BSSA_RMT", "STOP_BSSA_RMT", "STOP_MRC_RUN", "idle", "START_MRC_RUN", "no margins", "STOP_MRC_RUN");

            // Auto keeps only the run from the processor line to STOP_MRC_RUN that contains
            // START_BSSA_RMT. The leading boot line and the later run with no margins are
            // discarded.
            Assert.Equal(new[] { new[] { "ICX processor detected", "START_BSSA_RMT", "STOP_BSSA_RMT", "STOP_MRC_RUN" } }, parts);
        }

        [Fact]
        public void ScissorsSplitsAtEachStartString()
        {
            string[][] parts = Split(scissors =>
            {
                Harness.Get<CheckBox>(scissors, "cbStart").Checked = true;
                // Checking cbStart turns cbAuto off.
                Assert.False(Harness.Get<CheckBox>(scissors, "cbAuto").Checked);
                Harness.Get<TextBox>(scissors, "tbStart").Text = "processor detected";
            }, "boot", "ICX processor detected", "first", "ICX processor detected", "second");

            // Each part starts at a line containing the start string, matched as a substring;
            // lines before the first match are dropped.
            Assert.Equal(new[] { new[] { "ICX processor detected", "first" }, new[] { "ICX processor detected", "second" } }, parts);
        }

        [Fact]
        public void ScissorsSplitsAfterEachEndString()
        {
            string[][] parts = Split(scissors =>
            {
                Harness.Get<CheckBox>(scissors, "cbEnd").Checked = true;
                Harness.Get<TextBox>(scissors, "tbEnd").Text = "STOP_MRC_RUN";
            }, "first", "STOP_MRC_RUN", "second", "STOP_MRC_RUN");

            // Each part ends with the line that holds the end string, and that line is included.
            Assert.Equal(new[] { new[] { "first", "STOP_MRC_RUN" }, new[] { "second", "STOP_MRC_RUN" } }, parts);
        }

        [Fact]
        public void ScissorsKeepsWhatLiesBetweenStartAndEndStrings()
        {
            string[][] parts = Split(scissors =>
            {
                Harness.Get<CheckBox>(scissors, "cbStart").Checked = true;
                Harness.Get<CheckBox>(scissors, "cbEnd").Checked = true;
                Harness.Get<TextBox>(scissors, "tbStart").Text = "BEGIN";
                Harness.Get<TextBox>(scissors, "tbEnd").Text = "END";
                Harness.Get<CheckBox>(scissors, "cbAuto").Checked = true;
                // Checking Auto clears both Start and End, so they are checked again below.
                Assert.False(Harness.Get<CheckBox>(scissors, "cbStart").Checked || Harness.Get<CheckBox>(scissors, "cbEnd").Checked);
                Harness.Get<CheckBox>(scissors, "cbStart").Checked = true;
                Harness.Get<CheckBox>(scissors, "cbEnd").Checked = true;
            }, "noise", "BEGIN", "one", "END", "noise", "BEGIN", "two", "END");

            // Lines outside each BEGIN…END pair are dropped.
            Assert.Equal(new[] { new[] { "BEGIN", "one", "END" }, new[] { "BEGIN", "two", "END" } }, parts);
        }

        [Fact]
        public void RenamerNumbersFilesInNaturalOrderAndLeavesTheNextNumber()
        {
            FormF2 renamer = OpenTool<FormF2>(Harness.Open(), "btnF2_Click");
            string folder = Harness.NewFolder();
            // The names are given out of order and in mixed case to test the ordering.
            string[] files = new[] { "log10.txt", "log2.txt", "Log1.txt" }.Select(name => Path.Combine(folder, name)).ToArray();
            foreach (string file in files)
            {
                File.WriteAllText(file, Path.GetFileName(file));
            }
            Harness.Get<TextBox>(renamer, "tbPrefix").Text = "run_";
            Assert.Equal("1", Harness.Get<TextBox>(renamer, "tbNumber").Text);
            Harness.Get<TextBox>(renamer, "tbNumber").Text = "5";
            Harness.DropFiles(renamer, "tbRenameFiles", files);

            // Log1, log2 and log10 become 5, 6 and 7. Numbers compare by value (2 before 10), case
            // is ignored and each extension is kept.
            Assert.Equal("Log1.txt", File.ReadAllText(Path.Combine(folder, "run_5.txt")));
            Assert.Equal("log2.txt", File.ReadAllText(Path.Combine(folder, "run_6.txt")));
            Assert.Equal("log10.txt", File.ReadAllText(Path.Combine(folder, "run_7.txt")));
            // The counter is left at the next free number, 8; btnC resets it to 1.
            Assert.Equal("8", Harness.Get<TextBox>(renamer, "tbNumber").Text);
            Harness.Call(renamer, "btnC_Click", renamer, EventArgs.Empty);
            Assert.Equal("1", Harness.Get<TextBox>(renamer, "tbNumber").Text);
        }

        [Fact]
        public void RenamerCopiesIntoTheChosenFolder()
        {
            FormF2 renamer = OpenTool<FormF2>(Harness.Open(), "btnF2_Click");
            string source = Path.Combine(Harness.NewFolder(), "serial.log");
            string target = Harness.NewFolder();
            File.WriteAllText(source, "margins");
            Harness.Get<TextBox>(renamer, "tbPrefix").Text = "node";
            Harness.Get<CheckBox>(renamer, "cbCopy").Checked = true;
            Harness.Get<TextBox>(renamer, "tbCopy").Text = target;
            Harness.DropFiles(renamer, "tbRenameFiles", source);

            // With cbCopy checked, the file is copied into tbCopy's folder as prefix, number and
            // original extension, and the source file stays in place.
            Assert.Equal("margins", File.ReadAllText(Path.Combine(target, "node1.log")));
            Assert.True(File.Exists(source));
        }

        [Fact]
        public void RenamerExtPlusPlusAddsLogToFilesWithoutExtension()
        {
            FormF2 renamer = OpenTool<FormF2>(Harness.Open(), "btnF2_Click");
            string file = Path.Combine(Harness.NewFolder(), "COM3_capture");
            File.WriteAllText(file, "boot");
            Harness.Get<TextBox>(renamer, "tbPrefix").Text = "ext++";
            Harness.DropFiles(renamer, "tbRenameFiles", file);

            // With the prefix ext++, no number is added: a file without an extension gets .log and
            // is moved rather than copied.
            Assert.Equal("boot", File.ReadAllText(file + ".log"));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void GuidelineDialogListsThePlatformsGuidelinesAndStoresTheChoice()
        {
            FormMari form = Harness.Open();
            form.LogList.Add(new SerialLog { Platform = "Purley", MemSpeed = "DDR4-2666" });
            FormSelectGuideline oneLog = new FormSelectGuideline(form);
            oneLog.Show();
            // A single Purley DDR4-2666 log gives exactly one guideline choice, and closing the
            // dialog stores it as the default.
            Assert.Equal(new[] { "Purley DDR4-2666 Guideline" }, Harness.Get<ComboBox>(oneLog, "cbGuidelines").Items.Cast<object>().Select(item => Harness.Get<ComboBox>(oneLog, "cbGuidelines").GetItemText(item)));
            oneLog.Close();
            Assert.True(form.defaultGuidelineSet);
            // defaultGuideline is a row index into GuidelineTable.
            Assert.Equal("Purley DDR4-2666 Guideline", form.GuidelineTable.Rows[form.defaultGuideline][0]);

            form.CurrentLogIndex = 1;
            // With CurrentLogIndex 1 and platform index 2, the dialog lists that platform's two
            // Cedar Island guidelines instead.
            Harness.Get<ComboBox>(form, "cbPlatform").SelectedIndex = 2;
            FormSelectGuideline inconsistent = new FormSelectGuideline(form);
            inconsistent.Show();
            ComboBox guidelines = Harness.Get<ComboBox>(inconsistent, "cbGuidelines");
            Assert.Equal(new[] { "Cedar Island DDR4-2933 Guideline", "Cedar Island DDR4-3200 Guideline" }, guidelines.Items.Cast<object>().Select(guidelines.GetItemText));
            guidelines.SelectedIndex = 1;
            // OK stores the selected item's row as the default.
            Harness.Call(inconsistent, "btnOK_Click", inconsistent, EventArgs.Empty);
            Assert.Equal("Cedar Island DDR4-3200 Guideline", form.GuidelineTable.Rows[form.defaultGuideline][0]);
        }

        [Fact]
        public void AnalyzerListsEveryRankWithItsDimmAndColoursShortMargins()
        {
            FormMari form = Harness.Open();
            Harness.Drop(form, Harness.Data("whitley.log"));
            FormAnalyzer analyzer = OpenTool<FormAnalyzer>(form, "btnAnalysis_Click");
            DataGridView grid = Harness.Get<DataGridView>(analyzer, "dGvAnalyzer");

            // Cells are read by column name; these names match the CSV report's header.
            Assert.Equal(new[] { "N0.C0.D0.R0", "N0.C0.D0.R1", "N0.C1.D0.R0" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Rank"].Value));
            Assert.Equal("*", grid.Rows[2].Cells["RxDqs-"].Value);
            Assert.Equal("1A2B3C4E", grid.Rows[2].Cells["SerialNumber"].Value);
            Assert.Equal("whitley.log", grid.Rows[2].Cells["FileName"].Value);
            // RxV- of rank R1 is yellow. That rank holds the worst case of 6, the MIN the
            // magnifier shows for N0.C0.D0.R1.
            Assert.Equal(Color.Yellow, grid.Rows[1].Cells["RxV-"].Style.BackColor);
            analyzer.Close();
        }
    }
}
