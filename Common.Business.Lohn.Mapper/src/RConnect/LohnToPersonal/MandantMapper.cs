/*
 * Builds the client node (PersonalKundeMandant) of a Personal document from the current Mandant.
 * MapLazy sets only Id and Mandantennummer, which come from MandantId and MandantNr as strings.
 * Map starts from that node and adds the employee array. That array comes from an
 * ArbeitnehmerMapper that the constructor creates over the same four sources. MapToArray wraps one
 * full result in an array.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using System.Collections.Generic;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines PersonalKundeMandantObjekt. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandant.</typeparam>
    internal class MandantMapper<T> : LohnToPersonalMapper<T> 
        where T : PersonalKundeMandant
    {
        #region Felder

        private ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer> _arbeitnehmerMapper;

        #endregion Felder

        #region Konstruktoren

        internal MandantMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : 
            base(mandant, personal, personalVersion, personalXsdDataProvider) 
        {
            // The employee mapper gets the same mandant, personal and version as this mapper, so
            // the employees added by Map come from the same source as the client identifiers.
            this._arbeitnehmerMapper = new ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            // Map reuses MapLazy, so the two results differ only in the Arbeitnehmer array set
            // next.
            var mandant = (PersonalKundeMandant)MapLazy();
            mandant.Arbeitnehmer = _arbeitnehmerMapper.MapToArray();

            return (T)Convert.ChangeType(value: mandant, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandant()
                {
                    Id = this.Mandant.MandantId.ToString(),
                    Mandantennummer = this.Mandant.MandantNr.ToString()
                },
                conversionType: typeof(T));
        }

        /// <summary>
        /// Runs the full Map, employees included, and returns the result as an array of length one.
        /// </summary>
        internal PersonalKundeMandant[] MapToArray()
        {
            return new List<PersonalKundeMandant>() { Map() }.ToArray();
        }

        #endregion Methoden
    }
}
