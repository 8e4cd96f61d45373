using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CalculatorGUI
{
    /// <summary>
    /// Spouští kalkulačku.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Nastaví invariantní kulturu (Connect čte čísla s tečkou) a otevře hlavní okno.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Application.Run(new MainForm());
        }
    }
}
