using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Portfolio
{
    /// <summary>
    /// Reads the trade log LogData.txt from the working folder, one trade a line as
    /// "day;balance after the trade", e.g. 2015.03.02;10150.
    /// </summary>
    class LogingDataAnalis
    {
        /// <summary>
        /// Groups the balances by day in file order: consecutive lines of the same day form one
        /// group, and CountDayTrades[g] is the number of trades of group g.
        /// </summary>
        public void GivDBtoList(out List<List<double>> groupes, out int[] CountDayTrades)
        {
            groupes = new List<List<double>>();
            string day = null;
            foreach (string line in File.ReadAllLines("LogData.txt", Encoding.Default))
            {
                string[] fields = line.Split(';');
                if (fields[0] != day)
                {
                    day = fields[0];
                    groupes.Add(new List<double>());
                }
                groupes[groupes.Count - 1].Add(ParseBalance(fields[1]));
            }
            CountDayTrades = groupes.Select(g => g.Count).ToArray();
        }

        /// <summary>
        /// Commas become dots before parsing with the invariant culture, so a decimal point or
        /// comma reads the same under any culture, in the log and in BalanceData.txt alike.
        /// </summary>
        public static double ParseBalance(string text)
        {
            return double.Parse(text.Replace(",", "."), CultureInfo.InvariantCulture);
        }
    }
}
