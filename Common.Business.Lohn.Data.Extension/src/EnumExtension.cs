/*
 * Maps strings to enum members and back. Parsing first tries the member name, ignoring case, and
 * then falls back to the names given in XmlEnumAttribute on the members. Output writes a member's
 * XmlEnumAttribute name when it has one and the member's own name otherwise. Null or blank input
 * is reported as specified with the default member.
 */
namespace Common.Business.Lohn.Data.Extension
{
    using System;
    using System.Xml.Serialization;


    public static class EnumExtension
    {
        public static TEnum ToEnum<TEnum>(this object value, out bool specified)
            where TEnum : struct
        {
            specified = false;

            if (value == null)
            {
                specified = true;
                return default(TEnum);
            }

            return value.ToString().ToEnum<TEnum>(out specified);
        }


        public static TEnum ToEnum<TEnum>(this string value, out bool specified)
            where TEnum : struct
        {
            specified = false;

            TEnum data = default(TEnum);
            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return data;
            }

            // The IsDefined check rejects inputs that TryParse accepts but that name no single
            // member, such as a number outside the defined values or a comma list. Those inputs go
            // on to the XmlEnumAttribute lookup, which resets specified.
            specified = Enum.TryParse(value, true, out data);
            if (specified)
            {
                if (Enum.IsDefined(typeof(TEnum), data))
                {
                    return data;
                }
            }

            return value.ToEnumByXmlEnumAttribute<TEnum>(out specified);
        }


        /// <summary>
        /// The comparison with the attribute name is exact and case-sensitive. If no member
        /// matches, the default member is returned with specified false.
        /// </summary>
        public static TEnum ToEnumByXmlEnumAttribute<TEnum>(this string value, out bool specified)
            where TEnum : struct
        {
            specified = false;

            TEnum data = default(TEnum);
            if (string.IsNullOrWhiteSpace(value))
            {
                specified = true;
                return data;
            }

            var fieldInfoArray = typeof(TEnum).GetFields();
            if (fieldInfoArray == null || fieldInfoArray.Length == 0)
            {
                return data;
            }

            foreach (var fieldInfo in fieldInfoArray)
            {
                if (!fieldInfo.IsDefined(typeof(XmlEnumAttribute), false))
                {
                    continue;
                }

                var customAttributeArray = fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false);
                if (customAttributeArray == null || customAttributeArray.Length == 0)
                {
                    continue;
                }

                var xmlEnumAttribute = (XmlEnumAttribute)customAttributeArray[0];
                string name = xmlEnumAttribute.Name;
                if (string.IsNullOrWhiteSpace(name))
                {
                    continue;
                }

                if (!value.Equals(name))
                {
                    continue;
                }

                // The field name is parsed back into a member value because the reflected field
                // carries only the name.
                if (Enum.IsDefined(typeof(TEnum), fieldInfo.Name))
                {
                    specified = Enum.TryParse(fieldInfo.Name, true, out data);
                    if (specified)
                    {
                        return data;
                    }
                }
            }

            return data;
        }


        /// <summary>
        /// Enum.ToString gives the member name, which is then looked up as a field. Combined flag
        /// values and undefined numbers have no such field and give null.
        /// </summary>
        public static string ToValue(this Enum value, bool specified)
        {
            if (value == null || !specified)
            {
                return null;
            }

            return value.ToString().ToValue(value.GetType());
        }


        private static string ToValue(this string value, Type type)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            var fieldInfo = type.GetField(value);
            if (fieldInfo != null)
            {
                if (!fieldInfo.IsDefined(typeof(XmlEnumAttribute), false))
                {
                    return value;
                }

                var customAttributeArray = fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false);
                if (customAttributeArray != null && customAttributeArray.Length > 0)
                {
                    var xmlEnumAttribute = (XmlEnumAttribute)customAttributeArray[0];
                    return xmlEnumAttribute.Name;
                }
            }

            return null;
        }
    }
}
