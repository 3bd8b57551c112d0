/*
 * Maps merge models onto the pension-insurance node of the payroll XML. The RvSchluessel key and
 * the RvFrwZusatzzahlung amount are each looked up by the id "{ModelId}.<field>". Each is written
 * together with a Specified flag that records whether its conversion yielded a value. Map returns
 * MapLazy directly because this node has no nested mappers.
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
    internal class RentenversicherungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
    {
        #region Constructor
        internal RentenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {

        } 
        #endregion

        #region Properties
        protected override string PersonalPropertyName
        {
            get { return "Rentenversicherung"; }
        } 
        #endregion

        #region Methods

        #region Interface Implementation

        /// <summary>
        /// Führt das vollständige Mapping für die Eigenschaft des Personalobjekts aus. 
        /// </summary>
        /// <returns>Gefülltes XML Personalobjekt.</returns>
        public override T Map()
        {
            return MapLazy();
        }

        /// <summary>
        /// Mappt lediglich die Eigenschaft des Personalobjekts. 
        /// </summary>
        /// <returns>Leeres XML Personalobjekt</returns>
        public override T MapLazy()
        {
            var instance = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();
            MergeModel model = null;

            #region RvSchluessel
            // Ids must be unique. SingleOrDefault throws when several non-null models match, and
            // returns null when none does, which leaves the field unset.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.RvSchluessel")).SingleOrDefault();
            if (model != null)
            {
                Boolean nullableSpecified;

                // As for the care-insurance key, the value comes from GetEnumerationValue and is
                // matched against the XmlEnum names of RvSchluesselSType.
                instance.RvSchluessel = this.GetEnumerationValue(model).ToEnumByXmlEnumAttribute<RvSchluesselSType>(out nullableSpecified);
                instance.RvSchluesselSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region RvFrwZusatzzahlung
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.RvFrwZusatzzahlung")).SingleOrDefault();
            if (model != null)
            {
                Boolean nullableSpecified;

                // ValueUse is converted to a nullable decimal. For example, with ModelId "B" the
                // amount comes from the model with id "B.RvFrwZusatzzahlung".
                instance.RvFrwZusatzzahlung = model.ValueUse.ToNullableDecimal(out nullableSpecified);
                instance.RvFrwZusatzzahlungSpecified = nullableSpecified;

                model = null;
            }
            #endregion

            // A field without a matching model keeps its default with Specified false, so the
            // serializer omits it.
            return instance as T;
        } 
        #endregion

        #endregion
    }
}
