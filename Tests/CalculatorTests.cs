/*
 * Checks that Connect.DivideAndConvert turns an expression and its operator into the expected
 * display text, error messages included, and that MainForm produces the same results through its
 * buttons. xUnit creates a new instance for each test, so the constructor sets the culture before
 * every one.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalculatorGUI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Testy výpočtů přes Connect a okna kalkulačky přes jeho tlačítka.
    /// </summary>
    public class CalculatorTests
    {
        public CalculatorTests()
        {
            // Česká kultura s desetinnou čárkou, na kterou kalkulačka míří.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
        }

        /// <summary>
        /// Each row gives the typed line, the operator MainForm would remember as lastOperator, and
        /// the whole expected display, with negative results in parentheses.
        /// </summary>
        [Theory]
        [InlineData("2,5+3", '+', "2,5+3=5,5")]
        [InlineData("5-8", '-', "5-8=(-3)")]
        [InlineData("(-3)-2", '-', "(-3)-2=(-5)")]
        [InlineData("6×7", '×', "6×7=42")]
        [InlineData("1:4", ':', "1:4=0,25")]
        [InlineData("5!", '!', "5!=120")]
        [InlineData("3√8", '√', "3√8=2")]
        [InlineData("3√-8", '√', "3√-8=(-2)")]
        [InlineData("2^10", '^', "2^10=1024")]
        [InlineData("4^0,5", '^', "4^0,5=2")]
        [InlineData("-7%3", '%', "-7%3=2")]
        // Chybové cesty.
        [InlineData("1:0", ':', "Error: Neplatná hodnota dělitele!")]
        [InlineData("5+", '+', "Error: Špatně zadaný formát čísel!")]
        [InlineData("2,5!", '!', "Error: Neplatná hodnota faktoriálu!")]
        [InlineData("171!", '!', "Error: Hodnota výsledku mimo rozsah!")]
        [InlineData("2√-4", '√', "Error: Neplatná kombinace hodnot základu a odmocnitele!")]
        public void CalculatesDisplayText(string line, char operators, string expected)
        {
            Assert.Equal(expected, Connect.DivideAndConvert(line, operators));
        }

        [Fact]
        public void WindowCalculatesThroughItsButtons()
        {
            using (var form = new MainForm())
            {
                // PerformClick raises Click only on a selectable control, which requires the form
                // to be visible.
                form.Show();
                var controls = form.Controls[0].Controls.Cast<Control>();
                // Clicks the labelled buttons in order and returns the display text. Single throws
                // if a label matches no button.
                string Press(params string[] labels)
                {
                    foreach (string label in labels)
                        controls.OfType<Button>().Single(b => b.Text == label).PerformClick();
                    return controls.OfType<TextBox>().Single().Text;
                }

                Assert.Equal("12+3=15", Press("1", "2", "+", "3", "="));
                // An operator pressed after "=" continues from the result, so 15 becomes the left
                // operand.
                Assert.Equal("15×2=30", Press("×", "2", "="));
                Assert.Equal("", Press("C"));
            }
        }
    }
}
