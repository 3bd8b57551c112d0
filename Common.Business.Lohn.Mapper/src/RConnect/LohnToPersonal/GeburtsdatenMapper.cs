/*
 * Maps the birth data of a payroll account as a fixed sequence of key reads: birth name, date,
 * sex, place, country, name suffix and prefix word. The birth date string is examined twice: once
 * to flag an unknown date and once to convert it. The country goes through the XSD data provider
 * rather than a plain enum conversion. Map forwards to MapLazy since there are no nested objects.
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
            var geburtsdaten = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();

            geburtsdaten.Geburtsname = PersonalVersion.Daten("GebName");
            bool geburtsdatumHasValue;
            string gebDatum = PersonalVersion.Daten("GebDatum");

            // IsValidDate runs first, and && short-circuits, so StartsWith is only reached for
            // strings that IsValidDate accepted. A valid date beginning with
            // YearMonthUnknownString sets both unknown flags. Any other input leaves them at their
            // defaults.
            if (DateTimeExtension.IsValidDate(gebDatum) && gebDatum.StartsWith(DateTimeExtension.YearMonthUnknownString))
            {
                geburtsdaten.GeburtsdatumUnbekannt = true;
                geburtsdaten.GeburtsdatumUnbekanntSpecified = true;
            }

            // The date is converted even when it was flagged unknown above, so Geburtsdatum and
            // GeburtsdatumUnbekannt can both be set at once.
            geburtsdaten.Geburtsdatum = gebDatum.ToGeburtsdatum(out geburtsdatumHasValue);
            geburtsdaten.GeburtsdatumSpecified = geburtsdatumHasValue;

            bool geschlechtHasValue;
            // Each enum field below follows the same pattern: the conversion's out flag is copied
            // into the matching Specified property right after the value.
            geburtsdaten.Geschlecht = PersonalVersion.Daten("Geschlecht").ToEnum<GeschlechtSType>(out geschlechtHasValue);
            geburtsdaten.GeschlechtSpecified = geschlechtHasValue;

            geburtsdaten.Geburtsort = PersonalVersion.Daten("GebOrt");

            bool geburtslandHasValue;
            // The stored value is a country key, which is translated to LaenderkennzeichenSType
            // with the help of PersonalXsdDataProvider. The literal "Geburtsland" is passed to
            // that conversion as elementName.
            geburtsdaten.Geburtsland = PersonalVersion.Daten("GebLand").ToLaenderkennzeichenSTypeFromLaenderschluessel(elementName: "Geburtsland", PersonalXsdDataProvider, out geburtslandHasValue);
            geburtsdaten.GeburtslandSpecified = geburtslandHasValue;

            bool geburtsnamenszusatzHasValue;
            geburtsdaten.Geburtsnamenszusatz = PersonalVersion.Daten("GebZusatz").ToEnum<NamenszusatzSType>(out geburtsnamenszusatzHasValue);
            geburtsdaten.GeburtsnamenszusatzSpecified = geburtsnamenszusatzHasValue;

            bool geburtsvorsatzwortHasValue;
            geburtsdaten.Geburtsvorsatzwort = PersonalVersion.Daten("GebVorsatz").ToEnum<VorsatzwortSType>(out geburtsvorsatzwortHasValue);
            geburtsdaten.GeburtsvorsatzwortSpecified = geburtsvorsatzwortHasValue;

            return (T)Convert.ChangeType(value: geburtsdaten, conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
