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
        public XsdElement(string name, XsdSimpleType simpleType)
        {
            this.Name = name;
            this.SimpleType = simpleType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Name des Elements.
        /// </summary>
        public string Name { get; private set; }


        /// <summary>
        /// Einfacher Typ des Elements; null bei komplexem Inhalt.
        /// </summary>
        public XsdSimpleType SimpleType { get; private set; }

        #endregion
    }
}
