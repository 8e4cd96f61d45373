using System;
using System.Windows.Forms;

namespace CalculatorGUI
{
    /// <summary>
    /// Hlavní okno kalkulačky se zobrazovačem a tlačítky.
    /// </summary>
    public class MainForm : Form
    {
        private const string Operators = "+-×:!√^%";
        private readonly TextBox display = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private char lastOperator;

        /// <summary>
        /// Vytvoří mřížku se zobrazovačem nahoře a tlačítky podle jejich popisků.
        /// </summary>
        public MainForm()
        {
            Text = "Kalkulačka";
            AutoSize = true;
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
            grid.Controls.Add(display);
            grid.SetColumnSpan(display, 4);
            foreach (string label in new[] { "7", "8", "9", ":", "4", "5", "6", "×", "1", "2", "3", "-", "0", ",", "%", "+", "!", "√", "^", "C", "=" })
            {
                var button = new Button { Text = label };
                button.Click += ButtonClick;
                grid.Controls.Add(button);
            }
            Controls.Add(grid);
        }

        /// <summary>
        /// Připíše popisek tlačítka na zobrazovač, nebo ho vypočítá či vymaže.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            string label = ((Button)sender).Text;
            // Po chybě začíná každé tlačítko nový výraz.
            if (display.Text.StartsWith("Error"))
                display.Text = "";

            if (label == "C")
                display.Text = "";
            else if (label == "=")
                display.Text = Connect.DivideAndConvert(display.Text, lastOperator);
            else
            {
                // Po výpočtu pokračuje operátor s výsledkem, číslice začíná nový výraz.
                if (display.Text.Contains("="))
                    display.Text = Operators.Contains(label) ? display.Text.Substring(display.Text.IndexOf('=') + 1) : "";
                if (Operators.Contains(label))
                    lastOperator = label[0];
                display.Text += label;
            }
        }
    }
}
