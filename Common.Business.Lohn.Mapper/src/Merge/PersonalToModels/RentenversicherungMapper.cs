/*
 * Builds two comparison rows from the Rentenversicherung part of an employee's social insurance
 * data: the contribution group key RvSchluessel and the amount RvFrwZusatzzahlung. The key is
 * converted with ToValue and its Specified flag, then turned into text by GetEnumerationText,
 * while the amount goes through ToObject with its flag. Both rows look up their simple type under
 * "Rentenversicherung", and Map only delegates to MapLazy.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt die Rentenversicherung auf Vergleichsmodelle.
    /// </summary>
    internal class RentenversicherungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung _intern;

        internal RentenversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = rentenversicherungExtern;
            _intern = rentenversicherungIntern;

            // A null side is swapped for an empty instance so both rows are still produced, with
            // that side showing the empty instance's values.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();
        }

        protected override string PersonalPropertyName => "Rentenversicherung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // Each side's key is turned into text on its own, passing the field name along, so the
            // row compares the returned texts rather than raw values.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.RvSchluessel)}", nameof(_extern.RvSchluessel),
                "RVSchl", typeof(RvSchluesselSType), 7,
                "Beitragsgruppe Rentenversicherung", GetEnumerationText(nameof(_extern.RvSchluessel), _extern.RvSchluessel.ToValue(_extern.RvSchluesselSpecified)),
                GetEnumerationText(nameof(_intern.RvSchluessel), _intern.RvSchluessel.ToValue(_intern.RvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.RvSchluessel))));

            // With ModelId "SV" the id becomes "SV.RvFrwZusatzzahlung"; the value is declared as
            // decimal.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.RvFrwZusatzzahlung)}", nameof(_extern.RvFrwZusatzzahlung),
                "HVBeitrag", typeof(decimal), 7,
                "Freiwillige Zusatzzahlung zur Rentenversicherung", _extern.RvFrwZusatzzahlung.ToObject(_extern.RvFrwZusatzzahlungSpecified),
                _intern.RvFrwZusatzzahlung.ToObject(_intern.RvFrwZusatzzahlungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.RvFrwZusatzzahlung))));

            // Same cast rule as the other mappers: T must accept a List<MergeModel>, or
            // InvalidCastException is thrown.
            return (T)result.AsEnumerable();
        }
    }
}
