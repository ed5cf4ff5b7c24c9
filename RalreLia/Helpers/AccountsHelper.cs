/*
 * Provides a Xamarin.Forms value converter nested in a static helper class. It flips boolean
 * bindings and passes every other value through unchanged.
 */
using Bank.Online.Accounts;
using Core.Common.Enumerations;
using Rg.Plugins.Popup.Contracts;
using System;

namespace RalreLia.Helpers
{
    public static class AccountsHelper
    {
        /// <summary>
        /// Negation is its own inverse, so Convert and ConvertBack share one body and a two-way
        /// binding round-trips back to the original value.
        /// </summary>
        public class InvertBoolenConverter : Xamarin.Forms.IValueConverter
        {
            public InvertBoolenConverter() { }
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Null and non-bool values fail this type test and are returned as they came in.
                if (value is bool)
                    return !(bool)value;

                return value;
            }
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value is bool)
                    return !(bool)value;

                return value;
            }
        }
    }
}
