/*
 * Builds the severe-disability block of an employee's Lohnkonto from one personnel version.
 * MapLazy reads nine keyed values through PersonalVersion.Daten: three become enums via ToEnum,
 * four become nullable dates via ToNullableDateTime, and the seat and file reference are copied as
 * raw strings. Map delegates to MapLazy, so a new object is built on every call.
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
    /// Mapper zum Mappen einer SB-PersonengruppeSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.</typeparam>
    internal class SchwerbehinderungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung
    {
        #region Konstruktoren

        /// <summary>
        /// Only forwards to LohnToPersonalMapper, which throws ArgumentNullException for a null
        /// mandant, personal or personalVersion.
        /// </summary>
        internal SchwerbehinderungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool personengruppeHasValue;
            bool wochenarbeitszeitHasValue;
            bool dienststelleHasValue;
            bool gueltigAbHasValue;
            bool gueltigBisHasValue;
            bool ausbildungsbeginnHasValue;
            bool ausbildungsendeHasValue;

            // The seven flags declared above receive the out results, so each converted value and
            // its ...Specified property come from the same call. DienststelleSitz and Aktenzeichen
            // have no flag. Each date is converted on its own, so one date of the
            // GueltigAb/GueltigBis or Ausbildungsbeginn/Ausbildungsende pair can be specified
            // while its partner is not. Convert.ChangeType returns the instance unchanged when T
            // is exactly this class.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung()
                {
                    SbPersonengruppe = PersonalVersion.Daten("SchBePersgruppe").ToEnum<SBPersonengruppeSType>(out personengruppeHasValue),
                    SbPersonengruppeSpecified = personengruppeHasValue,
                    SbWochenarbeitszeit = PersonalVersion.Daten("SchBeWoArbeitz").ToEnum<SBWochenarbeitszeitSType>(out wochenarbeitszeitHasValue),
                    SbWochenarbeitszeitSpecified = wochenarbeitszeitHasValue,
                    Dienststelle = PersonalVersion.Daten("SchBeDienststel").ToEnum<DienststelleSType>(out dienststelleHasValue),
                    DienststelleSpecified = dienststelleHasValue,
                    DienststelleSitz = this.PersonalVersion.Daten("SchBeSitz"),
                    Aktenzeichen = this.PersonalVersion.Daten("SchBeAktzeichen"),
                    SbGueltigAb = PersonalVersion.Daten("SchBeGueltigAb").ToNullableDateTime(out gueltigAbHasValue),
                    SbGueltigAbSpecified = gueltigAbHasValue,
                    SbGueltigBis = PersonalVersion.Daten("SchBeGueltigBis").ToNullableDateTime(out gueltigBisHasValue),
                    SbGueltigBisSpecified = gueltigBisHasValue,
                    SbAusbildungsbeginn = PersonalVersion.Daten("SchBeAusbBeginn").ToNullableDateTime(out ausbildungsbeginnHasValue),
                    SbAusbildungsbeginnSpecified = ausbildungsbeginnHasValue,
                    SbAusbildungsende = PersonalVersion.Daten("SchBeAusbEnde").ToNullableDateTime(out ausbildungsendeHasValue),
                    SbAusbildungsendeSpecified = ausbildungsendeHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
