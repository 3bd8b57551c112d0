/*
 * Builds a KasseCType from a flat list of merge models, finding each field's value by an id of the
 * form "{ModelId}.{FieldName}". Map delegates to MapLazy, which sets Betriebsnummer and Nummer
 * only when a matching model exists and leaves them unset otherwise.
 */
namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Extension;
    using Common.Business.Lohn.Data.Provider.Contract;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class KrankenkasseMapper<T> : ModelsToPersonalMapper<T> where T : KasseCType
    {
        #region Constructors

        internal KrankenkasseMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        #endregion Constructors

        #region Protected Properties

        protected override string PersonalPropertyName => "Krankenkasse";

        #endregion Protected Properties

        #region Public Methods

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            KasseCType instance = new KasseCType();

            MergeModel model = null;

            // SingleOrDefault skips null entries but throws if two models share the id; no match
            // yields null and the field is skipped. With ModelId "K1" the lookup id is
            // "K1.Betriebsnummer".
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Betriebsnummer)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Betriebsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Nummer)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Nummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            // The cast goes through object because C# cannot convert KasseCType to T directly; it
            // succeeds when T is KasseCType itself.
            return (T)(object)instance;
        }

        #endregion Public Methods
    }
}
