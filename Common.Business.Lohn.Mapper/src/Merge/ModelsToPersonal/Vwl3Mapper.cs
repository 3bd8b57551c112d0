/*
 * Rebuilds a PersonalKundeMandantArbeitnehmerVwl3 from a flat list of MergeModel entries. MapLazy
 * looks up one model per field by the id "{ModelId}.{Property}" and copies its ValueUse into a new
 * instance. Amounts and dates are converted, and their Specified flags are set from the same
 * conversion. Map runs MapLazy and then fills Bankverbindung through a nested BankverbindungMapper
 * that reads the same model list. Fields with no matching model are left as the new instance holds
 * them.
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

    /// <summary>
    /// T has to be PersonalKundeMandantArbeitnehmerVwl3 itself: both methods create exactly that
    /// type and cast it to T, which throws InvalidCastException for a derived T.
    /// </summary>
    internal class Vwl3Mapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerVwl3
    {
        #region Private Fields

        private BankverbindungMapper<BankverbindungCType> _bankverbindungMapper;

        #endregion Private Fields

        #region Constructors

        internal Vwl3Mapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
        {
            // The nested mapper gets the base's ModelId and the same models, so the bank details
            // come from the same list as the Vwl3 fields.
            _bankverbindungMapper = new BankverbindungMapper<BankverbindungCType>(ModelId, models, personalXsdDataProvider);
        }

        #endregion Constructors

        #region Protected Properties

        protected override string PersonalPropertyName => "Vwl3";

        #endregion Protected Properties

        #region Public Methods

        public override T Map()
        {
            PersonalKundeMandantArbeitnehmerVwl3 instance = MapLazy();

            instance.Bankverbindung = _bankverbindungMapper.Map();

            return (T)(object)instance;
        }

        public override T MapLazy()
        {
            PersonalKundeMandantArbeitnehmerVwl3 instance = new PersonalKundeMandantArbeitnehmerVwl3();

            MergeModel model = null;

            // Null entries are skipped. SingleOrDefault yields null when no model has the id and
            // throws InvalidOperationException when two do; with ModelId "M" the id searched is
            // "M.Empfaenger".
            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Empfaenger)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Empfaenger = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Vertragsnummer)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Vertragsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Sparbetrag)}")).SingleOrDefault();

            if (model != null)
            {
                // The out flag of ToNullableDecimal is copied to SparbetragSpecified, so the value
                // and its flag always come from the same conversion; the two date fields below
                // follow the same pattern.
                instance.Sparbetrag = model.ValueUse.ToNullableDecimal(out bool sparbetragSpecified);
                instance.SparbetragSpecified = sparbetragSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Zahlungsbeginn)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Zahlungsbeginn = model.ValueUse.ToNullableDateTime(out bool zahlungsbeginnSpecified);
                instance.ZahlungsbeginnSpecified = zahlungsbeginnSpecified;

                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.{nameof(instance.Zahlungsende)}")).SingleOrDefault();

            if (model != null)
            {
                instance.Zahlungsende = model.ValueUse.ToNullableDateTime(out bool zahlungsendeSpecified);
                instance.ZahlungsendeSpecified = zahlungsendeSpecified;

                model = null;
            }
            return (T)(object)instance;
        }

        #endregion Public Methods
    }
}
