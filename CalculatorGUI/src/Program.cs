using System;
using System.Windows.Forms;

namespace CalculatorGUI
{
    /// <summary>
    /// Spouští kalkulačku.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Otevře hlavní okno.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
