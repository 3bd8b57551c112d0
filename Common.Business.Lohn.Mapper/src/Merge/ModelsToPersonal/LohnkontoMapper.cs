/*
 * Builds one PersonalKundeMandantArbeitnehmerLohnkonto from a flat list of MergeModel rows. The
 * constructor creates one child mapper per nested part, all over the same models and ModelId.
 * MapLazy sets Betreffbeginn and reads each scalar field from the row whose Id is exactly
 * "{ModelId}.{field}". Map calls MapLazy and then hangs the nested parts from the child mappers
 * onto that result. MapToArray wraps a single Map result, which ArbeitnehmerMapper.Map assigns to
 * Arbeitnehmer.Lohnkonto. A field with no row keeps its default value and, where it has one, a
 * false Specified flag.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
  internal class LohnkontoMapper<T> : ModelsToPersonalMapper<T> where T : Data.Contract.PersonalKundeMandantArbeitnehmerLohnkonto
  {
    private AdresseMapper<AdresseCType> _adresseMapper;
    private ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit> _arbeitszeitMapper;
    private BankverbindungMapper<BankverbindungCType> _bankverbindungMapper;
    /// <summary>
    /// Not read from any row: it comes from the constructor and is copied into Betreffbeginn on
    /// every MapLazy call.
    /// </summary>
    private DateTime? _betreffBeginn;
    private GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten> _geburtsdatenMapper;
    private NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName> _nameMapper;
    private SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung> _schwerbehinderungMapper;
    private SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten> _steuerdatenMapper;
    /// <summary>
    /// Generic over IEnumerable because Stundenlohn is a collection, so Map uses this mapper's
    /// MapToArray instead of Map.
    /// </summary>
    private StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>> _stundenlohnMapper;
    private KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung> _kostenrechnungMapper;
    private SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten> _svDatenMapper;
    private UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub> _urlaubMapper;

    internal LohnkontoMapper(DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models,
                             IPersonalXsdDataProvider personalXsdDataProvider)
      : base(modelId, models, personalXsdDataProvider)
    {
      _betreffBeginn = betreffBeginn;
      // Every child mapper gets this mapper's ModelId, so nested fields such as Geburtsdatum are
      // looked up under the same prefix as the Lohnkonto's own fields; with ModelId "A", for
      // example, the birth date row must have the Id "A.Geburtsdatum".
      _adresseMapper = new AdresseMapper<AdresseCType>(ModelId, models, personalXsdDataProvider);
      _arbeitszeitMapper = new ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit>(ModelId, models, personalXsdDataProvider);
      _bankverbindungMapper = new BankverbindungMapper<BankverbindungCType>(ModelId, models, personalXsdDataProvider);
      _geburtsdatenMapper = new GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten>(ModelId, models, personalXsdDataProvider);
      _nameMapper = new NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName>(ModelId, models, personalXsdDataProvider);
      _schwerbehinderungMapper = new SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung>(ModelId, models, personalXsdDataProvider);
      _steuerdatenMapper = new SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(ModelId, models, personalXsdDataProvider);
      _svDatenMapper = new SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten>(ModelId, models, personalXsdDataProvider);
      _urlaubMapper = new UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub>(ModelId, models, personalXsdDataProvider);
      _stundenlohnMapper = new StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>>(ModelId, models,
        personalXsdDataProvider);
      _kostenrechnungMapper = new KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung>(ModelId, models,
        personalXsdDataProvider);
    }

    protected override string PersonalPropertyName
    {
      get { return "Lohnkonto"; }
    }

    public override T Map()
    {
      // MapLazy must come first because it creates the object that the nested parts are then set
      // on.
      PersonalKundeMandantArbeitnehmerLohnkonto personalKundeMandantArbeitnehmerLohnkonto =
        MapLazy();

      // Adresse and Bankverbindung use the shared AdresseCType and BankverbindungCType types
      // rather than types specific to Lohnkonto.
      personalKundeMandantArbeitnehmerLohnkonto.Adresse = _adresseMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Arbeitszeit = _arbeitszeitMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Bankverbindung = _bankverbindungMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Geburtsdaten = _geburtsdatenMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Name = _nameMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Schwerbehinderung = _schwerbehinderungMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.SvDaten = _svDatenMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Steuerdaten = _steuerdatenMapper.Map();
      personalKundeMandantArbeitnehmerLohnkonto.Urlaub = _urlaubMapper.Map();
      // Stundenlohn is an array property, so the collection mapper's MapToArray result is assigned
      // here.
      personalKundeMandantArbeitnehmerLohnkonto.Stundenlohn = _stundenlohnMapper.MapToArray();
      personalKundeMandantArbeitnehmerLohnkonto.Kostenrechnung = _kostenrechnungMapper.Map();

      return (T) (object) personalKundeMandantArbeitnehmerLohnkonto;
    }

    /// <summary>
    /// Only the scalar Lohnkonto fields are read here; nested parts such as Adresse, Name or
    /// SvDaten stay null until Map assigns them, so a caller that needs only the top-level values
    /// can skip the child mappers.
    /// </summary>
    public override T MapLazy()
    {
      PersonalKundeMandantArbeitnehmerLohnkonto personalKundeMandantArbeitnehmerLohnkonto =
        new PersonalKundeMandantArbeitnehmerLohnkonto();

      MergeModel mergeModel = null;

      // Betreffbeginn is flagged as specified even when _betreffBeginn is null, so, unlike every
      // other field here, its Specified flag does not depend on a row or a conversion.
      personalKundeMandantArbeitnehmerLohnkonto.Betreffbeginn = _betreffBeginn;
      personalKundeMandantArbeitnehmerLohnkonto.BetreffbeginnSpecified = true;

      // Every lookup filters out null entries and uses SingleOrDefault. No matching row gives null
      // and leaves the field untouched, while two rows with the same Id throw
      // InvalidOperationException and abort the mapping. The Id must match exactly, including
      // case; ModelId "A", for example, needs the Id "A.Familienstand".
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Familienstand")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool familienstandSpecified;
        // Familienstand is converted as a nullable boolean, and its Specified flag takes the
        // conversion's out value.
        personalKundeMandantArbeitnehmerLohnkonto.Familienstand =
          mergeModel.ValueUse.ToNullableBoolean(out familienstandSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.FamilienstandSpecified = familienstandSpecified;
        mergeModel = null;
      }

      // Eintritt and Austritt are dates; whatever the conversion's out flag reports is copied into
      // EintrittSpecified and AustrittSpecified.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Eintritt")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool eintrittSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.Eintritt =
          mergeModel.ValueUse.ToNullableDateTime(out eintrittSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.EintrittSpecified = eintrittSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Austritt")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool austrittSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.Austritt =
          mergeModel.ValueUse.ToNullableDateTime(out austrittSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.AustrittSpecified = austrittSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Staatsangehoerigkeit")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool staatsangehoerigkeitSpecified;
        // Staatsangehoerigkeit takes its input from GetEnumerationValue(mergeModel) and converts
        // it with ToEnumByXmlEnumAttribute, not with the ToEnum used for Hauptbeschaeftigung,
        // Auszahlungsart and Verguetungsmodell below; keep each field on its own conversion when
        // editing.
        personalKundeMandantArbeitnehmerLohnkonto.Staatsangehoerigkeit = GetEnumerationValue(mergeModel).ToEnumByXmlEnumAttribute<StaatsangehoerigkeitSType>(out staatsangehoerigkeitSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.StaatsangehoerigkeitSpecified = staatsangehoerigkeitSpecified;
        mergeModel = null;
      }

      // The six permit and enrolment dates below follow the same date pattern and are exactly the
      // fields that Orders lists in group 5.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.AufenthaltsgenehmigungVon")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool aufenthaltsgenehmigungVonSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.AufenthaltsgenehmigungVon =
          mergeModel.ValueUse.ToNullableDateTime(out aufenthaltsgenehmigungVonSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.AufenthaltsgenehmigungVonSpecified = aufenthaltsgenehmigungVonSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.AufenthaltsgenehmigungBis")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool aufenthaltsgenehmigungBisSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.AufenthaltsgenehmigungBis =
          mergeModel.ValueUse.ToNullableDateTime(out aufenthaltsgenehmigungBisSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.AufenthaltsgenehmigungBisSpecified = aufenthaltsgenehmigungBisSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.ArbeitserlaubnisVon")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool arbeitserlaubnisVonSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.ArbeitserlaubnisVon =
          mergeModel.ValueUse.ToNullableDateTime(out arbeitserlaubnisVonSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.ArbeitserlaubnisVonSpecified = arbeitserlaubnisVonSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.ArbeitserlaubnisBis")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool arbeitserlaubnisBisSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.ArbeitserlaubnisBis =
          mergeModel.ValueUse.ToNullableDateTime(out arbeitserlaubnisBisSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.ArbeitserlaubnisBisSpecified = arbeitserlaubnisBisSpecified;
        mergeModel = null;
      }

      // Each Von/Bis date is read on its own, so nothing here relates a Bis value to its Von
      // value.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.ImmatrikulationVon")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool immatrikulationVonSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.ImmatrikulationVon =
          mergeModel.ValueUse.ToNullableDateTime(out immatrikulationVonSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.ImmatrikulationVonSpecified = immatrikulationVonSpecified;
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.ImmatrikulationBis")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool immatrikulationBisSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.ImmatrikulationBis =
          mergeModel.ValueUse.ToNullableDateTime(out immatrikulationBisSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.ImmatrikulationBisSpecified = immatrikulationBisSpecified;
        mergeModel = null;
      }

      // The contact fields are strings without Specified flags; they are set only when a row
      // exists and otherwise stay at their default.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Telefonnummer1")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.Telefonnummer1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Telefonnummer2")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.Telefonnummer2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Telefaxnummer")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.Telefaxnummer = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Mobil1")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.Mobil1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Mobil2")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.Mobil2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.EMail1")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.EMail1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.EMail2")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.EMail2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      // Hauptbeschaeftigung, Auszahlungsart and Verguetungsmodell all pass
      // GetEnumerationValue(mergeModel), not ValueUse, to ToEnum, and copy its out flag into their
      // Specified flag.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Hauptbeschaeftigung")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool hauptbeschaeftigungSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.Hauptbeschaeftigung =
          GetEnumerationValue(mergeModel).ToEnum<HauptbeschaeftigungSType>(out hauptbeschaeftigungSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.HauptbeschaeftigungSpecified = hauptbeschaeftigungSpecified;
        mergeModel = null;
      }

      // Only the payout kind is read here; the bank details that Orders group 4 lists next to it
      // come from _bankverbindungMapper in Map.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Auszahlungsart")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool auszahlungsartSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.Auszahlungsart =
          GetEnumerationValue(mergeModel).ToEnum<AuszahlungsartSType>(out auszahlungsartSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.AuszahlungsartSpecified = auszahlungsartSpecified;
        mergeModel = null;
      }

      // Like Familienstand, this is a nullable boolean; the lowercase "has" in the name must match
      // exactly in the Id string too.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.hasRVBefreiungsbescheinigung")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool hasRVBefreiungsbescheinigungSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.hasRVBefreiungsbescheinigung =
          mergeModel.ValueUse.ToNullableBoolean(out hasRVBefreiungsbescheinigungSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.hasRVBefreiungsbescheinigungSpecified = hasRVBefreiungsbescheinigungSpecified;
        mergeModel = null;
      }

      // The Betriebsnummer and Bezeichnung of the Betrieb are plain strings without Specified
      // flags.
      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.BetriebBetriebsnummer")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.BetriebBetriebsnummer = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.BetriebBezeichnung")).SingleOrDefault();
      if (mergeModel != null)
      {
        personalKundeMandantArbeitnehmerLohnkonto.BetriebBezeichnung = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
        mergeModel = null;
      }

      mergeModel = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Verguetungsmodell")).SingleOrDefault();
      if (mergeModel != null)
      {
        bool verguetungsmodellSpecified;
        personalKundeMandantArbeitnehmerLohnkonto.Verguetungsmodell =
          GetEnumerationValue(mergeModel).ToEnum<VerguetungsmodellSType>(out verguetungsmodellSpecified);
        personalKundeMandantArbeitnehmerLohnkonto.VerguetungsmodellSpecified = verguetungsmodellSpecified;
        mergeModel = null;
      }

      // The cast succeeds only when T is exactly PersonalKundeMandantArbeitnehmerLohnkonto; a
      // derived T throws InvalidCastException.
      return (T) (object) personalKundeMandantArbeitnehmerLohnkonto;
    }

    /// <summary>
    /// Always returns exactly one Lohnkonto because Map is called once, and it builds a new list on
    /// every call.
    /// </summary>
    internal PersonalKundeMandantArbeitnehmerLohnkonto[] MapToArray()
    {
      List<PersonalKundeMandantArbeitnehmerLohnkonto> lohnkonten =
        new List<PersonalKundeMandantArbeitnehmerLohnkonto>();

      lohnkonten.Add(Map());

      return lohnkonten.ToArray();
    }
  }
}
