/*
 * Builds one employee record: MapLazy fills the employee number and the employer share of
 * capital-forming benefits from PersonalVersion, and Map adds the payroll account from a nested
 * LohnkontoMapper and three fixed capital-forming benefit blocks, each with its own bank details.
 * Every value is read by key from PersonalVersion. The benefit keys carry a position suffix #1 to
 * #3, and MapVwlBankverbindung reuses that suffix for the bank keys. MapToArray wraps a single Map
 * result for callers that need an array.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines PersonalKundeMandantArbeitnehmer samt Lohnkonto und vermögenswirksamen Leistungen. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmer.</typeparam>
    internal class ArbeitnehmerMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmer
    {
        #region Felder

        /// <summary>
        /// Created once in the constructor with the same four arguments as this mapper, so the
        /// payroll account reads from the same PersonalVersion as the employee fields.
        /// </summary>
        private LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto> _lohnkontoMapper;

        #endregion Felder

        #region Konstruktoren

        internal ArbeitnehmerMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            this._lohnkontoMapper = new LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            // MapLazy supplies the scalar fields, and the cast to the concrete type lets the
            // nested objects be set before the result is converted back to T.
            var arbeitnehmer = (PersonalKundeMandantArbeitnehmer)MapLazy();
            // Lohnkonto becomes an array holding exactly the one account built by the nested
            // mapper.
            arbeitnehmer.Lohnkonto = _lohnkontoMapper.MapToArray();

            // One flag is shared by all conversions below. Object initializer assignments run in
            // order, so each Specified property takes the flag written by the conversion just
            // before it. Moving a Specified line away from its value would pair it with the wrong
            // conversion. All three blocks are created even when their keys hold nothing.
            bool hasValue;

            // $VWLEmpfaenger#1 ... $VWLEnde#1
            arbeitnehmer.Vwl1 = new PersonalKundeMandantArbeitnehmerVwl1()
            {
                Empfaenger = PersonalVersion.Daten("VWLEmpfaenger#1"),
                Vertragsnummer = PersonalVersion.Daten("VWLVertragsnr#1"),
                Sparbetrag = PersonalVersion.Daten("VWLSparbetrag#1").ToNullableDecimal(out hasValue),
                SparbetragSpecified = hasValue,
                Zahlungsbeginn = PersonalVersion.Daten("VWLBeginn#1").ToNullableDateTime(out hasValue),
                ZahlungsbeginnSpecified = hasValue,
                Zahlungsende = PersonalVersion.Daten("VWLEnde#1").ToNullableDateTime(out hasValue),
                ZahlungsendeSpecified = hasValue,
                Bankverbindung = MapVwlBankverbindung(1)
            };

            // $VWLEmpfaenger#2 ... $VWLEnde#2
            arbeitnehmer.Vwl2 = new PersonalKundeMandantArbeitnehmerVwl2()
            {
                Empfaenger = PersonalVersion.Daten("VWLEmpfaenger#2"),
                Vertragsnummer = PersonalVersion.Daten("VWLVertragsnr#2"),
                Sparbetrag = PersonalVersion.Daten("VWLSparbetrag#2").ToNullableDecimal(out hasValue),
                SparbetragSpecified = hasValue,
                Zahlungsbeginn = PersonalVersion.Daten("VWLBeginn#2").ToNullableDateTime(out hasValue),
                ZahlungsbeginnSpecified = hasValue,
                Zahlungsende = PersonalVersion.Daten("VWLEnde#2").ToNullableDateTime(out hasValue),
                ZahlungsendeSpecified = hasValue,
                Bankverbindung = MapVwlBankverbindung(2)
            };

            // $VWLEmpfaenger#3 ... $VWLEnde#3
            arbeitnehmer.Vwl3 = new PersonalKundeMandantArbeitnehmerVwl3()
            {
                Empfaenger = PersonalVersion.Daten("VWLEmpfaenger#3"),
                Vertragsnummer = PersonalVersion.Daten("VWLVertragsnr#3"),
                Sparbetrag = PersonalVersion.Daten("VWLSparbetrag#3").ToNullableDecimal(out hasValue),
                SparbetragSpecified = hasValue,
                Zahlungsbeginn = PersonalVersion.Daten("VWLBeginn#3").ToNullableDateTime(out hasValue),
                ZahlungsbeginnSpecified = hasValue,
                Zahlungsende = PersonalVersion.Daten("VWLEnde#3").ToNullableDateTime(out hasValue),
                ZahlungsendeSpecified = hasValue,
                Bankverbindung = MapVwlBankverbindung(3)
            };

            // Convert.ChangeType hands back the object as is when it already has type T, which
            // holds when T is PersonalKundeMandantArbeitnehmer itself.
            return (T)Convert.ChangeType(value: arbeitnehmer, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            bool vwlAgAnteilHasValue;

            // Only the top-level scalar fields are set here. Lohnkonto and the Vwl blocks stay
            // unset, so a caller using MapLazy alone gets no nested data.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmer()
                {
                    Arbeitnehmernummer = PersonalVersion.Daten("Arbeitnehmernummer"),
                    VwlAgAnteil = PersonalVersion.Daten("VwlAgAnteil").ToNullableDecimal(out vwlAgAnteilHasValue),
                    VwlAgAnteilSpecified = vwlAgAnteilHasValue
                },
                conversionType: typeof(T));
        }

        internal PersonalKundeMandantArbeitnehmer[] MapToArray()
        {
            // Returns an array of length one.
            return new List<PersonalKundeMandantArbeitnehmer>() { Map() }.ToArray();
        }

        /// <summary>
        /// Mappt die Bankverbindung der vermögenswirksamen Leistung an der Position (Schlüssel#Position).
        /// </summary>
        private BankverbindungCType MapVwlBankverbindung(int position)
        {
            // The position selects the suffix: position 2 reads VWLBLZ#2, VWLKontonummer#2,
            // VWLIBAN#2, VWLBIC#2 and VWLKontoinhaber#2. The values are copied as strings without
            // conversion, and a new object is returned on every call.
            return new BankverbindungCType()
            {
                Bankleitzahl = PersonalVersion.Daten($"VWLBLZ#{position}"),
                Kontonummer = PersonalVersion.Daten($"VWLKontonummer#{position}"),
                Iban = PersonalVersion.Daten($"VWLIBAN#{position}"),
                Bic = PersonalVersion.Daten($"VWLBIC#{position}"),
                Kontoinhaber = PersonalVersion.Daten($"VWLKontoinhaber#{position}")
            };
        }

        #endregion Methoden
    }
}
