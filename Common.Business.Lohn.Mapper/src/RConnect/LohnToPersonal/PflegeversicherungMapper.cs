/*
 * Builds the care-insurance part of an employee's SV data from one personnel version. MapLazy
 * reads four keyed values through PersonalVersion.Daten and converts them to decimals, a boolean
 * or an enum resolved by XmlEnum attribute. Each conversion's out flag is copied into the paired
 * ...Specified property. Map only delegates to MapLazy, and null checks for the constructor
 * arguments happen in LohnToPersonalMapper.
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
    /// Mapper zum Mappen eines PflegeversicherungSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.</typeparam>
    internal class PflegeversicherungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
    {
        #region Konstruktoren

        internal PflegeversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool pvPrvGesamtbeitragHasValue;
            bool basisabsicherungHasValue;
            bool elterneigenschaftHasValue;
            bool pvSchluesselHasValue;
            
            // Elterneigenschaft is the only boolean here; it is read from the key
            // PVZuschlKinderlosBefr through ToNullableBoolean. If that conversion reports false
            // through its out flag, ElterneigenschaftSpecified is false whatever value was
            // returned. The instance is returned as T through Convert.ChangeType, which passes it
            // through unchanged when T is exactly this class.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung()
                {
                    PvPrvGesamtbeitrag = PersonalVersion.Daten("FrwPVBeitrag").ToNullableDecimal(out pvPrvGesamtbeitragHasValue),
                    PvPrvGesamtbeitragSpecified = pvPrvGesamtbeitragHasValue,
                    Basisabsicherung = PersonalVersion.Daten("ANPrivPV").ToNullableDecimal(out basisabsicherungHasValue),
                    BasisabsicherungSpecified = basisabsicherungHasValue,
                    Elterneigenschaft = PersonalVersion.Daten("PVZuschlKinderlosBefr").ToNullableBoolean(out elterneigenschaftHasValue),
                    ElterneigenschaftSpecified = elterneigenschaftHasValue,
                    PvSchluessel = PersonalVersion.Daten("PVSchl").ToEnumByXmlEnumAttribute<PvSchluesselSType>(out pvSchluesselHasValue),
                    PvSchluesselSpecified = pvSchluesselHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
