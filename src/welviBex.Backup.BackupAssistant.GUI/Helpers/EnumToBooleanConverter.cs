/*
 * Converts a ThemeType value into true or false by comparing it with the ThemeType member named in
 * the binding parameter; converting back yields that named member.
 */
using System;
using Wpf.Ui.Appearance;
using System.Globalization;
using System.Windows.Data;

namespace welviBex.Backup.BackupAssistant.GUI.Helpers
{
    class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is not string enumString)
                throw new ArgumentException("ExceptionEnumToBooleanConverterParameterMustBeAnEnumName");

            if (!Enum.IsDefined(typeof(ThemeType), value))
                throw new ArgumentException("ExceptionEnumToBooleanConverterValueMustBeAnEnum");

            // Example: parameter "Dark" with value ThemeType.Dark gives true; with ThemeType.Light
            // it gives false.
            return Enum.Parse(typeof(ThemeType), enumString).Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is not string enumString)
                throw new ArgumentException("ExceptionEnumToBooleanConverterParameterMustBeAnEnumName");

            // The incoming value is not read; only the parameter decides the result.
            return Enum.Parse(typeof(ThemeType), enumString);
        }
    }
}
