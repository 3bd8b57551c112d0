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
        public XsdSimpleType(string name, XsdSimpleTypeRestriction restriction)
        {
            this.Name = name;
            this.Restriction = restriction;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Name des Typs.
        /// </summary>
        public string Name { get; private set; }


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
