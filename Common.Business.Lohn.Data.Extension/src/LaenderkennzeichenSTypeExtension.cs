/*
 * Converts between text, numeric keys and LaenderkennzeichenSType values with the help of an
 * IPersonalXsdDataProvider. The element name selects an XSD simple type or element from the
 * provider. Its enumeration data turns incoming text into a member name, its restriction resolves
 * a numeric key, and the reverse lookup produces the text written out. The parsers report null or
 * blank input as specified with the default member and throw ArgumentNullException when the
 * element name or provider is missing. They leave specified false whenever a lookup step finds
 * nothing.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System;
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Provider.Contract;


    public static class LaenderkennzeichenSTypeExtension
    {
        /// <summary>
        /// The null check comes before the argument checks, so a null value never throws even when
        /// elementName or xsdDataProvider is missing.
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSType(this object value, string elementName, IPersonalXsdDataProvider xsdDataProvider, out bool specified)
        {
            specified = false;

            LaenderkennzeichenSType data = default(LaenderkennzeichenSType);
            if (value == null)
            {
                specified = true;
                return data;
            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }

            if (xsdDataProvider == null)
            {
                throw new ArgumentNullException("xsdDataProvider");
            }

            return value.ToString().ToLaenderkennzeichenSType(elementName, xsdDataProvider, out specified);
        }


        /// <summary>
        /// Translation takes three steps: the element's simple type maps the input to an
        /// enumeration value, that value must name a LaenderkennzeichenSType member, and only then
        /// is it parsed. A miss at any step returns the default member with specified false.
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSType(this string value, string elementName, IPersonalXsdDataProvider xsdDataProvider, out bool specified)
        {
            specified = false;

            LaenderkennzeichenSType data = default(LaenderkennzeichenSType);
            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return data;
            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }

            if (xsdDataProvider == null)
            {
                throw new ArgumentNullException("xsdDataProvider");
            }

            var simpleType = xsdDataProvider.FindSimpleTypeByElementName(elementName);
            if (simpleType == null)
            {
                return data;
            }

            string enumerationValue = simpleType.GetEnumerationValue(value);
            if (string.IsNullOrWhiteSpace(enumerationValue))
            {
                return data;
            }

            // Enum.IsDefined compares names case-sensitively, so the case-insensitive TryParse
            // below runs only on exact matches. Numeric strings, which TryParse would accept, are
            // turned away here.
            if (!Enum.IsDefined(typeof(LaenderkennzeichenSType), enumerationValue))
            {
                return data;
            }

            specified = Enum.TryParse(enumerationValue, true, out data);
            return data;
        }


        /// <summary>
        /// Only text that int.TryParse reads as an integer reaches the numeric overload. Anything
        /// else, such as "DE", returns the default member with specified false.
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSTypeFromLaenderschluessel(this string value, string elementName, IPersonalXsdDataProvider xsdDataProvider, out bool specified)
        {
            specified = false;

            LaenderkennzeichenSType data = default(LaenderkennzeichenSType);
            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return data;
            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }

            if (xsdDataProvider == null)
            {
                throw new ArgumentNullException("xsdDataProvider");
            }

            int intValue;
            bool isInteger = int.TryParse(value, out intValue);
            if (isInteger)
            {
                data = intValue.ToLaenderkennzeichenSTypeFromLaenderschluessel(elementName, xsdDataProvider, out specified);
            }

            return data;
        }


        /// <summary>
        /// The element's simple type restriction must be a
        /// LaenderkennzeichenXsdSimpleTypeRestriction. That restriction does the key lookup, writes
        /// the member into data through ref, and its return value alone sets specified.
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSTypeFromLaenderschluessel(this int value, string elementName, IPersonalXsdDataProvider xsdDataProvider, out bool specified)
        {
            specified = false;

            LaenderkennzeichenSType data = default(LaenderkennzeichenSType);
            if (string.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }

            if (xsdDataProvider == null)
            {
                throw new ArgumentNullException("xsdDataProvider");
            }

            var element = xsdDataProvider.FindElementByName(elementName);
            if (element == null)
            {
                return data;
            }

            if (element.SimpleType == null)
            {
                return data;
            }

            if (element.SimpleType.Restriction == null)
            {
                return data;
            }

            var laenderkennzeichenXsdSimpleTypeRestriction = element.SimpleType.Restriction as LaenderkennzeichenXsdSimpleTypeRestriction;
            if (laenderkennzeichenXsdSimpleTypeRestriction == null)
            {
                return data;
            }

            specified = laenderkennzeichenXsdSimpleTypeRestriction.TryParseLaenderschluessel(value, ref data);
            return data;
        }


        /// <summary>
        /// Unlike the parsers, this reverse conversion does not throw for a missing element name or
        /// provider. Every failed step, including an empty enumeration text, yields null so the
        /// field is left out.
        /// </summary>
        public static string ToObject(this LaenderkennzeichenSType value, string elementName, IPersonalXsdDataProvider xsdDataProvider, bool specified)
        {
            if (!specified)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                return null;
            }

            if (xsdDataProvider == null)
            {
                return null;
            }

            var simpleType = xsdDataProvider.FindSimpleTypeByElementName(elementName);
            if (simpleType == null)
            {
                return null;
            }

            var enumerationText = simpleType.GetEnumerationText(value.ToString());
            if (string.IsNullOrWhiteSpace(enumerationText))
            {
                return null;
            }

            return enumerationText;
        }
    }
}
