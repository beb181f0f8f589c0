using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using MARI;

namespace MARI
{
    partial class FormMari
    {
        private DataTable CalculateStats(List<RankMarginData> MagStats, string Request)
        {
            DataTable Mags = new DataTable();

            AddRmtResultColumnsStats(Mags, "Stats", 1);

            List<RankMarginData> MagStatsDqs = MagStats.Where(RankData => RankData.RxDqsn != 255).ToList<RankMarginData>();

            if ((Request == "ALL") || (Request == "MAX"))
            {
                if (MagStats.Count() == MagStatsDqs.Count())
                {
                    Mags.Rows.Add("MAX", MagStats.Max(rmt=>rmt.RxDqsn), MagStats.Max(rmt => rmt.RxDqsp), MagStats.Max(rmt => rmt.RxVn), MagStats.Max(rmt => rmt.RxVp), MagStats.Max(rmt => rmt.TxDqn), MagStats.Max(rmt => rmt.TxDqp), MagStats.Max(rmt => rmt.TxVn), MagStats.Max(rmt => rmt.TxVp), MagStats.Max(rmt => rmt.Cmdn), MagStats.Max(rmt => rmt.Cmdp), MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
                else if(MagStatsDqs.Count() != 0)
                {
                    Mags.Rows.Add("MAX", MagStatsDqs.Max(rmt => rmt.RxDqsn), MagStatsDqs.Max(rmt => rmt.RxDqsp), MagStatsDqs.Max(rmt => rmt.RxVn), MagStatsDqs.Max(rmt => rmt.RxVp), MagStatsDqs.Max(rmt => rmt.TxDqn), MagStatsDqs.Max(rmt => rmt.TxDqp), MagStatsDqs.Max(rmt => rmt.TxVn), MagStatsDqs.Max(rmt => rmt.TxVp), MagStatsDqs.Max(rmt => rmt.Cmdn), MagStatsDqs.Max(rmt => rmt.Cmdp), MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
                else
                {
                    Mags.Rows.Add("MAX", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, MagStats.Max(rmt => rmt.CmdVn), MagStats.Max(rmt => rmt.CmdVp), MagStats.Max(rmt => rmt.Ctln), MagStats.Max(rmt => rmt.Ctlp));
                }
            }

            if ((Request == "ALL") || (Request == "MIN"))
            {
                if (MagStatsDqs.Count() != 0)
                {
                    Mags.Rows.Add("MIN", MagStats.Min(rmt => rmt.RxDqsn), MagStats.Min(rmt => rmt.RxDqsp), MagStats.Min(rmt => rmt.RxVn), MagStats.Min(rmt => rmt.RxVp), MagStats.Min(rmt => rmt.TxDqn), MagStats.Min(rmt => rmt.TxDqp), MagStats.Min(rmt => rmt.TxVn), MagStats.Min(rmt => rmt.TxVp), MagStats.Min(rmt => rmt.Cmdn), MagStats.Min(rmt => rmt.Cmdp), MagStats.Min(rmt => rmt.CmdVn), MagStats.Min(rmt => rmt.CmdVp), MagStats.Min(rmt => rmt.Ctln), MagStats.Min(rmt => rmt.Ctlp));
                }
                else
                {
                    Mags.Rows.Add("MIN", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, MagStats.Min(rmt => rmt.CmdVn), MagStats.Min(rmt => rmt.CmdVp), MagStats.Min(rmt => rmt.Ctln), MagStats.Min(rmt => rmt.Ctlp));
                }
            }

            if ((Request == "ALL") || (Request == "MEAN") || (Request == "STDEV.S"))
            {
                double RxDqsnMean = 0;
                double RxDqspMean = 0;
                double RxVnMean = 0;
                double RxVpMean = 0;
                double TxDqnMean = 0;
                double TxDqpMean = 0;
                double TxVnMean = 0;
                double TxVpMean = 0;
                double CmdnMean = 0;
                double CmdpMean = 0;
                double CmdVnMean = 0;
                double CmdVpMean = 0;
                double CtlnMean = 0;
                double CtlpMean = 0;

                double RxDqsnStdev = 0;
                double RxDqspStdev = 0;
                double RxVnStdev = 0;
                double RxVpStdev = 0;
                double TxDqnStdev = 0;
                double TxDqpStdev = 0;
                double TxVnStdev = 0;
                double TxVpStdev = 0;
                double CmdnStdev = 0;
                double CmdpStdev = 0;
                double CmdVnStdev = 0;
                double CmdVpStdev = 0;
                double CtlnStdev = 0;
                double CtlpStdev = 0;

                if (MagStatsDqs.Count() != 0)
                {
                    RxDqsnMean = MagStatsDqs.Average(rmt => rmt.RxDqsn);
                    RxDqspMean = MagStatsDqs.Average(rmt => rmt.RxDqsp);
                    RxVnMean = MagStatsDqs.Average(rmt => rmt.RxVn);
                    RxVpMean = MagStatsDqs.Average(rmt => rmt.RxVp);
                    TxDqnMean = MagStatsDqs.Average(rmt => rmt.TxDqn);
                    TxDqpMean = MagStatsDqs.Average(rmt => rmt.TxDqp);
                    TxVnMean = MagStatsDqs.Average(rmt => rmt.TxVn);
                    TxVpMean = MagStatsDqs.Average(rmt => rmt.TxVp);
                    CmdnMean = MagStatsDqs.Average(rmt => rmt.Cmdn);
                    CmdpMean = MagStatsDqs.Average(rmt => rmt.Cmdp);
                }
                CmdVnMean = MagStats.Average(rmt => rmt.CmdVn);
                CmdVpMean = MagStats.Average(rmt => rmt.CmdVp);
                CtlnMean = MagStats.Average(rmt => rmt.Ctln);
                CtlpMean = MagStats.Average(rmt => rmt.Ctlp);

                if((Request == "ALL") || (Request == "MEAN"))
                {
                    if (MagStatsDqs.Count() != 0)
                    {
                        Mags.Rows.Add("MEAN", RxDqsnMean, RxDqspMean, RxVnMean, RxVpMean, TxDqnMean, TxDqpMean, TxVnMean, TxVpMean, CmdnMean, CmdpMean, CmdVnMean, CmdVpMean, CtlnMean, CtlpMean);
                    }
                    else
                    {
                        Mags.Rows.Add("MEAN", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, CmdVnMean, CmdVpMean, CtlnMean, CtlpMean);
                    }
                }

                if ((Request == "ALL") || (Request == "STDEV.S"))
                {
                    if (MagStatsDqs.Count() != 0)
                    {
                        RxDqsnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.RxDqsn - RxDqsnMean) * ((double)rmt.RxDqsn - RxDqsnMean)) / (MagStatsDqs.Count() - 1)); 
                        RxDqspStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.RxDqsp - RxDqspMean) * ((double)rmt.RxDqsp - RxDqspMean)) / (MagStatsDqs.Count() - 1));
                        RxVnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.RxVn - RxVnMean) * ((double)rmt.RxVn - RxVnMean)) / (MagStatsDqs.Count() - 1));
                        RxVpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.RxVp - RxVpMean) * ((double)rmt.RxVp - RxVpMean)) / (MagStatsDqs.Count() - 1));
                        TxDqnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.TxDqn - TxDqnMean) * ((double)rmt.TxDqn - TxDqnMean)) / (MagStatsDqs.Count() - 1));
                        TxDqpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.TxDqp - TxDqpMean) * ((double)rmt.TxDqp - TxDqpMean)) / (MagStatsDqs.Count() - 1));
                        TxVnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.TxVn - TxVnMean) * ((double)rmt.TxVn - TxVnMean)) / (MagStatsDqs.Count() - 1));
                        TxVpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.TxVp - TxVpMean) * ((double)rmt.TxVp - TxVpMean)) / (MagStatsDqs.Count() - 1));
                        CmdnStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.Cmdn - CmdnMean) * ((double)rmt.Cmdn - CmdnMean)) / (MagStatsDqs.Count() - 1));
                        CmdpStdev = Math.Sqrt(MagStatsDqs.Sum(rmt => ((double)rmt.Cmdp - CmdpMean) * ((double)rmt.Cmdp - CmdpMean)) / (MagStatsDqs.Count() - 1));
                    }
                    CmdVnStdev = Math.Sqrt(MagStats.Sum(rmt => ((double)rmt.CmdVn - CmdVnMean) * ((double)rmt.CmdVn - CmdVnMean)) / (MagStats.Count() - 1));
                    CmdVpStdev = Math.Sqrt(MagStats.Sum(rmt => ((double)rmt.CmdVp - CmdVpMean) * ((double)rmt.CmdVp - CmdVpMean)) / (MagStats.Count() - 1));
                    CtlnStdev = Math.Sqrt(MagStats.Sum(rmt => ((double)rmt.Ctln - CtlnMean) * ((double)rmt.Ctln - CtlnMean)) / (MagStats.Count() - 1));
                    CtlpStdev = Math.Sqrt(MagStats.Sum(rmt => ((double)rmt.Ctlp - CtlpMean) * ((double)rmt.Ctlp - CtlpMean)) / (MagStats.Count() - 1));

                    if (MagStatsDqs.Count() != 0)
                    {
                        Mags.Rows.Add("STDEV.S", RxDqsnStdev, RxDqspStdev, RxVnStdev, RxVpStdev, TxDqnStdev, TxDqpStdev, TxVnStdev, TxVpStdev, CmdnStdev, CmdpStdev, CmdVnStdev, CmdVpStdev, CtlnStdev, CtlpStdev);
                    }
                    else
                    {
                        Mags.Rows.Add("STDEV.S", 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, CmdVnStdev, CmdVpStdev, CtlnStdev, CtlpStdev);
                    }
                }
            }

            //round the results to 2 decimal places. 
            foreach(DataRow row in Mags.Rows)
            {
                for (int iii = 1; iii < Mags.Columns.Count; iii++)
                {
                    row[iii] = (double)Math.Round((double)(row[iii]), 2);
                }
            }

            return Mags;
        }
    }
}
