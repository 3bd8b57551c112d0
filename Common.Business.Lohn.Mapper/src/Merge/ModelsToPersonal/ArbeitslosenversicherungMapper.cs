/*
 * Builds a PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung from merge
 * models, reading only the model with Id "{ModelId}.AvSchluessel". Unlike the plain text mappers,
 * the value first goes through GetEnumerationValue from the base class and is then matched with
 * ToEnumByXmlEnumAttribute.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class ArbeitslosenversicherungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung
    {
        internal ArbeitslosenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        protected override string PersonalPropertyName => "Arbeitslosenversicherung";

        public override T Map() => MapLazy();

        public override T MapLazy()
        {
            var arbeitslosenversicherung = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();
            var model = default(MergeModel);

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{"AvSchluessel"}")).SingleOrDefault();
            if (model != null)
            {
                var success = default(bool);

                // The success flag of the match becomes AvSchluesselSpecified, so a value that
                // matches no enum member leaves the key marked as not set.
                arbeitslosenversicherung.AvSchluessel = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<AvSchluesselSType>(out success);
                arbeitslosenversicherung.AvSchluesselSpecified = success;

                model = null;
            }

            // The as-cast yields null if T is a subtype of the created class.
            return arbeitslosenversicherung as T;
        }
    }
}
