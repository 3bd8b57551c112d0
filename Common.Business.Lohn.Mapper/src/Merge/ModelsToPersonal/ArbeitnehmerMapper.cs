/*
 * Builds a PersonalKundeMandantArbeitnehmer from a flat list of MergeModel rows whose Id is
 * "{ModelId}.{field}". MapLazy creates the object and fills only its own scalar fields. Map calls
 * MapLazy and then attaches the Lohnkonto array and the three Vwl parts, which come from child
 * mappers that the constructor creates over the same models. MapToArray wraps a single Map result
 * for the parent's array property.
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
    internal class ArbeitnehmerMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmer
    {
        private string _arbeitnehmerId;
        private LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto> _lohnkontoMapper;
        private Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1> _vwl1Mapper;
        private Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2> _vwl2Mapper;
        private Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3> _vwl3Mapper;

        internal ArbeitnehmerMapper(string arbeitnehmerId, DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
            _arbeitnehmerId = arbeitnehmerId;

            // Each child mapper receives this mapper's ModelId, so its lookups use the same Id
            // prefix; only the Lohnkonto mapper also needs betreffBeginn.
            _lohnkontoMapper = new LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto>(betreffBeginn, ModelId, models, personalXsdDataProvider);
            _vwl1Mapper = new Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1>(ModelId, models, personalXsdDataProvider);
            _vwl2Mapper = new Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2>(ModelId, models, personalXsdDataProvider);
            _vwl3Mapper = new Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3>(ModelId, models, personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Arbeitnehmer";

        public override T Map()
        {
            var arbeitnehmer = MapLazy() as PersonalKundeMandantArbeitnehmer;

            // The nested parts are computed from the models again on every Map call; MapLazy never
            // sets them.
            arbeitnehmer.Lohnkonto = _lohnkontoMapper.MapToArray();
            arbeitnehmer.Vwl1 = _vwl1Mapper.Map();
            arbeitnehmer.Vwl2 = _vwl2Mapper.Map();
            arbeitnehmer.Vwl3 = _vwl3Mapper.Map();

            return arbeitnehmer as T;
        }

        public override T MapLazy()
        {
            var arbeitnehmer = new PersonalKundeMandantArbeitnehmer();
            var model = default(MergeModel);

            // Id is taken from the constructor argument, not from a model row.
            arbeitnehmer.Id = _arbeitnehmerId.IsNullOrWhiteSpaceToEmpty();

            // Null entries in Models are skipped. SingleOrDefault gives null when no row has this
            // Id and throws InvalidOperationException when two rows share it, which aborts the
            // whole mapping.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"Arbeitnehmernummer"}")).SingleOrDefault();
            if (model != null)
            {
                arbeitnehmer.Arbeitnehmernummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"VwlAgAnteil"}")).SingleOrDefault();
            if (model != null)
            {
                var success = default(bool);

                // The out flag drives VwlAgAnteilSpecified, which under the XmlSerializer
                // *Specified convention decides whether VwlAgAnteil is written at all.
                arbeitnehmer.VwlAgAnteil = model.ValueUse.ToNullableDecimal(out success);
                arbeitnehmer.VwlAgAnteilSpecified = success;

                model = null;
            }

            return arbeitnehmer as T;
        }

        /// <summary>
        /// Always a one-element array holding the fully mapped employee.
        /// </summary>
        internal PersonalKundeMandantArbeitnehmer[] MapToArray() => new List<PersonalKundeMandantArbeitnehmer> { Map() }.ToArray();
    }
}
