using System;
using System.Data;
using System.Windows.Forms;

namespace MARI
{
    /// <summary>
    /// Lists every rank of every loaded log with its margins ("*" where the log has none), DIMM
    /// identity and file name. Cells below the common guideline are coloured.
    /// </summary>
    public partial class FormAnalyzer : Form
    {
        FormMari parent;

        public FormAnalyzer(FormMari parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        private void FormAnalyzer_Load(object sender, EventArgs e)
        {
            DataTable allRanks = new DataTable();
            for (int ln = 0; ln < parent.LogList.Count; ln++)
            {
                allRanks.Merge(parent.ExtractRmtResultFromLog(ln));
            }
            dGvAnalyzer.DataSource = parent.PutStarToDT(allRanks);
            if (parent.CommonGuideline != null)
            {
                parent.CheckMargin(dGvAnalyzer, parent.CommonGuideline);
            }
        }
    }
}
