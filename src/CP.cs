using System;
using System.Collections.Generic;
using System.Linq;

namespace Portfolio
{
    /// <summary>
    /// Drawdown figures for one window of a balance series, all filled in by the constructor.
    /// </summary>
    class CP
    {
        public double maxEquity;
        public double minEquity = 99999999999999;
        public double pripPrDepo;
        public double MaxProsPrDepo;
        public double prib_pros;

        //переменные для хранения вр€менного индекса
        public int indexNMP;
        public int indexMP;
        public int indexVMP;

        public int indexNMPP;
        public int indexMPP;
        public int indexVMPP;

        public double temp1; //только дл€ отладки!
        public double temp2; //только дл€ отладки!

        /// <summary>
        /// Count must be at least 1, and start + count must not pass the end of list[j], or CopyTo
        /// throws.
        /// </summary>
        public CP(int j, List<List<double>> list, int start, int count)
        {
            double[] equity = new double[count];

            list[j].CopyTo(start, equity, 0, count);
            temp1 = equity[0];                       //только дл€ отладки!
            temp2 = equity[equity.Length - 1];       //только дл€ отладки!
            Calculation(equity);

        }

        /// <summary>
        /// Example 100, 120, 90, 130: the drawdown is 30, from index 1 to 2, and recovers at 3.
        /// </summary>
        private void Calculation(double[] equity)
        {

            double MaxDroDown     = 0;  //максимальные просадки считаютс€ по абсолютному значению
            double temp2 = 0;           // минимальный баланс после максимума
            double temp1 = 0;           // максимальный баланс на определенный момент
            double tempEquity = 99999999999999; //временна€ переменна€ дл€ сохранени€ макс. баланса на определенный момент
            int indexmp = 0;            //индекс мин. баланса просадки
            int indexnmp = 0;           //индекс макс. баланса просадки
            double maxEquity1 = 0;      //макс. баланс дл€ поиска самого длинного интервала
            double minEquity1 = 99999999999999;      //мин. баланс после maxEquity1
            double templ = 0;           //уровень последнего максимума
            int j = 0;                  //индекс макс. баланса
            int k = 0;                  //индекс мин. баланса
            int jj = 0;                 //индекс конца интервала
            int maxInterval = 0;        //длина самого длинного интервала
            for (int i = 0; i < equity.Count(); i++)  //количество контрактов не учитываетс€!!!! 
            {
                if (equity[i] > maxEquity)
                {
                    maxEquity = equity[i];            //считает макс. баланс
                }

                if (equity[i] < minEquity)
                {
                    minEquity = equity[i];            //считает мин. баланс
                }

                // A new high resets the low after it, so each drawdown is measured from its own
                // peak.
                if (equity[i] > temp1)
                {
                    temp1 = equity[i];
                    temp2 = temp1;
                    indexnmp = i;                     //индекс макс баланса дл€ просадок 
                }

                if (equity[i] < temp2)
                {
                    temp2 = equity[i];
                    indexmp = i;
                }


                if (temp1 - temp2 > MaxDroDown)
                {
                    MaxDroDown = temp1 - temp2;
                    indexNMP = indexnmp;
                    indexMP = indexmp;
                    tempEquity = temp1;
                    // Zero marks that the drawdown just recorded has not recovered yet.
                    indexVMP = 0;
                }

                // Recovery is the first balance strictly above that drawdown's peak; tempEquity starts
                // above any balance, so there is none before a drawdown is recorded.
                if (equity[i] > tempEquity && indexVMP == 0)  //поиск конца макс. просадки
                {
                    tempEquity = equity[i];
                    indexVMP = i;
                }

                if (equity[i] > maxEquity1)
                {
                    maxEquity1 = equity[i];
                    j = i;
                    templ = maxEquity1;
                    minEquity1 = maxEquity1;
                }

                if (equity[i] < minEquity1)
                {
                    minEquity1 = equity[i];
                    k = i;
                }
                // The stretch ends one step after the last balance below the high, except at the
                // final balance. Example 100, 120, 110, 115, 125 gives 1 to 4.
                if (equity[i] < templ)
                {
                    jj = i;
                    if (i < equity.Count() - 1)
                    {
                        jj = jj + 1;
                    }
                }
                if (jj - j > maxInterval)
                {
                    maxInterval = jj - j;
                    indexNMPP = j;
                    indexVMPP = jj;
                    indexMPP = k;
                }

            }

            double Profit = equity[equity.Count() - 1] - equity[0];

            // Avoids dividing by zero; with no drawdown, a nonzero profit gives a very large
            // ratio.
            if (MaxDroDown == 0)
                MaxDroDown = 0.00000001;

            prib_pros = Math.Round(Profit / MaxDroDown, 4);

            // First balance 1000 and profit 50 give 5.00.
            pripPrDepo = Math.Round(Profit * 100 / equity[0], 2);             // результат в %
            MaxProsPrDepo = Math.Round(MaxDroDown * 100 / equity[0], 2);      // результат в %

           // A drawdown that never recovers, or none at all, runs to the last index.
           if (indexVMP == 0)
            {
                indexVMP = equity.Length - 1;
            }
            if (indexVMPP == 0)
            {
                indexVMPP = equity.Length - 1;

            }

    }       
}
}
