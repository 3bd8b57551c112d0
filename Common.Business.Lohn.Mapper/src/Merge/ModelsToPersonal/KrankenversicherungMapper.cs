/*
 * Fills the Krankenversicherung part of the SV data from three MergeModel rows, each looked up by
 * Id "{ModelId}.{field}": two decimals and one key enumeration. Map returns MapLazy because there
 * are no nested parts. A missing row leaves its value at the default and its Specified flag false.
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

    internal class KrankenversicherungMapper<T> : ModelsToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
    {
        #region Constructors

        internal KrankenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
             : base(modelId, models, personalXsdDataProvider)
        {
        }

        #endregion

        #region Properties

        protected override string PersonalPropertyName => "Krankenversicherung";

        #endregion

        #region Methods

        public override T Map()
        {
            return this.MapLazy();
        }

        public override T MapLazy()
        {
            var krankenversicherung = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung();
            MergeModel model = null;

            // Null entries are skipped, and a duplicate Id makes SingleOrDefault throw.
            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"KvPrvGesamtbeitrag"}")).SingleOrDefault();
            if (model != null)
            {
                krankenversicherung.KvPrvGesamtbeitrag = model.ValueUse.ToNullableDecimal(out bool kvPrvGesamtbeitragSpecified);
                krankenversicherung.KvPrvGesamtbeitragSpecified = kvPrvGesamtbeitragSpecified;

                model = null;
            }

            // Only the short name is appended, so which Basisabsicherung row is read depends
            // entirely on the ModelId the caller passes; for example, ModelId "M" matches only the
            // Id "M.Basisabsicherung".
            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"Basisabsicherung"}")).SingleOrDefault();
            if (model != null)
            {
                krankenversicherung.Basisabsicherung = model.ValueUse.ToNullableDecimal(out bool basisabsicherungSpecified);
                krankenversicherung.BasisabsicherungSpecified = basisabsicherungSpecified;

                model = null;
            }

            model = this.Models.Where(p => p != null && p.Id.Equals($"{this.ModelId}.{"KvSchluessel"}")).SingleOrDefault();
            if (model != null)
            {
                // The key is read through GetEnumerationValue(model) and converted with
                // ToEnumByXmlEnumAttribute rather than the ToEnum used for Geschlecht; the out
                // flag becomes KvSchluesselSpecified.
                krankenversicherung.KvSchluessel = this.GetEnumerationValue(model).ToEnumByXmlEnumAttribute<KvSchluesselSType>(out bool kvSchluesselSpecified);
                krankenversicherung.KvSchluesselSpecified = kvSchluesselSpecified;

                model = null;
            }

            // The cast works only when T is exactly the Krankenversicherung type; a derived T
            // throws InvalidCastException.
            return (T)(object)krankenversicherung;
        }

        #endregion
    }
}
