namespace Portfolio
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.chartMaxDrow = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartProsadochky = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.rezult_analize = new System.Windows.Forms.Label();
            this.btnAnalize = new System.Windows.Forms.Button();
            this.numericCountTrades = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // chartMaxDrow
            // 
            this.chartMaxDrow.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            this.chartMaxDrow.Location = new System.Drawing.Point(180, 12);
            this.chartMaxDrow.Name = "chartMaxDrow";
            this.chartMaxDrow.Size = new System.Drawing.Size(600, 226);
            // 
            // chartProsadochky
            // 
            this.chartProsadochky.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            this.chartProsadochky.Location = new System.Drawing.Point(180, 270);
            this.chartProsadochky.Name = "chartProsadochky";
            this.chartProsadochky.Size = new System.Drawing.Size(600, 226);
            // 
            // rezult_analize
            // 
            this.rezult_analize.Location = new System.Drawing.Point(12, 70);
            this.rezult_analize.Name = "rezult_analize";
            this.rezult_analize.Size = new System.Drawing.Size(150, 20);
            // 
            // btnAnalize
            // 
            this.btnAnalize.Location = new System.Drawing.Point(12, 40);
            this.btnAnalize.Name = "btnAnalize";
            this.btnAnalize.Size = new System.Drawing.Size(150, 23);
            this.btnAnalize.Text = "Analize";
            this.btnAnalize.Click += new System.EventHandler(this.btnAnalize_Click);
            // 
            // numericCountTrades
            // 
            this.numericCountTrades.Location = new System.Drawing.Point(12, 12);
            this.numericCountTrades.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericCountTrades.Name = "numericCountTrades";
            this.numericCountTrades.Size = new System.Drawing.Size(150, 20);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(792, 508);
            this.Controls.Add(this.chartMaxDrow);
            this.Controls.Add(this.chartProsadochky);
            this.Controls.Add(this.rezult_analize);
            this.Controls.Add(this.btnAnalize);
            this.Controls.Add(this.numericCountTrades);
            this.Name = "Form1";
            this.Text = "Portfolio";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartMaxDrow;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProsadochky;
        private System.Windows.Forms.Label rezult_analize;
        private System.Windows.Forms.Button btnAnalize;
        private System.Windows.Forms.NumericUpDown numericCountTrades;
    }
}
