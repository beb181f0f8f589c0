/*
 * Holds the results parsed from one log: identifying strings about the system and memory, a
 * three-dimensional table of per-DIMM details, and two growing lists of per-rank and per-lane
 * margin records. Callers fill the lists through the Add methods and can then ask for a worst-case
 * rank summary, which folds the rank list field by field with LINQ Min. Lane records carry only
 * the receive and transmit fields of the rank records and have no summary method here.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MARI {
    public class SerialLog {
        public string FileName;
        public string FileNameFull;
        public string BiosId;
        public string RcVersion;
        public string Platform;
        public string Processor;

        public string Stepping;
        public string[] MemSize;
        public string MemSpeed;
        public string MemVdd;
        public int DDRVer;

        public int MaxSocket;
        public int MaxChannel;
        public int MaxSlot;

        public DataRow Guideline;

        /// <summary>
        /// Records are kept in the order they are added, and duplicates are not removed.
        /// </summary>
        public List<RankMarginData> RankMarginResult = new List<RankMarginData>();
        public List<LaneMarginData> LaneMarginResult = new List<LaneMarginData>();

        /// <summary>
        /// This class never allocates the array, so it stays null until it is assigned, and whoever
        /// fills it must size it to cover every index it writes.
        /// </summary>
        public DimmInfo[,,] DimmInfoTable;

        public void AddRankMarginResult(RankMarginData data) {
            this.RankMarginResult.Add(data);
        }

        public void AddLaneMarginResult(LaneMarginData data) {
            this.LaneMarginResult.Add(data);
        }

        /// <summary>
        /// Each field is minimized on its own, so the result can mix values from different ranks:
        /// ranks with RxDqsn 12, TxVp 5 and RxDqsn 9, TxVp 7 give RxDqsn 9, TxVp 5. With no ranks
        /// the guard skips the fold, because Min throws on an empty sequence, and the method
        /// returns a record with a null label and every number zero.
        /// </summary>
        public RankMarginData GetWorstRankMargin() {
            RankMarginData rmd = new RankMarginData();
            if(this.RankMarginResult.Count > 0) {
                rmd.Label = "Worst Case";
                rmd.RxDqsn = this.RankMarginResult.Min(rmt => rmt.RxDqsn);
                rmd.RxDqsp = this.RankMarginResult.Min(rmt => rmt.RxDqsp);
                rmd.RxVn = this.RankMarginResult.Min(rmt => rmt.RxVn);
                rmd.RxVp = this.RankMarginResult.Min(rmt => rmt.RxVp);
                rmd.TxDqn = this.RankMarginResult.Min(rmt => rmt.TxDqn);
                rmd.TxDqp = this.RankMarginResult.Min(rmt => rmt.TxDqp);
                rmd.TxVn = this.RankMarginResult.Min(rmt => rmt.TxVn);
                rmd.TxVp = this.RankMarginResult.Min(rmt => rmt.TxVp);
                rmd.Cmdn = this.RankMarginResult.Min(rmt => rmt.Cmdn);
                rmd.Cmdp = this.RankMarginResult.Min(rmt => rmt.Cmdp);
                rmd.CmdVn = this.RankMarginResult.Min(rmt => rmt.CmdVn);
                rmd.CmdVp = this.RankMarginResult.Min(rmt => rmt.CmdVp);
                rmd.Ctln = this.RankMarginResult.Min(rmt => rmt.Ctln);
                rmd.Ctlp = this.RankMarginResult.Min(rmt => rmt.Ctlp);
            }
            return rmd;
        }
    }

    public class DimmInfo {
        public string DimmVendor;
        public string DramVendor;
        public string RcdVendor;
        public string DimmSize;
        public string RawCard;
        public string Speed;
        public string DateCode;
        public string PartNumber;
        public string SerialNumber;
    }

    public class RankMarginData {
        public string Label;
        public int RxDqsn;
        public int RxDqsp;
        public int RxVn;
        public int RxVp;
        public int TxDqn;
        public int TxDqp;
        public int TxVn;
        public int TxVp;
        public int Cmdn;
        public int Cmdp;
        public int CmdVn;
        public int CmdVp;
        public int Ctln;
        public int Ctlp;
    }

    public class LaneMarginData {
        public string Label;
        public int RxDqsn;
        public int RxDqsp;
        public int RxVn;
        public int RxVp;
        public int TxDqn;
        public int TxDqp;
        public int TxVn;
        public int TxVp;
    }
}
