/*
 * Produces the comparison models for the cost centre and cost unit numbers of an external and an
 * internal record; Map returns MapLazy because there are no child sections.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt die Kostenrechnung des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class KostenrechnungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung _intern;

        internal KostenrechnungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung kostenrechnungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung kostenrechnungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = kostenrechnungExtern;
            _intern = kostenrechnungIntern;

            // Null records are replaced by empty ones so the number properties can be read on both
            // sides.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung();
        }

        protected override string PersonalPropertyName => "Kostenrechnung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // The id and name use the literal "Kostenstelle", not the property name, so with
            // ModelId "M" the id is "M.Kostenstelle", while the schema lookup still uses
            // "Kostenstellenummer".
            result.Add(new MergeModel($"{ModelId}.Kostenstelle", "Kostenstelle",
                "Kostenstelle", typeof(string), 11,
                "Kostenstelle", _extern.Kostenstellenummer,
                _intern.Kostenstellenummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Kostenstellenummer))));

            // Same pattern for the cost unit: id "M.Kostentraeger" for ModelId "M", with the
            // schema lookup under "Kostentraegernummer".
            result.Add(new MergeModel($"{ModelId}.Kostentraeger", "Kostentraeger",
                "Kostentraeger", typeof(string), 11,
                "Kostenträger", _extern.Kostentraegernummer,
                _intern.Kostentraegernummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Kostentraegernummer))));

            // The cast to T works only when T is a type the list implements, such as
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
