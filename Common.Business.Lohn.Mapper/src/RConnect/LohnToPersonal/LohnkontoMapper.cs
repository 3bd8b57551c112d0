/*
 * Builds the payroll account of one employee. The constructor creates twelve sub-mappers, each
 * given the same data sources. MapLazy fills the account's own scalar fields from PersonalVersion,
 * converting dates, booleans and enums and setting each Specified flag from the conversion's out
 * flag. Map then attaches the name, birth data, address, bank details, social-insurance and tax
 * data, working time, holidays, severe-disability data, hourly wages, salary-model entries and
 * cost accounting. MapToArray wraps the result in a one-element array, which is how
 * ArbeitnehmerMapper stores it.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    #region Mapper

    /// <summary>
    /// Mapper zum Mappen eines PersonalKundeMandantArbeitnehmerLohnkonto. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkonto.</typeparam>
    internal class LohnkontoMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkonto
    {
        #region Felder

        /// <summary>
        /// There is one sub-mapper per nested part of the account. They are created in the
        /// constructor and only used in Map, so MapLazy never touches them.
        /// </summary>
        private LohnkontoAdresseMapper<AdresseCType> _adresseMapper;
        private ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit> _arbeitszeitMapper;
        private LohnkontoBankverbindungMapper<BankverbindungCType> _bankverbindungMapper;
        private GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten> _geburtsdatenMapper;
        private NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName> _nameMapper;
        private SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung> _schwerbehinderungMapper;
        private SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten> _steuerdatenMapper;
        private StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>> _stundenlohnMapper;
        private KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung> _kostenrechnungMapper;
        private SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten> _svDatenMapper;
        private UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub> _urlaubMapper;
        private GehaltsmodellErfassungMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>> _gehaltsmodellErfassungMapper;

        #endregion Felder

        #region Konstruktoren

        /// <summary>
        /// Every sub-mapper receives the same mandant, personal and version, so all parts of the
        /// account are read from the same PersonalVersion.
        /// </summary>
        internal LohnkontoMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            this._adresseMapper = new LohnkontoAdresseMapper<AdresseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._bankverbindungMapper = new LohnkontoBankverbindungMapper<BankverbindungCType>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._geburtsdatenMapper = new GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._nameMapper = new NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._schwerbehinderungMapper = new SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._steuerdatenMapper = new SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._svDatenMapper = new SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._arbeitszeitMapper = new ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._urlaubMapper = new UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._stundenlohnMapper = new StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._kostenrechnungMapper = new KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._gehaltsmodellErfassungMapper = new GehaltsmodellErfassungMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>>(mandant, personal, personalVersion, PersonalXsdDataProvider);
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            // MapLazy first sets the scalar fields, and the nested parts below are added on top of
            // that same object.
            var lohnkonto = (PersonalKundeMandantArbeitnehmerLohnkonto)MapLazy();
            lohnkonto.Name = _nameMapper.Map();
            lohnkonto.Geburtsdaten = _geburtsdatenMapper.Map();
            lohnkonto.Adresse = _adresseMapper.Map();
            lohnkonto.Bankverbindung = _bankverbindungMapper.Map();
            lohnkonto.SvDaten = _svDatenMapper.Map();
            lohnkonto.Steuerdaten = _steuerdatenMapper.Map();
            lohnkonto.Arbeitszeit = _arbeitszeitMapper.Map();
            lohnkonto.Urlaub = _urlaubMapper.Map();
            lohnkonto.Schwerbehinderung = _schwerbehinderungMapper.Map();
            // Hourly wages and salary-model entries are list-valued and go through MapToArray; the
            // other parts are single objects from Map. A salary model with no entries yields an
            // empty array.
            lohnkonto.Stundenlohn = _stundenlohnMapper.MapToArray();
            lohnkonto.Gehaltsdaten = _gehaltsmodellErfassungMapper.MapToArray();
            lohnkonto.Kostenrechnung = _kostenrechnungMapper.Map();

            // ChangeType hands back the same object when it already has type T, as with the
            // PersonalKundeMandantArbeitnehmerLohnkonto type used by ArbeitnehmerMapper.
            return (T)Convert.ChangeType(value: lohnkonto, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            var lohnkonto = new PersonalKundeMandantArbeitnehmerLohnkonto();

            bool eintrittHasValue;
            // Each nullable field below follows one pattern. The converter returns the value and
            // reports through its out parameter whether it produced one, and that flag goes into
            // the matching Specified property. A date that yields no value is therefore marked as
            // not given.
            lohnkonto.Eintritt = PersonalVersion.Daten("Eintritt").ToNullableDateTime(out eintrittHasValue);
            lohnkonto.EintrittSpecified = eintrittHasValue;

            bool austrittHasValue;
            lohnkonto.Austritt = PersonalVersion.Daten("Austritt").ToNullableDateTime(out austrittHasValue);
            lohnkonto.AustrittSpecified = austrittHasValue;

            // Contact fields are plain strings read from numbered keys. Positions #1 and #2 map to
            // the first and second phone, mobile and e-mail fields, while the fax reads only
            // position #1.
            lohnkonto.Telefonnummer1 = PersonalVersion.Daten("TelefonNummer#1");
            lohnkonto.Telefonnummer2 = PersonalVersion.Daten("TelefonNummer#2");
            lohnkonto.Telefaxnummer = PersonalVersion.Daten("FaxNummer#1");
            lohnkonto.Mobil1 = PersonalVersion.Daten("MobiltelefonNummer#1");
            lohnkonto.Mobil2 = PersonalVersion.Daten("MobiltelefonNummer#2");
            lohnkonto.EMail1 = PersonalVersion.Daten("EmailAdresse#1");
            lohnkonto.EMail2 = PersonalVersion.Daten("EmailAdresse#2");

            bool staatsangehoerigkeitHasValue;
            // Nationality uses ToEnumByXmlEnumAttribute, as AvSchluessel does in
            // ArbeitslosenversicherungMapper, whereas Auszahlungsart and Verguetungsmodell below
            // use ToEnum. Keep the same converter when changing the target type.
            lohnkonto.Staatsangehoerigkeit = PersonalVersion.Daten("StaatsangehNr").ToEnumByXmlEnumAttribute<StaatsangehoerigkeitSType>(out staatsangehoerigkeitHasValue);
            lohnkonto.StaatsangehoerigkeitSpecified = staatsangehoerigkeitHasValue;

            bool familienstandHasValue;
            // Familienstand is read as a nullable boolean, not an enum. It is marked specified
            // only when the conversion reports a value.
            lohnkonto.Familienstand = PersonalVersion.Daten("Familienstand").ToNullableBoolean(out familienstandHasValue);
            lohnkonto.FamilienstandSpecified = familienstandHasValue;

            bool aufenthaltsgenehmigungVonHasValue;
            // The residence permit, work permit and enrolment periods each come as a Von/Bis pair
            // of separate keys. The two ends are converted and flagged independently, so one end
            // can be specified without the other.
            lohnkonto.AufenthaltsgenehmigungVon = PersonalVersion.Daten("AufenthaltVon").ToNullableDateTime(out aufenthaltsgenehmigungVonHasValue);
            lohnkonto.AufenthaltsgenehmigungVonSpecified = aufenthaltsgenehmigungVonHasValue;

            bool aufenthaltsgenehmigungBisHasValue;
            lohnkonto.AufenthaltsgenehmigungBis = PersonalVersion.Daten("AufenthaltBis").ToNullableDateTime(out aufenthaltsgenehmigungBisHasValue);
            lohnkonto.AufenthaltsgenehmigungBisSpecified = aufenthaltsgenehmigungBisHasValue;

            bool arbeitserlaubnisVonHasValue;
            lohnkonto.ArbeitserlaubnisVon = PersonalVersion.Daten("ArbErlaubnVon").ToNullableDateTime(out arbeitserlaubnisVonHasValue);
            lohnkonto.ArbeitserlaubnisVonSpecified = arbeitserlaubnisVonHasValue;

            bool arbeitserlaubnisBisHasValue;
            lohnkonto.ArbeitserlaubnisBis = PersonalVersion.Daten("ArbErlaubnBis").ToNullableDateTime(out arbeitserlaubnisBisHasValue);
            lohnkonto.ArbeitserlaubnisBisSpecified = arbeitserlaubnisBisHasValue;

            bool immatrikulationVonHasValue;
            lohnkonto.ImmatrikulationVon = PersonalVersion.Daten("ImmatrikuliertVon").ToNullableDateTime(out immatrikulationVonHasValue);
            lohnkonto.ImmatrikulationVonSpecified = immatrikulationVonHasValue;

            bool immatrikulationBisHasValue;
            lohnkonto.ImmatrikulationBis = PersonalVersion.Daten("ImmatrikuliertBis").ToNullableDateTime(out immatrikulationBisHasValue);
            lohnkonto.ImmatrikulationBisSpecified = immatrikulationBisHasValue;

            bool hauptbeschaeftigungHasValue;
            
            // Hauptbeschaeftigung is derived from the secondary-employment flag with three
            // outcomes: no value gives Position1_Bestand, false gives
            // Position2_BeiDemHauptTaetigkeiten, and true gives Position3_Nebenbeschaeftigung.
            var nebenbeschäftigung = PersonalVersion.Daten("Nebenbeschaeftigung").ToNullableBoolean(out hauptbeschaeftigungHasValue);

            if (!nebenbeschäftigung.HasValue)
                lohnkonto.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position1_Bestand;
            else if (!nebenbeschäftigung.Value)
                lohnkonto.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position2_BeiDemHauptTaetigkeiten;
            else
                lohnkonto.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position3_Nebenbeschaeftigung;

            // A value is always assigned above, but HauptbeschaeftigungSpecified follows the
            // conversion's out flag rather than the branch taken. Whether Position1_Bestand counts
            // as set therefore depends on that flag.
            lohnkonto.HauptbeschaeftigungSpecified = hauptbeschaeftigungHasValue;

            bool auszahlungsartHasValue;
            lohnkonto.Auszahlungsart = PersonalVersion.Daten("ZahlungsartPZ").ToEnum<AuszahlungsartSType>(out auszahlungsartHasValue);
            lohnkonto.AuszahlungsartSpecified = auszahlungsartHasValue;

            bool rentenversBefreiungsbescheinigungHasValue;
            lohnkonto.hasRVBefreiungsbescheinigung = PersonalVersion.Daten("BefreiungRV2013").ToNullableBoolean(out rentenversBefreiungsbescheinigungHasValue);
            lohnkonto.hasRVBefreiungsbescheinigungSpecified = rentenversBefreiungsbescheinigungHasValue;

            // The business-site number and name come from AbwBetriebsstaette and
            // AbwBetriebsstaetteBez as raw strings without checks.
            lohnkonto.BetriebBetriebsnummer = PersonalVersion.Daten("AbwBetriebsstaette");
            lohnkonto.BetriebBezeichnung = PersonalVersion.Daten("AbwBetriebsstaetteBez");

            bool verguetungsmodellHasValue;
            lohnkonto.Verguetungsmodell = PersonalVersion.Daten("VergModell").ToEnum<VerguetungsmodellSType>(out verguetungsmodellHasValue);
            lohnkonto.VerguetungsmodellSpecified = verguetungsmodellHasValue;
            // Gehaltsmodell is kept as the raw string. It is independent of the salary-model
            // entries that GehaltsmodellErfassungMapper reads from the GM_ keys in Map.
            lohnkonto.Gehaltsmodell = PersonalVersion.Daten("Gehaltsmodell");

            return (T)Convert.ChangeType(value: lohnkonto, conversionType: typeof(T));
        }

        internal PersonalKundeMandantArbeitnehmerLohnkonto[] MapToArray()
        {
            // The account is always a one-element array. Map runs once per call, so each call
            // rebuilds all nested parts from PersonalVersion.
            return new List<PersonalKundeMandantArbeitnehmerLohnkonto>() { Map() }.ToArray();
        }

        #endregion Methoden
    }

    #endregion Mapper
}
