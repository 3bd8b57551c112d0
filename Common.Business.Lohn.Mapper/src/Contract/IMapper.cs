namespace Common.Business.Lohn.Mapper.Contract
{
    /// <summary>
    /// Schnittstelle eines Mappers, der ein Objekt vom Typ <typeparamref name="T"/> erzeugt.
    /// </summary>
    /// <typeparam name="T">Ergebnistyp des Mappers.</typeparam>
    public interface IMapper<T>
    {
        #region Methoden

        /// <summary>
        /// Mappt das Objekt samt allen untergeordneten Objekten.
        /// </summary>
        T Map();

        /// <summary>
        /// Mappt nur die eigenen Werte des Objekts, ohne die untergeordneten Objekte.
        /// </summary>
        T MapLazy();

        #endregion Methoden
    }
}
