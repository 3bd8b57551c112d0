/*
 * Turns external and internal client records into comparison rows by handing the first employee of
 * each side to an employee mapper; the client level adds no rows itself. That mapper is built once
 * in the constructor, so Map only appends its rows to the empty list MapLazy returns.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt den ersten Mandanten auf Vergleichsmodelle.
    /// </summary>
    internal class MandantMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private ArbeitnehmerMapper<IEnumerable<MergeModel>> _arbeitnehmerMapper;
        private PersonalKundeMandant _extern;
        private PersonalKundeMandant _intern;

        internal MandantMapper(string modelId,
            PersonalKundeMandant mandantExtern,
            PersonalKundeMandant mandantIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = mandantExtern;
            _intern = mandantIntern;

            if (_extern == null)
                _extern = new PersonalKundeMandant();

            if (_intern == null)
                _intern = new PersonalKundeMandant();

            // FirstOrDefault gives null when a side has no employees and ?. covers a missing
            // array, so the employee mapper can get null for either side; it reuses this mapper's
            // ModelId unchanged.
            _arbeitnehmerMapper = new ArbeitnehmerMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitnehmer?.FirstOrDefault(),
                _intern.Arbeitnehmer?.FirstOrDefault(), personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Mandant";

        public override T Map()
        {
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_arbeitnehmerMapper.Map());
            return (T)concatenated.AsEnumerable();
        }

        public override T MapLazy() => (T)new List<MergeModel>().AsEnumerable();
    }
}
