/*
 * Starts the Windows Forms application with visual styles and runs Form1 as the main window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace Portfolio
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
