/*
 * Builds a PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit from merge models. It reads just
 * the model with Id "{ModelId}.Wochenarbeitszeit" and converts its ValueUse to a nullable decimal.
 * If no such model exists, the object is returned with its defaults.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class ArbeitszeitMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit
    {
        internal ArbeitszeitMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        protected override string PersonalPropertyName => "Arbeitszeit";

        public override T Map() => MapLazy();

        public override T MapLazy()
        {
            var arbeitszeit = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();
            var model = default(MergeModel);

            // SingleOrDefault yields null for a missing Id and throws if two models share it.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"Wochenarbeitszeit"}")).SingleOrDefault();
            if (model != null)
            {
                var success = default(bool);

                // The conversion's success flag drives WochenarbeitszeitSpecified, so an
                // unparsable value marks the weekly hours as not set.
                arbeitszeit.Wochenarbeitszeit = model.ValueUse.ToNullableDecimal(out success);
                arbeitszeit.WochenarbeitszeitSpecified = success;

                model = null;
            }

            return arbeitszeit as T;
        }
    }
}
