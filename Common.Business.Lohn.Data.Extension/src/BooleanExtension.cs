/*
 * Converts between textual flag values and bool, bool? and the "1"/"0" bit strings. Parsing goes
 * from object through ToString into ToBoolean(string). That method accepts a fixed set of yes/no
 * words in several spellings and throws InvalidCastException for any other non-blank text. The
 * nullable and bit-string helpers build on its result. Each parser reports through specified
 * whether the input counted as given, and the ToObject helpers turn a value back into a boxed bool
 * or null for output.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System;
    using System.Linq;


    public static class BooleanExtension
    {
        private const string BitFalseString = "0";


        private const string BitTrueString = "1";


        public static string ToBitString(this bool? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToBitString();
        }


        /// <summary>
        /// Blank text yields null here. Unrecognised text such as "maybe" is not caught, so the
        /// InvalidCastException from ToBoolean(string) reaches the caller. For example, "Ja"
        /// becomes "1".
        /// </summary>
        public static string ToBitString(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool specified;
            bool data = value.ToBoolean(out specified);
            if (specified)
            {
                return data.ToBitString();
            }

            return null;
        }


        /// <summary>
        /// Matching is case-insensitive through ToLower, so "YES" and "Nein" are accepted. Blank
        /// input returns false with specified left false, meaning absent rather than false.
        /// </summary>
        public static bool ToBoolean(this string value, out bool specified)
        {
            specified = false;

            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }


            string[] trueValueArray = new[] { "1", "y", "yes", "j", "ja", "true" };
            string[] falseValueArray = new[] { "0", "n", "no", "n", "nein", "false" };
            if (trueValueArray.Contains(value.ToLower()))
            {
                specified = true;
                return true;
            }

            if (falseValueArray.Contains(value.ToLower()))
            {
                specified = true;
                return false;
            }

            throw new InvalidCastException(string.Format("Only the following strings are supported for converting to 'boolean': {0} and {1}", string.Join(",", trueValueArray), string.Join(",", falseValueArray)));
        }


        public static bool ToBoolean(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                return false;
            }

            return value.ToString().ToBoolean(out specified);
        }



        /// <summary>
        /// A null object counts as an explicit absence: specified is true and the result is null,
        /// unlike ToBoolean(object), which leaves specified false.
        /// </summary>
        public static bool? ToNullableBoolean(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                specified = true;
                return null;
            }

            return value.ToString().ToNullableBoolean(out specified);
        }


        public static bool? ToNullableBoolean(this string value, out bool specified)
        {
            specified = false;

            // Blank text is treated as a deliberate null, so callers see specified true. Non-blank
            // text that is not a known word still throws from ToBoolean.
            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return null;
            }

            bool data = value.ToBoolean(out specified);
            if (specified)
            {
                return data;
            }

            return null;
        }


        public static object ToObject(this bool? value, bool specified)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToObject(specified);
        }


        /// <summary>
        /// Returning null when not specified lets callers drop the field entirely instead of
        /// writing false.
        /// </summary>
        public static object ToObject(this bool value, bool specified)
        {
            if (!specified)
            {
                return null;
            }

            return value;
        }


        private static string ToBitString(this bool value)
        {
            if (value)
            {
                return BitTrueString;
            }

            return BitFalseString;
        }
    }
}
