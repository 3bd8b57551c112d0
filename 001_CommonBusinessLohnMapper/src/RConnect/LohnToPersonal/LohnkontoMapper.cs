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
            var verify = (PersonalKundeMandantArbeitnehmerLohnkonto)MapLazy();
            verify.Name = _nameMapper.Map();
            verify.Geburtsdaten = _geburtsdatenMapper.Map();
            verify.Adresse = _adresseMapper.Map();
            verify.Bankverbindung = _bankverbindungMapper.Map();
            verify.SvDaten = _svDatenMapper.Map();
            verify.Steuerdaten = _steuerdatenMapper.Map();
            verify.Arbeitszeit = _arbeitszeitMapper.Map();
            verify.Urlaub = _urlaubMapper.Map();
            verify.Schwerbehinderung = _schwerbehinderungMapper.Map();
            verify.Stundenlohn = _stundenlohnMapper.MapToArray();
            verify.Gehaltsdaten = _gehaltsmodellErfassungMapper.MapToArray();
            verify.Kostenrechnung = _kostenrechnungMapper.Map();

            return (T)Convert.ChangeType(value: verify, conversionType: typeof(T));
        }

        public override T MapLazy()
        {
            var verify = new PersonalKundeMandantArbeitnehmerLohnkonto();

            bool eintrittHasValue;
            verify.Eintritt = PersonalVersion.Daten("Eintritt").ToNullableDateTime(out eintrittHasValue);
            verify.EintrittSpecified = eintrittHasValue;

            bool austrittHasValue;
            verify.Austritt = PersonalVersion.Daten("Austritt").ToNullableDateTime(out austrittHasValue);
            verify.AustrittSpecified = austrittHasValue;

            verify.Telefonnummer1 = PersonalVersion.Daten($"{"TelefonNummer"}#{1}");
            verify.Telefonnummer2 = PersonalVersion.Daten($"{"TelefonNummer"}#{2}");
            verify.Telefaxnummer = PersonalVersion.Daten($"{"FaxNummer"}#{1}");
            verify.Mobil1 = PersonalVersion.Daten($"{"MobiltelefonNummer"}#{1}");
            verify.Mobil2 = PersonalVersion.Daten($"{"MobiltelefonNummer"}#{2}");
            verify.EMail1 = PersonalVersion.Daten($"{"EmailAdresse"}#{1}");
            verify.EMail2 = PersonalVersion.Daten($"{"EmailAdresse"}#{2}");

            bool staatsangehoerigkeitHasValue;
            verify.Staatsangehoerigkeit = PersonalVersion.Daten("StaatsangehNr").ToEnumByXmlEnumAttribute<StaatsangehoerigkeitSType>(out staatsangehoerigkeitHasValue);
            verify.StaatsangehoerigkeitSpecified = staatsangehoerigkeitHasValue;

            bool familienstandHasValue;
            verify.Familienstand = PersonalVersion.Daten("Familienstand").ToNullableBoolean(out familienstandHasValue);
            verify.FamilienstandSpecified = familienstandHasValue;

            bool aufenthaltsgenehmigungVonHasValue;
            verify.AufenthaltsgenehmigungVon = PersonalVersion.Daten("AufenthaltVon").ToNullableDateTime(out aufenthaltsgenehmigungVonHasValue);
            verify.AufenthaltsgenehmigungVonSpecified = aufenthaltsgenehmigungVonHasValue;

            bool aufenthaltsgenehmigungBisHasValue;
            verify.AufenthaltsgenehmigungBis = PersonalVersion.Daten("AufenthaltBis").ToNullableDateTime(out aufenthaltsgenehmigungBisHasValue);
            verify.AufenthaltsgenehmigungBisSpecified = aufenthaltsgenehmigungBisHasValue;

            bool arbeitserlaubnisVonHasValue;
            verify.ArbeitserlaubnisVon = PersonalVersion.Daten("ArbErlaubnVon").ToNullableDateTime(out arbeitserlaubnisVonHasValue);
            verify.ArbeitserlaubnisVonSpecified = arbeitserlaubnisVonHasValue;

            bool arbeitserlaubnisBisHasValue;
            verify.ArbeitserlaubnisBis = PersonalVersion.Daten("ArbErlaubnBis").ToNullableDateTime(out arbeitserlaubnisBisHasValue);
            verify.ArbeitserlaubnisBisSpecified = arbeitserlaubnisBisHasValue;

            bool immatrikulationVonHasValue;
            verify.ImmatrikulationVon = PersonalVersion.Daten("ImmatrikuliertVon").ToNullableDateTime(out immatrikulationVonHasValue);
            verify.ImmatrikulationVonSpecified = immatrikulationVonHasValue;

            bool immatrikulationBisHasValue;
            verify.ImmatrikulationBis = PersonalVersion.Daten("ImmatrikuliertBis").ToNullableDateTime(out immatrikulationBisHasValue);
            verify.ImmatrikulationBisSpecified = immatrikulationBisHasValue;

            bool hauptbeschaeftigungHasValue;
            
            var nebenbeschäftigung = PersonalVersion.Daten("Nebenbeschaeftigung").ToNullableBoolean(out hauptbeschaeftigungHasValue);

            if (!nebenbeschäftigung.HasValue)
                verify.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position1_Bestand;
            else if (!nebenbeschäftigung.Value)
                verify.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position2_BeiDemHauptTaetigkeiten;
            else
                verify.Hauptbeschaeftigung = HauptbeschaeftigungSType.Position3_Nebenbeschaeftigung;

            verify.HauptbeschaeftigungSpecified = hauptbeschaeftigungHasValue;

            bool auszahlungsartHasValue;
            verify.Auszahlungsart = PersonalVersion.Daten("ZahlungsartPZ").ToEnum<AuszahlungsartSType>(out auszahlungsartHasValue);
            verify.AuszahlungsartSpecified = auszahlungsartHasValue;

            bool rentenversBefreiungsbescheinigungHasValue;
            verify.hasRVBefreiungsbescheinigung = PersonalVersion.Daten("BefreiungRV2013").ToNullableBoolean(out rentenversBefreiungsbescheinigungHasValue);
            verify.hasRVBefreiungsbescheinigungSpecified = rentenversBefreiungsbescheinigungHasValue;

            verify.BetriebBetriebsnummer = PersonalVersion.Daten("AbwBetriebsstaette");
            verify.BetriebBezeichnung = PersonalVersion.Daten("AbwBetriebsstaetteBez");

            bool verguetungsmodellHasValue;
            verify.Verguetungsmodell = PersonalVersion.Daten("VergModell").ToEnum<VerguetungsmodellSType>(out verguetungsmodellHasValue);
            verify.VerguetungsmodellSpecified = verguetungsmodellHasValue;
            verify.Gehaltsmodell = PersonalVersion.Daten("Gehaltsmodell");

            return (T)Convert.ChangeType(value: verify, conversionType: typeof(T));
        }

        internal PersonalKundeMandantArbeitnehmerLohnkonto[] MapToArray()
        {
            List<PersonalKundeMandantArbeitnehmerLohnkonto> verify = new List<PersonalKundeMandantArbeitnehmerLohnkonto>() { (PersonalKundeMandantArbeitnehmerLohnkonto)Map() };
            return verify.ToArray();
        }

        #endregion Methoden
    }

    #endregion Mapper
}
