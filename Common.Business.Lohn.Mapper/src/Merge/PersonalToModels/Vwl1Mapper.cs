/*
 * Builds comparison entries for the first VWL contract of an employee: recipient, contract number,
 * savings amount and payment period, followed by the contract's bank details. The position is
 * fixed at 1. It goes into every entry and into Groups.GetVwlGroupId, and it is also handed to the
 * VwlBankverbindungMapper created in the constructor, so contract and bank entries carry the same
 * position and group id. Map concatenates contract entries and bank entries; MapLazy returns only
 * the contract entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt den ersten VWL-Vertrag auf Vergleichsmodelle.
    /// </summary>
    internal class Vwl1Mapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private VwlBankverbindungMapper<IEnumerable<MergeModel>> _bankverbindungMapper;
        private PersonalKundeMandantArbeitnehmerVwl1 _extern;
        private PersonalKundeMandantArbeitnehmerVwl1 _intern;
        /// <summary>
        /// Field initializers run before the constructor body, so the bank mapper created below
        /// receives 1.
        /// </summary>
        private int _position = 1;

        internal Vwl1Mapper(string modelId,
            PersonalKundeMandantArbeitnehmerVwl1 vwl1Extern,
            PersonalKundeMandantArbeitnehmerVwl1 vwl1Intern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = vwl1Extern;
            _intern = vwl1Intern;

            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerVwl1();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerVwl1();

            // Created after the null replacement, because reading _extern.Bankverbindung would
            // throw on a null side. The bank parts themselves may still be null, and
            // VwlBankverbindungMapper then creates empty BankverbindungCType objects.
            _bankverbindungMapper = new VwlBankverbindungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Bankverbindung,
                _intern.Bankverbindung, personalXsdDataProvider, _position);
        }

        protected override string PersonalPropertyName => "Vwl1";

        public override T Map()
        {
            // Order of the result: five contract entries first, then the five bank entries.
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_bankverbindungMapper.Map());
            return (T)concatenated.AsEnumerable();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // These entries use the MergeModel overload that takes the position after the code
            // string. GetVwlGroupId(1) is evaluated for every entry, so all contract fields share
            // one group id.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Empfaenger)}", nameof(_extern.Empfaenger),
                "VWLEmpfaenger", _position, typeof(string), Groups.GetVwlGroupId(_position),
                "Empfänger", _extern.Empfaenger,
                _intern.Empfaenger,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Empfaenger))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Vertragsnummer)}", nameof(_extern.Vertragsnummer),
                "VWLVertragsnr", _position, typeof(string), Groups.GetVwlGroupId(_position),
                "Vertragsnummer", _extern.Vertragsnummer,
                _intern.Vertragsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Vertragsnummer))));

            // The amount goes through ToObject with its Specified flag, unlike the two strings
            // above, which are passed as they are.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Sparbetrag)}", nameof(_extern.Sparbetrag),
                "VWLSparbetrag", _position, typeof(decimal), Groups.GetVwlGroupId(_position),
                "Spar-/Überweisungsbetrag", _extern.Sparbetrag.ToObject(_extern.SparbetragSpecified),
                _intern.Sparbetrag.ToObject(_intern.SparbetragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Sparbetrag))));

            // Dates use the same ToObject-with-Specified pattern. Begin and end are independent
            // entries, and nothing here checks that the end follows the begin.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Zahlungsbeginn)}", nameof(_extern.Zahlungsbeginn),
                "VWLBeginn", _position, typeof(DateTime), Groups.GetVwlGroupId(_position),
                "Beginn der Zahlung", _extern.Zahlungsbeginn.ToObject(_extern.ZahlungsbeginnSpecified),
                _intern.Zahlungsbeginn.ToObject(_intern.ZahlungsbeginnSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Zahlungsbeginn))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Zahlungsende)}", nameof(_extern.Zahlungsende),
                "VWLEnde", _position, typeof(DateTime), Groups.GetVwlGroupId(_position),
                "Ende der Zahlung", _extern.Zahlungsende.ToObject(_extern.ZahlungsendeSpecified),
                _intern.Zahlungsende.ToObject(_intern.ZahlungsendeSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Zahlungsende))));

            // The cast succeeds only when T accepts a List<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
