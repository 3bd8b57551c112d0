namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Extension;
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class GeburtsdatenMapper<T> : ModelsToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten
    {
        #region Constructors

        internal GeburtsdatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
             : base(modelId, models, personalXsdDataProvider)
        {
        }

        #endregion

        #region Properties

        protected override string PersonalPropertyName => "Geburtsdaten";

        #endregion

        #region Methods

        public override T Map()
        {
            return this.MapLazy();
        }

        public override T MapLazy()
        {
            var personal = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();
            MergeModel model = null;

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsdatum"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsdatum = model.ValueUse.ToNullableDateTime(out bool geburtsdatumSpecified);
                personal.GeburtsdatumSpecified = geburtsdatumSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsname"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsort"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsort = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsland"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsland = model.ValueUse.ToLaenderkennzeichenSType("Geburtsland", this.PersonalXsdDataProvider, out bool geburtslandSpecified);
                personal.GeburtslandSpecified = geburtslandSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geschlecht"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geschlecht = this.GetEnumerationValue(model).ToEnum<GeschlechtSType>(out bool geschlechtSpecified);
                personal.GeschlechtSpecified = geschlechtSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsnamenszusatz"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsnamenszusatz = model.ValueUse.ToEnum<NamenszusatzSType>(out bool geburtsnamenszusatzSpecified);
                personal.GeburtsnamenszusatzSpecified = geburtsnamenszusatzSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsvorsatzwort"}")).SingleOrDefault();
            if (model != null)
            {
                personal.Geburtsvorsatzwort = model.ValueUse.ToEnum<VorsatzwortSType>(out bool geburtsvorsatzwortSpecified);
                personal.GeburtsvorsatzwortSpecified = geburtsvorsatzwortSpecified;

                model = null;
            }

            return (T)(object)personal;
        }

        #endregion
    }
}
