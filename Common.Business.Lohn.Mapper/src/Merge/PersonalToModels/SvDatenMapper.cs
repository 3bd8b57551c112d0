/*
 * Builds comparison entries for the social-insurance data of a payroll account from an external
 * and an internal SvDaten object. The constructor makes both sides non-null, then creates six
 * child mappers: health, care, pension and unemployment insurance, Krankenkasse and
 * Versorgungswerk. Each child receives the matching part of both sides plus the same ModelId and
 * XSD provider. MapLazy yields only the top-level fields, while Map concatenates those with every
 * child mapper's Map result in a fixed order. The children are built once, so they keep the
 * sub-objects captured at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt die Sozialversicherungsdaten des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class SvDatenMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Each child uses IEnumerable&lt;MergeModel&gt; as its type argument, which lets Map pass
        /// its results straight to AddRange without a cast.
        /// </summary>
        private KrankenversicherungMapper<IEnumerable<MergeModel>> _krankenversicherungMapper;
        private PflegeversicherungMapper<IEnumerable<MergeModel>> _pflegeversicherungMapper;
        private RentenversicherungMapper<IEnumerable<MergeModel>> _rentenversicherungMapper;
        private ArbeitslosenversicherungMapper<IEnumerable<MergeModel>> _arbeitslosenversicherungMapper;
        private SvDatenKrankenkasseMapper<IEnumerable<MergeModel>> _krankenkasseMapper;
        private SvDatenVersorgungswerkMapper<IEnumerable<MergeModel>> _versorgungswerkMapper;
        /// <summary>
        /// Never null after construction; the child mappers are built from its members.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten _intern;

        internal SvDatenMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = svDatenExtern;
            _intern = svDatenIntern;

            // The null replacement must happen before the child mappers are created below, because
            // they read members such as _extern.Krankenversicherung. Without it, a missing side
            // would throw NullReferenceException in the constructor.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten();

            // Each child receives this mapper's ModelId unchanged, so the ids it builds share the
            // same prefix as the top-level entries. The parts passed here may themselves be null;
            // SvDatenVersorgungswerkMapper, for one, substitutes an empty KasseCType.
            _krankenversicherungMapper = new KrankenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Krankenversicherung,
                _intern.Krankenversicherung, personalXsdDataProvider);
            _pflegeversicherungMapper = new PflegeversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Pflegeversicherung,
                _intern.Pflegeversicherung, personalXsdDataProvider);
            _rentenversicherungMapper = new RentenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Rentenversicherung,
                _intern.Rentenversicherung, personalXsdDataProvider);
            _arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitslosenversicherung,
                _intern.Arbeitslosenversicherung, personalXsdDataProvider);
            _krankenkasseMapper = new SvDatenKrankenkasseMapper<IEnumerable<MergeModel>>(ModelId, _extern.Krankenkasse,
                _intern.Krankenkasse, personalXsdDataProvider);
            _versorgungswerkMapper = new SvDatenVersorgungswerkMapper<IEnumerable<MergeModel>>(ModelId, _extern.Versorgungswerk,
                _intern.Versorgungswerk, personalXsdDataProvider);
        }

        /// <summary>
        /// Applies only to the top-level fields in MapLazy; each child looks up its elements under
        /// its own PersonalPropertyName.
        /// </summary>
        protected override string PersonalPropertyName => "SvDaten";

        public override T Map()
        {
            // ToList copies the top-level entries into a new list so the children's entries can be
            // appended. The result is the own fields first, then Krankenversicherung,
            // Pflegeversicherung, Rentenversicherung, Arbeitslosenversicherung, Krankenkasse and
            // Versorgungswerk. Every call runs each child's Map again, including the
            // Versorgungswerk name lookup through RConnect.
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_krankenversicherungMapper.Map());
            concatenated.AddRange(_pflegeversicherungMapper.Map());
            concatenated.AddRange(_rentenversicherungMapper.Map());
            concatenated.AddRange(_arbeitslosenversicherungMapper.Map());
            concatenated.AddRange(_krankenkasseMapper.Map());
            concatenated.AddRange(_versorgungswerkMapper.Map());
            // Same cast as in MapLazy: it works only when T accepts a List<MergeModel>.
            return (T)concatenated.AsEnumerable();
        }

        /// <summary>
        /// Returns the nine top-level fields without any child entries; callers that need the
        /// complete set must use Map.
        /// </summary>
        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // Plain strings such as the SV number pass through unchanged, null included.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SvNummer)}", nameof(_extern.SvNummer),
                "RVVersnr", typeof(string), 7,
                "Sozialversicherungsnummer", _extern.SvNummer,
                _intern.SvNummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SvNummer))));

            // Enumerations pass ToValue with their Specified flag and then GetEnumerationText
            // keyed by the property name, as in the tax mapper.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Statuskennzeichen)}", nameof(_extern.Statuskennzeichen),
                "StatusKZAnmeld", typeof(StatuskennzeichenSType), 7,
                "Statuskennzeichen", GetEnumerationText(nameof(_extern.Statuskennzeichen), _extern.Statuskennzeichen.ToValue(_extern.StatuskennzeichenSpecified)),
                GetEnumerationText(nameof(_intern.Statuskennzeichen), _intern.Statuskennzeichen.ToValue(_intern.StatuskennzeichenSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Statuskennzeichen))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Personengruppe)}", nameof(_extern.Personengruppe),
                "Personengruppe", typeof(PersonengruppeSType), 7,
                "Personengruppe", GetEnumerationText(nameof(_extern.Personengruppe), _extern.Personengruppe.ToValue(_extern.PersonengruppeSpecified)),
                GetEnumerationText(nameof(_intern.Personengruppe), _intern.Personengruppe.ToValue(_intern.PersonengruppeSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Personengruppe))));

            // From here on, the numeric argument changes from 7 to 8 for the five activity-related
            // entries. Taetigkeit and TaetigkeitBezeichnung are separate strings, and nothing here
            // checks that they agree.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Taetigkeit)}", nameof(_extern.Taetigkeit),
                "TaetigkSchlNeuTaetigkeit", typeof(string), 8,
                "Ausgeübte Tätigkeit", _extern.Taetigkeit,
                _intern.Taetigkeit,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Taetigkeit))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.TaetigkeitBezeichnung)}", nameof(_extern.TaetigkeitBezeichnung),
                "TaetigkSchlNeuBezeichnung", typeof(string), 8,
                "Bezeichnung der Tätigkeit", _extern.TaetigkeitBezeichnung,
                _intern.TaetigkeitBezeichnung,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.TaetigkeitBezeichnung))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Schulabschluss)}", nameof(_extern.Schulabschluss),
                "TaetigkSchlNeuSchule", typeof(SchulabschlussSType), 8,
                "Höchster Schulabschluss", GetEnumerationText(nameof(_extern.Schulabschluss), _extern.Schulabschluss.ToValue(_extern.SchulabschlussSpecified)),
                GetEnumerationText(nameof(_intern.Schulabschluss), _intern.Schulabschluss.ToValue(_intern.SchulabschlussSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Schulabschluss))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Berufsausbildung)}", nameof(_extern.Berufsausbildung),
                "TaetigkSchlNeuAusbildung", typeof(BerufsausbildungSType), 8,
                "Höchste Berufsausbildung", GetEnumerationText(nameof(_extern.Berufsausbildung), _extern.Berufsausbildung.ToValue(_extern.BerufsausbildungSpecified)),
                GetEnumerationText(nameof(_intern.Berufsausbildung), _intern.Berufsausbildung.ToValue(_intern.BerufsausbildungSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Berufsausbildung))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Arbeitnehmerueberlassung)}", nameof(_extern.Arbeitnehmerueberlassung),
                "TaetigkSchlNeuUeberlassung", typeof(ArbeitnehmerueberlassungSType), 8,
                "Arbeitnehmerüberlassung", GetEnumerationText(nameof(_extern.Arbeitnehmerueberlassung), _extern.Arbeitnehmerueberlassung.ToValue(_extern.ArbeitnehmerueberlassungSpecified)),
                GetEnumerationText(nameof(_intern.Arbeitnehmerueberlassung), _intern.Arbeitnehmerueberlassung.ToValue(_intern.ArbeitnehmerueberlassungSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Arbeitnehmerueberlassung))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Vertragsform)}", nameof(_extern.Vertragsform),
                "TaetigkSchlNeuVertrag", typeof(VertragsformSType), 8,
                "Vertragsform", GetEnumerationText(nameof(_extern.Vertragsform), _extern.Vertragsform.ToValue(_extern.VertragsformSpecified)),
                GetEnumerationText(nameof(_intern.Vertragsform), _intern.Vertragsform.ToValue(_intern.VertragsformSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Vertragsform))));

            // The cast succeeds only when T accepts a List<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
