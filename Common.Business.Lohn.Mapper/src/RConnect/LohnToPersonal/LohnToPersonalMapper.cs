using System;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    ///  Übergabeklasse für alle Mapper des LohnToPersonal-Namensraums
    /// </summary>
    /// <typeparam name="T">Herkunftstyp -> von einer vorherigen RConnectValue-Objektklasse</typeparam>
    internal abstract class LohnToPersonalMapper<T> : Mapper<T>
    {
        #region Felder

        private IMandant _mandant;
        private IPersonal _personal;
        private IPersonalVersion _personalVersion;

        #endregion Felder

        #region Konstruktoren

        internal LohnToPersonalMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(personalXsdDataProvider)
        {
            if (mandant is null)
                throw new ArgumentNullException(nameof(mandant));
            if (personal is null)
                throw new ArgumentNullException(nameof(personal));
            if (personalVersion is null)
                throw new ArgumentNullException(nameof(personalVersion));

            this._mandant = mandant;
            this._personal = personal;
            this._personalVersion = personalVersion;
        }

        #endregion Konstruktoren

        #region Properties

        /// <summary>
        /// Gibt den Lohnmandanten zurück, welcher übergeben wurde.
        /// </summary>
        protected IMandant Mandant
        {
            get { return this._mandant; }
        }

        /// <summary>
        /// Gibt das Personal zurück, welches übergeben wurde.
        /// </summary>
        protected IPersonal Personal
        {
            get { return this._personal; }
        }

        /// <summary>
        /// Gibt die PersonalVersion zurück, welche übergeben wurde.
        /// </summary>
        protected IPersonalVersion PersonalVersion
        {
            get { return this._personalVersion; }
        }

        #endregion Properties
    }
}
