/*
 * Fills a name record from the flat merge models. For each of five fields it looks up the single
 * model whose Id is ModelId, a dot and the field name, and copies that model's value when one
 * exists. Text fields go through IsNullOrWhiteSpaceToEmpty. The two enumerations go through
 * ToEnum, and its out result sets their Specified flags. No child mappers are involved, so Map and
 * MapLazy return the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class NameMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoName
    {
        #region Constructor
        internal NameMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {

        }
        #endregion

        #region Properties
        protected override string PersonalPropertyName
        {
            get { return "Name"; }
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
            // The name record has no nested objects, so the full mapping is the shallow one.
            return MapLazy();
        }

        /// <summary>
        /// Mappt lediglich die Eigenschaft des Personalobjekts. 
        /// </summary>
        /// <returns>Leeres XML Personalobjekt</returns>
        public override T MapLazy()
        {
            var instance = new PersonalKundeMandantArbeitnehmerLohnkontoName();
            MergeModel model = null;

            #region Vorname
            // Key example: with ModelId "X" this matches only the Id "X.Vorname", compared
            // case-sensitively. SingleOrDefault returns null when nothing matches, which leaves
            // Vorname as the new instance had it. It throws InvalidOperationException if two
            // models carry that Id.
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Vorname")).SingleOrDefault();
            if(model != null)
            {
                instance.Vorname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            } 
            #endregion

            #region Familienname
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Familienname")).SingleOrDefault();
            if(model != null)
            {
                instance.Familienname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            } 
            #endregion
            
            #region Namenszusatz
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Namenszusatz")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                // Here the raw ValueUse is converted, whereas the other mappers pass enumerations
                // through GetEnumerationValue(model). The Specified flag takes the conversion's
                // out result rather than a fixed true.
                instance.Namenszusatz = model.ValueUse.ToEnum<NamenszusatzSType>(out nullableSpecified);
                instance.NamenszusatzSpecified = nullableSpecified;

                model = null;
            } 
            #endregion
            
            #region Vorsatzwort
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Vorsatzwort")).SingleOrDefault();
            if(model != null)
            {
                Boolean nullableSpecified;

                instance.Vorsatzwort = model.ValueUse.ToEnum<VorsatzwortSType>(out nullableSpecified);
                instance.VorsatzwortSpecified = nullableSpecified;

                model = null;
            } 
            #endregion
            
            #region Titel
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Titel")).SingleOrDefault();
            if(model != null)
            {
                instance.Titel = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            } 
            #endregion

            // The as-cast yields null if T is a subclass of the concrete name type, so T is
            // expected to be that type itself.
            return instance as T;
        } 
        #endregion

        #endregion
    }
}
