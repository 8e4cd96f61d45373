using System;
using System.Globalization;
using MathLibrary;

namespace CalculatorGUI
{
    /// <summary>
    /// Slouží k spojení aritmetických operací a převodem na text.
    /// </summary>
    public static class Connect
    {
        /// <summary>
        /// Rozdělím text, převedu na čislo a zavolám metodu pro provedeni operace.
        /// </summary>
        /// <param name="line">Celý text ze zobrazovače.</param>
        /// <param name="operators">Aritmetický operátor podle kterého se zobrazovač rozdělí na 2 čísla.</param>
        /// <returns>Text ze zobrazovače po vypočítání.</returns>
        public static string DivideAndConvert(string line, char operators)
        {
            string num1 = "";
            string num2 = "";
            double number = 0, modificator = 0;
            string result = null;

            try
            {
                // Rozdělení textu na číslo a operaci.
                ExtractNumbersAndOperator(line, operators, ref num1, ref num2);
                // Factorial has only one operand, so modificator stays 0.
                if (operators == '!')
                {
                    number = Convert.ToDouble(num1, CultureInfo.InvariantCulture);
                }
                else
                {
                    number = Convert.ToDouble(num1, CultureInfo.InvariantCulture);
                    modificator = Convert.ToDouble(num2, CultureInfo.InvariantCulture);
                }

                // Provedení operace.
                result = line + "=" + PerformOperation(operators, number, modificator, result);


                // Vrátí error při zadání špatné matematické operace.
                if (result.Contains("Error"))
                    result = result.Substring(result.IndexOf("Error"));
            }
            catch (Exception)
            {
                // Any parsing or splitting failure ends up here, so the display shows one generic
                // format error.
                result = "Error: Špatně zadaný formát čísel!";
            }

            return result;
        }

        /// <summary>
        /// Rozdělí textový zobrazovač na dvě čísla.
        /// </summary>
        /// <param name="line">Vstupní textový zobrazovač s matematickým výrazem.</param>
        /// <param name="operators">Aritmetický operátor, podle kterého se definuje dělící bod zobrazovače.</param>
        /// <param name="num1">Sem se uloží první číslo.</param>
        /// <param name="num2">Sem se uloží druhé číslo.</param>
        private static void ExtractNumbersAndOperator(string line, char operators, ref string num1, ref string num2)
        {
            // Brackets are stripped so that a bracketed negative result, as produced by
            // BracketNegative, can be parsed again as an ordinary signed number.
            line = line.Replace("(", "").Replace(")", "");
            // Commas become dots before parsing; PerformOperation turns dots back into commas for
            // the display.
            line = line.Replace(',', '.');           

            if (operators == '!')
            {
                num1 = line.Substring(0, line.IndexOf('!'));
                return;
            }

            // Minus is handled separately because it can be either the operator or the sign of the
            // first number.
            if (operators != '-')
            {
                num1 = line.Substring(0, line.IndexOf(operators));
                num2 = line.Substring(line.IndexOf(operators) + 1);
            }
            else
            {
                // A leading '-' is the sign of the first number, so the split has to happen at the
                // second '-'. For example, "-5-3" gives num1 "-5".
                if (line[0] == '-')
                {
                    try
                    {
                        int indexToTryNewOperator = line.IndexOf(operators);
                        int indexOfNewOperator = line.IndexOf(operators, indexToTryNewOperator + 1);
                        num1 = line.Substring(0, line.IndexOf(operators, indexToTryNewOperator + 1));
                        num2 = line.Substring(indexToTryNewOperator + indexOfNewOperator + line.IndexOf(operators) + 1);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                else
                {
                    num1 = line.Substring(0, line.IndexOf(operators));
                    num2 = line.Substring(line.IndexOf(operators) + 1);
                }
            }
        }

        private static string ConvertorNegativeZero(string result)
        {
            if (result == "-0")
                result = "0";
            return result;
        }

        private static string BracketNegative(string result)
        {
            // Only the first character is checked, so a "-" anywhere else in the text is left
            // unbracketed.
            if (result[0] == '-')
            {
                result = "("+result+ ")";
            }

            return result;
        }

        /// <summary>
        /// Provede aritmetickou operaci.
        /// </summary>
        /// <param name="operators">Aritmetický operátor.</param>
        /// <param name="number">Text ze zobrazovače před dělící znamínkem.</param>
        /// <param name="result">Text zobrazovače + a výsledek aritmetické operace.</param>
        /// <returns>Text zobrazovače + a výsledek aritmetické operace.</returns>
        private static string PerformOperation(char operators, double number, double modificator, string result)
        {
            try
            {
                switch (operators)
                {
                    case '+':
                        result = MathLibrary.Mathematics.Addition(number, modificator).ToString();
                        break;
                    case '-':
                        result = MathLibrary.Mathematics.Subtraction(number, modificator).ToString();
                        break;
                    case '×':
                        result = MathLibrary.Mathematics.Multiplication(number, modificator).ToString();
                        break;
                    case ':':
                        result = MathLibrary.Mathematics.Division(number, modificator).ToString();
                        break;
                    case '!':
                        result = MathLibrary.Mathematics.Factorial(number).ToString();
                        break;
                    case '√':
                        // Unlike the other cases, the second operand is passed first here.
                        result = MathLibrary.Mathematics.RootExtraction(modificator, number).ToString();
                        break;
                    case '^':
                        result = MathLibrary.Mathematics.Exponentiation(number, modificator).ToString();
                        break;
                    case '%':
                        result = MathLibrary.Mathematics.Modulo(number, modificator).ToString();
                        break;
                }

                // "-0" is turned into "0" before bracketing, so a zero result is never shown in
                // brackets.
                result = ConvertorNegativeZero(result);
                
            }
            catch (Exception err)
            {
                // A failure in the library becomes the returned text itself, and DivideAndConvert
                // later searches it for "Error".
                result = err.Message;
            }

            // Dots become commas for the display, which reverses the replacement made in
            // ExtractNumbersAndOperator.
            result = result.Replace('.', ',');
            // Negative results are wrapped in brackets so that ExtractNumbersAndOperator can later
            // tell the sign apart from a minus operator.
            result = BracketNegative(result);
            
            return result;
        }
    }
}
