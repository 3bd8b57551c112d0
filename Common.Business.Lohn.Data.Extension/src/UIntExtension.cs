/*
 * Parses unsigned integers with the German culture and formats them back. The object and string
 * outputs treat zero the same as a missing or unparseable value.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System.Globalization;


    public static class UIntExtension
    {
        /// <summary>
        /// Failure is not reported: blank, negative or non-numeric text all return 0, which cannot
        /// be told apart from "0".
        /// </summary>
        public static uint ToUInt(this string value)
        {
            uint data = 0;

            if (string.IsNullOrWhiteSpace(value))
            {
                return data;
            }

            // NumberStyles.Number permits the German thousands separator, so "1.234" yields 1234.
            uint.TryParse(value, NumberStyles.Number, ExtensionConstants.GermanCultureInfo, out data);
            return data;
        }


        public static object ToUIntObject(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            uint data = value.ToUInt();
            if (data == 0)
            {
                return null;
            }

            return data;
        }


        /// <summary>
        /// A null object, zero or unparseable text gives null. Otherwise the digits are written
        /// without grouping, so "1.234" becomes "1234".
        /// </summary>
        public static string ToUIntString(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool specified;
            uint data = value.ToUInt(out specified);
            if (data == 0 || !specified)
            {
                return null;
            }

            return data.ToString();
        }


        public static string ToUIntString(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            bool specified;
            uint data = value.ToUInt(out specified);
            if (data == 0 || !specified)
            {
                return null;
            }

            return data.ToString();
        }


        /// <summary>
        /// Unlike the public ToUInt, this reports through specified whether TryParse succeeded, so
        /// callers can tell a failed parse from a parsed zero.
        /// </summary>
        private static uint ToUInt(this string value, out bool specified)
        {
            specified = false;

            uint data = 0;
            if (string.IsNullOrWhiteSpace(value))
            {
                return data;
            }

            specified = uint.TryParse(value, NumberStyles.Number, ExtensionConstants.GermanCultureInfo, out data);
            return data;
        }


        private static uint ToUInt(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                return 0;
            }

            return ExtensionConstants.ToGermanString(value).ToUInt(out specified);
        }
    }
}
