/*
 * Loads memory-training logs picked in the open dialog or dropped on the result grid and parses
 * them on the bwLogParser background worker. StartLogParser stores the paths in InputFiles and
 * starts the worker. DoWork appends one SerialLog per path to LogList and fills it from a text
 * serial log or a TSV margin file. It then picks a guideline and adds the log's worst rank margin
 * to RmtResultTbl. After each path, the worker sets errMessageInUse and reports progress;
 * ProgressChanged prints that log's messages and clears the flag, and the next path waits for that
 * before reusing errMessage. RunWorkerCompleted builds the guideline and worst-case summary, and
 * btnClear_Click resets the shared state.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;

namespace MARI
{
    public partial class FormMari : Form
    {
        /// <summary>
        /// FileNames holds every path chosen in the dialog, so one run can take several logs;
        /// cancelling the dialog starts nothing.
        /// </summary>
        private void btnOpenFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StartLogParser(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// Offers a copy effect only for Explorer-style file drops; any other data gets None, so
        /// WinForms never raises DragDrop for it.
        /// </summary>
        private void dGvRmtTbl_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void dGvRmtTbl_DragDrop(object sender, DragEventArgs e)
        {
            // The FileDrop payload is the dropped paths as a string array. They go to the parser
            // whatever their extension; only .log, .txt and .tsv get parsed, and other paths yield
            // an entry with no data.
            StartLogParser((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        /// <summary>
        /// Parses the files on bwLogParser. The logs are added to those already loaded; Clear
        /// starts over.
        /// </summary>
        private void StartLogParser(string[] files)
        {
            // InputFiles is shared with the worker and ProgressChanged, which index it by file
            // position, so it has to be set before RunWorkerAsync.
            InputFiles = files;
            Aborted = false;
            // Only the first name is written here; ProgressChanged writes each later "Open file"
            // line once the previous log is reported done.
            tbConsoleOutput.AppendText("Open file " + InputFiles[0] + " ");
            progressBar1.Value = 0;
            lbProgress.Text = "Parsing.";
            // Turning these off while the worker runs keeps a second StartLogParser from calling
            // RunWorkerAsync on a busy BackgroundWorker, which would throw
            // InvalidOperationException.
            EnableFileButtons(false);
            bwLogParser.RunWorkerAsync();
        }

        /// <summary>
        /// Open Files, Clear, Excel, CSV and dropping on the result grid are off while a worker runs.
        /// </summary>
        private void EnableFileButtons(bool enabled)
        {
            btnOpenFiles.Enabled = enabled;
            btnClear.Enabled = enabled;
            btnExcel.Enabled = enabled;
            btnCsv.Enabled = enabled;
            dGvRmtTbl.AllowDrop = enabled;
        }

        /// <summary>
        /// Runs on the worker thread and processes InputFiles in order. LogList[CurrentLogIndex]
        /// addresses the entry just added, because CurrentLogIndex equals the count of logs
        /// finished before it: it goes up once per completed path, and Clear and the catch keep it
        /// matched to LogList. An exception anywhere ends the whole run, drops the unfinished entry
        /// and leaves any later paths unparsed.
        /// </summary>
        private void bwLogParser_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Declared outside the try so the catch can close a reader left open by a failure
            // mid-file.
            StreamReader sr = null;
            try
            {
                for (int logIndex = 0; logIndex < InputFiles.Length; logIndex++)
                {
                    // Each path gets a fresh SerialLog appended to LogList, so logs from earlier
                    // runs stay loaded next to the new ones.
                    LogList.Add(new SerialLog());
                    // Seeds platform, DDR version and the socket, channel and slot limits from the
                    // user's platform choice. A processor line in the log can override them later.
                    // A choice matching no case leaves these fields at their SerialLog defaults.
                    switch (Platforms[PlatformIndex])
                    {
                        case "Eagle Stream - SPR":
                            LogList[CurrentLogIndex].Platform = "Eagle Stream";
                            LogList[CurrentLogIndex].DDRVer = 5;
                            LogList[CurrentLogIndex].MaxSocket = 8;
                            LogList[CurrentLogIndex].MaxChannel = 8;
                            LogList[CurrentLogIndex].MaxSlot = 2;
                            break;
                        case "Whitley - ICX":
                            LogList[CurrentLogIndex].Platform = "Whitley";
                            LogList[CurrentLogIndex].DDRVer = 4;
                            LogList[CurrentLogIndex].MaxSocket = 2;
                            LogList[CurrentLogIndex].MaxChannel = 8;
                            LogList[CurrentLogIndex].MaxSlot = 2;
                            break;
                        case "Cedar Island - CPX":
                            LogList[CurrentLogIndex].Platform = "Cedar Island";
                            LogList[CurrentLogIndex].DDRVer = 4;
                            LogList[CurrentLogIndex].MaxSocket = 8;
                            LogList[CurrentLogIndex].MaxChannel = 6;
                            LogList[CurrentLogIndex].MaxSlot = 2;
                            break;
                        case "Purley - SKX / CLX":
                            LogList[CurrentLogIndex].Platform = "Purley";
                            LogList[CurrentLogIndex].DDRVer = 4;
                            LogList[CurrentLogIndex].MaxSocket = 8;
                            LogList[CurrentLogIndex].MaxChannel = 6;
                            LogList[CurrentLogIndex].MaxSlot = 2;
                            break;
                        case "Jacobsville - SNR":
                            LogList[CurrentLogIndex].Platform = "Jacobsville";
                            LogList[CurrentLogIndex].DDRVer = 4;
                            LogList[CurrentLogIndex].MaxSocket = 1;
                            LogList[CurrentLogIndex].MaxChannel = 2;
                            LogList[CurrentLogIndex].MaxSlot = 2;
                            break;
                    }

                    // Start to read and process data line by line in the selected log file
                    string fileNameFull = InputFiles[logIndex];
                    // LastIndexOf gives -1 when the path has no separator, so Substring(0) then
                    // keeps the whole string as the short name.
                    var fileNameIndex = fileNameFull.LastIndexOf(Path.DirectorySeparatorChar);
                    LogList[CurrentLogIndex].FileName = fileNameFull.Substring(fileNameIndex + 1);
                    LogList[CurrentLogIndex].FileNameFull = fileNameFull;

                    sr = new StreamReader(InputFiles[logIndex]);
                    // The first line is read before the format branch, and both parsers start from
                    // it. CurrentLine is the 1-based number of the line in hand and appears in the
                    // drop messages.
                    string line = sr.ReadLine();
                    CurrentLine = 1;

                    // The UI thread may still be printing the previous log's messages from
                    // errMessage. This polls every 100 ms until ProgressChanged clears the flag,
                    // so the clear below cannot erase text before it is shown.
                    while (errMessageInUse)
                    {
                        Thread.Sleep(100);
                    }
                    errMessage.Clear();

                    // Path.GetExtension keeps the dot, and the == test is case-sensitive, so a
                    // name ending ".LOG" or ".TSV" matches neither branch.
                    if (Path.GetExtension(InputFiles[logIndex]) == ".log" || Path.GetExtension(InputFiles[logIndex]) == ".txt")
                    {
                        #region Parsing SerialLog.log
                        // The catch reads CurrentStructure to choose its message; this value means
                        // the failure came outside any named START_/STOP_ section.
                        CurrentStructure = "START_LOG_PARSING";

                        // Each pass runs the checks below on one line. A section handler consumes
                        // lines up to its STOP marker and leaves that line in `line`, and the read
                        // at the end of the pass moves past it.
                        while (line != null)
                        {
                            // Search for keywords and strings to get Bios ID, RC Version, Frequency, Voltage, RMT matrix information
                            if (LogList[CurrentLogIndex].BiosId == null && line.Contains("Bios ID:"))
                            {
                                // Takes everything after the 8-character "Bios ID:" tag, trimmed.
                                // The null test keeps only the first occurrence in the log.
                                LogList[CurrentLogIndex].BiosId = line.Substring(line.IndexOf("Bios ID:") + 8).Trim();
                            }

                            if (LogList[CurrentLogIndex].Processor == null && line.Contains("processor detected"))
                            {
                                // The first three characters of the line become the processor
                                // code. A later stepping line can still rewrite it below.
                                LogList[CurrentLogIndex].Processor = line.Substring(0, 3);
                            }

                            // This block runs only while Stepping is unset, so platform data from
                            // the processor code is applied at the first stepping line that yields
                            // a value.
                            if (LogList[CurrentLogIndex].Stepping == null && line.Contains("CPU Stepping"))
                            {
                                int indexStepping = line.IndexOf("CPU Stepping");
                                int indexDetected = line.IndexOf("detected");
                                if (indexStepping > -1 && indexDetected > -1)
                                {
                                    // Stepping is the text between the 12-character "CPU Stepping"
                                    // phrase and "detected". For example, "CPU Stepping 5
                                    // detected" leaves " 5 ", which trims to "5".
                                    LogList[CurrentLogIndex].Stepping = line.Substring(indexStepping + 12, indexDetected - (indexStepping + 12)).Trim();
                                }
                                // When the text before the stepping phrase is exactly "CPX", that
                                // code replaces the one taken from the processor line.
                                if (indexStepping > 0 && line.Substring(0, indexStepping).Trim() == "CPX")
                                {
                                    LogList[CurrentLogIndex].Processor = "CPX";
                                }

                                if (LogList[CurrentLogIndex].Processor == "SKX")
                                {
                                    // A stepping of "9" or "b" renames the "SKX" code to "CLX";
                                    // both codes then share one case in the switch below.
                                    if (LogList[CurrentLogIndex].Stepping == "9" || LogList[CurrentLogIndex].Stepping == "b")
                                    {
                                        LogList[CurrentLogIndex].Processor = "CLX";
                                    }
                                }


                                // Applies the same limits as the platform-choice switch, keyed by
                                // the detected code. DimmInfoTable is sized from these values on
                                // first use, so a stepping line that appears after the first
                                // socket table does not resize an array already made. An unknown
                                // code keeps the earlier values.
                                switch (LogList[CurrentLogIndex].Processor)
                                {
                                    case "SPR":
                                        LogList[CurrentLogIndex].Platform = "Eagle Stream";
                                        LogList[CurrentLogIndex].DDRVer = 5;
                                        LogList[CurrentLogIndex].MaxSocket = 8;
                                        LogList[CurrentLogIndex].MaxChannel = 8;
                                        LogList[CurrentLogIndex].MaxSlot = 2;
                                        break;
                                    case "ICX":
                                        LogList[CurrentLogIndex].Platform = "Whitley";
                                        LogList[CurrentLogIndex].DDRVer = 4;
                                        LogList[CurrentLogIndex].MaxSocket = 2;
                                        LogList[CurrentLogIndex].MaxChannel = 8;
                                        LogList[CurrentLogIndex].MaxSlot = 2;
                                        break;
                                    case "CPX":
                                        LogList[CurrentLogIndex].Platform = "Cedar Island";
                                        LogList[CurrentLogIndex].DDRVer = 4;
                                        LogList[CurrentLogIndex].MaxSocket = 8;
                                        LogList[CurrentLogIndex].MaxChannel = 6;
                                        LogList[CurrentLogIndex].MaxSlot = 2;
                                        break;
                                    case "SKX":
                                    case "CLX":
                                        LogList[CurrentLogIndex].Platform = "Purley";
                                        LogList[CurrentLogIndex].DDRVer = 4;
                                        LogList[CurrentLogIndex].MaxSocket = 8;
                                        LogList[CurrentLogIndex].MaxChannel = 6;
                                        LogList[CurrentLogIndex].MaxSlot = 2;
                                        break;
                                    case "SNR":
                                        LogList[CurrentLogIndex].Platform = "Jacobsville";
                                        LogList[CurrentLogIndex].DDRVer = 4;
                                        LogList[CurrentLogIndex].MaxSocket = 1;
                                        LogList[CurrentLogIndex].MaxChannel = 2;
                                        LogList[CurrentLogIndex].MaxSlot = 2;
                                        break;
                                }
                            }

                            // Capture DIMM information
                            if (line != null && line.Contains("START_SOCKET_"))
                            {
                                // Entering a socket table. StartLine marks where it began, for the
                                // 32-line limit below, and the catch will name this section if
                                // parsing fails inside it.
                                CurrentStructure = "START_SOCKET_X_DIMMINFO_TABLE";
                                StartLine = CurrentLine;
                                if (LogList[CurrentLogIndex].DimmInfoTable == null)
                                {
                                    // Indexed [socket, channel, slot] and allocated once per log.
                                    // Later socket tables fill the same array.
                                    LogList[CurrentLogIndex].DimmInfoTable = new DimmInfo[LogList[CurrentLogIndex].MaxSocket, LogList[CurrentLogIndex].MaxChannel, LogList[CurrentLogIndex].MaxSlot];
                                }

                                // Reads one digit after "SOCKET_"; "START_SOCKET_3_DIMMINFO_TABLE"
                                // gives socket 3. A socket number of two digits would be cut to
                                // its first digit.
                                int indexSocket = Int32.Parse(line.Substring(line.IndexOf("SOCKET_") + 7, 1));
                                do
                                {
                                    line = sr.ReadLine();
                                    if (line != null && CurrentLine - StartLine < 32)
                                    {
                                        CurrentLine++;
                                    }
                                    else
                                    {
                                        // The message is queued in errMessage and printed by
                                        // CheckDataIntegrity once this log is reported. Breaking
                                        // here skips the STOP test, and the line read last goes on
                                        // to the checks below.
                                        errMessage.Add("  - START_SOCKET_" + indexSocket + "_DIMMINFO_TABLE structure does not end up correctly with corresponding STOP_SOCKET_" + indexSocket + "_DIMMINFO_TABLE header. DIMM information might not been cpatured correctlty.\r\n");
                                        break;
                                    }

                                    // Start capturing dimm information when first DIMM is installed in any slot
                                    if (line.IndexOf("0") == 0 || line.IndexOf("1") == 0)
                                    {
                                        // A row with "Not installed" in every channel has no DIMM
                                        // in that slot, so it is skipped and its array cells stay
                                        // null.
                                        if (Regex.Matches(line, "Not installed").Count != LogList[CurrentLogIndex].MaxChannel) // Some of the DIMM installed
                                        {
                                            int indexSlot = Int32.Parse(line.Substring(0, 1));
                                            // Nine value rows per slot, matching the nine DimmInfo
                                            // fields. DDR version 5 has two more, which carry the
                                            // serial number in two parts.
                                            int parameterLines = 9;

                                            if (LogList[CurrentLogIndex].DDRVer == 5)
                                            {
                                                parameterLines = 11;
                                            }
                                            string[,] parameters = new string[LogList[CurrentLogIndex].MaxChannel, parameterLines];
                                            for (int i = 0; i < parameterLines; i++)
                                            {
                                                // A row with more than MaxChannel + 1 pipe
                                                // separators is not a per-channel row. The i-- step
                                                // below makes it not count toward the nine or eleven
                                                // rows. With 8 channels, a row "|a|b|c|d|e|f|g|h|"
                                                // has 9 pipes and is kept.
                                                if (Regex.Matches(line, @"\|").Count - 1 <= LogList[CurrentLogIndex].MaxChannel) // Ignore multiple "Dimm Vendor" rows in DIMMINFO_TABLE
                                                {
                                                    // Removes these prefixes so each cell holds only its
                                                    // value.
                                                    line = line.Replace("DIMM:", "").Replace("DRAM:", "").Replace("RCD:", "");
                                                    var cells = line.Split('|');
                                                    // Split on '|' gives a leading label cell and a
                                                    // trailing remainder, so a row has cells.Length - 2
                                                    // values, capped at MaxChannel. For example, "0 | A
                                                    // | B |" splits into 4 parts, giving 2 columns.
                                                    // Channels past that count stay null.
                                                    int columnCount = (LogList[CurrentLogIndex].MaxChannel <= (cells.Length - 2)) ? LogList[CurrentLogIndex].MaxChannel : (cells.Length - 2);
                                                    for (int j = 0; j < columnCount; j++)
                                                    {
                                                        parameters[j, i] = cells[j + 1].Trim();
                                                    }
                                                }
                                                else
                                                {
                                                    // Undoes the loop increment so the skipped row does
                                                    // not take a parameter slot. The next row is still
                                                    // read below.
                                                    i--; //Ignore the line
                                                }
                                                // After the last value row, `line` holds the
                                                // following row. That row is tested only against the
                                                // STOP marker, and the do-loop's next read moves
                                                // past it.
                                                line = sr.ReadLine();
                                                CurrentLine++;
                                            }
                                            // Builds one DimmInfo per channel for this socket and
                                            // slot. Value rows map in order to the fields, from
                                            // DIMM vendor through serial number.
                                            for (int i = 0; i < LogList[CurrentLogIndex].MaxChannel; i++)
                                            {
                                                LogList[CurrentLogIndex].DimmInfoTable[indexSocket, i, indexSlot] = new DimmInfo
                                                {
                                                    DimmVendor = parameters[i, 0],
                                                    DramVendor = parameters[i, 1],
                                                    RcdVendor = parameters[i, 2],
                                                    DimmSize = parameters[i, 3],
                                                    RawCard = parameters[i, 4],
                                                    Speed = parameters[i, 5],
                                                    DateCode = parameters[i, 6],
                                                    PartNumber = parameters[i, 7],
                                                    SerialNumber = parameters[i, 8]
                                                };
                                                if (LogList[CurrentLogIndex].DDRVer == 5)
                                                {
                                                    // For DDR version 5, the serial number is value rows
                                                    // 9 and 10 joined, replacing the one-row value from
                                                    // row 8.
                                                    LogList[CurrentLogIndex].DimmInfoTable[indexSocket, i, indexSlot].SerialNumber = parameters[i, 9] + parameters[i, 10];
                                                }
                                            }
                                        }
                                    }
                                }
                                while (!line.Contains("STOP_SOCKET_"));

                                // From here, a failure makes the catch name the STOP marker
                                // instead of the table.
                                if (line != null && line.Contains("STOP_SOCKET_"))
                                {
                                    CurrentStructure = "STOP_SOCKET_X_DIMMINFO_TABLE";
                                }
                            }

                            // Capture RMT data
                            if (line != null && line.Contains("START_BSSA_RMT"))
                            {
                                CurrentStructure = "START_BSSA_RMT";
                                // Only the first "Rank Margin" block in the section is read; later
                                // ones are passed over. Every "Lane Margin" block is read.
                                bool rankMarginCaptured = false;
                                do
                                {
                                    line = sr.ReadLine();
                                    if (line != null)
                                    {
                                        CurrentLine++;
                                    }
                                    else
                                    {
                                        errMessage.Add("  - START_BSSA_RMT structure does not end up correctly with corresponding STOP_BSSA_RMT header. RMT data might not been cpatured correctlty.\r\n");
                                        break;
                                    }

                                    if (!rankMarginCaptured && line.Contains("Rank Margin"))
                                    {
                                        rankMarginCaptured = true; //Only captures the first set of "Rank Margin" RMT in the log
                                        // Skips the line right after the "Rank Margin" title, so
                                        // the inner loop starts reading data from the line after
                                        // it.
                                        line = sr.ReadLine();
                                        CurrentLine++;
                                        string[] rmtCutLine = null;
                                        do
                                        {
                                            line = sr.ReadLine();
                                            CurrentLine++;
                                            // Data rows start with 'N'. The first row that does
                                            // not ends the block, and that row is then tested for
                                            // "Lane Margin" and the STOP marker in the same pass.
                                            if (line.IndexOf("N") == 0)
                                            {
                                                bool hasInvalidValue = false;
                                                // Spaces and colons both split, with empty parts
                                                // removed, so a label and its trailing colon become
                                                // one token. A complete row is the label plus
                                                // fourteen numbers.
                                                rmtCutLine = line.Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int i = 1; i < rmtCutLine.Count(); i++)
                                                {
                                                    if (rmtCutLine[i] == "*")
                                                    {
                                                        // A "*" value becomes 255, so it passes the integer
                                                        // check and is stored as 255.
                                                        rmtCutLine[i] = "255";
                                                    }
                                                    if (!Int32.TryParse(rmtCutLine[i], out _))
                                                    {
                                                        hasInvalidValue = true;
                                                    }
                                                }
                                                // A row is kept only with exactly 15 tokens that are
                                                // all integers after the label. Anything else is
                                                // reported with its line number and dropped.
                                                if (rmtCutLine.Count() == 15 && !hasInvalidValue)
                                                {
                                                    var rmt = new RankMarginData();
                                                    rmt.Label = rmtCutLine[0];
                                                    // Math.Abs stores each margin as a magnitude, so
                                                    // "-12" and "12" both give 12.
                                                    rmt.RxDqsn = Math.Abs(Int32.Parse(rmtCutLine[1]));
                                                    rmt.RxDqsp = Math.Abs(Int32.Parse(rmtCutLine[2]));
                                                    rmt.RxVn = Math.Abs(Int32.Parse(rmtCutLine[3]));
                                                    rmt.RxVp = Math.Abs(Int32.Parse(rmtCutLine[4]));
                                                    rmt.TxDqn = Math.Abs(Int32.Parse(rmtCutLine[5]));
                                                    rmt.TxDqp = Math.Abs(Int32.Parse(rmtCutLine[6]));
                                                    rmt.TxVn = Math.Abs(Int32.Parse(rmtCutLine[7]));
                                                    rmt.TxVp = Math.Abs(Int32.Parse(rmtCutLine[8]));
                                                    rmt.Cmdn = Math.Abs(Int32.Parse(rmtCutLine[9]));
                                                    rmt.Cmdp = Math.Abs(Int32.Parse(rmtCutLine[10]));
                                                    rmt.CmdVn = Math.Abs(Int32.Parse(rmtCutLine[11]));
                                                    rmt.CmdVp = Math.Abs(Int32.Parse(rmtCutLine[12]));
                                                    rmt.Ctln = Math.Abs(Int32.Parse(rmtCutLine[13]));
                                                    rmt.Ctlp = Math.Abs(Int32.Parse(rmtCutLine[14]));
                                                    LogList[CurrentLogIndex].AddRankMarginResult(rmt);
                                                }
                                                else
                                                {
                                                    errMessage.Add("  - Rank margin data does not well formatted at line: " + CurrentLine + ". This data point has been dropped.\r\n");
                                                }
                                            }
                                        } while (line.IndexOf("N") == 0);
                                    }

                                    // Runs after the rank check on the same line, so a rank block
                                    // that ends at a "Lane Margin" title flows straight into the
                                    // lane block. Lane data also skips the line right after the
                                    // title.
                                    if (line.Contains("Lane Margin"))
                                    {
                                        line = sr.ReadLine();
                                        CurrentLine++;
                                        string[] rmtCutLine = null;
                                        do
                                        {
                                            line = sr.ReadLine();
                                            CurrentLine++;
                                            if (line.IndexOf("N") == 0)
                                            {
                                                bool hasInvalidValue = false;
                                                rmtCutLine = line.Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int i = 1; i < rmtCutLine.Count(); i++)
                                                {
                                                    // No "*" replacement here, so a "*" in a lane row
                                                    // fails the integer test and drops the row.
                                                    if (!Int32.TryParse(rmtCutLine[i], out _))
                                                    {
                                                        hasInvalidValue = true;
                                                    }
                                                }
                                                // Lane rows need a label plus eight integers, 9
                                                // tokens in all.
                                                if (rmtCutLine.Count() == 9 && !hasInvalidValue)
                                                {
                                                    var rmt = new LaneMarginData();
                                                    rmt.Label = rmtCutLine[0];
                                                    rmt.RxDqsn = Math.Abs(Int32.Parse(rmtCutLine[1]));
                                                    rmt.RxDqsp = Math.Abs(Int32.Parse(rmtCutLine[2]));
                                                    rmt.RxVn = Math.Abs(Int32.Parse(rmtCutLine[3]));
                                                    rmt.RxVp = Math.Abs(Int32.Parse(rmtCutLine[4]));
                                                    rmt.TxDqn = Math.Abs(Int32.Parse(rmtCutLine[5]));
                                                    rmt.TxDqp = Math.Abs(Int32.Parse(rmtCutLine[6]));
                                                    rmt.TxVn = Math.Abs(Int32.Parse(rmtCutLine[7]));
                                                    rmt.TxVp = Math.Abs(Int32.Parse(rmtCutLine[8]));
                                                    LogList[CurrentLogIndex].AddLaneMarginResult(rmt);
                                                }
                                                else
                                                {
                                                    errMessage.Add("  - Lane margin data does not well formatted at line: " + CurrentLine + ". This data point has been dropped.\r\n");
                                                }
                                            }
                                        } while (line.IndexOf("N") == 0);
                                    }

                                } while (!line.Contains("STOP_BSSA_RMT"));

                                if (line != null && line.Contains("STOP_BSSA_RMT"))
                                {
                                    CurrentStructure = "STOP_BSSA_RMT";
                                }
                            }

                            if (line != null)
                            {
                                // The system table is found either by its START marker or by a
                                // header row with Socket 0 and Socket 1 columns.
                                if (line.Contains("START_DIMMINFO_SYSTEM_TABLE") || line.Contains("|  Socket 0  |  Socket 1  |"))
                                {
                                    CurrentStructure = "START_DIMMINFO_SYSTEM_TABLE";
                                    string stopStructure = "STOP_DIMMINFO_SYSTEM_TABLE";

                                    // On this platform the section uses the
                                    // START_/STOP_DIMMINFO_TABLE markers. The loop below then
                                    // waits for that STOP name, and failure messages name it.
                                    if (LogList[CurrentLogIndex].Platform == "Purley")
                                    {
                                        CurrentStructure = "START_DIMMINFO_TABLE";
                                        stopStructure = "STOP_DIMMINFO_TABLE";
                                    }

                                    do
                                    {
                                        line = sr.ReadLine();
                                        if (line != null)
                                        {
                                            CurrentLine++;
                                        }
                                        else
                                        {
                                            errMessage.Add("  - " + CurrentStructure + " structure does not end up correctly with corresponding " + stopStructure + " header. System information might not been cpatured correctlty.\r\n");
                                            break;
                                        }

                                        if (line.Contains("Active Memory"))
                                        {
                                            // One MemSize entry per "GB" in the line. Each is the
                                            // six characters starting four before the "GB",
                                            // trimmed: "...  128GB ..." gives "128GB". A "GB" at
                                            // position 4 or less leaves its entry null.
                                            int countNumGB = Regex.Matches(line, "GB").Count;
                                            LogList[CurrentLogIndex].MemSize = new string[countNumGB];
                                            int indexGB = 0;
                                            for (int i = 0; i < countNumGB; i++)
                                            {
                                                indexGB = line.IndexOf("GB", indexGB + 1);
                                                if (indexGB > 4)
                                                {
                                                    LogList[CurrentLogIndex].MemSize[i] = line.Substring(indexGB - 4, 6).Trim();
                                                }
                                            }
                                        }
                                        if (line.Contains("DDR4-"))
                                        {
                                            // Takes nine characters from "DDR4-", for example
                                            // "DDR4-3200". The DDR version here replaces the one
                                            // set from the platform or processor.
                                            LogList[CurrentLogIndex].MemSpeed = line.Substring(line.IndexOf("DDR4-"), 9);
                                            LogList[CurrentLogIndex].DDRVer = 4;
                                        }

                                        if (line.Contains("DDR5-"))
                                        {
                                            LogList[CurrentLogIndex].MemSpeed = line.Substring(line.IndexOf("DDR5-"), 9);
                                            LogList[CurrentLogIndex].DDRVer = 5;
                                        }

                                        if (line.Contains("DDR Vdd") && line.Contains("1."))
                                        {
                                            // Six characters from the first "1." in the line, for
                                            // example "1.200V".
                                            LogList[CurrentLogIndex].MemVdd = line.Substring(line.IndexOf("1."), 6);
                                        }

                                        if (line.Contains("RC Version") && line.Contains("0.0."))
                                        {
                                            // Ten characters starting at the first "0.0.".
                                            LogList[CurrentLogIndex].RcVersion = line.Substring(line.IndexOf("0.0."), 10);
                                        }

                                        if (line.Contains("RC Revision") && line.Contains("0"))
                                        {
                                            // Takes eight characters from the first "0" in the
                                            // line. A log with both a version and a revision line
                                            // keeps whichever comes later.
                                            LogList[CurrentLogIndex].RcVersion = line.Substring(line.IndexOf("0"), 8);
                                        }
                                    }
                                    while (!line.Contains(stopStructure));

                                    if (line != null && line.Contains(stopStructure))
                                    {
                                        CurrentStructure = stopStructure;
                                    }
                                }
                            }

                            // Advances the outer loop. After a section handler, this moves past
                            // its STOP marker line.
                            line = sr.ReadLine();
                            CurrentLine++;
                        }
                        #endregion
                    }
                    else if (Path.GetExtension(InputFiles[logIndex]) == ".tsv")
                    {
                        // Start parsing TSV file generated by margin scripts or RMT tool
                        CurrentStructure = "START_TSV_PARSING";

                        // Rank rows gather here unsorted. ResultType 1 rows add command and
                        // control values to the rank row with the same label, and both tables are
                        // sorted and copied into the log after the whole file is read.
                        System.Data.DataTable RankRmtTbl = new System.Data.DataTable();
                        AddRmtResultColumns(RankRmtTbl, "Rank", 1);

                        System.Data.DataTable LaneRmtTbl = new System.Data.DataTable();

                        AddRmtResultColumns(LaneRmtTbl, "Lane", 0);

                        while (line != null)
                        {
                            if (line.Contains("BusFreq"))
                            {
                                // For example, "BusFreq 1600" gives 3200, so MemSpeed becomes
                                // "DDR4-3200". The DDR4 prefix is used whatever the memory type.
                                int busFreq = 2 * Int32.Parse(line.Substring(line.IndexOf("BusFreq") + 7).Trim()); // TSV BusFreq is half of DataRate (MT/s)
                                LogList[CurrentLogIndex].MemSpeed = "DDR4-" + busFreq;
                                // Doubling 1467 gives 2934, which is relabelled 2933 so it can
                                // match the guideline names.
                                if (LogList[CurrentLogIndex].MemSpeed == "DDR4-2934") // Backward compatibility for ICX legacy code
                                {
                                    LogList[CurrentLogIndex].MemSpeed = "DDR4-2933";
                                }

                            }
                            // MemVdd is set only when the value after "MemVoltage" is exactly
                            // 1200; other voltages leave it unset.
                            if (line.Contains("MemVoltage") && line.Substring(line.IndexOf("MemVoltage") + 10).Trim() == "1200")
                            {
                                LogList[CurrentLogIndex].MemVdd = "1.200V";
                            }

                            if (line.Contains("'ResultType'"))
                            {
                                // Filter IO (IoLevel=1) and Cross Time margin (ResultType=4, 5) data
                                if (line.Substring(line.IndexOf("'IoLevel': ") + 11, 1) == "1" || line.Contains("'ResultType': 4") || line.Contains("'ResultType': 5"))
                                {
                                    // continue bypasses the read at the bottom of the loop, so the
                                    // next line is read here. Without it, the same row would be
                                    // tested forever.
                                    line = sr.ReadLine();
                                    CurrentLine++;
                                    continue;
                                }

                                // Each field is the single character after its key, so a value of
                                // 10 or more would be read as its first digit.
                                string socket = line.Substring(line.IndexOf("'Socket': ") + 10, 1); // First character
                                string controller = line.Substring(line.IndexOf("'Controller': ") + 14, 1); // Second character
                                string channel = line.Substring(line.IndexOf("'Channel': ") + 11, 1); // Third character
                                string dimm = line.Substring(line.IndexOf("'DimmA': ") + 9, 1); // Fourth character
                                string rank = line.Substring(line.IndexOf("'RankA': ") + 9, 1); // Fifth character

                                // Controller and channel combine into one channel number,
                                // controller * 2 + channel; controller 2, channel 1 gives channel
                                // 5.
                                channel = ((Int32.Parse(controller) * 2) + Int32.Parse(channel)).ToString();
                                string lane;
                                // Labels look like "N0.C5.D1.R0". They are the keys for ResultType
                                // 1 rows and the sort order below.
                                string rankName = "N" + socket + ".C" + channel + ".D" + dimm + ".R" + rank;
                                // The list from the first "[" has its brackets and tabs removed
                                // and is split on commas. Int32.Parse accepts the spaces left
                                // around each value.
                                string[] cutLine = line.Substring(line.IndexOf("[")).Replace("[", "").Replace("]", "").Replace("\t", "").Split(',');

                                //RxDqs, TxDq, TxV, RxV
                                if (line.Contains("'ResultType': 0"))
                                {
                                    System.Data.DataRow newRow = RankRmtTbl.NewRow();
                                    newRow["Rank"] = rankName;
                                    // Value order in a type 0 list is RxDqs -/+, TxDq -/+, RxV
                                    // -/+, TxV -/+. The signs are kept as written, unlike the
                                    // Math.Abs path for text logs.
                                    newRow["RxDqs-"] = Int32.Parse(cutLine[0]);
                                    newRow["RxDqs+"] = Int32.Parse(cutLine[1]);
                                    newRow["RxV-"] = Int32.Parse(cutLine[4]);
                                    newRow["RxV+"] = Int32.Parse(cutLine[5]);
                                    newRow["TxDq-"] = Int32.Parse(cutLine[2]);
                                    newRow["TxDq+"] = Int32.Parse(cutLine[3]);
                                    newRow["TxV-"] = Int32.Parse(cutLine[6]);
                                    newRow["TxV+"] = Int32.Parse(cutLine[7]);
                                    RankRmtTbl.Rows.Add(newRow);
                                }
                                else if (line.Contains("'ResultType': 1"))
                                {
                                    // Fills command and control margins into every rank row with
                                    // the same label. A type 1 row that comes before its type 0
                                    // row finds nothing and is lost. The conversion below reads
                                    // these columns as int for every rank, so each rank needs both
                                    // row types; the catch's TSV message asks for them.
                                    for (int j = 0; j < RankRmtTbl.Rows.Count; j++)
                                    {
                                        if (RankRmtTbl.Rows[j][0].ToString() == rankName)
                                        {
                                            RankRmtTbl.Rows[j]["Cmd-"] = Int32.Parse(cutLine[0]);
                                            RankRmtTbl.Rows[j]["Cmd+"] = Int32.Parse(cutLine[1]);
                                            RankRmtTbl.Rows[j]["CmdV-"] = Int32.Parse(cutLine[2]);
                                            RankRmtTbl.Rows[j]["CmdV+"] = Int32.Parse(cutLine[3]);
                                            RankRmtTbl.Rows[j]["Ctl-"] = Int32.Parse(cutLine[4]);
                                            RankRmtTbl.Rows[j]["Ctl+"] = Int32.Parse(cutLine[5]);

                                        }
                                    }
                                }
                                //RxDqs, TxDq, TxV, RxV for each Lane
                                else if (line.Contains("'ResultType': 2"))
                                {
                                    // Two characters after "'Lane': ", with a comma removed and
                                    // padded to two digits: "7," becomes "07" and "12" stays "12".
                                    // The padding makes the text sort put lanes in numeric order.
                                    lane = line.Substring(line.IndexOf("'Lane': ") + 8, 2);
                                    lane = lane.Replace(",", "");
                                    if (lane.Length == 1)
                                    {
                                        lane = "0" + lane;
                                    }
                                    // Lane labels extend the rank label, for example
                                    // "N0.C5.D1.R0.L07".
                                    rankName = rankName + ".L" + lane;
                                    System.Data.DataRow newRow = LaneRmtTbl.NewRow();
                                    newRow["Lane"] = rankName;
                                    newRow["RxDqs-"] = Int32.Parse(cutLine[0]);
                                    newRow["RxDqs+"] = Int32.Parse(cutLine[1]);
                                    newRow["RxV-"] = Int32.Parse(cutLine[4]);
                                    newRow["RxV+"] = Int32.Parse(cutLine[5]);
                                    newRow["TxDq-"] = Int32.Parse(cutLine[2]);
                                    newRow["TxDq+"] = Int32.Parse(cutLine[3]);
                                    newRow["TxV-"] = Int32.Parse(cutLine[6]);
                                    newRow["TxV+"] = Int32.Parse(cutLine[7]);
                                    LaneRmtTbl.Rows.Add(newRow);
                                }
                            }

                            line = sr.ReadLine();
                            CurrentLine++;
                        }

                        // Sort rank RMT data with log.tsv and save to RMT tables
                        if (RankRmtTbl.Rows.Count != 0)
                        {
                            // The sort compares labels as text, so "C10" comes before "C2".
                            // ToTable copies the rows in sorted order for the loop.
                            System.Data.DataView RankRmtView = RankRmtTbl.DefaultView;
                            RankRmtView.Sort = "Rank ASC";
                            System.Data.DataTable tempTable = RankRmtView.ToTable();

                            for (int i = 0; i < tempTable.Rows.Count; i++)
                            {
                                var rmt = new RankMarginData();
                                rmt.Label = tempTable.Rows[i]["Rank"].ToString();
                                rmt.RxDqsn = (int)tempTable.Rows[i]["RxDqs-"];
                                rmt.RxDqsp = (int)tempTable.Rows[i]["RxDqs+"];
                                rmt.RxVn = (int)tempTable.Rows[i]["RxV-"];
                                rmt.RxVp = (int)tempTable.Rows[i]["RxV+"];
                                rmt.TxDqn = (int)tempTable.Rows[i]["TxDq-"];
                                rmt.TxDqp = (int)tempTable.Rows[i]["TxDq+"];
                                rmt.TxVn = (int)tempTable.Rows[i]["TxV-"];
                                rmt.TxVp = (int)tempTable.Rows[i]["TxV+"];
                                rmt.Cmdn = (int)tempTable.Rows[i]["Cmd-"];
                                rmt.Cmdp = (int)tempTable.Rows[i]["Cmd+"];
                                rmt.CmdVn = (int)tempTable.Rows[i]["CmdV-"];
                                rmt.CmdVp = (int)tempTable.Rows[i]["CmdV+"];
                                rmt.Ctln = (int)tempTable.Rows[i]["Ctl-"];
                                rmt.Ctlp = (int)tempTable.Rows[i]["Ctl+"];

                                LogList[CurrentLogIndex].AddRankMarginResult(rmt);
                            }
                        }

                        // Sort lane RMT data with log.tsv and save to RMT tables
                        if (LaneRmtTbl.Rows.Count != 0)
                        {
                            // Same text sort on lane labels before they are added to the log.
                            System.Data.DataView LaneRmtView = LaneRmtTbl.DefaultView;
                            LaneRmtView.Sort = "Lane ASC";
                            System.Data.DataTable tempTable = LaneRmtView.ToTable();

                            for (int i = 0; i < tempTable.Rows.Count; i++)
                            {
                                LaneMarginData rmt = new LaneMarginData();
                                rmt.Label = tempTable.Rows[i]["Lane"].ToString();
                                rmt.RxDqsn = (int)tempTable.Rows[i]["RxDqs-"];
                                rmt.RxDqsp = (int)tempTable.Rows[i]["RxDqs+"];
                                rmt.RxVn = (int)tempTable.Rows[i]["RxV-"];
                                rmt.RxVp = (int)tempTable.Rows[i]["RxV+"];
                                rmt.TxDqn = (int)tempTable.Rows[i]["TxDq-"];
                                rmt.TxDqp = (int)tempTable.Rows[i]["TxDq+"];
                                rmt.TxVn = (int)tempTable.Rows[i]["TxV-"];
                                rmt.TxVp = (int)tempTable.Rows[i]["TxV+"];

                                LogList[CurrentLogIndex].AddLaneMarginResult(rmt);
                            }
                        }
                    }

                    // Match guideline with MemSpeed and platform
                    foreach (System.Data.DataRow row in GuidelineTable.Rows)
                    {
                        // Picks the first guideline row whose "Guideline" text contains both the
                        // memory speed and the platform name. Both must be known, or nothing
                        // matches.
                        if (LogList[CurrentLogIndex].MemSpeed != null && row.Field<string>("Guideline").Contains(LogList[CurrentLogIndex].MemSpeed) && LogList[CurrentLogIndex].Platform != null && row.Field<string>("Guideline").Contains(LogList[CurrentLogIndex].Platform))
                        {
                            LogList[CurrentLogIndex].Guideline = row;
                            break;
                        }
                    }

                    // With no match, or on the "Purley" platform, the log falls back to row
                    // defaultGuideline of GuidelineTable.
                    if (LogList[CurrentLogIndex].Guideline == null || LogList[CurrentLogIndex].Platform == "Purley")
                    {
                        // The dialog is modal and gets this form. When defaultGuidelineSet is
                        // already true it is skipped, and the stored defaultGuideline index is
                        // reused.
                        if (!defaultGuidelineSet)
                        {
                            FormSelectGuideline selectGuidelineForm = new FormSelectGuideline(this);
                            selectGuidelineForm.ShowDialog();
                        }

                        LogList[CurrentLogIndex].Guideline = GuidelineTable.Rows[defaultGuideline];
                    }

                    // Only logs with rank data get a result row: the short file name followed by
                    // the fourteen values from GetWorstRankMargin, in column order.
                    if (LogList[CurrentLogIndex].RankMarginResult.Count > 0)
                    {
                        var rankMargin = LogList[CurrentLogIndex].GetWorstRankMargin();

                        RmtResultTbl.Rows.Add(
                                LogList[CurrentLogIndex].FileName,
                                rankMargin.RxDqsn,
                                rankMargin.RxDqsp,
                                rankMargin.RxVn,
                                rankMargin.RxVp,
                                rankMargin.TxDqn,
                                rankMargin.TxDqp,
                                rankMargin.TxVn,
                                rankMargin.TxVp,
                                rankMargin.Cmdn,
                                rankMargin.Cmdp,
                                rankMargin.CmdVn,
                                rankMargin.CmdVp,
                                rankMargin.Ctln,
                                rankMargin.Ctlp
                                );
                    }

                    sr.Close();
                    // The index goes up before reporting, which is why ProgressChanged checks
                    // CurrentLogIndex - 1.
                    CurrentLogIndex++;
                    // Holds the next log at the errMessage wait until ProgressChanged has printed
                    // this log's messages.
                    errMessageInUse = true;
                    // The file position is passed in place of a percentage; ProgressChanged uses
                    // it to name the next file and pace the progress label.
                    bwLogParser.ReportProgress(logIndex);

                    // Cancellation is checked only between files, so a file in progress always
                    // finishes first.
                    if (bwLogParser.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }

            }
            catch
            {
                // Aborted makes RunWorkerCompleted show "Aborted!". Leaving the loop means no
                // later path in this run is parsed.
                Aborted = true;
                sr?.Close();
                // CurrentStructure still holding a START_..._PARSING value means the failure came
                // outside any named section. Otherwise the message names the section reached last.
                if (CurrentStructure == "START_LOG_PARSING")
                {
                    MessageBox.Show("Parser aborted when parsing " + LogList[CurrentLogIndex].FileNameFull + ". Please check if data is well formatted in the log file");
                }
                else if (CurrentStructure == "START_TSV_PARSING")
                {
                    MessageBox.Show("Parser aborted when parsing " + LogList[CurrentLogIndex].FileNameFull + ". Please check if margin data (ResultType 0/1) exists and is well formatted in the TSV file");
                }
                else
                {
                    MessageBox.Show("Parser aborted when parsing " + CurrentStructure + " structure in " + LogList[CurrentLogIndex].FileNameFull + ". Please review the log file and check if the structure is well formatted with START_ and STOP_ header.");
                }
                // Removes the partial entry. CurrentLogIndex was not advanced for it, so it again
                // equals LogList.Count for the next run.
                LogList.RemoveAt(CurrentLogIndex);
            }
        }
        private void bwLogParser_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the file position passed by DoWork, not a percentage.
            int logIndex = e.ProgressPercentage;

            // Completes the "Open file ..." line begun by StartLogParser or by the previous call.
            tbConsoleOutput.AppendText("- Done\r\n");
            // CheckDataIntegrity reads errMessage while the worker is held at its wait, so the
            // messages printed are the finished log's.
            CheckDataIntegrity(CurrentLogIndex - 1, tbConsoleOutput);

            // Lets the worker clear errMessage and go on to the next file.
            errMessageInUse = false;

            if (logIndex < InputFiles.Length - 1)
            {
                tbConsoleOutput.AppendText("Open file " + InputFiles[logIndex+1] + " " );
            }

            // The result grid is bound once, when the first result row exists; later rows show up
            // through the binding.
            if (dGvRmtTbl.DataSource == null && RmtResultTbl.Rows.Count > 0)
            {
                dGvRmtTbl.DataSource = RmtResultTbl;
                dGvRmtTbl.Columns[0].Width = 250;
            }
            
            // The dots cycle with the file position, and the grid is refreshed every fifth file,
            // at positions 0, 5, 10 and so on.
            switch (logIndex % 5)
            {
                case 0:
                    lbProgress.Text = "Parsing.";
                    dGvRmtTbl.Refresh();
                    break;
                case 1:
                    lbProgress.Text = " Parsing..";
                    break;
                case 2:
                    lbProgress.Text = "  Parsing...";
                    break;
                case 3:
                    lbProgress.Text = "   Parsing....";
                    break;
                case 4:
                    lbProgress.Text = "    Parsing.....";
                    break;
                default:
                    break;
            }

            // Integer division plus one per file: a Maximum of 100 with 3 files gives 34 per file.
            // Increment does not go past Maximum, and completion sets the bar to full anyway.
            int inc = progressBar1.Maximum / InputFiles.Length + 1;
            progressBar1.Increment(inc);
        }

        /// <summary>
        /// Writes the log's parser messages and what it lacks, and lights the consistency labels
        /// where it differs from the first log.
        /// </summary>
        private void CheckDataIntegrity(int logIndex, TextBox tbOutput)
        {
            // Compares against LogList[0], the first log loaded since the last Clear, which may
            // come from an earlier run.
            SerialLog log = LogList[logIndex];
            SerialLog first = LogList[0];
            // errMessage holds only the messages gathered for this log, because the worker clears
            // it before each file.
            foreach (string message in errMessage)
            {
                tbOutput.AppendText(message);
            }
            if (log.RankMarginResult.Count == 0)
            {
                tbOutput.AppendText("  - No rank margin data found.\r\n");
            }
            if (log.LaneMarginResult.Count == 0)
            {
                tbOutput.AppendText("  - No lane margin data found.\r\n");
            }
            if (log.MemSpeed == null)
            {
                tbOutput.AppendText("  - No memory speed found.\r\n");
            }

            // Gathers the distinct non-empty part numbers across the whole DIMM array, in array
            // order, joined by commas; a log with no table gives "". Cast flattens socket, then
            // channel, then slot. The same parts in other positions can give a different string.
            string PartNumbers(SerialLog l) => l.DimmInfoTable == null ? "" : String.Join(",", l.DimmInfoTable.Cast<DimmInfo>().Where(d => d != null && !String.IsNullOrEmpty(d.PartNumber)).Select(d => d.PartNumber).Distinct());
            // Each label is only switched on here, never off, so one differing log keeps it lit
            // until Clear.
            if (log.MemSpeed != first.MemSpeed) lbWarnSpeed.Enabled = true;
            if (log.Processor != first.Processor) lbWarnProcessor.Enabled = true;
            if (log.RankMarginResult.Count != first.RankMarginResult.Count) lbWarnRankMargin.Enabled = true;
            if (log.LaneMarginResult.Count != first.LaneMarginResult.Count) lbWarnLaneMargin.Enabled = true;
            if (log.RcVersion != first.RcVersion) lbWarnRcVersion.Enabled = true;
            if (PartNumbers(log) != PartNumbers(first)) lbWarnPartNumber.Enabled = true;
            // Guideline rows are compared as object references, so two logs agree only when they
            // point at the same GuidelineTable row.
            if (log.Guideline != first.Guideline) lbWarnGuideline.Enabled = true;
        }

        private void bwLogParser_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            lbProgress.Text = Aborted ? "Aborted!" : "Parsing Done!";
            // Fills the bar even after an abort or when the per-file steps fell short.
            progressBar1.Value = progressBar1.Maximum;
            // With no logs loaded, for example after the first file failed, the summary and system
            // view are left as they were.
            if (LogList.Count > 0)
            {
                // The logs' own guideline when they all agree. Otherwise the user picks one; with
                // CurrentLogIndex equal to LogList.Count the dialog says the logs are inconsistent.
                if (LogList.All(log => log.Guideline == LogList[0].Guideline))
                {
                    CommonGuideline = LogList[0].Guideline;
                }
                else
                {
                    FormSelectGuideline selectGuidelineForm = new FormSelectGuideline(this);
                    selectGuidelineForm.ShowDialog();
                    // Reads defaultGuideline after the modal dialog closes and uses that row for
                    // every log.
                    CommonGuideline = GuidelineTable.Rows[defaultGuideline];
                }

                // The summary is rebuilt each run: the guideline's own values on the first row,
                // then the worst case across every result row.
                RmtResultSum.Clear();
                RmtResultSum.Rows.Add(CommonGuideline.ItemArray);
                if (RmtResultTbl.Rows.Count > 0)
                {
                    object[] worstCase = new object[RmtResultSum.Columns.Count];
                    worstCase[0] = "Worst Case";
                    // Takes each value column's minimum over all result rows, for example 12, 9
                    // and 15 give 9. Column 0 holds the label instead.
                    for (int cn = 1; cn < worstCase.Length; cn++)
                    {
                        worstCase[cn] = RmtResultTbl.AsEnumerable().Min(row => row.Field<int>(cn));
                    }
                    RmtResultSum.Rows.Add(worstCase);
                    // The per-log grid is checked only when result rows exist; the summary is
                    // always checked against CommonGuideline.
                    CheckMargin(dGvRmtTbl, CommonGuideline);
                }
                dGvRmtSum.DataSource = RmtResultSum;
                dGvRmtSum.Columns[0].Width = 250;
                CheckMargin(dGvRmtSum, CommonGuideline);
                // System details shown are the first loaded log's.
                ShowSystemInformation(0);

                comboBoxRmtResults.Items.Clear();
                // Lists only logs that have rank data, in load order.
                foreach (SerialLog log in LogList.Where(log => log.RankMarginResult.Count > 0))
                {
                    comboBoxRmtResults.Items.Add(log.FileName);
                }
            }
            // Also re-enables the export buttons that btnClear_Click turns off.
            EnableFileButtons(true);
        }

        /// <summary>
        /// Drops every loaded log and resets what the three tabs show.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // CurrentLogIndex must go back to 0 with the list, because DoWork addresses each new
            // log as LogList[CurrentLogIndex].
            LogList.Clear();
            CurrentLogIndex = 0;
            CommonGuideline = null;
            // The next log needing a fallback guideline shows the selection dialog again.
            defaultGuidelineSet = false;
            MagRankAll.Clear();
            MagLaneAll.Clear();
            RmtResultTbl.Clear();
            RmtResultSum.Clear();
            RmtPerRankTbl.Clear();
            RmtPerLaneTbl.Clear();
            foreach (DataGridView dGv in new[] { dGvRmtTbl, dGvRmtSum, dGvPerRankTbl, dGvPerLaneTbl, dGvPerRankSum, dGvSocketView, dGvChannelView, dGvDimmView, dGvRankView, dGvLaneView, dGvStatView })
            {
                // Unbinding each grid keeps it from showing rows of the cleared tables.
                dGv.DataSource = null;
            }
            comboBoxRmtResults.Items.Clear();
            tbConsoleOutput.Clear();
            tbObservation.Clear();
            ClearSystemInformation();
            foreach (Control control in groupBox5.Controls)
            {
                if (control is TextBox) control.Text = null;
            }
            // Switches off the consistency labels that CheckDataIntegrity lit.
            foreach (Control control in gbConsistency.Controls)
            {
                control.Enabled = false;
            }
            lbRankOkPL.Enabled = false;
            lbLaneOkPL.Enabled = false;
            LaneMarginViewer(false);
            cbShowLane.Enabled = false;
            rbMin.Enabled = false;
            rbMean.Enabled = false;
            rbStdev.Enabled = false;
            InitializeFocus();
            progressBar1.Value = 0;
            lbProgress.Text = null;
            // The export buttons stay off until a run completes; RunWorkerCompleted turns them
            // back on.
            btnExcel.Enabled = false;
            btnCsv.Enabled = false;
        }
    }
}
