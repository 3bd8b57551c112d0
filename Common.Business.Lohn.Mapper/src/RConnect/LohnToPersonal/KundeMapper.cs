/*
 * Maps the top of the personnel hierarchy. MapLazy creates an empty PersonalKunde, and Map
 * attaches the array produced by a MandantMapper built with the same four arguments. The customer
 * object itself carries no data read from PersonalVersion.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines PersonalObjekt. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKunde.</typeparam>
    internal class KundeMapper<T> : LohnToPersonalMapper<T> 
        where T : PersonalKunde
    {
        #region Felder

        private MandantMapper<PersonalKundeMandant> _mandantMapper;

        #endregion Felder

        #region Konstruktoren

        internal KundeMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : 
            base(mandant, personal, personalVersion, personalXsdDataProvider) 
        {
            // Built with the same four arguments as this mapper, so the Mandant part reads from
            // the same PersonalVersion.
            this._mandantMapper = new MandantMapper<PersonalKundeMandant>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            var kunde = (PersonalKunde)MapLazy();
            // The cast to the concrete type is needed to set Mandant before the object is
            // converted back to T.
            kunde.Mandant = _mandantMapper.MapToArray();

            return (T)Convert.ChangeType(value: kunde, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            // Nothing is read here, so a caller using MapLazy alone receives a customer without
            // any Mandant.
            return (T)Convert.ChangeType(
                value: new PersonalKunde(),
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
