/*
 * Produces five comparison models for the bank details of an external and an internal record:
 * Bankleitzahl, Kontonummer, Iban, Bic and Kontoinhaber. Every value is a string passed as it is,
 * without a Specified flag. Map returns MapLazy because there are no child mappers.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt die Bankverbindung des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class LohnkontoBankverbindungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private BankverbindungCType _extern;
        private BankverbindungCType _intern;

        internal LohnkontoBankverbindungMapper(string modelId,
            BankverbindungCType bankverbindungExtern,
            BankverbindungCType bankverbindungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = bankverbindungExtern;
            _intern = bankverbindungIntern;

            // Null bank details become empty instances so MapLazy reads both sides without null
            // checks.
            if (_extern == null)
                _extern = new BankverbindungCType();

            if (_intern == null)
                _intern = new BankverbindungCType();
        }

        /// <summary>
        /// Element scope for the schema simple-type lookups, shared by all five fields.
        /// </summary>
        protected override string PersonalPropertyName => "Bankverbindung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // All five models pass 4 after the type argument; with ModelId "M" this id is
            // "M.Bankleitzahl".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Bankleitzahl)}", nameof(_extern.Bankleitzahl),
                "BLZ", typeof(string), 4,
                "Bankleitzahl", _extern.Bankleitzahl,
                _intern.Bankleitzahl,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Bankleitzahl))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Kontonummer)}", nameof(_extern.Kontonummer),
                "Kontonummer", typeof(string), 4,
                "Kontonummer", _extern.Kontonummer,
                _intern.Kontonummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Kontonummer))));

            // Iban is a separate model from Bankleitzahl and Kontonummer, so each is compared on
            // its own.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Iban)}", nameof(_extern.Iban),
                "IBAN", typeof(string), 4,
                "IBAN", _extern.Iban,
                _intern.Iban,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Iban))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Bic)}", nameof(_extern.Bic),
                "BIC", typeof(string), 4,
                "BIC", _extern.Bic,
                _intern.Bic,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Bic))));

            // Kontoinhaber is the last model; the order here is the order the parent receives.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Kontoinhaber)}", nameof(_extern.Kontoinhaber),
                "Kontoinhaber", typeof(string), 4,
                "Kontoinhaber", _extern.Kontoinhaber,
                _intern.Kontoinhaber,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Kontoinhaber))));

            // The cast to T works only when T is a type the list implements, such as
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
