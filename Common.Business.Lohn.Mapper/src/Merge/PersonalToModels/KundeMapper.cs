/*
 * Maps the customer level of an external and an internal record by delegating to a MandantMapper
 * for the first Mandant on each side; the customer itself adds no models.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt den Kunden eines externen und eines internen Personals auf Vergleichsmodelle.
    /// </summary>
    internal class KundeMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private MandantMapper<IEnumerable<MergeModel>> _mandantMapper;
        private PersonalKunde _extern;
        private PersonalKunde _intern;

        internal KundeMapper(string modelId,
            PersonalKunde kundeExtern,
            PersonalKunde kundeIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = kundeExtern;
            _intern = kundeIntern;

            // Null customers become empty ones so the Mandant lookups below cannot dereference
            // null.
            if (_extern == null)
                _extern = new PersonalKunde();

            if (_intern == null)
                _intern = new PersonalKunde();

            // Only the first Mandant is compared; a null or empty list passes null to
            // MandantMapper.
            _mandantMapper = new MandantMapper<IEnumerable<MergeModel>>(ModelId, _extern.Mandant?.FirstOrDefault(),
                _intern.Mandant?.FirstOrDefault(), personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Kunde";

        public override T Map()
        {
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_mandantMapper.Map());
            return (T)concatenated.AsEnumerable();
        }

        /// <summary>
        /// Returns an empty list, so Map's result consists only of the Mandant models.
        /// </summary>
        public override T MapLazy() => (T)new List<MergeModel>().AsEnumerable();
    }
}
