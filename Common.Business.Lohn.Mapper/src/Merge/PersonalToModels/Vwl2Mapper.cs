/*
 * Turns an employee's Vwl2 element into merge rows that pair external and internal values:
 * recipient, contract number, saving amount, and start and end of payment. All rows share position
 * 2 and the group id derived from it. The constructor builds a VwlBankverbindungMapper with the
 * same ModelId and position. Map appends that mapper's rows after MapLazy's, so MapLazy alone
 * leaves out the bank details.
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
    internal class Vwl2Mapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Built once in the constructor and reused by every Map call.
        /// </summary>
        private VwlBankverbindungMapper<IEnumerable<MergeModel>> _bankverbindungMapper;
        private PersonalKundeMandantArbeitnehmerVwl2 _extern;
        private PersonalKundeMandantArbeitnehmerVwl2 _intern;
        /// <summary>
        /// Set by a field initializer, so it already holds 2 when the constructor passes it to the
        /// bank-details mapper. It fixes both the position of every row and the group id.
        /// </summary>
        private int _position = 2;

        internal Vwl2Mapper(string modelId,
            PersonalKundeMandantArbeitnehmerVwl2 vwlExtern,
            PersonalKundeMandantArbeitnehmerVwl2 vwlIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = vwlExtern;
            _intern = vwlIntern;

            // Null inputs become empty objects, so the property reads below and the Bankverbindung
            // access cannot hit a null Vwl2. The Bankverbindung values themselves are handed on as
            // they are, possibly null.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerVwl2();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerVwl2();

            _bankverbindungMapper =
                new VwlBankverbindungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Bankverbindung,
                    _intern.Bankverbindung, personalXsdDataProvider, _position);
        }

        protected override string PersonalPropertyName => "Vwl2";

        public override T Map()
        {
            // ToList copies MapLazy's rows into a new list so the bank rows can be appended; the
            // five Vwl2 rows come first, then the bank rows.
            var concatenated = MapLazy().ToList();
            concatenated.AddRange(_bankverbindungMapper.Map());
            return (T)concatenated.AsEnumerable();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();
            // Computed once, so all five rows land in the same group.
            var groupId = Groups.GetVwlGroupId(_position);

            // The id is prefixed with ModelId, but the second argument is only the bare element
            // name, while the XSD lookup pairs that name with "Vwl2".
            result.Add(new MergeModel($"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerVwl2.Empfaenger)}", nameof(PersonalKundeMandantArbeitnehmerVwl2.Empfaenger),
                "VWLEmpfaenger", _position, typeof(string), groupId,
                "Empfänger", _extern.Empfaenger, _intern.Empfaenger,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerVwl2.Empfaenger))));

            result.Add(new MergeModel($"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerVwl2.Vertragsnummer)}",
                nameof(PersonalKundeMandantArbeitnehmerVwl2.Vertragsnummer),
                "VWLVertragsnr", _position, typeof(string), groupId,
                "Vertragsnummer", _extern.Vertragsnummer, _intern.Vertragsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerVwl2.Vertragsnummer))));

            // The amount and dates go through ToObject with their Specified flags, while the two
            // strings are passed straight through.
            result.Add(new MergeModel($"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerVwl2.Sparbetrag)}", nameof(PersonalKundeMandantArbeitnehmerVwl2.Sparbetrag),
                "VWLSparbetrag", _position, typeof(decimal), groupId,
                "Spar-/Überweisungsbetrag", _extern.Sparbetrag.ToObject(_extern.SparbetragSpecified),
                _intern.Sparbetrag.ToObject(_intern.SparbetragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerVwl2.Sparbetrag))));

            result.Add(new MergeModel($"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsbeginn)}", nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsbeginn),
                "VWLBeginn", _position, typeof(DateTime), groupId,
                "Beginn der Zahlung", _extern.Zahlungsbeginn.ToObject(_extern.ZahlungsbeginnSpecified),
                _intern.Zahlungsbeginn.ToObject(_intern.ZahlungsbeginnSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsbeginn))));

            result.Add(new MergeModel($"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsende)}", nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsende),
                "VWLEnde", _position, typeof(DateTime), groupId,
                "Ende der Zahlung", _extern.Zahlungsende.ToObject(_extern.ZahlungsendeSpecified),
                _intern.Zahlungsende.ToObject(_intern.ZahlungsendeSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerVwl2.Zahlungsende))));

            return (T)result.AsEnumerable();
        }
    }
}
