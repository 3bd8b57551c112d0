namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Ein einfacher Typ des Schemas.
    /// </summary>
    public class XsdSimpleType
    {
        #region Konstruktoren

        /// <summary>
        /// Erstellt einen einfachen Typ.
        /// </summary>
        public XsdSimpleType(XsdSimpleTypeRestriction restriction)
        {
            this.Restriction = restriction;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Einschränkung mit den Aufzählungswerten; null, wenn keine.
        /// </summary>
        public XsdSimpleTypeRestriction Restriction { get; private set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Liefert den Anzeigetext eines Aufzählungswerts; null, wenn unbekannt.
        /// </summary>
        public string GetEnumerationText(string value)
        {
            if (this.Restriction == null)
            {
                return null;
            }

            return this.Restriction.GetEnumerationText(value);
        }


        /// <summary>
        /// Liefert den Aufzählungswert zu einem Anzeigetext; null, wenn unbekannt.
        /// </summary>
        public string GetEnumerationValue(string text)
        {
            if (this.Restriction == null)
            {
                return null;
            }

            return this.Restriction.GetEnumerationValue(text);
        }

        #endregion
    }
}
