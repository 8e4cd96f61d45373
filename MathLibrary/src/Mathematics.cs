using System;

namespace MathLibrary {
    public static class Mathematics {
        /// <summary>
        /// Addition function
        /// </summary>
        public static double Addition(double number, double modificator) {
            //Check validation of inserted numbers
            if(!CheckValidNumber(number) || !CheckValidNumber(modificator))
            {
                throw new Exception("Error: Neplatná hodnota sčítance!");
            }

            double result = number + modificator;
            //Check validation of result
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }
            return result;
        }
        /// <summary>
        /// Subtraction function
        /// </summary>
        public static double Subtraction(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná hodnota menšence!");
            }
            else if (!CheckValidNumber(modificator))
            {
                throw new Exception("Error: Neplatná zadaná menšitele!");
            }

            double result = number - modificator;
            //Check validation of result
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }

            return result;
        }
        /// <summary>
        /// Multiplication function
        /// </summary>
        public static double Multiplication(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number) || !CheckValidNumber(modificator))
            {
                throw new Exception("Error: Neplatná hodnota činitele!");
            }

            double result = number * modificator;
            //Check validation of results
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }

            return result;
        }
        /// <summary>
        /// Division function
        /// </summary>
        public static double Division(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná zadaná dělence!");
            }
            else if (!CheckValidNumber(modificator) || modificator == 0)
            {
                throw new Exception("Error: Neplatná hodnota dělitele!");
            }

            double result = number / modificator;
            //Check validation of results
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }

            return result;

        }
        /// <summary>
        /// Modulo function
        /// </summary>
        public static double Modulo(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná zadaná dělence!");
            }
            else if (!CheckValidNumber(modificator) || modificator == 0)
            {
                throw new Exception("Error: Neplatná hodnota dělitele!");
            }

            // This is floored modulo, so a nonzero result takes the sign of the divisor, unlike
            // the C# % operator. For example, -7 mod 3 = -7 - floor(-2.33)*3 = -7 - (-9) = 2,
            // where -7 % 3 gives -1.
            double result = number - (Math.Floor(number / modificator) * modificator);
            //Check validation of result
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }

            return result;
        }
        /// <summary>
        /// Factorial function
        /// </summary>
        public static double Factorial(double number)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná hodnota faktoriálu!");
            }
            else if (number < 0 || Math.Floor(number) != number)
            {
                throw new Exception("Error: Neplatná hodnota faktoriálu!");
            }


            double result = 1;

            // The loop only runs while number > 1, so 0! and 1! return the initial 1. Checking
            // after each multiplication stops as soon as the product overflows. 170! still fits in
            // a double, but 171! becomes infinity.
            while (number > 1)
            {
                result *= number;
                //Check validation of results
                if (!CheckValidNumber(result))
                {
                    throw new Exception("Error: Hodnota výsledku mimo rozsah!");
                }
                    
                number--;
            }

            return result;
        }
        /// <summary>
        /// Exponentiation function
        /// </summary>
        public static double Exponentiation(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná hodnota základu!");
            }
            else if (!CheckValidNumber(modificator))
            {
                throw new Exception("Error: Neplatná hodnota mocnitele!");
            }

            //If modificator is e.g. 0.5, do root extraction
            if (modificator > -1 && modificator < 1 && modificator != 0)
            {
                return RootExtraction(number, 1 / modificator);
            }

            //If number is negative, and modificator is not integer, throw an error
            if (number < 0 && Math.Floor(modificator) != modificator)
            {
                throw new Exception("Error: Neplatná kombinace hodnot základu a mocnitele!");
            }


            double result = Math.Pow(number, modificator);
            //Check validation of results
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }

            return result;
        }
        /// <summary>
        /// Root extraction function
        /// </summary>
        public static double RootExtraction(double number, double modificator)
        {
            //Check validation of inserted numbers
            if (!CheckValidNumber(number))
            {
                throw new Exception("Error: Neplatná hodnota základu!");
            }
            else if (!CheckValidNumber(modificator) || modificator == 0)
            {
                throw new Exception("Error: Neplatná hodnota odmocnitele!");
            }

            //If modificator is e.g. 0.5, do exponentiation
            if (modificator > -1 && modificator < 1)
            {
                return Exponentiation(number, 1 / modificator);
            }

            //If number is negative and modificator is even or not integer, throw an error
            if (number < 0 && (modificator % 2 == 0 || Math.Floor(modificator) != modificator))
            {
                throw new Exception("Error: Neplatná kombinace hodnot základu a odmocnitele!");
            }


            // Taking the root of the absolute value and restoring the sign gives real odd roots of
            // negatives. For example, -8 with degree 3 gives -1 * 8^(1/3) = -2.
            double result = Math.Sign(number) * Math.Pow(Math.Abs(number), (1 / modificator));
            //Check validation of results
            if (!CheckValidNumber(result))
            {
                throw new Exception("Error: Hodnota výsledku mimo rozsah!");
            }
            
            return result;
        }

        /// <summary>
        /// Check if inserted number is NaN or Infinity
        /// true: valid
        /// false: invalid
        /// </summary>
        private static bool CheckValidNumber(double number)
        {
            // Equals is used because NaN.Equals(NaN) is true, while NaN == NaN is false, so a ==
            // comparison would let NaN through.
            if (number.Equals(Double.NaN) || number.Equals(Double.PositiveInfinity) || number.Equals(Double.NegativeInfinity))
            {
                return false;
            }

            return true;
        }
    }
}
