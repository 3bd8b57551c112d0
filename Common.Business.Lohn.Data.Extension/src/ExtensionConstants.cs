/*
 * Holds the German culture shared by all the converters and renders objects with it, so a decimal
 * 1.5 becomes "1,5" before it is parsed the German way.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System;
    using System.Globalization;


    internal static class ExtensionConstants
    {
        internal static readonly CultureInfo GermanCultureInfo = new CultureInfo("de-DE");


        internal static string ToGermanString(object value)
        {
            if (value == null)
            {
                return null;
            }

            return Convert.ToString(value, GermanCultureInfo);
        }
    }
}
