/*
 * Produces the single comparison model for Wochenarbeitszeit of an external and an internal
 * Arbeitszeit record; Map returns MapLazy unchanged because there are no child sections.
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
    /// Mappt die Arbeitszeit des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class ArbeitszeitMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit _intern;

        internal ArbeitszeitMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = arbeitszeitExtern;
            _intern = arbeitszeitIntern;

            // A null record on either side is replaced by an empty one, so MapLazy can read both
            // without null checks.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();
        }

        /// <summary>
        /// Element scope for the schema lookup of Wochenarbeitszeit.
        /// </summary>
        protected override string PersonalPropertyName => "Arbeitszeit";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // The decimal is handed to ToObject with its Specified flag on each side, and the
            // model is declared as decimal; with ModelId "M" its id is "M.Wochenarbeitszeit".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Wochenarbeitszeit)}", nameof(_extern.Wochenarbeitszeit),
                "Wochenarbeitszeit", typeof(decimal), 2,
                "Wöchentliche Arbeitszeit", _extern.Wochenarbeitszeit.ToObject(_extern.WochenarbeitszeitSpecified),
                _intern.Wochenarbeitszeit.ToObject(_intern.WochenarbeitszeitSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Wochenarbeitszeit))));

            // The cast to T works only when T is a type the list implements, such as
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
