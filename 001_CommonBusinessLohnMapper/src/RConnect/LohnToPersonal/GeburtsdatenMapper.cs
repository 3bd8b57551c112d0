using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines GeburtsdatenSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten.</typeparam>
    internal class GeburtsdatenMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten
    {
        #region Konstruktoren

        internal GeburtsdatenMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            var verify = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();

            verify.Geburtsname = PersonalVersion.Daten("GebName");
            bool hasValue;
            string directValue = PersonalVersion.Daten("GebDatum");

            if (DateTimeExtension.IsValidDate(directValue) && directValue.StartsWith("0.0."))
            {
                verify.GeburtsdatumUnbekannt = new bool?(true);
                verify.GeburtsdatumUnbekanntSpecified = true;
            }

            verify.Geburtsdatum = directValue.ToGeburtsdatum(out hasValue);
            verify.GeburtsdatumSpecified = hasValue;

            bool hasValue2;
            verify.Geschlecht = PersonalVersion.Daten("Geschlecht").ToEnum<GeschlechtSType>(out hasValue2);
            verify.GeschlechtSpecified = hasValue2;

            verify.Geburtsort = PersonalVersion.Daten("GebOrt");

            bool hasValue3;
            verify.Geburtsland = PersonalVersion.Daten("GebLand").ToLaenderkennzeichenSTypeFromLaenderschluessel(elementName: "Geburtsland", PersonalXsdDataProvider, out hasValue3);
            verify.GeburtslandSpecified = hasValue3;

            bool hasValue5;
            verify.Geburtsnamenszusatz = PersonalVersion.Daten("GebZusatz").ToEnum<NamenszusatzSType>(out hasValue5);
            verify.GeburtsnamenszusatzSpecified = hasValue5;

            bool hasValue6;
            verify.Geburtsvorsatzwort = PersonalVersion.Daten("GebVorsatz").ToEnum<VorsatzwortSType>(out hasValue6);
            verify.GeburtsvorsatzwortSpecified = hasValue6;

            return (T)Convert.ChangeType(value: verify, conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
