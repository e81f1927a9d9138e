/*
 * Base for one-way WPF value converters: subclasses supply only Convert, and any binding that
 * writes back gets NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DeepL.Views.Ui.Converters
{
    public abstract class ConverterBase : IValueConverter
    {
        public abstract object? Convert(object value, Type targetType, object? parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
