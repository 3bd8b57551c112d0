/*
 * Turns an external and an internal employee record into a flat list of MergeModel pairs for
 * comparison. MapLazy emits the employee's own fields, each holding the external value, the
 * internal value and the schema simple type found by element name. Map appends, in a fixed order,
 * the models of the first Lohnkonto and of the Vwl1, Vwl2 and Vwl3 sections. Child mappers created
 * in the constructor produce those models. A missing record on either side is replaced by an empty
 * one, so every field still yields a model.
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
    /// Mappt den ersten Arbeitnehmer mit Lohnkonto und VWL-Verträgen auf Vergleichsmodelle.
    /// </summary>
    internal class ArbeitnehmerMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Each child mapper receives this mapper's ModelId unchanged as its modelId argument.
        /// </summary>
        private LohnkontoMapper<IEnumerable<MergeModel>> _lohnkontoMapper;
        private Vwl1Mapper<IEnumerable<MergeModel>> _vwl1Mapper;
        private Vwl2Mapper<IEnumerable<MergeModel>> _vwl2Mapper;
        private Vwl3Mapper<IEnumerable<MergeModel>> _vwl3Mapper;
        private PersonalKundeMandantArbeitnehmer _extern;
        private PersonalKundeMandantArbeitnehmer _intern;

        internal ArbeitnehmerMapper(string modelId,
            PersonalKundeMandantArbeitnehmer arbeitnehmerExtern,
            PersonalKundeMandantArbeitnehmer arbeitnehmerIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = arbeitnehmerExtern;
            _intern = arbeitnehmerIntern;

            // Null records become empty instances so the member accesses below and in MapLazy
            // never dereference null.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmer();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmer();

            // Only the first Lohnkonto on each side is compared; a null or empty list passes null,
            // which LohnkontoMapper replaces with an empty record.
            _lohnkontoMapper = new LohnkontoMapper<IEnumerable<MergeModel>>(ModelId, _extern.Lohnkonto?.FirstOrDefault(),
                _intern.Lohnkonto?.FirstOrDefault(), personalXsdDataProvider);
            _vwl1Mapper = new Vwl1Mapper<IEnumerable<MergeModel>>(ModelId, _extern.Vwl1,
                _intern.Vwl1, personalXsdDataProvider);
            _vwl2Mapper = new Vwl2Mapper<IEnumerable<MergeModel>>(ModelId, _extern.Vwl2,
                _intern.Vwl2, personalXsdDataProvider);
            // This Vwl3Mapper is the one in this namespace that takes external and internal
            // records, not the ModelsToPersonal class whose constructor takes a model list.
            _vwl3Mapper = new Vwl3Mapper<IEnumerable<MergeModel>>(ModelId, _extern.Vwl3,
                _intern.Vwl3, personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Arbeitnehmer";

        public override T Map()
        {
            // Order of the result: own fields, then Lohnkonto, Vwl1, Vwl2 and Vwl3 models; ToList
            // copies MapLazy's models so AddRange grows a fresh list.
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_lohnkontoMapper.Map());
            concatenated.AddRange(_vwl1Mapper.Map());
            concatenated.AddRange(_vwl2Mapper.Map());
            concatenated.AddRange(_vwl3Mapper.Map());
            return (T)concatenated.AsEnumerable();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Arbeitnehmernummer)}", nameof(_extern.Arbeitnehmernummer),
                "Arbeitnehmernummer", typeof(string), 1,
                "Arbeitnehmernummer", _extern.Arbeitnehmernummer,
                _intern.Arbeitnehmernummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Arbeitnehmernummer))));

            // The decimal goes to ToObject together with its Specified flag on each side; with
            // ModelId "M" the id is "M.VwlAgAnteil".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.VwlAgAnteil)}", nameof(_extern.VwlAgAnteil),
                "VwlAgAnteil", typeof(decimal), 2,
                "VWL-Anteil des Arbeitgebers", _extern.VwlAgAnteil.ToObject(_extern.VwlAgAnteilSpecified),
                _intern.VwlAgAnteil.ToObject(_intern.VwlAgAnteilSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.VwlAgAnteil))));

            return (T)result.AsEnumerable();
        }
    }
}
