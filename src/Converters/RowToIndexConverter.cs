/*
 * Turns a DataGridRow into a one-based row number and supplies itself to XAML as a markup
 * extension.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using System.Windows.Controls;


namespace CertifSpec.Converters
{
    public class RowToIndexConverter : MarkupExtension, IValueConverter
    {
        private static RowToIndexConverter converter = null;
        /// <summary>
        /// Row index 0 shows as 1. Any value that is not a DataGridRow yields -1.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var row = value as DataGridRow;
            if (row != null)
            {
                return (row.GetIndex() + 1);
            }
            return -1;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates one instance on first use and hands it to every XAML reference.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (converter == null)
                converter = new RowToIndexConverter();
            return converter;
        }
    }
}
