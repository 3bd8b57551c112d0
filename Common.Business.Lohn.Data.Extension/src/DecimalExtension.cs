/*
 * Parses and formats decimal amounts with the German culture, where the comma is the decimal
 * separator and the dot groups thousands. Object inputs are rendered to German text and parsed by
 * the private ToDecimal, whose TryParse result sets specified. Zero is treated like a missing
 * value throughout: the string helpers, ToNullableDecimal and ToObject all turn it into null.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System.Globalization;


    public static class DecimalExtension
    {
        private const string DecimalFormat = "N2";


        private const string DecimalFormat3 = "N3";


        /// <summary>
        /// Formats with two decimals and grouping, so 1234.5 becomes "1.234,50". Zero and
        /// unparseable values give null.
        /// </summary>
        public static string ToDecimalString(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool specified;
            decimal data = value.ToDecimal(out specified);
            if (data == 0m || !specified)
            {
                return null;
            }

            return data.ToString(DecimalFormat, ExtensionConstants.GermanCultureInfo);
        }


        /// <summary>
        /// Works like ToDecimalString but with three decimals, so 1234.5 becomes "1.234,500".
        /// </summary>
        public static string ToDecimalString3(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool specified;
            decimal data = value.ToDecimal(out specified);
            if (data == 0m || !specified)
            {
                return null;
            }

            return data.ToString(DecimalFormat3, ExtensionConstants.GermanCultureInfo);
        }


        public static decimal? ToNullableDecimal(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                specified = true;
                return null;
            }

            return ExtensionConstants.ToGermanString(value).ToNullableDecimal(out specified);
        }


        /// <summary>
        /// "0,00" parses successfully but returns null with specified true, the same outcome as
        /// blank input. Text that fails to parse returns null with specified false.
        /// </summary>
        public static decimal? ToNullableDecimal(this string value, out bool specified)
        {
            specified = false;

            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return null;
            }

            decimal data = value.ToDecimal(out specified);
            if (specified)
            {
                if (data == 0m)
                {
                    return null;
                }

                return data;
            }

            return null;
        }


        public static object ToObject(this decimal? value, bool specified)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToObject(specified);
        }


        private static decimal ToDecimal(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                return 0m;
            }

            return ExtensionConstants.ToGermanString(value).ToDecimal(out specified);
        }


        /// <summary>
        /// NumberStyles.Number accepts a sign, grouping and a decimal part, so "1.234,5" yields
        /// 1234.5.
        /// </summary>
        private static decimal ToDecimal(this string value, out bool specified)
        {
            specified = false;

            decimal data = default(decimal);
            if (string.IsNullOrWhiteSpace(value))
            {
                return data;
            }

            specified = decimal.TryParse(value, NumberStyles.Number, ExtensionConstants.GermanCultureInfo, out data);
            return data;
        }


        /// <summary>
        /// Zero and an unspecified value both become null, so neither is written out.
        /// </summary>
        private static object ToObject(this decimal value, bool specified)
        {
            if (value == 0m || !specified)
            {
                return null;
            }

            return value;
        }
    }
}
