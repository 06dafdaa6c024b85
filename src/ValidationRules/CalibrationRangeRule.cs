/*
 * WPF validation rule that accepts text only if it parses as an integer within the inclusive
 * Min–Max range.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace CertifSpec.ValidationRules
{
    public class CalibrationRangeRule : ValidationRule
    {
        /// <summary>
        /// Both bounds start at zero, so unless Min and Max are set only 0 or empty text passes.
        /// </summary>
        private int _min;
        private int _max;

        public CalibrationRangeRule()
        {
        }

        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public int Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var calibration = 0;
            
            try
            {
                // Empty text skips parsing and counts as 0. A non-string value, null or
                // non-numeric text throws here, and the catch turns that into a failed result.
                if (((string)value).Length > 0)
                    calibration = Int32.Parse((String)value);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, "Нечисловые символы " + e.Message);
            }

            // Bounds are inclusive: with Min 1 and Max 10, the value 10 passes and 11 fails.
            if ((calibration < Min) || (calibration > Max))
            {
                return new ValidationResult(false,
                  "Введите число в диапозоне: " + Min + " - " + Max + ".");
            }

            return new ValidationResult(true, null);
        }     
    }
}
