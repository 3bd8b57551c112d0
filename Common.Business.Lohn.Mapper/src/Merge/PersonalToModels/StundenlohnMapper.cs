/*
 * Builds the merge row for an employee's hourly wage, pairing the external and internal value of
 * the first hourly-wage entry into one MergeModel. The constructor swaps null lists for empty
 * ones, so MapLazy can index both sides without checks. Map simply returns MapLazy.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class StundenlohnMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> _externList;
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> _internList;

        internal StundenlohnMapper(string modelId,
            IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenlohnExternList,
            IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenlohnInternList,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _externList = stundenlohnExternList;
            _internList = stundenlohnInternList;

            // Null lists become empty lists, so ElementAtOrDefault below yields null instead of
            // throwing.
            if (_externList == null)
                _externList = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();

            if (_internList == null)
                _internList = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
        }

        protected override string PersonalPropertyName => "Stundenlohn";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // The bound of 1 runs the body for index 0 only, so later entries in either list are
            // not mapped.
            for (var index = 0; index < 1; index++)
            {
                var externStundenlohn = _externList.ElementAtOrDefault(index);
                var internStundenlohn = _internList.ElementAtOrDefault(index);

                // A missing entry on one side becomes an empty object, so the row is still built
                // from that side's default Betrag and BetragSpecified.
                if (externStundenlohn == null)
                    externStundenlohn = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();

                if (internStundenlohn == null)
                    internStundenlohn = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();

                // With a ModelId of "Lohn", index 0 gives the id "Lohn[0].Betrag" and position 1,
                // a one-based count beside the zero-based index.
                var modelIdCollection = $"{ModelId}[{index}]";
                var position = index + 1;

                result.Add(new MergeModel($"{modelIdCollection}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn.Betrag)}", $"{PersonalPropertyName}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn.Betrag)}", "Lohnsatz", position, typeof(decimal), 2, "Stundenlohn", externStundenlohn.Betrag.ToObject(externStundenlohn.BetragSpecified), internStundenlohn.Betrag.ToObject(internStundenlohn.BetragSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn.Betrag))));
            }

            // The List is cast to T, so T must be a type a List<MergeModel> can be cast to, such
            // as IEnumerable<MergeModel>; otherwise the cast throws InvalidCastException.
            return (T)result.AsEnumerable();
        }
    }
}
