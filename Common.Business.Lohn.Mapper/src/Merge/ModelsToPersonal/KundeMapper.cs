/*
 * Creates the top-level PersonalKunde. MapLazy returns an empty object, and Map adds the Mandant
 * array from a MandantMapper built in the constructor. That mapper receives the client number, the
 * employee id and Betreffbeginn for the levels below.
 */
namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    using System;
    using System.Collections.Generic;

    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class KundeMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKunde
    {
        #region Private fields

        private MandantMapper<PersonalKundeMandant> _mandantMapper;

        #endregion
        #region Constructors

        internal KundeMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        {
            // mandantenNr, arbeitnehmerId and betreffBeginn are not stored here; they are only
            // passed down to the MandantMapper.
            this._mandantMapper = new MandantMapper<PersonalKundeMandant>(mandantenNr, arbeitnehmerId, betreffBeginn, this.ModelId, models, personalXsdDataProvider);
        }

        #endregion

        #region Properties

        protected override string PersonalPropertyName => "Kunde";

        #endregion

        #region Methods

        public override T Map()
        {
            var kunde = (PersonalKunde)this.MapLazy();

            kunde.Mandant = this._mandantMapper.MapToArray();

            return (T)(object)kunde;
        }

        #endregion

        #region Methods (Lazy)

        /// <summary>
        /// No Kunde field is read from the models, so lazy mapping yields an empty object.
        /// </summary>
        public override T MapLazy()
        {
            return (T)(object)(new PersonalKunde());
        }

        #endregion
    }
}
