/*
 * Checks SerialLog.GetWorstRankMargin. With no ranks it returns a record with a null label and
 * zero fields. With ranks it takes each field's minimum on its own, so the worst case can mix
 * ranks: RxDqsn 3 and Ctlp 9 come from R0, and TxVp 5 from R1.
 */
using Xunit;

namespace MARI.Tests
{
    public class SerialLogTests
    {
        [Fact]
        public void WorstRankMarginTakesEachFieldsOwnMinimumAndIsEmptyWithoutRanks()
        {
            SerialLog log = new SerialLog();
            RankMarginData empty = log.GetWorstRankMargin();
            Assert.Null(empty.Label);
            Assert.Equal(0, empty.RxDqsn + empty.TxVp + empty.Ctlp);

            log.AddRankMarginResult(new RankMarginData { Label = "N0.C0.D0.R0", RxDqsn = 3, TxVp = 20, Ctlp = 9 });
            log.AddRankMarginResult(new RankMarginData { Label = "N0.C0.D0.R1", RxDqsn = 12, TxVp = 5, Ctlp = 30 });
            RankMarginData worst = log.GetWorstRankMargin();
            Assert.Equal("Worst Case", worst.Label);
            Assert.Equal(3, worst.RxDqsn);
            Assert.Equal(5, worst.TxVp);
            Assert.Equal(9, worst.Ctlp);
        }
    }
}
