/*
 * Shows a combo box of guideline rows from the owning FormMari and writes the chosen row's index
 * back to it when the form closes. The constructor and the Load handler both branch on whether
 * parent.CurrentLogIndex still points into parent.LogList. If it does, the current log's platform
 * and memory speed drive the filter; if not, the platform comes from the selected entry of
 * parent.Platforms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MARI
{
    public partial class FormSelectGuideline : Form
    {
        FormMari parent;

        public FormSelectGuideline(FormMari parent)
        {
            InitializeComponent();
            this.parent = parent;
            if (parent.CurrentLogIndex < parent.LogList.Count )
            {
                lbTitle1.Text = "Information is not sufficient to identify proper guideline.";
            }
            else
            {
                lbTitle1.Text = "Identified guidelines are inconsist between logs.";
            }
            this.Refresh();

        }

        private void FormSelectGL_Load(object sender, EventArgs e)
        {
            // Keys are GuidelineTable row indices, so no key repeats and the selected value maps
            // straight back to a row.
            Dictionary<int, string> guidelinesAvailable = new Dictionary<int, string>();
            string platform = null;
            string memspeed = null;
            if (parent.CurrentLogIndex < parent.LogList.Count)
            {
                platform = parent.LogList[parent.CurrentLogIndex].Platform;
                memspeed = parent.LogList[parent.CurrentLogIndex].MemSpeed;
            }
            else
            {
                platform = parent.Platforms[parent.PlatformIndex];
                // Only the text before " - " is kept, so "Purley - A" gives "Purley"; an entry
                // without " - " makes IndexOf return -1 and Substring throw.
                int pos = platform.IndexOf(" - ");
                platform = platform.Substring(0, pos);
            }
            // memspeed stays null when the platform comes from Platforms, so in that case the
            // speed check fails and rows are filtered by platform alone.
            if (platform == "Purley")
            {
                // Only for Purley at these three speeds does the memory speed narrow the list, for
                // example to rows whose name contains both "Purley" and "DDR4-2666".
                if (memspeed == "DDR4-2933" || memspeed == "DDR4-2666" || memspeed == "DDR4-2400")
                {
                    if (parent.CurrentLogIndex < parent.LogList.Count)
                    {
                        for (int i = 0; i < parent.GuidelineTable.Rows.Count; i++)
                        {
                            // Matching is a case-sensitive substring test on the Guideline column.
                            if (parent.GuidelineTable.Rows[i].Field<string>("Guideline").Contains(platform)
                                && parent.GuidelineTable.Rows[i].Field<string>("Guideline").Contains(memspeed))
                            {
                                guidelinesAvailable.Add(i, parent.GuidelineTable.Rows[i].Field<string>("Guideline"));
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < parent.GuidelineTable.Rows.Count; i++)
                        {
                            if (parent.GuidelineTable.Rows[i].Field<string>("Guideline").Contains(platform))
                            {
                                guidelinesAvailable.Add(i, parent.GuidelineTable.Rows[i].Field<string>("Guideline"));
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < parent.GuidelineTable.Rows.Count; i++)
                    {
                        if (parent.GuidelineTable.Rows[i].Field<string>("Guideline").Contains(platform))
                        {
                            guidelinesAvailable.Add(i, parent.GuidelineTable.Rows[i].Field<string>("Guideline"));
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < parent.GuidelineTable.Rows.Count; i++)
                {
                    if (parent.GuidelineTable.Rows[i].Field<string>("Guideline").Contains(platform))
                    {
                        guidelinesAvailable.Add(i, parent.GuidelineTable.Rows[i].Field<string>("Guideline"));
                    }
                }
            }
            // Binding Value for display and Key as the value makes SelectedValue the row index as
            // a boxed int.
            cbGuidelines.DataSource = new BindingSource(guidelinesAvailable, null);
            cbGuidelines.DisplayMember = "Value";
            cbGuidelines.ValueMember = "Key";
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSelectGL_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs however the form is closed, not only through OK. With no matching rows,
            // SelectedValue is null and the unboxing cast throws NullReferenceException.
            parent.defaultGuideline = (int)cbGuidelines.SelectedValue;
            parent.defaultGuidelineSet = true;
        }

    }
}
