namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System.Collections.Generic;
    using Common.Business.Lohn.Data.Contract;


    /// <summary>
    /// Die Länderkennzeichen mit ihren Anzeigetexten und Länderschlüsseln.
    /// </summary>
    public class LaenderkennzeichenXsdSimpleTypeRestriction : XsdSimpleTypeRestriction
    {
        #region Felder

        private readonly Dictionary<int, LaenderkennzeichenSType> _laenderkennzeichen = new Dictionary<int, LaenderkennzeichenSType>();


        private readonly Dictionary<LaenderkennzeichenSType, int> _laenderschluessel = new Dictionary<LaenderkennzeichenSType, int>();

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erstellt die Einschränkung aus den Aufzählungswerten und Paaren von Länderschlüssel und Länderkennzeichen.
        /// </summary>
        public LaenderkennzeichenXsdSimpleTypeRestriction(IEnumerable<KeyValuePair<string, string>> enumerations, IEnumerable<KeyValuePair<int, LaenderkennzeichenSType>> laenderschluessel)
            : base(enumerations)
        {
            foreach (var pair in laenderschluessel)
            {
                this._laenderkennzeichen.TryAdd(pair.Key, pair.Value);
                this._laenderschluessel.TryAdd(pair.Value, pair.Key);
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Sucht das Länderkennzeichen zu einem Länderschlüssel; false, wenn der Schlüssel unbekannt ist.
        /// </summary>
        public bool TryParseLaenderschluessel(int laenderschluessel, ref LaenderkennzeichenSType value)
        {
            LaenderkennzeichenSType laenderkennzeichen;
            if (!this._laenderkennzeichen.TryGetValue(laenderschluessel, out laenderkennzeichen))
            {
                return false;
            }

            value = laenderkennzeichen;
            return true;
        }


        /// <summary>
        /// Liefert den Länderschlüssel eines Länderkennzeichens; -1, wenn unbekannt.
        /// </summary>
        public int GetLaenderschluesselAsInt(LaenderkennzeichenSType value)
        {
            int laenderschluessel;
            if (!this._laenderschluessel.TryGetValue(value, out laenderschluessel))
            {
                return -1;
            }

            return laenderschluessel;
        }

        #endregion
    }
}
