/*
 * Produces the comparison models for the birth data of an external and an internal record: date,
 * name, place, country, sex, and the suffix and prefix of the birth name. Values are converted by
 * kind: dates with their Specified flag, plain strings as they are, and enum keys to enumeration
 * text. Every model carries the schema simple type found under the "Geburtsdaten" element scope.
 * Map returns MapLazy because the section has no child mappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Mappt die Geburtsdaten des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class GeburtsdatenMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten _intern;

        internal GeburtsdatenMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = geburtsdatenExtern;
            _intern = geburtsdatenIntern;

            // Missing records become empty instances, so a one-sided record still yields all seven
            // models, with the other side read from an empty record.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();
        }

        protected override string PersonalPropertyName => "Geburtsdaten";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // All seven models pass the same number, 1, after the type argument; with ModelId "M"
            // this id is "M.Geburtsdatum".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsdatum)}", nameof(_extern.Geburtsdatum),
                "GebDatum", typeof(DateTime), 1,
                "Geburtsdatum", _extern.Geburtsdatum.ToObject(_extern.GeburtsdatumSpecified),
                _intern.Geburtsdatum.ToObject(_intern.GeburtsdatumSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsdatum))));

            // Strings are passed directly, with no Specified flag involved; Geburtsort below does
            // the same.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsname)}", nameof(_extern.Geburtsname),
                "GebName", typeof(string), 1,
                "Geburtsname", _extern.Geburtsname,
                _intern.Geburtsname,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsname))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsort)}", nameof(_extern.Geburtsort),
                "GebOrt", typeof(string), 1,
                "Geburtsort", _extern.Geburtsort,
                _intern.Geburtsort,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsort))));

            // The country uses a ToObject overload that also takes the element name and the XSD
            // data provider, unlike the date conversion above.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsland)}", nameof(_extern.Geburtsland),
                "GebLand", typeof(LaenderkennzeichenSType), 1,
                "Geburtsland", _extern.Geburtsland.ToObject(nameof(_extern.Geburtsland), PersonalXsdDataProvider, _extern.GeburtslandSpecified),
                _intern.Geburtsland.ToObject(nameof(_intern.Geburtsland), PersonalXsdDataProvider, _intern.GeburtslandSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsland))));

            // The sex key is turned into enumeration text by the same ToValue and
            // GetEnumerationText path on both sides.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geschlecht)}", nameof(_extern.Geschlecht),
                "Geschlecht", typeof(GeschlechtSType), 1,
                "Geschlecht", GetEnumerationText(nameof(_extern.Geschlecht), _extern.Geschlecht.ToValue(_extern.GeschlechtSpecified)),
                GetEnumerationText(nameof(_intern.Geschlecht), _intern.Geschlecht.ToValue(_intern.GeschlechtSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geschlecht))));

            // Suffix and prefix are read through ToValue with their Specified flags, while the
            // model type is declared as string.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsnamenszusatz)}", nameof(_extern.Geburtsnamenszusatz),
                "GebZusatz", typeof(string), 1,
                "Namenszusatz des Geburtsnamens", _extern.Geburtsnamenszusatz.ToValue(_extern.GeburtsnamenszusatzSpecified),
                _intern.Geburtsnamenszusatz.ToValue(_intern.GeburtsnamenszusatzSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsnamenszusatz))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Geburtsvorsatzwort)}", nameof(_extern.Geburtsvorsatzwort),
                "GebVorsatz", typeof(string), 1,
                "Vorsatzwort des Geburtsnamens", _extern.Geburtsvorsatzwort.ToValue(_extern.GeburtsvorsatzwortSpecified),
                _intern.Geburtsvorsatzwort.ToValue(_intern.GeburtsvorsatzwortSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Geburtsvorsatzwort))));

            // The list is returned in the order the models were added, which fixes their order
            // within the parent's result; the cast to T works only for a type the list implements.
            return (T)result.AsEnumerable();
        }
    }
}
