/*
 * Builds the pension-insurance part of an employee's SV data from one personnel version. Map
 * delegates to MapLazy, which reads two keyed values and builds a new object on each call.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines RentenversicherungSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.</typeparam>
    internal class RentenversicherungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
    {
        #region Konstruktoren

        internal RentenversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool rvSchluesselHasValue;
            bool rvFrwZusatzzahlungHasValue;

            // RvSchluessel comes from RVSchl through ToEnumByXmlEnumAttribute, and
            // RvFrwZusatzzahlung comes from HVBeitrag through ToNullableDecimal. Each out flag is
            // written to its ...Specified property right after its value, so both members of a
            // pair are set from the same conversion. Convert.ChangeType returns the instance
            // unchanged when T is exactly this class.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung()
                {
                    RvSchluessel = PersonalVersion.Daten("RVSchl").ToEnumByXmlEnumAttribute<RvSchluesselSType>(out rvSchluesselHasValue),
                    RvSchluesselSpecified = rvSchluesselHasValue,
                    RvFrwZusatzzahlung = PersonalVersion.Daten("HVBeitrag").ToNullableDecimal(out rvFrwZusatzzahlungHasValue),
                    RvFrwZusatzzahlungSpecified = rvFrwZusatzzahlungHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
