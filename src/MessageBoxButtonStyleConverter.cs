/*
 * Maps a message box button style to an application style resource. Cancel, and any value that is
 * not a button style, get "BasicButtonStyle", and every other style gets "PrimaryButtonStyle". If
 * the resource is not found, an empty Style is returned.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Ui.Converters;

namespace DeepL.Views.Dialogs
{
    [ValueConversion(typeof(MessageBoxButtonStyle), typeof(Style))]
    public class MessageBoxButtonStyleConverter : ConverterBase
    {
        public override object? Convert(object value, Type targetType, object? parameter, CultureInfo culture)
        {
            return Application.Current.TryFindResource(value is MessageBoxButtonStyle buttonStyle && buttonStyle != MessageBoxButtonStyle.Cancel ? "PrimaryButtonStyle" : "BasicButtonStyle") ?? new Style();
        }
    }
}
