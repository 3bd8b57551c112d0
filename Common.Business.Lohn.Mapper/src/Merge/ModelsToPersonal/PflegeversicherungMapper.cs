/*
 * Turns the flat merge models into the care-insurance node of the payroll XML. Each field is
 * looked up by an id built from ModelId plus the field name. Its value is converted either from
 * the model's ValueUse or, for the key, from the enumeration value the base class supplies. Each
 * value is paired with its Specified flag, so absent or unconvertible values stay unset. The node
 * has no children, so Map simply returns MapLazy's result.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class PflegeversicherungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
    {
        #region Constructor
        internal PflegeversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {

        } 
        #endregion

        #region Properties
        protected override string PersonalPropertyName
        {
            get { return "Pflegeversicherung"; }
        } 
        #endregion

        #region Methods

        #region Interface Implementation
        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var instance = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();
            MergeModel model = null;

            #region PvPrvGesamtbeitrag
            // Example: with ModelId "A" this searches for the id "A.PvPrvGesamtbeitrag". Null
            // entries are skipped, and SingleOrDefault throws if two models share that id.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.PvPrvGesamtbeitrag")).SingleOrDefault();
            // When no model matches, the property keeps its default and its Specified flag stays
            // false.
            if (model != null)
            {
                Boolean nullableSpecified;

                instance.PvPrvGesamtbeitrag = model.ValueUse.ToNullableDecimal(out nullableSpecified);
                // XmlSerializer writes the element only when this flag is true, so the flag
                // mirrors whether the conversion produced a value.
                instance.PvPrvGesamtbeitragSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region Basisabsicherung
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Basisabsicherung")).SingleOrDefault();
            if (model != null)
            {
                Boolean nullableSpecified;

                instance.Basisabsicherung = model.ValueUse.ToNullableDecimal(out nullableSpecified);
                instance.BasisabsicherungSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region Elterneigenschaft
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Elterneigenschaft")).SingleOrDefault();
            if (model != null)
            {
                Boolean nullableSpecified;

                // Same lookup pattern as the fields above, but the value is converted to a
                // nullable Boolean.
                instance.Elterneigenschaft = model.ValueUse.ToNullableBoolean(out nullableSpecified);
                instance.ElterneigenschaftSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region PvSchluessel
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.PvSchluessel")).SingleOrDefault();
            if (model != null)
            {
                Boolean nullableSpecified;

                // The key does not read ValueUse directly. It first goes through
                // GetEnumerationValue and is then matched against the XmlEnum names of
                // PvSchluesselSType.
                instance.PvSchluessel = this.GetEnumerationValue(model).ToEnumByXmlEnumAttribute<PvSchluesselSType>(out nullableSpecified);
                instance.PvSchluesselSpecified = nullableSpecified;

                model = null;
            }
            #endregion

            // Fields without a matching model keep their defaults with Specified false, so they
            // are left out of the serialized node.
            return instance as T;
        } 
        #endregion

        #endregion
    }
}
