/*
 * Parses and formats dates written in German day.month.year form, using the shared de-DE culture
 * in both directions. Strings first pass IsValidDate, a shape check on the day, month and year
 * parts, and only then reach DateTime.TryParse. Object inputs are first rendered as text with the
 * German culture. Both default(DateTime) and the marker "0.0.0" stand for no date, and the
 * nullable and ToObject helpers turn them into null. ToGeburtsdatum also handles dates whose day
 * and month are given as zero.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System;
    using System.Globalization;


    public static class DateTimeExtension
    {
        /// <summary>
        /// Marker text meaning an explicitly empty date; the parsers report it as specified but
        /// with no value.
        /// </summary>
        public const string DateNullString = "0.0.0";


        /// <summary>
        /// Prefix of a date whose day and month are zero but whose year is known, as in "0.0.1985".
        /// </summary>
        public const string YearMonthUnknownString = "0.0.";


        /// <summary>
        /// Checks only the shape, not the calendar: "31.02.2020" passes here and is rejected later
        /// by TryParse. A trailing time part, as in "05.03.2020 14:30", is accepted when there is
        /// exactly one space and some colon. Only the date part is then split on dots, and it must
        /// give a day and month of one or two characters and a year of exactly four.
        /// </summary>
        public static bool IsValidDate(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            if (value.Equals(DateNullString))
            {
                return false;
            }

            string[] dateTimeArray = null;
            if (value.Contains(" ") && value.Contains(":"))
            {
                dateTimeArray = value.Split(new[] { " " }, StringSplitOptions.None);
                if (dateTimeArray == null)
                {
                    return false;
                }

                if (dateTimeArray.Length != 2)
                {
                    return false;
                }

                value = dateTimeArray[0];
            }

            dateTimeArray = value.Split(new[] { "." }, StringSplitOptions.None);
            if (dateTimeArray == null)
            {
                return false;
            }

            if (dateTimeArray.Length != 3)
            {
                return false;
            }

            string day = dateTimeArray[0];
            string month = dateTimeArray[1];
            string year = dateTimeArray[2];
            if (string.IsNullOrWhiteSpace(day))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(month))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(year))
            {
                return false;
            }

            if (day.Length < 1 || day.Length > 2)
            {
                return false;
            }

            if (month.Length < 1 || month.Length > 2)
            {
                return false;
            }

            if (year.Length != 4)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The object is formatted with the German culture first, and a boxed DateTime renders with
        /// its time, which IsValidDate accepts. The result uses the German short date pattern, so 5
        /// March 2020 becomes "05.03.2020". The empty date and parse failures give null.
        /// </summary>
        public static string ToDateString(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool specified;
            DateTime data = value.ToDateTime(out specified);
            if (data == default(DateTime) || !specified)
            {
                return null;
            }

            return data.ToString(ExtensionConstants.GermanCultureInfo.DateTimeFormat.ShortDatePattern, ExtensionConstants.GermanCultureInfo);
        }


        public static string ToDateString(this DateTime? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToString(ExtensionConstants.GermanCultureInfo.DateTimeFormat.ShortDatePattern, ExtensionConstants.GermanCultureInfo);
        }


        /// <summary>
        /// "0.0.1985" passes IsValidDate, is rewritten to "1.1.1985" and parses as 1 January 1985.
        /// Blank text and "0.0.0" return null with specified true, while badly shaped text returns
        /// null with specified false.
        /// </summary>
        public static DateTime? ToGeburtsdatum(this string value, out bool specified)
        {
            specified = false;

            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return null;
            }

            if (value.Equals(DateNullString))
            {
                specified = true;
                return null;
            }

            if (!value.IsValidDate())
            {
                return null;
            }

            if (value.StartsWith(YearMonthUnknownString))
            {
                // Substring(4) skips the four characters of "0.0." and keeps only the year.
                value = "1.1." + value.Substring(4);
            }

            return value.ToNullableDateTime(out specified);
        }


        public static DateTime? ToNullableDateTime(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                specified = true;
                return null;
            }

            return ExtensionConstants.ToGermanString(value).ToNullableDateTime(out specified);
        }


        /// <summary>
        /// The marker "0.0.0" comes back from ToDateTime as specified with default(DateTime). It is
        /// mapped to null here, so callers get an explicit empty value rather than the year one.
        /// </summary>
        public static DateTime? ToNullableDateTime(this string value, out bool specified)
        {
            specified = false;

            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return null;
            }

            DateTime data = value.ToDateTime(out specified);
            if (specified)
            {
                if (data == default(DateTime))
                {
                    return null;
                }

                return data;
            }

            return null;
        }


        public static object ToObject(this DateTime? value, bool specified)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToObject(specified);
        }


        /// <summary>
        /// Formats as year, then a dot, then month, so March 2020 becomes "2020.03".
        /// </summary>
        public static string ToYearMonthString(this DateTime? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return value.Value.ToString("yyyy.MM", ExtensionConstants.GermanCultureInfo);
        }


        private static DateTime ToDateTime(this object value, out bool specified)
        {
            specified = false;

            if (value == null)
            {
                return default(DateTime);
            }

            return ExtensionConstants.ToGermanString(value).ToDateTime(out specified);
        }


        /// <summary>
        /// Only the marker "0.0.0" sets specified without parsing. Every other input depends on the
        /// shape check and then on TryParse, whose success alone decides specified.
        /// </summary>
        private static DateTime ToDateTime(this string value, out bool specified)
        {
            specified = false;

            DateTime data = default(DateTime);
            if (string.IsNullOrWhiteSpace(value))
            {
                return data;
            }

            if (value.Equals(DateNullString))
            {
                specified = true;
                return data;
            }

            if (!value.IsValidDate())
            {
                return data;
            }

            specified = DateTime.TryParse(value, ExtensionConstants.GermanCultureInfo, DateTimeStyles.None, out data);
            return data;
        }


        /// <summary>
        /// Both the default date and an unspecified value map to null, so they are left out of the
        /// output.
        /// </summary>
        private static object ToObject(this DateTime value, bool specified)
        {
            if (value == default(DateTime) || !specified)
            {
                return null;
            }

            return value;
        }
    }
}
