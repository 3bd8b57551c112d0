namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System.Collections.Generic;


    /// <summary>
    /// Die Aufzählungswerte eines einfachen Typs mit ihren Anzeigetexten.
    /// </summary>
    public class XsdSimpleTypeRestriction
    {
        #region Felder

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();


        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erstellt die Einschränkung aus Paaren von Aufzählungswert und Anzeigetext.
        /// </summary>
        public XsdSimpleTypeRestriction(IEnumerable<KeyValuePair<string, string>> enumerations)
        {
            foreach (var enumeration in enumerations)
            {
                this._texts.TryAdd(enumeration.Key, enumeration.Value);
                this._values.TryAdd(enumeration.Value, enumeration.Key);
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Liefert den Anzeigetext eines Aufzählungswerts; null, wenn unbekannt.
        /// </summary>
        public string GetEnumerationText(string value)
        {
            string text;
            if (value == null || !this._texts.TryGetValue(value, out text))
            {
                return null;
            }

            return text;
        }


        /// <summary>
        /// Liefert den Aufzählungswert zu einem Anzeigetext; null, wenn unbekannt.
        /// </summary>
        public string GetEnumerationValue(string text)
        {
            string value;
            if (text == null || !this._values.TryGetValue(text, out value))
            {
                return null;
            }

            return value;
        }

        #endregion
    }
}
