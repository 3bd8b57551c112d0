/*
 * Builds four comparison rows from the Pflegeversicherung part of an employee's social insurance
 * data, pairing external and internal values. Amount and flag fields go through ToObject with
 * their Specified flag, while PvSchluessel goes through ToValue and then GetEnumerationText, so
 * that row holds the text the base class returns rather than the raw enumeration value. Every
 * simple-type lookup uses the element group "Pflegeversicherung", and Map just delegates to
 * MapLazy.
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
    /// Mappt die Pflegeversicherung auf Vergleichsmodelle.
    /// </summary>
    internal class PflegeversicherungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung _intern;

        internal PflegeversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = pflegeversicherungExtern;
            _intern = pflegeversicherungIntern;

            // Replacing a missing side with an empty instance keeps MapLazy free of null checks;
            // that side's rows then carry whatever the empty instance's fields and Specified flags
            // hold.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();
        }

        protected override string PersonalPropertyName => "Pflegeversicherung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.PvPrvGesamtbeitrag)}", nameof(_extern.PvPrvGesamtbeitrag),
                "FrwPVBeitrag", typeof(decimal), 7,
                "Beitrag zur privaten Pflegeversicherung", _extern.PvPrvGesamtbeitrag.ToObject(_extern.PvPrvGesamtbeitragSpecified),
                _intern.PvPrvGesamtbeitrag.ToObject(_intern.PvPrvGesamtbeitragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.PvPrvGesamtbeitrag))));

            // Unlike the other rows, the second argument is prefixed with PersonalPropertyName,
            // giving "Pflegeversicherung.Basisabsicherung" instead of just "Basisabsicherung"; the
            // id in the first argument keeps the usual ModelId prefix.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Basisabsicherung)}", $"{PersonalPropertyName}.{nameof(_extern.Basisabsicherung)}",
                "ANPrivPV", typeof(decimal), 7,
                "Basisabsicherung der Pflegeversicherung", _extern.Basisabsicherung.ToObject(_extern.BasisabsicherungSpecified),
                _intern.Basisabsicherung.ToObject(_intern.BasisabsicherungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Basisabsicherung))));

            // Elterneigenschaft is declared as bool, so this row compares a flag rather than an
            // amount; ToObject again receives the Specified flag of the same side.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Elterneigenschaft)}", nameof(_extern.Elterneigenschaft),
                "PVZuschlKinderlosBefr", typeof(bool), 7,
                "Elterneigenschaft", _extern.Elterneigenschaft.ToObject(_extern.ElterneigenschaftSpecified),
                _intern.Elterneigenschaft.ToObject(_intern.ElterneigenschaftSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Elterneigenschaft))));

            // GetEnumerationText is called separately for each side with the field name, so the
            // external and internal texts are resolved the same way before comparison.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.PvSchluessel)}", nameof(_extern.PvSchluessel),
                "PVSchl", typeof(PvSchluesselSType), 7,
                "Beitragsgruppe Pflegeversicherung", GetEnumerationText(nameof(_extern.PvSchluessel), _extern.PvSchluessel.ToValue(_extern.PvSchluesselSpecified)),
                GetEnumerationText(nameof(_intern.PvSchluessel), _intern.PvSchluessel.ToValue(_intern.PvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.PvSchluessel))));

            return (T)result.AsEnumerable();
        }
    }
}
