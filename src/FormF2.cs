/*
 * Renames files dropped on a text box, or copies them into a chosen folder, so that each one takes
 * a shared prefix plus a running number and keeps its extension. The drop handler sorts the paths
 * and checks the prefix, the number and the folder. It then handles the files in order and writes
 * the next number back into the number box. Editing the prefix or pressing C resets the counter to
 * 1.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

namespace MARI
{
    public partial class FormF2 : Form
    {
        public FormF2()
        {
            InitializeComponent();
        }

        private void tbRenameFiles_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        // Rename all dropped files
        private void tbRenameFiles_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false) ?? new string[0];
            // Numbering follows the order that FormMari.NativeMethods.StrCmpLogicalW gives, not
            // the order of the drop.
            Array.Sort(files, new Comparison<string>(FormMari.NativeMethods.StrCmpLogicalW));

            if (tbPrefix.Text.Length == 0 || tbNumber.Text.Length == 0)
            {
                MessageBox.Show("Please set the prefix and start number properly");
                return;
            }

            if (tbPrefix.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Please input valid character for file name");
                return;
            }

            if (cbCopy.Checked)
            {
                if (tbCopy.Text == null ||
                    (tbCopy.Text != null && !Directory.Exists(tbCopy.Text)))
                {
                    MessageBox.Show("Please input a valid / existing folder");
                    return;
                }
            }

            Regex regex = new Regex("^[0-9]+$");
            uint number;
            // Only plain digits pass, so "+3" is refused even though uint.TryParse accepts it;
            // leading zeros are lost, so "0042" gives prefix42.
            if (!regex.IsMatch(tbNumber.Text) || !uint.TryParse(tbNumber.Text, out number))
            {
                MessageBox.Show("Please input a valid number");
                return;
            }

            for (int i = 0; i < files.Length; i++)
            {
                string ext = Path.GetExtension(files[i]);

                try
                {
                    if (cbCopy.Checked)
                    {
                        string copyPath = tbCopy.Text;
                        // One trailing backslash is dropped so that the joined path has no doubled
                        // separator.
                        if (copyPath[copyPath.Length - 1] == '\\')
                        {
                            copyPath = copyPath.Substring(0, copyPath.Length - 1);
                        }

                        // File.Copy is called without overwrite, so an existing target name throws
                        // and ends the batch.
                        File.Copy(files[i], copyPath + "\\" + tbPrefix.Text + number + ext);
                    }
                    else if (tbPrefix.Text == "ext++" && ext == "")
                    {
                        // With the literal prefix "ext++", files without an extension just gain
                        // ".log", and the counter still advances for them.
                        File.Move(files[i], files[i] + ".log");
                    }
                    else
                    {
                        string directory = Path.GetDirectoryName(files[i]);
                        File.Move(files[i], directory + "\\" + tbPrefix.Text + number + ext);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                    // The first failure stops the batch without advancing number, so the failed
                    // file's number is used again on the next drop.
                    break;
                }
                number++;
            }
            // Example: starting at 5 with three files gives prefix5, prefix6 and prefix7, and
            // leaves 8 in the box.
            tbNumber.Text = number.ToString();
        }

        private void btnC_Click(object sender, EventArgs e)
        {
            tbNumber.Text = "1";
        }
        private void cbCopy_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCopy.Checked)
            {
                tbCopy.Enabled = true;
            }
            else
            {
                tbCopy.Enabled = false;
            }
        }

        private void tbPrefix_TextChanged(object sender, EventArgs e)
        {
            tbNumber.Text = "1";
        }

    }
}
