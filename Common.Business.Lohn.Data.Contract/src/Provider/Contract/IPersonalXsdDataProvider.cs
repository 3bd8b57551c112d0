namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert Elemente und einfache Typen des Personal-Schemas.
    /// </summary>
    public interface IPersonalXsdDataProvider
    {
        #region Methoden

        /// <summary>
        /// Sucht den einfachen Typ eines Elements über seinen Namen; null, wenn unbekannt.
        /// </summary>
        XsdSimpleType FindSimpleTypeByElementName(string elementName);


        /// <summary>
        /// Sucht den einfachen Typ eines Elements unter einem Elternelement; null, wenn unbekannt.
        /// </summary>
        XsdSimpleType FindSimpleTypeByElementName(string parentElementName, string elementName);


        /// <summary>
        /// Sucht ein Element über seinen Namen; null, wenn unbekannt.
        /// </summary>
        XsdElement FindElementByName(string elementName);

        #endregion
    }
}
