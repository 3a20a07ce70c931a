/*
 * Window puts the given balances after a leading 5 in the second of two groups, so every index
 * asserted is a position within the balances passed. The cases cover a drawdown that recovers, one
 * that never recovers, and a series that only rises.
 */
using System.Collections.Generic;
using Xunit;

namespace Portfolio.Tests
{
    public class CPTests
    {
        private static CP Window(params double[] balances)
        {
            // The window is taken from the second group, past its first balance, so j and start both count.
            List<List<double>> groups = new List<List<double>> { new List<double> { 1 }, new List<double> { 5 } };
            groups[1].AddRange(balances);
            return new CP(1, groups, 1, balances.Length);
        }

        [Fact]
        public void CommentExamples()
        {
            CP drawdown = Window(100, 120, 90, 130);
            Assert.Equal(new[] { 1, 2, 3 }, new[] { drawdown.indexNMP, drawdown.indexMP, drawdown.indexVMP });
            Assert.Equal(30, drawdown.MaxProsPrDepo);
            // The rise from the first balance 100 to 130 is 30, the drop from 120 to 90 is also
            // 30, and 30 / 30 gives 1.
            Assert.Equal(1, drawdown.prib_pros);

            CP stretch = Window(100, 120, 110, 115, 125);
            Assert.Equal(new[] { 1, 4 }, new[] { stretch.indexNMPP, stretch.indexVMPP });

            // 1000 to 1050 is a gain of 50, which is 5.00 % of the first balance.
            Assert.Equal(5.00, Window(1000, 990, 1050).pripPrDepo);
        }

        [Fact]
        public void DrawdownThatNeverRecoversRunsToTheLastIndex()
        {
            CP cp = Window(100, 120, 90, 110);
            Assert.Equal(new[] { 1, 2, 3 }, new[] { cp.indexNMP, cp.indexMP, cp.indexVMP });
        }

        [Fact]
        public void NoDrawdownAtAll()
        {
            CP cp = Window(100, 110, 120);
            Assert.Equal(new[] { 0, 2, 2 }, new[] { cp.indexNMP, cp.indexVMP, cp.indexVMPP });
            Assert.Equal(0, cp.MaxProsPrDepo);
            // With no drawdown, prib_pros takes the fixed value 2000000000 instead of a
            // profit-to-drawdown ratio.
            Assert.Equal(2000000000, cp.prib_pros);
        }
    }
}
