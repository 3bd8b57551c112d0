/*
 * Produces three comparison models from an external and an internal Krankenversicherung record:
 * KvPrvGesamtbeitrag, Basisabsicherung and KvSchluessel. The decimals carry their Specified flag
 * into ToObject, and the key becomes enumeration text. Map returns MapLazy because there are no
 * child mappers.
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
    /// Mappt die Krankenversicherung auf Vergleichsmodelle.
    /// </summary>
    internal class KrankenversicherungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung _intern;

        internal KrankenversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = krankenversicherungExtern;
            _intern = krankenversicherungIntern;

            // Empty records stand in for missing ones, so MapLazy reads both sides without null
            // checks.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung();
        }

        /// <summary>
        /// Element scope for every FindSimpleTypeByElementName call in MapLazy.
        /// </summary>
        protected override string PersonalPropertyName => "Krankenversicherung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // All three models pass 7 after the type argument; with ModelId "M" this id is
            // "M.KvPrvGesamtbeitrag".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.KvPrvGesamtbeitrag)}", nameof(_extern.KvPrvGesamtbeitrag),
                "FrwKVBeitrag", typeof(decimal), 7,
                "Beitrag zur privaten Krankenversicherung", _extern.KvPrvGesamtbeitrag.ToObject(_extern.KvPrvGesamtbeitragSpecified),
                _intern.KvPrvGesamtbeitrag.ToObject(_intern.KvPrvGesamtbeitragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.KvPrvGesamtbeitrag))));

            // Here the name argument is "Krankenversicherung.Basisabsicherung", built from
            // PersonalPropertyName, while the id still follows the "{ModelId}.{Property}" pattern;
            // code that matches by name must use the prefixed form.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Basisabsicherung)}", $"{PersonalPropertyName}.{nameof(_extern.Basisabsicherung)}",
                "ANPrivKV", typeof(decimal), 7,
                "Basisabsicherung der Krankenversicherung", _extern.Basisabsicherung.ToObject(_extern.BasisabsicherungSpecified),
                _intern.Basisabsicherung.ToObject(_intern.BasisabsicherungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Basisabsicherung))));

            // The key goes through ToValue with its Specified flag and then GetEnumerationText
            // under "KvSchluessel" on both sides.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.KvSchluessel)}", nameof(_extern.KvSchluessel),
                "KVSchl", typeof(KvSchluesselSType), 7,
                "Beitragsgruppe Krankenversicherung", GetEnumerationText(nameof(_extern.KvSchluessel), _extern.KvSchluessel.ToValue(_extern.KvSchluesselSpecified)),
                GetEnumerationText(nameof(_intern.KvSchluessel), _intern.KvSchluessel.ToValue(_intern.KvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.KvSchluessel))));

            // The cast to T works only when T is a type the list implements, such as
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
