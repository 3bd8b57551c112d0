using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper
{
    /// <summary>
    /// Basisklasse aller Mapper, die mit den Schemadaten des Personals arbeiten.
    /// </summary>
    /// <typeparam name="T">Ergebnistyp des Mappers.</typeparam>
    internal abstract class Mapper<T> : Contract.IMapper<T>
    {
        #region Felder

        private IPersonalXsdDataProvider _personalXsdDataProvider;

        #endregion Felder

        #region Konstruktoren

        internal Mapper(IPersonalXsdDataProvider personalXsdDataProvider)
        {
            this._personalXsdDataProvider = personalXsdDataProvider;
        }

        #endregion Konstruktoren

        #region Properties

        /// <summary>
        /// Gibt den Provider der Schemadaten des Personals zurück, welcher übergeben wurde.
        /// </summary>
        protected IPersonalXsdDataProvider PersonalXsdDataProvider
        {
            get { return this._personalXsdDataProvider; }
        }

        #endregion Properties

        #region Methoden

        public abstract T Map();

        public abstract T MapLazy();

        #endregion Methoden
    }
}
