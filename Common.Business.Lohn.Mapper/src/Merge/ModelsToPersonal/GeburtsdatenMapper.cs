/*
 * Fills a Geburtsdaten object from MergeModel rows whose Id is "{ModelId}.{field}", with one
 * independent lookup per field. Map simply returns MapLazy because the object has no nested parts.
 * A field without a matching row keeps its default value and, where it has one, a false Specified
 * flag; when a row is found, the conversion's out flag sets that flag. LohnkontoMapper passes in
 * its own ModelId, so these rows share the prefix of the Lohnkonto fields.
 */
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

        /// <summary>
        /// There are no child mappers, so full and lazy mapping produce the same result.
        /// </summary>
        public override T Map()
        {
            return this.MapLazy();
        }

        public override T MapLazy()
        {
            var geburtsdaten = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();
            MergeModel model = null;

            // Null entries are filtered out first; SingleOrDefault throws
            // InvalidOperationException if two rows carry this Id and gives null if none does.
            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsdatum"}")).SingleOrDefault();
            if (model != null)
            {
                geburtsdaten.Geburtsdatum = model.ValueUse.ToNullableDateTime(out bool geburtsdatumSpecified);
                geburtsdaten.GeburtsdatumSpecified = geburtsdatumSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsname"}")).SingleOrDefault();
            if (model != null)
            {
                // Geburtsname and Geburtsort are plain strings and have no Specified flag to set.
                geburtsdaten.Geburtsname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsort"}")).SingleOrDefault();
            if (model != null)
            {
                geburtsdaten.Geburtsort = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsland"}")).SingleOrDefault();
            if (model != null)
            {
                // Only the country conversion needs PersonalXsdDataProvider and the field name;
                // the other conversions work on the value alone.
                geburtsdaten.Geburtsland = model.ValueUse.ToLaenderkennzeichenSType("Geburtsland", this.PersonalXsdDataProvider, out bool geburtslandSpecified);
                geburtsdaten.GeburtslandSpecified = geburtslandSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geschlecht"}")).SingleOrDefault();
            if (model != null)
            {
                // Geschlecht goes through the base class's GetEnumerationValue(model) before
                // ToEnum, whereas the two name fields below pass model.ValueUse straight to
                // ToEnum; keep each field on its own path when editing.
                geburtsdaten.Geschlecht = this.GetEnumerationValue(model).ToEnum<GeschlechtSType>(out bool geschlechtSpecified);
                geburtsdaten.GeschlechtSpecified = geschlechtSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsnamenszusatz"}")).SingleOrDefault();
            if (model != null)
            {
                geburtsdaten.Geburtsnamenszusatz = model.ValueUse.ToEnum<NamenszusatzSType>(out bool geburtsnamenszusatzSpecified);
                geburtsdaten.GeburtsnamenszusatzSpecified = geburtsnamenszusatzSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Geburtsvorsatzwort"}")).SingleOrDefault();
            if (model != null)
            {
                geburtsdaten.Geburtsvorsatzwort = model.ValueUse.ToEnum<VorsatzwortSType>(out bool geburtsvorsatzwortSpecified);
                geburtsdaten.GeburtsvorsatzwortSpecified = geburtsvorsatzwortSpecified;

                model = null;
            }

            // The cast succeeds only when T is exactly
            // PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten; for a derived T it throws
            // InvalidCastException, because the object is created as the base type.
            return (T)(object)geburtsdaten;
        }

        #endregion
    }
}
