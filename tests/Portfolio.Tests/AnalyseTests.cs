/*
 * Both tests read LogData.txt and BalanceData.txt by relative path from the working folder. The
 * form tests work through controls looked up by name: they set numericCountTrades, click
 * btnAnalize, then check the result label's text and the Y values of both charts.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Portfolio.Tests
{
    public class AnalyseTests
    {
        [Fact]
        public void GivDBtoListGroupsTheLogByDay()
        {
            // These counts hold only for the LogData.txt in the working folder. It has twelve
            // days, and the last day's 20 balances must match BalanceData.txt line for line.
            new LogingDataAnalis().GivDBtoList(out List<List<double>> groupes, out int[] CountDayTrades);
            Assert.Equal(new[] { 2, 3, 1, 2, 2, 3, 2, 1, 2, 3, 2, 20 }, CountDayTrades);
            Assert.Equal(new double[] { 9080, 9160, 9230 }, groupes[1]);
            Assert.Equal(File.ReadAllLines("BalanceData.txt").Select(s => double.Parse(s, CultureInfo.InvariantCulture)), groupes[11]);
        }

        [Fact]
        public void AnalizeShowsTheDrawdownOfTheFirstTradesOfTheTwelfthDay()
        {
            // The culture is fixed before the form is built, so numbers in the label text use a
            // dot and can match strings such as 1.632.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (Form1 form = new Form1())
            {
                form.Show();
                // Controls.Find searches nested controls, and Single throws if the name is missing
                // or used twice.
                Control Find(string name) => form.Controls.Find(name, true).Single();
                double[] Points(string chart)
                {
                    DataPointCollection points = ((Chart)Find(chart)).Series.Single().Points;
                    // Each series must use X values 0, 1, 2 and so on, so only the Y values are
                    // returned for comparison.
                    Assert.Equal(Enumerable.Range(0, points.Count).Select(i => (double)i), points.Select(p => p.XValue));
                    return points.Select(p => p.YValues[0]).ToArray();
                }

                ((NumericUpDown)Find("numericCountTrades")).Value = 10;
                ((Button)Find("btnAnalize")).PerformClick();

                // Trades 0 to 9 of 2015.03.17: peak 10250 at 2, low 10060 at 4, recovered by 10290 at
                // 7; profit 310 over a drawdown of 190, which is 1.90 % of the first balance 10000.
                // The culture's dot is a decimal point, so 10110.5 is not read as 101105.
                Assert.Equal("1.632", Find("rezult_analize").Text);
                // This takes the last Label among the form's direct controls. Its text differs
                // from the rezult_analize text checked just above, so it must be a different
                // label.
                Assert.Equal("If the drawdown is less 1.90 which is 3.80 per share, there vih1 = 0",
                    form.Controls.OfType<Label>().Last().Text);
                Assert.Equal(new double[] { 10250, 10180, 10060, 10110.5, 10200, 10290, -1, 1, -2, 2, 0 }, Points("chartMaxDrow"));
                Assert.Equal(new double[] { -2, 0, 1, 2, 10060, 10110.5, 10180, 10200, 10250, 10290 }, Points("chartProsadochky"));
                // After a single run, both the button and the trade count are left disabled.
                Assert.False(Find("btnAnalize").Enabled);
                Assert.False(Find("numericCountTrades").Enabled);
            }
        }

        [Fact]
        public void AnalizeTakesNoMoreThanTheTradesOfTheDay()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (Form1 form = new Form1())
            {
                form.Show();
                NumericUpDown count = (NumericUpDown)form.Controls.Find("numericCountTrades", true).Single();
                // 25 is more than the 20 trades of that day, and the assertion below expects the
                // click to cut the value back to 20.
                count.Value = 25;
                ((Button)form.Controls.Find("btnAnalize", true).Single()).PerformClick();

                // All 20 trades of 2015.03.17: profit 600 over the drawdown of 190.
                Assert.Equal(20, count.Value);
                // 600 / 190 = 3.1578, shown rounded to three places; in the other test, 310 / 190
                // = 1.6315 gives 1.632.
                Assert.Equal("3.158", form.Controls.Find("rezult_analize", true).Single().Text);
            }
        }
    }
}
