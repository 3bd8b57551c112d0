/*
 * Builds the health-insurance part of an employee's SV data from one personnel version. MapLazy
 * reads three keyed values through PersonalVersion.Daten and converts each one with an extension
 * method that also reports, through an out flag, whether it produced a value. It then sets the
 * matching ...Specified property from that flag. Map only delegates to MapLazy, so each call
 * builds a new object and nothing is cached. The constructor forwards to LohnToPersonalMapper,
 * which throws ArgumentNullException for a null mandant, personal or personalVersion.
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
    /// Mapper zum Mappen eines KrankenversicherungSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung.</typeparam>
    internal class KrankenversicherungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
    {
        #region Konstruktoren

        internal KrankenversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool kvPrvGesamtbeitragHasValue;
            bool basisabsicherungHasValue;
            bool kvSchluesselHasValue;

            // Each flag is read only after its own conversion has run, so every value and its
            // Specified property come from the same call. For example, if ToEnumByXmlEnumAttribute
            // reports false for KVSchl, KvSchluesselSpecified is false. Convert.ChangeType returns
            // the instance unchanged when T is exactly this class.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung()
                {
                    KvPrvGesamtbeitrag = PersonalVersion.Daten("FrwKVBeitrag").ToNullableDecimal(out kvPrvGesamtbeitragHasValue),
                    KvPrvGesamtbeitragSpecified = kvPrvGesamtbeitragHasValue,
                    Basisabsicherung = PersonalVersion.Daten("ANPrivKV").ToNullableDecimal(out basisabsicherungHasValue),
                    BasisabsicherungSpecified = basisabsicherungHasValue,
                    KvSchluessel = PersonalVersion.Daten("KVSchl").ToEnumByXmlEnumAttribute<KvSchluesselSType>(out kvSchluesselHasValue),
                    KvSchluesselSpecified = kvSchluesselHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
