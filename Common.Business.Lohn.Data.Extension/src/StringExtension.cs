/*
 * Replaces null, empty or whitespace-only values with a fallback text and passes other values
 * through unchanged. For example, "  " with fallback "-" gives "-", while " a " stays " a ".
 * Object inputs are checked after ToString.
 */
namespace Common.Business.Lohn.Data.Extension
{
    public static class StringExtension
    {
        public static string IsNullOrWhiteSpaceTo(this string value, string valueTo)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return valueTo;
            }

            return value;
        }


        public static string IsNullOrWhiteSpaceTo(this object value, string valueTo)
        {
            if (value == null)
            {
                return valueTo;
            }

            return value.ToString().IsNullOrWhiteSpaceTo(valueTo);
        }


        public static string IsNullOrWhiteSpaceToEmpty(this object value)
        {
            return value.IsNullOrWhiteSpaceTo(string.Empty);
        }


        public static string IsNullOrWhiteSpaceToEmpty(this string value)
        {
            return value.IsNullOrWhiteSpaceTo(string.Empty);
        }
    }
}
