/*
 * Tests the XSD-based data provider: every parent/element pair the mappers look up must resolve to
 * a simple type, and enumeration values, texts and country keys must convert both ways. A fully
 * filled Personal written by XmlSerializer must also validate against the schema embedded in the
 * provider's assembly. One provider instance is created for the class and is also used by
 * ExtensionTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider;
using Common.Business.Lohn.Data.Provider.Contract;
using Xunit;

namespace Common.Business.Lohn.Data.Tests
{
    public class XsdDataProviderTests
    {
        /// <summary>
        /// Created once and shared with ExtensionTests through internal access.
        /// </summary>
        internal static readonly XsdDataProvider Provider = new XsdDataProvider();

        // Jedes (Elternelement, Element), das die Mapper nachschlagen.
        private const string Paare =
            "Arbeitnehmer:Arbeitnehmernummer,VwlAgAnteil;Arbeitszeit:Wochenarbeitszeit;Adresse:StrasseHausnummer,Adresszusatz,Postleitzahl,Ort,Land;" +
            "Bankverbindung:Bankleitzahl,Kontonummer,Iban,Bic,Kontoinhaber;Kostenrechnung:Kostenstellenummer,Kostentraegernummer;Urlaub:Urlaubsanspruch,Sonderurlaub;" +
            "Arbeitslosenversicherung:AvSchluessel;Vwl1,Vwl2,Vwl3:Empfaenger,Vertragsnummer,Sparbetrag,Zahlungsbeginn,Zahlungsende;" +
            "Lohnkonto:Familienstand,Eintritt,Austritt,Staatsangehoerigkeit,AufenthaltsgenehmigungVon,AufenthaltsgenehmigungBis,ArbeitserlaubnisVon,ArbeitserlaubnisBis," +
            "ImmatrikulationVon,ImmatrikulationBis,BetriebBetriebsnummer,BetriebBezeichnung,Telefonnummer1,Telefonnummer2,Telefaxnummer,Mobil1,Mobil2,EMail1,EMail2," +
            "Hauptbeschaeftigung,Auszahlungsart,hasRVBefreiungsbescheinigung,Verguetungsmodell;" +
            "Geburtsdaten:Geburtsdatum,Geburtsname,Geburtsort,Geburtsland,Geschlecht,Geburtsnamenszusatz,Geburtsvorsatzwort;Name:Vorname,Familienname,Namenszusatz,Vorsatzwort,Titel;" +
            "Schwerbehinderung:SbPersonengruppe,SbWochenarbeitszeit,Dienststelle,DienststelleSitz,Aktenzeichen,SbGueltigAb,SbGueltigBis,SbAusbildungsbeginn,SbAusbildungsende;" +
            "Steuerdaten:SteuerID,Lohnsteuerklasse,Lohnsteuerfaktor,Kinderfreibetrag,AnKonfession,EgKonfession,SteuerfreibetragMonat,SteuerfreibetragJahr,BesondereBesteuerung," +
            "BeschraenkteEinkommenssteuer,AbwaelzungPauschalsteuerMinijob,isHinzurechnungsbetrag;" +
            "SvDaten:SvNummer,Statuskennzeichen,Personengruppe,Taetigkeit,TaetigkeitBezeichnung,Schulabschluss,Berufsausbildung,Arbeitnehmerueberlassung,Vertragsform;" +
            "Krankenversicherung:KvPrvGesamtbeitrag,Basisabsicherung,KvSchluessel;Pflegeversicherung:PvPrvGesamtbeitrag,Basisabsicherung,Elterneigenschaft,PvSchluessel;" +
            "Rentenversicherung:RvSchluessel,RvFrwZusatzzahlung;Stundenlohn:Betrag;Krankenkasse,Versorgungswerk:Betriebsnummer";

        [Fact]
        public void Lookups_FindEveryPairTheMappersUse_AndTheLaenderTypeByEachRoute()
        {
            // Expands each group of Paare as a cross product: the text before the colon lists
            // parents and the text after it lists elements, both comma separated, so
            // "Vwl1,Vwl2,Vwl3:Empfaenger,..." checks Vwl1/Empfaenger through Vwl3/Zahlungsende;
            // each miss is kept as "parent/element", so a failure names every gap at once.
            var fehlend = from gruppe in Paare.Split(';')
                          from parent in gruppe.Split(':')[0].Split(',')
                          from element in gruppe.Split(':')[1].Split(',')
                          where Provider.FindSimpleTypeByElementName(parent, element) == null
                          select parent + "/" + element;
            Assert.Empty(fehlend);

            // Assert.Same checks reference identity: Geburtsland found by name alone, Geburtsland
            // under Geburtsdaten, and the address element Land must all give the one simple type
            // object whose restriction is the Laenderkennzeichen kind.
            var laender = Provider.FindElementByName("Geburtsland").SimpleType;
            Assert.IsType<LaenderkennzeichenXsdSimpleTypeRestriction>(laender.Restriction);
            Assert.Same(laender, Provider.FindSimpleTypeByElementName("Geburtsland"));
            Assert.Same(laender, Provider.FindSimpleTypeByElementName("Geburtsdaten", "Geburtsland"));
            Assert.Same(laender, Provider.FindSimpleTypeByElementName("Land"));

            // Unknown names give null rather than throwing, and so does a known element asked for
            // under a parent that does not contain it, such as Geburtsland under Lohnkonto.
            Assert.Null(Provider.FindElementByName("Unbekannt"));
            Assert.Null(Provider.FindSimpleTypeByElementName("Unbekannt"));
            Assert.Null(Provider.FindSimpleTypeByElementName("Krankenkasse", "Name"));
            Assert.Null(Provider.FindSimpleTypeByElementName("Lohnkonto", "Geburtsland"));
        }

        [Fact]
        public void Enumeration_ValueAndText_ConvertBothWays_NullWhenUnknown()
        {
            var geschlecht = Provider.FindSimpleTypeByElementName("Geschlecht");

            // Lookups are exact: "W" gives "weiblich" and back, but an unknown value or a text
            // with different case gives null.
            Assert.Equal("weiblich", geschlecht.GetEnumerationText("W"));
            Assert.Equal("W", geschlecht.GetEnumerationValue("weiblich"));
            Assert.Null(geschlecht.GetEnumerationText("Q"));
            Assert.Null(geschlecht.GetEnumerationValue("Weiblich"));
            Assert.Equal("423", Provider.FindSimpleTypeByElementName("Staatsangehoerigkeit").GetEnumerationValue("Afghanistan"));
        }

        [Fact]
        public void Laenderschluessel_ConvertBothWays_FalseOrMinusOneWhenUnknown()
        {
            var restriction = (LaenderkennzeichenXsdSimpleTypeRestriction)Provider.FindSimpleTypeByElementName("Geburtsland").Restriction;
            var value = LaenderkennzeichenSType.Item;

            // Order matters: after 129 has set F, the failing lookup of 4711 returns false and
            // must leave value as F. D maps to key 0, and Item gives -1.
            Assert.True(restriction.TryParseLaenderschluessel(129, ref value));
            Assert.Equal(LaenderkennzeichenSType.F, value);
            Assert.Equal(0, restriction.GetLaenderschluesselAsInt(LaenderkennzeichenSType.D));
            Assert.False(restriction.TryParseLaenderschluessel(4711, ref value));
            Assert.Equal(LaenderkennzeichenSType.F, value);
            Assert.Equal(-1, restriction.GetLaenderschluesselAsInt(LaenderkennzeichenSType.Item));
        }

        [Fact]
        public void PersonalDocument_WrittenByXmlSerializer_IsValidAgainstTheShippedSchema()
        {
            // Because Fill sets every property, the serializer writes each optional element of
            // Personal, so the validation below reaches all of them.
            var personal = (Personal)Fill(typeof(Personal));
            var text = new StringWriter();
            new XmlSerializer(typeof(Personal)).Serialize(text, personal);

            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            using (var stream = typeof(XsdDataProvider).Assembly.GetManifestResourceStream(XsdDataProvider.SchemaResourceName))
            {
                // With a null handler XmlSchema.Read throws on a schema error, so a broken
                // embedded schema fails the test here.
                settings.Schemas.Add(XmlSchema.Read(stream, null));
            }

            var fehler = new System.Collections.Generic.List<string>();
            settings.ValidationEventHandler += (sender, e) => fehler.Add(e.Message);
            // Validation happens as the reader advances, so the empty loop reads the whole
            // document and the handler collects every message instead of stopping at the first.
            using (var reader = XmlReader.Create(new StringReader(text.ToString()), settings))
            {
                while (reader.Read())
                {
                }
            }

            Assert.Empty(fehler);
            // Fill gives an enum the last value of Enum.GetValues, which is ordered by underlying
            // value; for LaenderkennzeichenSType that member is written as NZ.
            Assert.Contains("<Geburtsland>NZ</Geburtsland>", text.ToString());
        }

        // Setzt jedes Feld (auch jedes Specified) auf einen Wert, damit das ganze Dokument geschrieben wird.
        private static object Fill(Type type)
        {
            var instance = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                // A nullable property is filled with a value of its underlying type; the boxed
                // value is accepted by SetValue for the Nullable<T> property.
                var t = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value;
                // Fixed sample values per type: true also switches on each Specified flag; strings
                // get "1", decimals 1.5 and dates 31 January 2020, and any other class is filled
                // by recursing into its own properties.
                if (t == typeof(bool)) value = true;
                else if (t == typeof(string)) value = "1";
                else if (t == typeof(decimal)) value = 1.5m;
                else if (t == typeof(DateTime)) value = new DateTime(2020, 1, 31);
                else if (t.IsEnum) value = Enum.GetValues(t).Cast<object>().Last();
                else if (t.IsArray)
                {
                    // An array gets exactly one element, itself filled recursively, so each
                    // repeated element appears once in the output.
                    var array = Array.CreateInstance(t.GetElementType(), 1);
                    array.SetValue(Fill(t.GetElementType()), 0);
                    value = array;
                }
                else value = Fill(t);
                property.SetValue(instance, value);
            }

            return instance;
        }
    }
}
