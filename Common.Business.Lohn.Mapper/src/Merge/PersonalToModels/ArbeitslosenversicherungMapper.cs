/*
 * Produces the single comparison model for AvSchluessel of an external and an internal record. The
 * constructor replaces a missing record with an empty one. Map simply returns MapLazy because this
 * section has no child mappers.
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
    /// Mappt die Arbeitslosenversicherung auf Vergleichsmodelle.
    /// </summary>
    internal class ArbeitslosenversicherungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung _intern;

        internal ArbeitslosenversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = arbeitslosenversicherungExtern;
            _intern = arbeitslosenversicherungIntern;

            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();
        }

        /// <summary>
        /// Scope passed to FindSimpleTypeByElementName when looking up each field's schema simple
        /// type.
        /// </summary>
        protected override string PersonalPropertyName => "Arbeitslosenversicherung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // The key passes through ToValue with its Specified flag and then GetEnumerationText
            // under its element name, the same path for both sides. With ModelId "M" the id is
            // "M.AvSchluessel".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.AvSchluessel)}", nameof(_extern.AvSchluessel),
                "AVSchl", typeof(AvSchluesselSType), 7,
                "Beitragsgruppe Arbeitslosenversicherung", GetEnumerationText(nameof(_extern.AvSchluessel), _extern.AvSchluessel.ToValue(_extern.AvSchluesselSpecified)),
                GetEnumerationText(nameof(_intern.AvSchluessel), _intern.AvSchluessel.ToValue(_intern.AvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.AvSchluessel))));

            // AsEnumerable returns the list typed as IEnumerable<MergeModel>; the cast to T
            // succeeds only when T is a type List<MergeModel> implements, as with
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
