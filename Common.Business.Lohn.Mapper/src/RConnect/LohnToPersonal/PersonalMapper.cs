/*
 * Produces the top-level Personal object. MapLazy returns an empty Personal, while Map also
 * attaches the Kunde subtree. That subtree is built by a KundeMapper sharing this mapper's
 * mandant, personal, personal version and data provider.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines PersonalObjekt der Schnittstelle. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her Personal.</typeparam>
    internal class PersonalMapper<T> : LohnToPersonalMapper<T>
        where T : Personal
    {
        #region Felder

        private KundeMapper<PersonalKunde> _kundeMapper;

        #endregion Felder

        #region Konstruktoren

        internal PersonalMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            // Runs after the base constructor has already rejected null arguments, so the
            // KundeMapper is never created with a null mandant, personal or personal version.
            this._kundeMapper = new KundeMapper<PersonalKunde>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            // The cast holds because T is constrained to Personal. Kunde is filled only here, so
            // callers of MapLazy get a Personal without Kunde.
            var personal = (Personal)MapLazy();
            personal.Kunde = _kundeMapper.Map();

            return (T)Convert.ChangeType(value: personal, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            return (T)Convert.ChangeType(
                value: new Personal(),
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
