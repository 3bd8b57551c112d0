/*
 * Turns indexed merge models into a list of PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn
 * entries. It counts the models whose Id starts with ModelId, then for each index i looks up
 * "{ModelId}[i].Betrag" and parses it as a nullable decimal into a new entry. MapToArray runs the
 * same path and copies the result into an array.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class StundenlohnMapper<T> : ModelsToPersonalMapper<T> where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>
    {
        internal StundenlohnMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        protected override string PersonalPropertyName => "Stundenlohn";

        public override T Map() => MapLazy();

        public override T MapLazy()
        {
            var stundenloehne = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
            // This counts every model under the prefix, not distinct indices. With Ids X[0].Betrag
            // and X[1].Betrag the count is 2 and the loop runs for i = 0 and 1; any further Id
            // starting with X raises the count and adds an entry that finds no Betrag model.
            var count = Models.Where(p => p != null && p.Id.StartsWith(ModelId)).Count();

            for (int i = 0; i < count; i++)
            {
                var stundenlohn = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();
                var model = default(MergeModel);

                // Entries are found by position, so indices must run from 0 without gaps for each
                // Betrag to be reached.
                var modelId = $"{ModelId}[{i}]";
                model = Models.Where(p => p != null && p.Id.Equals($"{modelId}.{"Betrag"}")).SingleOrDefault();
                if (model != null)
                {
                    var success = default(bool);

                    stundenlohn.Betrag = model.ValueUse.ToNullableDecimal(out success);
                    stundenlohn.BetragSpecified = success;

                    model = null;
                }

                // An entry is added even when no Betrag model exists, so the list length always
                // equals count.
                stundenloehne.Add(stundenlohn);
            }

            // The explicit cast succeeds when T is the IEnumerable of the entry type named in the
            // constraint.
            return (T)stundenloehne.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] MapToArray() => Map().ToArray();
    }
}
