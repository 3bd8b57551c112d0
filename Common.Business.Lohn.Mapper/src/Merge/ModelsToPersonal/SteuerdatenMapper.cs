/*
 * Fills the tax-data record from the merge models. For each of twelve fields it looks up the
 * single model whose Id is ModelId, a dot and the field name, converts the model's value to the
 * field's type and, where the field has a Specified flag, sets that flag. Text goes through
 * IsNullOrWhiteSpaceToEmpty, and enumerations go through GetEnumerationValue followed by ToEnum or
 * ToEnumByXmlEnumAttribute. Amounts and yes/no fields use ToNullableDecimal and ToNullableBoolean,
 * and two amounts use a direct decimal cast. Map returns MapLazy's result because no nested
 * objects are mapped.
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
    internal class SteuerdatenMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
    {
        #region Constructor
        internal SteuerdatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {

        } 
        #endregion

        #region Properties
        protected override string PersonalPropertyName
        {
            get { return "Steuerdaten"; }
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
            // The record has no nested children, so the complete mapping is just the shallow one.
            return MapLazy();
        }

        /// <summary>
        /// Mappt lediglich die Eigenschaft des Personalobjekts. 
        /// </summary>
        /// <returns>Leeres XML Personalobjekt</returns>
        public override T MapLazy()
        {
            var instance = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();
            MergeModel model = null;

            #region SteuerID
            // Key example: ModelId "X" gives "X.SteuerID", compared case-sensitively. No match
            // leaves SteuerID as the new instance had it, and two matches make SingleOrDefault
            // throw InvalidOperationException.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SteuerID")).SingleOrDefault();
            if(model != null)
            {
                instance.SteuerID = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            } 
            #endregion

            #region Lohnsteuerklasse
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Lohnsteuerklasse")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // The enumeration value comes from GetEnumerationValue(model) rather than from
                // ValueUse. The Specified flag follows ToEnum's out result, so it reflects the
                // conversion and not only that a model was found.
                instance.Lohnsteuerklasse = this.GetEnumerationValue(model).ToEnum<LohnsteuerklasseSType>(out nullableSpecified);
                instance.LohnsteuerklasseSpecified = nullableSpecified;

                model = null;
            } 
            #endregion

            #region Lohnsteuerfaktor
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Lohnsteuerfaktor")).SingleOrDefault();
            if(model != null)
            {
                // ValueUse is cast explicitly to decimal, and the Specified flag is set to true
                // whenever the model exists. The nullable conversions below instead let their out
                // result decide the flag.
                instance.Lohnsteuerfaktor = (decimal)model.ValueUse;
                instance.LohnsteuerfaktorSpecified = true;

                model = null;
            } 
            #endregion

            #region Kinderfreibetrag
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Kinderfreibetrag")).SingleOrDefault();
            if (model != null)
            {
                // This uses the same direct cast and unconditional flag as Lohnsteuerfaktor.
                instance.Kinderfreibetrag = (decimal)model.ValueUse;
                instance.KinderfreibetragSpecified = true;

                model = null;
            }
            #endregion

            #region AnKonfession 
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.AnKonfession")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // Employee and employer denomination share KonfessionSType but are read from
                // separate keys, AnKonfession and EgKonfession.
                instance.AnKonfession = this.GetEnumerationValue(model).ToEnum<KonfessionSType>(out nullableSpecified);
                instance.AnKonfessionSpecified = nullableSpecified;

                model = null;
            }
            #endregion

            #region EgKonfession 
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.EgKonfession")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                instance.EgKonfession = this.GetEnumerationValue(model).ToEnum<KonfessionSType>(out nullableSpecified);
                instance.EgKonfessionSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region SteuerfreibetragMonat
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SteuerfreibetragMonat")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // The monthly and yearly allowances use ToNullableDecimal, whose out result sets
                // the matching Specified flag.
                instance.SteuerfreibetragMonat = model.ValueUse.ToNullableDecimal(out nullableSpecified);
                instance.SteuerfreibetragMonatSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region SteuerfreibetragJahr
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SteuerfreibetragJahr")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                instance.SteuerfreibetragJahr = model.ValueUse.ToNullableDecimal(out nullableSpecified);
                instance.SteuerfreibetragJahrSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region isHinzurechnungsbetrag
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.isHinzurechnungsbetrag")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // Yes/no fields use ToNullableBoolean, with its out result as the Specified flag.
                // The key keeps the lowercase "is" prefix of the property name, for example
                // "X.isHinzurechnungsbetrag".
                instance.isHinzurechnungsbetrag = model.ValueUse.ToNullableBoolean(out nullableSpecified);
                instance.isHinzurechnungsbetragSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region BesondereBesteuerung
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.BesondereBesteuerung")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // This enumeration goes through ToEnumByXmlEnumAttribute instead of ToEnum, as
                // Statuskennzeichen does in the social-insurance mapper.
                instance.BesondereBesteuerung = this.GetEnumerationValue(model).ToEnumByXmlEnumAttribute<BesondereBesteuerungSType>(out nullableSpecified);
                instance.BesondereBesteuerungSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region BeschraenkteEinkommenssteuer
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.BeschraenkteEinkommenssteuer")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                instance.BeschraenkteEinkommenssteuer = model.ValueUse.ToNullableBoolean(out nullableSpecified);
                instance.BeschraenkteEinkommenssteuerSpecified = nullableSpecified;

                model = null;
            }
            #endregion
            
            #region AbwaelzungPauschalsteuerMinijob
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.AbwaelzungPauschalsteuerMinijob")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                instance.AbwaelzungPauschalsteuerMinijob = model.ValueUse.ToNullableBoolean(out nullableSpecified);
                instance.AbwaelzungPauschalsteuerMinijobSpecified = nullableSpecified;

                model = null;
            }
            #endregion

            // The as-cast gives null for a T derived from the concrete tax-data class, so T is
            // expected to be that class itself.
            return instance as T;
        } 
        #endregion

        #endregion
    }
}
