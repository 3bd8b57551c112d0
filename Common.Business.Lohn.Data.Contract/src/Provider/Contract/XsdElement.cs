namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Ein Element des Schemas.
    /// </summary>
    public class XsdElement
    {
        #region Konstruktoren

        /// <summary>
        /// Erstellt ein Element.
        /// </summary>
        public XsdElement(XsdSimpleType simpleType)
        {
            this.SimpleType = simpleType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Einfacher Typ des Elements; null bei komplexem Inhalt.
        /// </summary>
        public XsdSimpleType SimpleType { get; private set; }

        #endregion
    }
}
