/*
 * Runs a one-shot analysis of trade balances and charts it. Analise loads grouped balances through
 * LogingDataAnalis and a flat balance list from BalanceData.txt, then scans sliding windows with
 * GetMaxEquity and GetMinEquity. It builds a CP over the first trades of group 11 to get profit,
 * drawdown and their indexes. It cuts the drawdown span out of the file balances and adds numbered
 * markers, then hands both the logged and the sorted values to filedata, which fills two charts
 * and a label. The button and the trade counter are then disabled, so the analysis runs once per
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Portfolio
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        LogingDataAnalis DataAse = new LogingDataAnalis();
        CP CPObject;
        double prib_pros;
        double progressvalue =  2.3;
        /// <summary>
        /// Starts as the drawdown chart's series; filedata later points this field at a new series
        /// for the second chart.
        /// </summary>
        Series series = new Series();      
         StringBuilder strLog = new StringBuilder();
        /// <summary>
        /// GetMaxEquity keeps its running maximum here across calls; temp1 and temp2 take the first
        /// and last balance of the window that set it.
        /// </summary>
        double maxEquity,temp1,temp2;
        
        /// <summary>
        /// With CountTrades of 1 the window scan is skipped and only the current maxEquity is
        /// stored once per group. Otherwise the field keeps the largest window peak, and the
        /// dictionary, keyed by a running counter, gains an entry only for a peak not already
        /// stored.
        /// </summary>
        private void GetMaxEquity(List<List<double>> groups, int CountTrades)
        {
            Dictionary<double,double> list = new Dictionary<double, double>();
            int i = 0;
            for (int j = 0; j < groups.Count(); j++)
            {
                if (CountTrades == 1)
                {
                    list[i] = maxEquity;
                    i++;

                    continue;
                }

                // Slides a window of CountTrades balances one step at a time: for 10 balances and
                // CountTrades 4, start runs 0 to 6, giving 7 windows, each measured by its own CP.
                for (int start = 0, end=CountTrades; end <= groups[j].Count(); start++, end++)
                {
                    CPObject = new CP(j, groups,start, CountTrades);
                    if(CPObject.maxEquity > maxEquity)
                    {
                        maxEquity = CPObject.maxEquity;
                        temp1 = CPObject.temp1; //только дл€ отладки!!!
                        temp2 = CPObject.temp2; //только дл€ отладки!!!
                    }

                    if (!list.ContainsValue(maxEquity))
                    {
                        list[i] = maxEquity;
                        i++;
                    }

                
                }

                
            }
        }

        /// <summary>
        /// Uses the same window scan as GetMaxEquity but stores each distinct window minimum; with
        /// CountTrades of 1 it stores the field maxEquity once per group instead.
        /// </summary>
        private void GetMinEquity(List<List<double>> groups, int CountTrades)
        {
            Dictionary<double, double> list = new Dictionary<double, double>();
            int i = 0;
            for (int j = 0; j < groups.Count(); j++)
            {
                if (CountTrades == 1)
                {
                    list[i] = maxEquity;
                    i++;

                    continue;
                }

                for (int start = 0, end = CountTrades; end <= groups[j].Count(); start++, end++)
                {
                    CPObject = new CP(j, groups, start, CountTrades);
                    if (!list.ContainsValue(CPObject.minEquity))
                    {
                        list[i] = CPObject.minEquity;
                        i++;
                    }
                }


            }
        }



        double pripPrDepo ;  //решил вынести глобально т.к. прибыль в % нужно использовать еще и в action button


        double MaxProsPrDepo; // аналогично c "prib_pros".




        // Чтение данных из сохраненного текстового файла (результат выполнения этой программы)
        private List<double> GetBalanceFromFile()
        {
            List<double> equity = new List<double>();
            // On any read or parse failure a warning is shown and the balances read so far are
            // returned, possibly none.
            try
            {
                using (StreamReader sr = new StreamReader("BalanceData.txt", Encoding.Default))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        equity.Add(LogingDataAnalis.ParseBalance(line));
                    }
                }
            }
            catch
            {
                MessageBox.Show("Source file open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return equity;
        }

        public void Analise()
        {
            List<List<double>> groupes = new List<List<double>>();
            List<double> equity = new List<double>();
            int[] CountDayTrades;
            StringBuilder strLoging = new StringBuilder();
            // Fills the groups and the per-day trade counts; the counts need at least twelve
            // entries for the next line.
            DataAse.GivDBtoList(out groupes, out CountDayTrades);
            // No more trades than the twelfth day holds; a larger number is lowered to that count.
            numericCountTrades.Maximum = CountDayTrades[11];
            int CountTrades = (int)numericCountTrades.Value;
            // The drawdown copied below comes from this file list at positions found in group 11,
            // so the file must hold at least indexVMP + 1 lines.
            equity = GetBalanceFromFile();
            // Reset so GetMaxEquity's running maximum starts fresh for this run.
            maxEquity = 0;
            GetMaxEquity(groupes, 1);  //  maximal Equity     (for DataGriedView and Observable count)
            // Passed unchanged to filedata as MinEquity; GetMinEquity cannot reach this local.
            double minEquity = 9.999999999999e+16;
            GetMinEquity(groupes, 1);  //  minimal Equity     (for DataGriedView)
            int nmp = 0; //переменные ожидани€, хранени€ индекса мах просадки
            int mp = 0; //переменные ожидани€, хранени€ индекса мin_Effective
            int vmp = 0; //переменные ожидани€, хранени€ индекса конца просадки
            int nmpp = 0;
            int mpp = 0;
            int vmpp = 0;
            double MaxProsPrDepo=0;
           
            // Reads the first CountTrades balances of group 11, so at least twelve groups are needed.
            CPObject = new CP(11, groupes, 0, CountTrades);

			// The drawdown, peak through recovery, fills the front and the markers below fill the back.
			double[] array = new double[CPObject.indexVMP - CPObject.indexNMP + 1 + 2 * ((int)CPObject.MaxProsPrDepo + 1)];
            prib_pros = CPObject.prib_pros;
            pripPrDepo = CPObject.pripPrDepo;
            MaxProsPrDepo = CPObject.MaxProsPrDepo;
            nmp = CPObject.indexNMP;
            mp = CPObject.indexMP;
            vmp = CPObject.indexVMP;
            nmpp = CPObject.indexNMPP;
            vmpp = CPObject.indexVMPP;
            mpp = CPObject.indexMPP;

            // Copies the balances from peak (nmp) through recovery (vmp) into the front of array
            // and logs each one on its own line for StringToDoubleList.
            for (int i = nmp; i <= vmp; i++)
                {                    
                            array[i - nmp] = equity[i];
                            strLoging.AppendFormat("{0}" + "\n", array[i - nmp]);
                }

                if (nmp == vmp)
                {
                            array[0] = equity[nmp];
                    strLoging.AppendFormat("{0}" + "\n", array[0]);
                }

                // Fills marker pairs from the back while i runs up to the whole part of
                // MaxProsPrDepo: for 2.4, i is 0, 1, 2 and the last six slots read 3, -3, 2, -2,
                // 1, -1, matching the 2 * (2 + 1) slots reserved.
                for (int i = 0; i <= MaxProsPrDepo; i++)
                {
                            array[array.Length - 1 - 2 * i] = -(i + 1);
                            array[array.Length - 2 - 2 * i] = (i + 1);
                    strLoging.AppendFormat("{0}" + "\n", array[array.Length - 1 - 2 * i]);
                    strLoging.AppendFormat("{0}" + "\n", array[array.Length - 2 - 2 * i]);
                }

                // Replaces the -1 in the last slot with 0; the log keeps the -1 and gains this 0,
                // so it holds one value more than array.
                array[array.Length - 1] = 0;
                strLoging.AppendFormat("{0}" + "\n", array[array.Length - 1]);
                // Ascending order puts negative markers first, then 0 and the positive markers,
                // with the balances placed among them by value; the area chart plots this order.
                Array.Sort(array);

            StringBuilder str = new StringBuilder();
                for (int i = 0; i < array.Length; i++)
                {
                    str.Append(array[i] + "\n");
                }
          
                // MaxProsPrDepo fills both the MaxDrow and MaxProsPrDepo parameters, and equity is
                // the log parsed back in writing order.
                filedata(MaxProsPrDepo, prib_pros, StringToDoubleList(strLoging), array, pripPrDepo, MaxProsPrDepo, minEquity);
        }
        public void filedata(double MaxDrow, double prib_pros, double[] equity, double[] array, double pripPrDepo, double MaxProsPrDepo,double MinEquity)
        {
            chartMaxDrow.Series.Add(series);
            series.ChartType = SeriesChartType.Spline;
            for(int i = 0; i < equity.Length; i++)
            {
                series.Points.AddXY(i, equity[i]);
            }
            // Shows the profit-to-drawdown ratio with three decimals.
            rezult_analize.Text = prib_pros.ToString("#,##0.000");

            this.SuspendLayout();
            Label LabelForProsadochka = new Label();
            // The second figure is MaxProsPrDepo doubled, so 1.25 shows as 2.50.
            LabelForProsadochka.Text = @"If the drawdown is less " +  MaxProsPrDepo.ToString("#,##0.00") +
                 " which is " + Math.Round(2 * MaxProsPrDepo, 2).ToString("#,##0.00") + " per share, there vih1 = 0";
            LabelForProsadochka.Location = new System.Drawing.Point(180, 244);
            LabelForProsadochka.Size = new Size(Width - 190, 20);
            this.Controls.Add(LabelForProsadochka);
            this.ResumeLayout(false);
            // Assigning a new Series to the field leaves the spline series on the first chart and
            // gives the area chart its own.
            chartProsadochky.Series.Add(series = new Series());
            series.ChartType = SeriesChartType.Area;
         
            for (int i = 0; i < array.Length; i++)
            {
                series.Points.AddXY(i, array[i]);
            }

            // With both controls disabled Analise cannot run again here, so no second label or
            // series gets added.
            btnAnalize.Enabled = false;                                 //ставит защиту на запуск анализа.    
            numericCountTrades.Enabled = false;                         //бесполезна€ защита от грубых ошибок копирервоани€
        }
        public double[] StringToDoubleList(StringBuilder strBl)
        {
            string[] lines = strBl.ToString().Split('\n');
            double[] values = new double[lines.Length - 1];
            for (int j = 0; j < lines.Length - 1; j++)
            {
                values[j] = Convert.ToDouble(lines[j]);
            }
                return values;
        }
        private void btnAnalize_Click(object sender, EventArgs e)
        {
            Analise();
        }
    }
}
