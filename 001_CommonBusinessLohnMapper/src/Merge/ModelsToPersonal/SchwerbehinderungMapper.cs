namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Extension;
    using Common.Business.Lohn.Data.Provider.Contract;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class SchwerbehinderungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung
    {
        #region Constructors

        internal SchwerbehinderungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
        }

        #endregion Constructors

        #region Protected Properties

        protected override string PersonalPropertyName => "Schwerbehinderung";

        #endregion Protected Properties

        #region Public Methods

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung instance = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

            MergeModel model = null;

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbPersonengruppe)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbPersonengruppe = GetEnumerationValue(model).ToEnum<SBPersonengruppeSType>(out bool sbPersonengruppe);
                instance.SbPersonengruppeSpecified = sbPersonengruppe;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbWochenarbeitszeit)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbWochenarbeitszeit = GetEnumerationValue(model).ToEnum<SBWochenarbeitszeitSType>(out bool sbWochenarbeitszeit);
                instance.SbWochenarbeitszeitSpecified = sbWochenarbeitszeit;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Dienststelle)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Dienststelle = GetEnumerationValue(model).ToEnum<DienststelleSType>(out bool dienststelle);
                instance.DienststelleSpecified = dienststelle;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.DienststelleSitz)}")).SingleOrDefault();

            if (model != null)
            {
                instance.DienststelleSitz = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Aktenzeichen)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Aktenzeichen = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbGueltigAb)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbGueltigAb = model.ValueUse.ToNullableDateTime(out bool sbGueltigAb);
                instance.SbGueltigAbSpecified = sbGueltigAb;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbGueltigBis)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbGueltigBis = model.ValueUse.ToNullableDateTime(out bool sbGueltigBis);
                instance.SbGueltigBisSpecified = sbGueltigBis;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbAusbildungsbeginn)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbAusbildungsbeginn = model.ValueUse.ToNullableDateTime(out bool sbAusbildungsbeginn);
                instance.SbAusbildungsbeginnSpecified = sbAusbildungsbeginn;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbAusbildungsende)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbAusbildungsende = model.ValueUse.ToNullableDateTime(out bool sbAusbildungsende);
                instance.SbAusbildungsendeSpecified = sbAusbildungsende;

                model = null;
            }

            return (T)(object)instance;
        }

        #endregion Public Methods
    }
}
