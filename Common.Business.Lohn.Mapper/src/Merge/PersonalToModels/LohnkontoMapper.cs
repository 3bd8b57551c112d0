/*
 * Compares one Lohnkonto of an external and an internal record by turning it into a flat list of
 * MergeModel pairs. The constructor replaces a missing record with an empty one and builds eleven
 * child mappers, one per sub-section such as address, bank details, birth data, tax data and SV
 * data. Each child is fed the matching sub-objects of both sides and this mapper's ModelId.
 * MapLazy emits the Lohnkonto's own fields, and Map puts those first and then appends every
 * child's models in a fixed order. Each model holds both values and the schema simple type from
 * the "Lohnkonto" scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt das erste Lohnkonto und seine Teilbereiche auf Vergleichsmodelle.
    /// </summary>
    internal class LohnkontoMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Child mappers, created once in the constructor; Map calls each one once per call, in the
        /// order they are declared here.
        /// </summary>
        private LohnkontoAdresseMapper<IEnumerable<MergeModel>> _adresseMapper;
        private ArbeitszeitMapper<IEnumerable<MergeModel>> _arbeitszeitMapper;
        private LohnkontoBankverbindungMapper<IEnumerable<MergeModel>> _bankverbindungMapper;
        private GeburtsdatenMapper<IEnumerable<MergeModel>> _geburtsdatenMapper;
        private NameMapper<IEnumerable<MergeModel>> _nameMapper;
        private SchwerbehinderungMapper<IEnumerable<MergeModel>> _schwerbehinderungMapper;
        private SteuerdatenMapper<IEnumerable<MergeModel>> _steuerdatenMapper;
        private SvDatenMapper<IEnumerable<MergeModel>> _svDatenMapper;
        private UrlaubMapper<IEnumerable<MergeModel>> _urlaubMapper;
        private KostenrechnungMapper<IEnumerable<MergeModel>> _kostenrechnungMapper;
        private StundenlohnMapper<IEnumerable<MergeModel>> _stundenlohnMapper;
        /// <summary>
        /// Never null after construction: a missing Lohnkonto is represented by an empty instance.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkonto _extern;
        private PersonalKundeMandantArbeitnehmerLohnkonto _intern;

        internal LohnkontoMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkonto lohnkontoExtern,
            PersonalKundeMandantArbeitnehmerLohnkonto lohnkontoIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = lohnkontoExtern;
            _intern = lohnkontoIntern;

            // The null replacement must come before the child mappers are built, because their
            // constructor arguments read sub-objects of _extern and _intern.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkonto();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkonto();

            // Each child receives the sub-object of both sides as it is, possibly null;
            // LohnkontoAdresseMapper, for one, replaces null with an empty address. All children
            // get this mapper's ModelId as their modelId argument.
            _adresseMapper = new LohnkontoAdresseMapper<IEnumerable<MergeModel>>(ModelId, _extern.Adresse,
                _intern.Adresse, personalXsdDataProvider);
            _arbeitszeitMapper = new ArbeitszeitMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitszeit,
                _intern.Arbeitszeit, personalXsdDataProvider);
            _bankverbindungMapper = new LohnkontoBankverbindungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Bankverbindung,
                _intern.Bankverbindung, personalXsdDataProvider);
            // GeburtsdatenMapper adds seven models built from the Geburtsdaten of both sides.
            _geburtsdatenMapper = new GeburtsdatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.Geburtsdaten,
                _intern.Geburtsdaten, personalXsdDataProvider);
            _nameMapper = new NameMapper<IEnumerable<MergeModel>>(ModelId, _extern.Name,
                _intern.Name, personalXsdDataProvider);
            _schwerbehinderungMapper = new SchwerbehinderungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Schwerbehinderung,
                _intern.Schwerbehinderung, personalXsdDataProvider);
            _steuerdatenMapper = new SteuerdatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.Steuerdaten,
                _intern.Steuerdaten, personalXsdDataProvider);
            _svDatenMapper = new SvDatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.SvDaten,
                _intern.SvDaten, personalXsdDataProvider);
            _urlaubMapper = new UrlaubMapper<IEnumerable<MergeModel>>(ModelId, _extern.Urlaub,
                _intern.Urlaub, personalXsdDataProvider);
            // Kostenrechnung and Stundenlohn are built last and are also appended last in Map.
            _kostenrechnungMapper = new KostenrechnungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Kostenrechnung,
                _intern.Kostenrechnung, personalXsdDataProvider);
            _stundenlohnMapper = new StundenlohnMapper<IEnumerable<MergeModel>>(ModelId, _extern.Stundenlohn,
                _intern.Stundenlohn, personalXsdDataProvider);
        }

        /// <summary>
        /// Element scope for FindSimpleTypeByElementName here; the children use their own scopes
        /// such as "Adresse" or "Bankverbindung".
        /// </summary>
        protected override string PersonalPropertyName => "Lohnkonto";

        /// <summary>
        /// Order of the result: own fields from MapLazy, then address, working time, bank details,
        /// birth data, name, Schwerbehinderung, tax data, SV data, Urlaub, Kostenrechnung and
        /// Stundenlohn. Reordering these calls changes the order the comparison sees, but not which
        /// models are produced.
        /// </summary>
        public override T Map()
        {
            // ToList copies MapLazy's models into a new list, so AddRange does not grow the list
            // MapLazy returned.
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_adresseMapper.Map());
            concatenated.AddRange(_arbeitszeitMapper.Map());
            concatenated.AddRange(_bankverbindungMapper.Map());
            concatenated.AddRange(_geburtsdatenMapper.Map());
            concatenated.AddRange(_nameMapper.Map());
            concatenated.AddRange(_schwerbehinderungMapper.Map());
            concatenated.AddRange(_steuerdatenMapper.Map());
            concatenated.AddRange(_svDatenMapper.Map());
            concatenated.AddRange(_urlaubMapper.Map());
            concatenated.AddRange(_kostenrechnungMapper.Map());
            concatenated.AddRange(_stundenlohnMapper.Map());
            // The cast to T works only when T is a type the list implements, such as the
            // IEnumerable<MergeModel> used by ArbeitnehmerMapper.
            return (T)concatenated.AsEnumerable();
        }

        /// <summary>
        /// Own fields are grouped by the number after the type argument: 1 for Familienstand and
        /// Staatsangehoerigkeit; 2 for Eintritt, Austritt, Hauptbeschaeftigung, Verguetungsmodell
        /// and the two Betrieb fields; 3 for phone, fax, mobile and e-mail; 4 for Auszahlungsart; 5
        /// for the permit and enrolment dates; 7 for hasRVBefreiungsbescheinigung.
        /// </summary>
        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // Familienstand is declared as bool with the label "Verheiratet" and goes to ToObject
            // with its Specified flag on each side; with ModelId "M" its id is "M.Familienstand".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Familienstand)}", nameof(_extern.Familienstand),
                "Familienstand", typeof(bool), 1,
                "Verheiratet", _extern.Familienstand.ToObject(_extern.FamilienstandSpecified),
                _intern.Familienstand.ToObject(_intern.FamilienstandSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Familienstand))));

            // Enum-typed fields such as Staatsangehoerigkeit pass through ToValue with their
            // Specified flag and then GetEnumerationText under their element name, so both sides
            // go through the same conversion.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Staatsangehoerigkeit)}", nameof(_extern.Staatsangehoerigkeit),
                "StaatsangehNr", typeof(StaatsangehoerigkeitSType), 1,
                "Staatsangehörigkeit", GetEnumerationText(nameof(_extern.Staatsangehoerigkeit), _extern.Staatsangehoerigkeit.ToValue(_extern.StaatsangehoerigkeitSpecified)),
                GetEnumerationText(nameof(_intern.Staatsangehoerigkeit), _intern.Staatsangehoerigkeit.ToValue(_intern.StaatsangehoerigkeitSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Staatsangehoerigkeit))));

            // Dates go to ToObject with their Specified flag on each side.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Eintritt)}", nameof(_extern.Eintritt),
                "Eintritt", typeof(DateTime), 2,
                "Eintrittsdatum", _extern.Eintritt.ToObject(_extern.EintrittSpecified),
                _intern.Eintritt.ToObject(_intern.EintrittSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Eintritt))));

            // Austritt is compared independently of Eintritt; no ordering between the two dates is
            // checked here.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Austritt)}", nameof(_extern.Austritt),
                "Austritt", typeof(DateTime), 2,
                "Austrittsdatum", _extern.Austritt.ToObject(_extern.AustrittSpecified),
                _intern.Austritt.ToObject(_intern.AustrittSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Austritt))));

            // The id and the schema lookup use the property name Hauptbeschaeftigung; the third
            // argument is the literal "Nebenbeschaeftigung".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Hauptbeschaeftigung)}", nameof(_extern.Hauptbeschaeftigung),
                "Nebenbeschaeftigung", typeof(HauptbeschaeftigungSType), 2,
                "Haupt-/Nebenbeschäftigung", GetEnumerationText(nameof(_extern.Hauptbeschaeftigung), _extern.Hauptbeschaeftigung.ToValue(_extern.HauptbeschaeftigungSpecified)),
                GetEnumerationText(nameof(_intern.Hauptbeschaeftigung), _intern.Hauptbeschaeftigung.ToValue(_intern.HauptbeschaeftigungSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Hauptbeschaeftigung))));

            // Verguetungsmodell follows the same enumeration path as Hauptbeschaeftigung.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Verguetungsmodell)}", nameof(_extern.Verguetungsmodell),
                "VergModell", typeof(VerguetungsmodellSType), 2,
                "Vergütungsmodell", GetEnumerationText(nameof(_extern.Verguetungsmodell), _extern.Verguetungsmodell.ToValue(_extern.VerguetungsmodellSpecified)),
                GetEnumerationText(nameof(_intern.Verguetungsmodell), _intern.Verguetungsmodell.ToValue(_intern.VerguetungsmodellSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Verguetungsmodell))));

            // The Betrieb number and description are plain strings passed as stored, without
            // Specified flags.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.BetriebBetriebsnummer)}", nameof(_extern.BetriebBetriebsnummer),
                "AbwBetriebsstaette", typeof(string), 2,
                "Betriebsnummer der Betriebsstätte", _extern.BetriebBetriebsnummer,
                _intern.BetriebBetriebsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.BetriebBetriebsnummer))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.BetriebBezeichnung)}", nameof(_extern.BetriebBezeichnung),
                "AbwBetriebsstaetteBez", typeof(string), 2,
                "Bezeichnung der Betriebsstätte", _extern.BetriebBezeichnung,
                _intern.BetriebBezeichnung,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.BetriebBezeichnung))));

            // Contact fields use the constructor overload with an extra number after the third
            // argument: "TelefonNummer" appears twice, told apart by 1 and 2, and
            // MobiltelefonNummer and EmailAdresse work the same way, while the single fax number
            // gets 1.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Telefonnummer1)}", nameof(_extern.Telefonnummer1),
                "TelefonNummer", 1, typeof(string), 3,
                "Telefon 1", _extern.Telefonnummer1,
                _intern.Telefonnummer1,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Telefonnummer1))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Telefonnummer2)}", nameof(_extern.Telefonnummer2),
                "TelefonNummer", 2, typeof(string), 3,
                "Telefon 2", _extern.Telefonnummer2,
                _intern.Telefonnummer2,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Telefonnummer2))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Telefaxnummer)}", nameof(_extern.Telefaxnummer),
                "FaxNummer", 1, typeof(string), 3,
                "Telefax", _extern.Telefaxnummer,
                _intern.Telefaxnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Telefaxnummer))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Mobil1)}", nameof(_extern.Mobil1),
                "MobiltelefonNummer", 1, typeof(string), 3,
                "Mobiltelefon 1", _extern.Mobil1,
                _intern.Mobil1,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Mobil1))));

            // Mobil2 and EMail2 reuse the third argument of Mobil1 and EMail1 with 2 as the extra
            // number; their ids stay distinct because they use the property names.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Mobil2)}", nameof(_extern.Mobil2),
                "MobiltelefonNummer", 2, typeof(string), 3,
                "Mobiltelefon 2", _extern.Mobil2,
                _intern.Mobil2,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Mobil2))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.EMail1)}", nameof(_extern.EMail1),
                "EmailAdresse", 1, typeof(string), 3,
                "E-Mail 1", _extern.EMail1,
                _intern.EMail1,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.EMail1))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.EMail2)}", nameof(_extern.EMail2),
                "EmailAdresse", 2, typeof(string), 3,
                "E-Mail 2", _extern.EMail2,
                _intern.EMail2,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.EMail2))));

            // Auszahlungsart is converted to enumeration text like the other enum fields and is
            // the only model in its group.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Auszahlungsart)}", nameof(_extern.Auszahlungsart),
                "ZahlungsartPZ", typeof(AuszahlungsartSType), 4,
                "Auszahlungsart", GetEnumerationText(nameof(_extern.Auszahlungsart), _extern.Auszahlungsart.ToValue(_extern.AuszahlungsartSpecified)),
                GetEnumerationText(nameof(_intern.Auszahlungsart), _intern.Auszahlungsart.ToValue(_intern.AuszahlungsartSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Auszahlungsart))));

            // Permit and enrolment periods come in Von/Bis pairs, each date sent to ToObject with
            // its own Specified flag, so one end can be set while the other is not.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.AufenthaltsgenehmigungVon)}", nameof(_extern.AufenthaltsgenehmigungVon),
                "AufenthaltVon", typeof(DateTime), 5,
                "Aufenthaltsgenehmigung von", _extern.AufenthaltsgenehmigungVon.ToObject(_extern.AufenthaltsgenehmigungVonSpecified),
                _intern.AufenthaltsgenehmigungVon.ToObject(_intern.AufenthaltsgenehmigungVonSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.AufenthaltsgenehmigungVon))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.AufenthaltsgenehmigungBis)}", nameof(_extern.AufenthaltsgenehmigungBis),
                "AufenthaltBis", typeof(DateTime), 5,
                "Aufenthaltsgenehmigung bis", _extern.AufenthaltsgenehmigungBis.ToObject(_extern.AufenthaltsgenehmigungBisSpecified),
                _intern.AufenthaltsgenehmigungBis.ToObject(_intern.AufenthaltsgenehmigungBisSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.AufenthaltsgenehmigungBis))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.ArbeitserlaubnisVon)}", nameof(_extern.ArbeitserlaubnisVon),
                "ArbErlaubnVon", typeof(DateTime), 5,
                "Arbeitserlaubnis von", _extern.ArbeitserlaubnisVon.ToObject(_extern.ArbeitserlaubnisVonSpecified),
                _intern.ArbeitserlaubnisVon.ToObject(_intern.ArbeitserlaubnisVonSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.ArbeitserlaubnisVon))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.ArbeitserlaubnisBis)}", nameof(_extern.ArbeitserlaubnisBis),
                "ArbErlaubnBis", typeof(DateTime), 5,
                "Arbeitserlaubnis bis", _extern.ArbeitserlaubnisBis.ToObject(_extern.ArbeitserlaubnisBisSpecified),
                _intern.ArbeitserlaubnisBis.ToObject(_intern.ArbeitserlaubnisBisSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.ArbeitserlaubnisBis))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.ImmatrikulationVon)}", nameof(_extern.ImmatrikulationVon),
                "ImmatrikuliertVon", typeof(DateTime), 5,
                "Immatrikulation von", _extern.ImmatrikulationVon.ToObject(_extern.ImmatrikulationVonSpecified),
                _intern.ImmatrikulationVon.ToObject(_intern.ImmatrikulationVonSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.ImmatrikulationVon))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.ImmatrikulationBis)}", nameof(_extern.ImmatrikulationBis),
                "ImmatrikuliertBis", typeof(DateTime), 5,
                "Immatrikulation bis", _extern.ImmatrikulationBis.ToObject(_extern.ImmatrikulationBisSpecified),
                _intern.ImmatrikulationBis.ToObject(_intern.ImmatrikulationBisSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.ImmatrikulationBis))));

            // The property name hasRVBefreiungsbescheinigung is used as it stands for the id and
            // the schema lookup; the value is a bool with its Specified flag.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.hasRVBefreiungsbescheinigung)}", nameof(_extern.hasRVBefreiungsbescheinigung),
                "BefreiungRV2013", typeof(bool), 7,
                "Befreiung von der Rentenversicherungspflicht", _extern.hasRVBefreiungsbescheinigung.ToObject(_extern.hasRVBefreiungsbescheinigungSpecified),
                _intern.hasRVBefreiungsbescheinigung.ToObject(_intern.hasRVBefreiungsbescheinigungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.hasRVBefreiungsbescheinigung))));

            // The list keeps the order above, which becomes the start of Map's result.
            return (T)result.AsEnumerable();
        }
    }
}
