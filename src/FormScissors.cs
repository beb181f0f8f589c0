/*
 * Splits dropped .log or .txt files into numbered part files written beside each source. After it
 * checks the extensions and that a split mode with its strings is set, the drop handler reads each
 * file line by line. It copies segments into new files by the checked mode: AUTO keyword markers,
 * start and end strings, start string only, or end string only. The checkbox handlers keep AUTO
 * apart from the start and end options. They also make each string box editable only while its
 * option is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace MARI
{
    public partial class FormScissors : Form
    {
        public FormScissors()
        {
            InitializeComponent();
        }

        private void tbLogScissors_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void tbLogScissors_DragDrop(object sender, DragEventArgs e)
        {
            string[] groupInput = (string[])e.Data.GetData(DataFormats.FileDrop, false) ?? new string[0];
            // Extensions are compared in lower case, so "RUN.LOG" passes; a single file of any
            // other type rejects the whole drop.
            string[] filesInput = groupInput.Where(f => Path.GetExtension(f).ToLower() == ".log" || Path.GetExtension(f).ToLower() == ".txt").ToArray();

            if (filesInput.Length != groupInput.Length || filesInput == null || filesInput.Length == 0)
            {
                MessageBox.Show("Only log files with extension .log and .txt is supported");
                return;
            }

            if (!cbAuto.Checked && !cbStart.Checked && !cbEnd.Checked)
            {
                MessageBox.Show("Please select how the log should be split");
                return;
            }

            if (cbStart.Checked && tbStart.TextLength == 0)
            {
                MessageBox.Show("Please input the start string");
                return;
            }

            if (cbEnd.Checked && tbEnd.TextLength == 0)
            {
                MessageBox.Show("Please input the end string");
                return;
            }

            for (int i = 0; i < filesInput.Length; i++)
            {
                // Part names come from the text before the last dot, so C:\logs\run.log gives
                // C:\logs\run_1.log, then C:\logs\run_2.log as count rises.
                string baseName = filesInput[i].Substring(0, filesInput[i].LastIndexOf("."));
                string ext = Path.GetExtension(filesInput[i]);
                int count = 1;

                bool endFound;
                // In start-only mode this flag stops the outer loop from reading ahead, because
                // each segment already ends holding the line with the next start string.
                bool startFound = false;


                StreamReader sr = new StreamReader(filesInput[i]);
                string line = sr.ReadLine();
                while (line != null)
                {
                    if (cbAuto.Checked)
                    {
                        // A segment opens on a line with either start marker. It runs until a line
                        // with STOP_MRC_RUN appears after one with STOP_BSSA_RMT; a STOP_MRC_RUN
                        // seen earlier does not close it.
                        if (line.Contains("processor detected") || line.Contains("START_MRC_RUN"))
                        {
                            endFound = false;
                            StreamWriter sw = new StreamWriter(baseName + "_" + count + ext);
                            while (line != null && (!endFound || !line.Contains("STOP_MRC_RUN")))
                            {
                                    sw.Write(line);
                                    sw.Write(sw.NewLine);
                                if (line.Contains("STOP_BSSA_RMT"))
                                {
                                    endFound = true;
                                }
                                line = sr.ReadLine();
                            }
                            // The closing line is written without a trailing newline; at end of
                            // file line is null and nothing is added.
                            sw.Write(line);
                            sw.Close();
                            // A segment that never reached STOP_BSSA_RMT is deleted, but count
                            // still advances, so numbering can skip a value.
                            if (!endFound)
                            {
                                File.Delete(baseName + "_" + count + ext);
                            }
                            count++;
                        }
                    }
                    else if (cbStart.Checked && cbEnd.Checked)
                    {
                        if (line.Contains(tbStart.Text))
                        {
                            StreamWriter sw = new StreamWriter(baseName + "_" + count + ext);
                            // The segment runs from the start line through the first line that
                            // holds the end string, inclusive; a start line that also holds the
                            // end string forms a one-line part.
                            while (line != null && !line.Contains(tbEnd.Text))
                            {
                                sw.Write(line);
                                sw.Write(sw.NewLine);
                                line = sr.ReadLine();
                            }
                            sw.Write(line);
                            sw.Close();
                            count++;
                        }
                    }
                    else if (cbStart.Checked && !cbEnd.Checked)
                    {
                        if (line.Contains(tbStart.Text))
                        {
                            StreamWriter sw = new StreamWriter(baseName + "_" + count + ext);
                            // Each segment runs up to, but not including, the next start line, or
                            // to end of file; lines before the first start string are not written
                            // anywhere.
                            do
                            {
                                sw.Write(line);
                                sw.Write(sw.NewLine);
                                line = sr.ReadLine();
                            } while (line != null && !line.Contains(tbStart.Text));
                            sw.Close();
                            startFound = true;
                            count++;
                        }
                    }
                    else if (!cbStart.Checked && cbEnd.Checked)
                    {
                        // Every line outside a segment begins a new one. Its first line is written
                        // before the end test, so an end string on it does not close the segment;
                        // the next line holding the end string does, and that line is included.
                        StreamWriter sw = new StreamWriter(baseName + "_" + count + ext);
                        do
                        {
                            sw.Write(line);
                            sw.Write(sw.NewLine);
                            line = sr.ReadLine();
                        } while (line != null && !line.Contains(tbEnd.Text));
                        sw.Write(line);
                        sw.Close();
                        count++;
                    }
                    if (!startFound)
                    {
                        line = sr.ReadLine();
                    }
                }
                line = sr.ReadLine();
                sr.Close();
            }
        }

        private void cbAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAuto.Checked)
            {
                cbStart.Checked = false;
                tbStart.ReadOnly = true;
                cbEnd.Checked = false;
                tbEnd.ReadOnly = true;
            }
        }

        private void cbStart_CheckedChanged(object sender, EventArgs e)
        {
            if (cbStart.Checked)
            {
                cbAuto.Checked = false;
                tbStart.ReadOnly = false;
            }
            else
            {
                tbStart.ReadOnly = true;
            }
        }

        private void cbEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnd.Checked)
            {
                cbAuto.Checked = false;
                tbEnd.ReadOnly = false;
            }
            else
            {
                tbEnd.ReadOnly = true;
            }
        }
    }
}
