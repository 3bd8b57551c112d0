/*
 * Fills a severe-disability record from the merge models, one property at a time. Each lookup key
 * is ModelId, a dot and the property name produced by nameof, and a property is set only when
 * exactly one model matches. Three enumerations are read through GetEnumerationValue and ToEnum,
 * two text fields through IsNullOrWhiteSpaceToEmpty, and four dates through ToNullableDateTime.
 * Each conversion that has a Specified flag sets it from its out result. With no nested mappers,
 * Map simply returns MapLazy's result.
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
            // No child records exist here, so full and shallow mapping coincide.
            return MapLazy();
        }

        public override T MapLazy()
        {
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung instance = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

            MergeModel model = null;

            // nameof ties the key to the property name: for ModelId "X" the Id looked up is
            // "X.SbPersonengruppe", and renaming the property in the contract changes that Id. A
            // missing model leaves the property and its flag as the new instance had them.
            // Duplicate Ids make SingleOrDefault throw.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbPersonengruppe)}")).SingleOrDefault();

            if (model != null)
            {
                // Enumeration values pass through the base helper GetEnumerationValue rather than
                // being read from ValueUse directly. The Specified flag follows ToEnum's out
                // result, not merely the presence of the model.
                instance.SbPersonengruppe = GetEnumerationValue(model).ToEnum<SBPersonengruppeSType>(out bool sbPersonengruppeSpecified);
                instance.SbPersonengruppeSpecified = sbPersonengruppeSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbWochenarbeitszeit)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbWochenarbeitszeit = GetEnumerationValue(model).ToEnum<SBWochenarbeitszeitSType>(out bool sbWochenarbeitszeitSpecified);
                instance.SbWochenarbeitszeitSpecified = sbWochenarbeitszeitSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Dienststelle)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Dienststelle = GetEnumerationValue(model).ToEnum<DienststelleSType>(out bool dienststelleSpecified);
                instance.DienststelleSpecified = dienststelleSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.DienststelleSitz)}")).SingleOrDefault();

            if (model != null)
            {
                // Text fields carry no Specified flag, so only the converted string is stored.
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
                // Dates use ToNullableDateTime, and its out result becomes SbGueltigAbSpecified.
                // The same pattern repeats for the end date and both training dates below.
                instance.SbGueltigAb = model.ValueUse.ToNullableDateTime(out bool sbGueltigAbSpecified);
                instance.SbGueltigAbSpecified = sbGueltigAbSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbGueltigBis)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbGueltigBis = model.ValueUse.ToNullableDateTime(out bool sbGueltigBisSpecified);
                instance.SbGueltigBisSpecified = sbGueltigBisSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbAusbildungsbeginn)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbAusbildungsbeginn = model.ValueUse.ToNullableDateTime(out bool sbAusbildungsbeginnSpecified);
                instance.SbAusbildungsbeginnSpecified = sbAusbildungsbeginnSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.SbAusbildungsende)}")).SingleOrDefault();

            if (model != null)
            {
                instance.SbAusbildungsende = model.ValueUse.ToNullableDateTime(out bool sbAusbildungsendeSpecified);
                instance.SbAusbildungsendeSpecified = sbAusbildungsendeSpecified;

                model = null;
            }

            // The double cast returns the instance as T only when T is exactly this concrete
            // class. For a derived T it throws InvalidCastException.
            return (T)(object)instance;
        }

        #endregion Public Methods
    }
}
