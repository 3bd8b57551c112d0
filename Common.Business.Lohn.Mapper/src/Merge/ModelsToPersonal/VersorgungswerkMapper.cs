/*
 * Builds a KasseCType from merge models under ModelId. It copies the ValueUse of the
 * Betriebsnummer and Nummer models through IsNullOrWhiteSpaceToEmpty. PersonalPropertyName is
 * Versorgungswerk, while the object built is the general KasseCType.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class VersorgungswerkMapper<T> : ModelsToPersonalMapper<T> where T : KasseCType
    {
        internal VersorgungswerkMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        protected override string PersonalPropertyName => "Versorgungswerk";

        public override T Map() => MapLazy();

        public override T MapLazy()
        {
            var kasseCType = new KasseCType();
            var model = default(MergeModel);

            // A missing Betriebsnummer model leaves the property at its default, and two models
            // with the same Id make SingleOrDefault throw.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"Betriebsnummer"}")).SingleOrDefault();
            if (model != null)
            {
                kasseCType.Betriebsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"Nummer"}")).SingleOrDefault();
            if (model != null)
            {
                kasseCType.Nummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            // The as-cast yields null if T is a subtype of KasseCType.
            return kasseCType as T;
        }
    }
}
