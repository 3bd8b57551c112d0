/*
 * Runs the mappers from MapperFactory on the sample payroll data and checks the resulting Personal
 * and LohnFirma objects. The sample is opened once through Bibliothek and closed again, so only
 * its loaded data is used. Tests read an employee by id and can override one data key through
 * Geaendert before mapping, so a single sample employee covers several input cases.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider;
using RConnect.Definitions;
using Xunit;

namespace Common.Business.Lohn.Mapper.Tests
{
    /// <summary>
    /// Die Abbildungen aus dem Lohnprogramm über den öffentlichen Einstieg, auf den Beispieldaten des Lohnprogramms
    /// (stubs/RConnect/sample.txt): Mitarbeiter zu Personal, Firma zu LohnFirma.
    /// </summary>
    [Collection("Lohnprogramm")]
    public class LohnprogrammTests
    {
        private static readonly XsdDataProvider Provider = new XsdDataProvider();

        // Geöffnet und gleich wieder geschlossen: die Daten bleiben lesbar, es läuft danach kein Lohnprogramm.
        private static readonly Bibliothek Beispiel = OpenAndClose(Path.Combine(AppContext.BaseDirectory, "sample.txt"));

        /// <summary>
        /// GetMandant returns null unless the sample's MandantNr is 1001, and a null here would
        /// make every GetPersonal and GetFirma call below return null.
        /// </summary>
        private static readonly IMandant Mandant = Beispiel.GetMandant(1001);

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with de-DE set.
        /// </summary>
        public LohnprogrammTests()
        {
            // Das Lohnprogramm schreibt seine Werte in deutscher Kultur; einige Mapper lesen mit der aktuellen Kultur.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        }

        #region Mitarbeiter zu Personal

        [Fact]
        public void LohnToPersonal_MapsTheSampleEmployee()
        {
            // Single() also asserts that employee 1 maps to exactly one Mandant, one Arbeitnehmer
            // and one Lohnkonto; the expected values are those of the sample file.
            var arbeitnehmer = Map("1").Kunde.Mandant.Single().Arbeitnehmer.Single();
            var lohnkonto = arbeitnehmer.Lohnkonto.Single();
            var svDaten = lohnkonto.SvDaten;

            Assert.Equal("00001", arbeitnehmer.Arbeitnehmernummer);
            Assert.Equal(("Max", "Mustermann", "Dr."), (lohnkonto.Name.Vorname, lohnkonto.Name.Familienname, lohnkonto.Name.Titel));
            Assert.Equal(new DateTime(1985, 3, 15), lohnkonto.Geburtsdaten.Geburtsdatum);
            Assert.Equal(GeschlechtSType.M, lohnkonto.Geburtsdaten.Geschlecht);
            Assert.Equal(("12150385M003", PersonengruppeSType.Item101), (svDaten.SvNummer, svDaten.Personengruppe));
            Assert.Equal(KvSchluesselSType.Item1, svDaten.Krankenversicherung.KvSchluessel);
            Assert.Equal(AvSchluesselSType.Item1, svDaten.Arbeitslosenversicherung.AvSchluessel);
            Assert.Equal(("87880235", ""), (svDaten.Krankenkasse.Betriebsnummer, svDaten.Versorgungswerk.Betriebsnummer));
            Assert.Equal(("Hauptstraße 5", LaenderkennzeichenSType.D), (lohnkonto.Adresse.StrasseHausnummer, lohnkonto.Adresse.Land));
            Assert.Equal("DE89720500001234567890", lohnkonto.Bankverbindung.Iban);
            Assert.Equal("DE27600100700009876543", arbeitnehmer.Vwl1.Bankverbindung.Iban);
            // Sequence equality, so the salary entries must come in this order.
            Assert.Equal(new[] { Zyklus.Monatlich, Zyklus.Jaehrlich }, lohnkonto.Gehaltsdaten.Select(e => e.Zyklus));
            Assert.Empty(lohnkonto.Stundenlohn);
            // Employee 1 has no hourly wage, while employee 2 has exactly one, at 14.75.
            Assert.Equal(14.75m, Lohnkonto(Map("2")).Stundenlohn.Single().Betrag);
        }

        [Theory]
        [InlineData("2", LaenderkennzeichenSType.A)]
        public void Geburtsland_ComesFromTheLaenderschluessel(string personalId, LaenderkennzeichenSType geburtsland)
        {
            var geburtsdaten = Lohnkonto(Map(personalId)).Geburtsdaten;

            Assert.Equal(geburtsland, geburtsdaten.Geburtsland);
            // The flag must be set as well; with XmlSerializer a false Specified flag leaves
            // Geburtsland out of the document.
            Assert.True(geburtsdaten.GeburtslandSpecified);
        }

        [Theory]
        [InlineData("4", true, 0.95)]
        [InlineData("1", false, 0)]
        public void Lohnsteuerfaktor_IsReadOnlyForTaxClassIV(string steuerklasse, bool specified, decimal faktor)
        {
            // Only the Steuerklasse key is overridden: class 4 yields factor 0.95 with its flag
            // set, while class 1 leaves the factor unset and at 0.
            var steuerdaten = Lohnkonto(Map("1", "Steuerklasse", steuerklasse)).Steuerdaten;

            Assert.Equal((specified, faktor), (steuerdaten.LohnsteuerfaktorSpecified, steuerdaten.Lohnsteuerfaktor));
        }

        [Fact]
        public void Kinderfreibetrag_WithoutValueIsZero()
        {
            var steuerdaten = Lohnkonto(Map("1", "AnzKiFreibetr", "")).Steuerdaten;

            // An empty AnzKiFreibetr still gives a specified Kinderfreibetrag of 0 rather than
            // leaving it out.
            Assert.Equal((true, 0m), (steuerdaten.KinderfreibetragSpecified, steuerdaten.Kinderfreibetrag));
        }

        [Theory]
        [InlineData("", HauptbeschaeftigungSType.Position1_Bestand)]
        [InlineData("0", HauptbeschaeftigungSType.Position2_BeiDemHauptTaetigkeiten)]
        [InlineData("1", HauptbeschaeftigungSType.Position3_Nebenbeschaeftigung)]
        public void Hauptbeschaeftigung_FollowsTheInverseFlagNebenbeschaeftigung(string nebenbeschaeftigung, HauptbeschaeftigungSType expected)
        {
            // An empty Nebenbeschaeftigung gives Position1, "0" gives Position2 and "1" gives
            // Position3.
            Assert.Equal(expected, Lohnkonto(Map("1", "Nebenbeschaeftigung", nebenbeschaeftigung)).Hauptbeschaeftigung);
        }

        #endregion

        #region Firma zu LohnFirma

        [Fact]
        public void LohnToLohnFirma_MapsTheFirmWithTheNextMonthsPlan()
        {
            // The expected plan 5 comes from the sample's IndivLAPlan#MM.yyyy entries;
            // GetIndividuellenLAPlan returns the latest of these whose month is not after the
            // month the mapper asks about.
            var firma = MapFirma(new DateTime(2025, 6, 1));

            Assert.Equal("Muster Maschinenbau GmbH", firma.Bezeichnung1);
            Assert.Equal("5", firma.IndivLAPlan.Nummer);
            // The first Betrieb is flagged as the main one and carries the number 12345678.
            Assert.True(firma.Betrieb[0].isHauptbetrieb);
            Assert.Equal("12345678", firma.Betrieb[0].Betriebsnummer);
        }

        [Theory]
        [InlineData(2019, 12, "12345678,23456789,34567890")]
        [InlineData(2020, 1, "12345678,23456789")]
        public void Betriebsstaetten_OnlyThoseStillValidInTheBillingMonth(int jahr, int monat, string betriebsnummern)
        {
            var firma = MapFirma(new DateTime(jahr, monat, 1));

            // The numbers are joined in output order, so this also checks the order; the third
            // Betriebsstätte appears for December 2019 but not for January 2020.
            Assert.Equal(betriebsnummern, string.Join(",", firma.Betrieb.Select(b => b.Betriebsnummer)));
        }

        #endregion

        #region Hilfen

        private static Bibliothek OpenAndClose(string datei)
        {
            // Open makes this the running library, and Close clears that again because it is the
            // same instance; Close leaves the loaded sections in place, so GetMandant, GetPersonal
            // and GetFirma still work afterwards.
            var bibliothek = Bibliothek.Open(datei);
            bibliothek.Close();
            return bibliothek;
        }

        internal static Personal Map(string personalId, string key = null, string value = null)
        {
            // An id without a "Personal <id>" section gives null here, and GetPersonalVersion then
            // fails on the cast with a NullReferenceException.
            var personal = Beispiel.GetPersonal(Mandant, personalId);
            IPersonalVersion version = Beispiel.GetPersonalVersion(personal);
            // Without a key, the employee's data goes to the mapper unchanged.
            if (key != null)
                version = new Geaendert(version, key, value);

            return MapperFactory.CreateLohnToPersonal(Mandant, personal, version, Provider).Map();
        }

        private static PersonalKundeMandantArbeitnehmerLohnkonto Lohnkonto(Personal personal)
        {
            return personal.Kunde.Mandant.Single().Arbeitnehmer.Single().Lohnkonto.Single();
        }

        private static LohnFirma MapFirma(DateTime abrechnungsMonat)
        {
            return MapperFactory.CreateLohnToLohnFirma(Mandant, Beispiel.GetFirma(Mandant), abrechnungsMonat, Provider).Map();
        }

        // Die Daten eines Mitarbeiters mit einem geänderten Wert.
        private sealed class Geaendert : IPersonalVersion
        {
            private readonly IPersonalVersion _version;
            private readonly string _key;
            private readonly string _value;

            internal Geaendert(IPersonalVersion version, string key, string value)
            {
                _version = version;
                _key = key;
                _value = value;
            }

            /// <summary>
            /// The key is compared ordinally, so only that one exact key is replaced and every
            /// other read falls through to the sample data.
            /// </summary>
            public string Daten(string key) => key == _key ? _value : _version.Daten(key);
        }

        #endregion
    }
}
