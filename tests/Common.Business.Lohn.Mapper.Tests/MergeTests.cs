/*
 * Builds an external personal record in code and runs it through the mapper factory's three
 * directions: personal to comparison rows, rows back to personal, and rows to payroll import
 * records. Rows and Imports chain these steps. Imports always builds its rows from the external
 * record alone, and every mapping shares one XsdDataProvider. The row tests check ids, import
 * names and positions, ordering and blanking, and the import tests check the header records and
 * the payroll text format of each value. One test opens the payroll program through a temporary
 * settings file, then closes it and checks that the Kassen names are gone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider;
using RConnect.Definitions;
using Xunit;

namespace Common.Business.Lohn.Mapper.Tests
{
    /// <summary>
    /// Tests, die das laufende Lohnprogramm (Bibliothek.Running) öffnen oder über den Mapper befragen, laufen nicht
    /// parallel zu anderen.
    /// </summary>
    [CollectionDefinition("Lohnprogramm", DisableParallelization = true)]
    public class LohnprogrammCollection
    {
    }

    /// <summary>
    /// Die Merge-Abbildungen über den öffentlichen Einstieg: externes und internes Personal zu Vergleichszeilen,
    /// Vergleichszeilen zu Personal und zu Importsätzen.
    /// </summary>
    [Collection("Lohnprogramm")]
    public class MergeTests
    {
        /// <summary>
        /// Every row Id starts with this prefix, so the test data names a row only by the part
        /// after it; "Arbeitnehmernummer" stands for the full Id.
        /// </summary>
        private const string Arbeitnehmer = "Personal.Kunde.Mandant.Arbeitnehmer.";

        /// <summary>
        /// It is static, so one provider instance serves every mapping in every test of the class.
        /// </summary>
        private static readonly XsdDataProvider Provider = new XsdDataProvider();

        #region Vergleichszeilen

        /// <summary>
        /// The position is -1 for plain fields; other fields carry a positive one, for example 2
        /// for Telefonnummer2 and 1 for the first Stundenlohn. The Vwl1 row is expected even though
        /// Extern fills only Vwl2, so a row exists for a field that has no value.
        /// </summary>
        [Theory]
        [InlineData("Arbeitnehmernummer", "Arbeitnehmernummer", -1)]
        [InlineData("Lohnkonto.Telefonnummer2", "TelefonNummer", 2)]
        [InlineData("Lohnkonto.Stundenlohn[0].Betrag", "Lohnsatz", 1)]
        [InlineData("Lohnkonto.Steuerdaten.Lohnsteuerklasse", "Steuerklasse", -1)]
        [InlineData("Lohnkonto.SvDaten.Arbeitslosenversicherung.AvSchluessel", "AVSchl", -1)]
        [InlineData("Lohnkonto.Kostenrechnung.Kostenstelle", "Kostenstelle", -1)]
        [InlineData("Vwl1.Bankverbindung.Iban", "VWLIBAN", 1)]
        public void Rows_CarryTheMirrorsIdAndThePayrollKey(string id, string importName, int position)
        {
            // Assert.Single fails both when no row and when several rows carry the Id.
            var row = Assert.Single(Rows(Extern(), null), r => r.Id == Arbeitnehmer + id);

            Assert.Equal(importName, row.ImportName);
            Assert.Equal(position, row.ImportPosition);
        }

        [Fact]
        public void Rows_AreUniqueAndSortedByGroupAndOrder()
        {
            var rows = Rows(Extern(), null);

            // Comparing the count of distinct Ids with the count of all rows proves that no Id
            // appears twice.
            Assert.Equal(rows.Count, rows.Select(r => r.Id).Distinct().Count());
            Assert.All(rows, r => Assert.False(string.IsNullOrEmpty(r.GroupLabel), r.Id));
            Assert.All(rows, r => Assert.NotEqual(int.MaxValue, r.Order));
            // OrderBy and ThenBy are stable, so the sequences are equal only if the rows already
            // come sorted by GroupOrder and then by Order.
            Assert.Equal(rows.OrderBy(r => r.GroupOrder).ThenBy(r => r.Order), rows);
            // The employee number is expected as the very first row.
            Assert.Equal(Arbeitnehmer + "Arbeitnehmernummer", rows[0].Id);
        }

        [Fact]
        public void Rows_WithoutImportName_AreBlankedAndReadOnly()
        {
            var personal = Extern();
            // The same record is passed as both the external and the internal side, and exactly
            // one row then has no import name.
            var rows = Rows(personal, personal).Where(r => string.IsNullOrWhiteSpace(r.ImportName)).ToList();

            var row = Assert.Single(rows);
            Assert.Equal(Arbeitnehmer + "Lohnkonto.Steuerdaten.isHinzurechnungsbetrag", row.Id);
            // Extern sets isHinzurechnungsbetrag to true, yet the row shows false on both the
            // internal and the use side, and its use and accept flags are locked, so this value
            // cannot be taken over.
            Assert.Equal(false, row.ValueIntern);
            Assert.Equal(false, row.ValueUse);
            Assert.True(row.IsValueUseReadOnly && row.IsNotAccept && row.IsNotAcceptReadOnly);
            Assert.False(row.IsMergeable);
        }

        [Fact]
        public void Rows_LookUpTheKassenNamesInThePayrollProgram()
        {
            var personalExtern = Extern();
            var svDaten = Lohnkonto(personalExtern).SvDaten;
            // These Betriebsnummer values are the keys of the Krankenkassen section written below,
            // and each row's external value is expected to be the name filed under its key.
            svDaten.Krankenkasse = new KasseCType { Betriebsnummer = "15027365" };
            svDaten.Versorgungswerk = new KasseCType { Betriebsnummer = "87880235" };

            var datei = Path.GetTempFileName();
            var bibliothek = default(Bibliothek);
            try
            {
                // A minimal settings file: a Mandant section with id and number, and a
                // Krankenkassen section that maps each Betriebsnummer to a name.
                File.WriteAllText(datei, "[Mandant]\nMandantId=1\nMandantNr=1001\n[Krankenkassen]\n87880235=AOK Bayern\n15027365=Techniker Krankenkasse\n");
                bibliothek = Bibliothek.Open(datei);

                var rows = Rows(personalExtern, null);

                Assert.Equal("Techniker Krankenkasse", Row(rows, "Lohnkonto.SvDaten.Krankenkasse.Name").ValueExtern);
                Assert.Equal("AOK Bayern", Row(rows, "Lohnkonto.SvDaten.Versorgungswerk.Name").ValueExtern);
            }
            finally
            {
                // Closing and deleting in finally means a failed assertion cannot leave the
                // program open for the next test in the collection.
                bibliothek?.Close();
                File.Delete(datei);
            }

            // With the program closed again, the same lookup yields an empty string instead of a
            // name.
            Assert.Equal(string.Empty, Row(Rows(personalExtern, null), "Lohnkonto.SvDaten.Krankenkasse.Name").ValueExtern);
        }

        #endregion

        #region Zurück zum Personal

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void ModelsToPersonal_RoundTripsTheValuesTakenOver(string personalId)
        {
            // A fixed German culture makes the interpolated value strings compared below
            // independent of the machine running the test.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            var rows = Rows(LohnprogrammTests.Map(personalId), null);

            // Mandant 1001, employee id "1" and 1 March 2025 are passed in, and the result must
            // carry the id "1" for both personalId cases.
            var personal = MapperFactory.CreateModelsToPersonal(1001, "1", new DateTime(2025, 3, 1), rows, Provider).Map();

            Assert.Equal("1", personal.Kunde.Mandant[0].Arbeitnehmer[0].Id);
            var again = Rows(personal, null);
            // Maps the rebuilt record to rows again. Each ValueUse from the first pass must
            // reappear as ValueExtern, under the same Id and in the same order; interpolation
            // turns nulls into empty strings on both sides.
            Assert.Equal(rows.Select(r => (r.Id, $"{r.ValueUse}")), again.Select(r => (r.Id, $"{r.ValueExtern}")));
        }

        #endregion

        #region Importsätze

        [Fact]
        public void Import_StartsWithTheHeaderRecords_AndLeavesOutKassenNamesAndNulls()
        {
            var imports = Imports(Extern());

            // The first four records are headers, taken from the arguments in Imports: Firma
            // carries 1001, AbrMonat formats 1 March 2025 as "2025.03", and NetworkmemberId
            // carries "NM-1".
            Assert.Equal(new[] { ("Firma", "1001"), ("AbrMonat", "2025.03"), ("NetworkmemberId", "NM-1"), ("Sofortmeldung", "1") },
                imports.Take(4).Select(i => (i.Name, i.Value)));
            // A KVKasseBetrNr record is present even though Extern leaves SvDaten empty, while
            // both Kassen name records are dropped, and no record carries null.
            Assert.Contains(imports, i => i.Name == "KVKasseBetrNr");
            Assert.DoesNotContain(imports, i => i.Name == "KVKasseBez" || i.Name == "RVKasseBez");
            Assert.All(imports, i => Assert.NotNull(i.Value));
        }

        /// <summary>
        /// Dates are written as dd.MM.yyyy. Decimals use a comma, with two places for hours (38.5
        /// becomes "38,50") but three for the factor (0.912 becomes "0,912"). Booleans become "1"
        /// or "0" and tax class Item4 becomes "4". The same country A goes out as "A" for Land but
        /// as "151" for GebLand, and the IBAN from Vwl2 lands at position 2.
        /// </summary>
        [Theory]
        [InlineData("Eintritt", -1, "01.04.2010")]
        [InlineData("Wochenarbeitszeit", -1, "38,50")]
        [InlineData("Faktor§3", -1, "0,912")]
        [InlineData("Familienstand", -1, "1")]
        [InlineData("BefreiungRV2013", -1, "0")]
        [InlineData("Steuerklasse", -1, "4")]
        [InlineData("Land", -1, "A")]
        [InlineData("GebLand", -1, "151")]
        [InlineData("VWLIBAN", 2, "DE27600100700009876543")]
        public void Import_WritesEachValueInThePayrollFormat(string name, int position, string value)
        {
            Assert.Equal(value, Assert.Single(Imports(Extern()), i => i.Name == name && i.Position == position).Value);
        }

        /// <summary>
        /// J writes an empty value, N writes "0" and Y writes "1", all under the name
        /// Nebenbeschaeftigung.
        /// </summary>
        [Theory]
        [InlineData(HauptbeschaeftigungSType.J, "")]
        [InlineData(HauptbeschaeftigungSType.N, "0")]
        [InlineData(HauptbeschaeftigungSType.Y, "1")]
        public void Import_WritesHauptbeschaeftigungAsNebenbeschaeftigung(HauptbeschaeftigungSType hauptbeschaeftigung, string value)
        {
            var personal = Extern();
            Lohnkonto(personal).Hauptbeschaeftigung = hauptbeschaeftigung;

            Assert.Equal(value, Assert.Single(Imports(personal), i => i.Name == "Nebenbeschaeftigung").Value);
        }

        #endregion

        #region Hilfen

        /// <summary>
        /// personalIntern may be null; the tests pass null whenever only the external side matters.
        /// </summary>
        private static List<MergeModel> Rows(Personal personalExtern, Personal personalIntern)
        {
            return MapperFactory.CreatePersonalToModels(personalExtern, personalIntern, Provider).Map().ToList();
        }

        /// <summary>
        /// Takes an Id without the prefix and fails unless exactly one row matches.
        /// </summary>
        private static MergeModel Row(IEnumerable<MergeModel> rows, string id)
        {
            return Assert.Single(rows, r => r.Id == Arbeitnehmer + id);
        }

        private static List<Import> Imports(Personal personalExtern)
        {
            // Always maps rows built without an internal record, using Mandant 1001, network
            // member "NM-1", March 2025 and "1".
            return MapperFactory.CreateModelsToLohnImport(1001, "NM-1", new DateTime(2025, 3, 1), "1", Rows(personalExtern, null), Provider).Map().ToList();
        }

        /// <summary>
        /// Reads the first Lohnkonto of the first employee of the first Mandant, which is the shape
        /// that Personal builds.
        /// </summary>
        private static PersonalKundeMandantArbeitnehmerLohnkonto Lohnkonto(Personal personal)
        {
            return personal.Kunde.Mandant[0].Arbeitnehmer[0].Lohnkonto[0];
        }

        // Ein externes Personal mit je einem Feld jeder Kodierung.
        private static Personal Extern()
        {
            // Each value-type field is set together with its Specified flag set to true, so the
            // field is marked as set; SvDaten is left empty for the tests to fill.
            var lohnkonto = new PersonalKundeMandantArbeitnehmerLohnkonto
            {
                Geburtsdaten = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten { Geburtsland = LaenderkennzeichenSType.A, GeburtslandSpecified = true },
                Adresse = new AdresseCType { Land = LaenderkennzeichenSType.A, LandSpecified = true },
                Telefonnummer2 = "0821 556677",
                Eintritt = new DateTime(2010, 4, 1), EintrittSpecified = true,
                Familienstand = true, FamilienstandSpecified = true,
                hasRVBefreiungsbescheinigung = false, hasRVBefreiungsbescheinigungSpecified = true,
                Hauptbeschaeftigung = HauptbeschaeftigungSType.N, HauptbeschaeftigungSpecified = true,
                Arbeitszeit = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit { Wochenarbeitszeit = 38.5m, WochenarbeitszeitSpecified = true },
                Stundenlohn = new[] { new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn { Betrag = 14.75m, BetragSpecified = true } },
                Steuerdaten = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
                {
                    Lohnsteuerklasse = LohnsteuerklasseSType.Item4, LohnsteuerklasseSpecified = true,
                    Lohnsteuerfaktor = 0.912m, LohnsteuerfaktorSpecified = true,
                    isHinzurechnungsbetrag = true, isHinzurechnungsbetragSpecified = true
                },
                SvDaten = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten(),
                Kostenrechnung = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung { Kostenstellenummer = "4150" }
            };

            // Only Vwl2 gets a bank account, which is why the VWL IBAN is expected at import
            // position 2.
            return Personal(new PersonalKundeMandantArbeitnehmer
            {
                Arbeitnehmernummer = "00001",
                Lohnkonto = new[] { lohnkonto },
                Vwl2 = new PersonalKundeMandantArbeitnehmerVwl2 { Bankverbindung = new BankverbindungCType { Iban = "DE27600100700009876543" } }
            });
        }

        private static Personal Personal(PersonalKundeMandantArbeitnehmer arbeitnehmer)
        {
            // One Kunde holding one Mandant holding the single given employee.
            return new Personal { Kunde = new PersonalKunde { Mandant = new[] { new PersonalKundeMandant { Arbeitnehmer = new[] { arbeitnehmer } } } } };
        }

        #endregion
    }
}
