/*
 * Builds the root Personal object for the payroll XML. MapLazy creates an empty Personal stamped
 * with a fixed version string. Map takes that object and adds the Kunde subtree. The subtree comes
 * from a KundeMapper that the constructor prepares from the client number, employee id, start date
 * and the shared merge models.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class PersonalMapper<T> : ModelsToPersonalMapper<T> where T : Personal
    {
        #region Fields
        /// <summary>
        /// Created once in the constructor and reused by every call to Map.
        /// </summary>
        private KundeMapper<PersonalKunde> _kundeMapper; 
        #endregion

        #region Constructor
        /// <summary>
        /// Passes null as the model id to the base class. The base's ModelId is then handed on to
        /// the KundeMapper.
        /// </summary>
        internal PersonalMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(null, models, personalXsdDataProvider)
        {
            _kundeMapper = new KundeMapper<PersonalKunde>(mandantenNr, arbeitnehmerId, betreffBeginn, ModelId, models, personalXsdDataProvider);
        }
        #endregion

        #region Properties
        protected override string PersonalPropertyName
        {
            get { return "Personal"; }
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
            var instance = MapLazy() as Personal;

            // The customer mapping runs here on every Map call. MapLazy skips it, and that is the
            // only difference between the two methods.
            instance.Kunde = _kundeMapper.Map();

            return instance as T;
        }
       
        /// <summary>
        /// Mappt lediglich die Eigenschaft des Personalobjekts. 
        /// </summary>
        /// <returns>Leeres XML Personalobjekt</returns>
        public override T MapLazy()
        {
            // The version is fixed for every instance, whatever the merge models contain.
            var instance = new Personal() { Version = "2015_2" };

            return instance as T;
        } 
        #endregion

        #endregion
    }
}
