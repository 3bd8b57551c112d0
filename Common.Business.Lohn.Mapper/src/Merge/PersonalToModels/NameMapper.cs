/*
 * Builds five comparison rows from the name parts of an employee's payroll account, pairing each
 * external value with the matching internal one. Each row's id is ModelId joined to the property
 * name with a dot, and its simple-type descriptor is looked up under the element group "Name". Map
 * simply delegates to MapLazy, so both build a fresh list on every call.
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
    /// Mappt den Namen des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class NameMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoName _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoName _intern;

        internal NameMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoName nameExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoName nameIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = nameExtern;
            _intern = nameIntern;

            // A missing side becomes an empty instance, so MapLazy reads fields without null
            // checks and still emits all five rows, with default values on that side.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoName();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoName();
        }

        protected override string PersonalPropertyName => "Name";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // With ModelId "Lohnkonto" this row gets the id "Lohnkonto.Vorname"; plain string
            // fields like this one are passed through as they are.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Vorname)}", nameof(_extern.Vorname),
                "Vorname", typeof(string), 1,
                "Vorname", _extern.Vorname,
                _intern.Vorname,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Vorname))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Familienname)}", nameof(_extern.Familienname),
                "Name", typeof(string), 1,
                "Familienname", _extern.Familienname,
                _intern.Familienname,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Familienname))));

            // Namenszusatz and Vorsatzwort have Specified flags, so each side's value goes through
            // ToValue together with its own flag rather than being passed raw.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Namenszusatz)}", nameof(_extern.Namenszusatz),
                "Zusatz", typeof(string), 1,
                "Namenszusatz", _extern.Namenszusatz.ToValue(_extern.NamenszusatzSpecified),
                _intern.Namenszusatz.ToValue(_intern.NamenszusatzSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Namenszusatz))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Vorsatzwort)}", nameof(_extern.Vorsatzwort),
                "Vorsatz", typeof(string), 1,
                "Vorsatzwort", _extern.Vorsatzwort.ToValue(_extern.VorsatzwortSpecified),
                _intern.Vorsatzwort.ToValue(_intern.VorsatzwortSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Vorsatzwort))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Titel)}", nameof(_extern.Titel),
                "Titel", typeof(string), 1,
                "Titel", _extern.Titel,
                _intern.Titel,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Titel))));

            // The cast succeeds only when T is a type a List<MergeModel> can be cast to, such as
            // IEnumerable<MergeModel>; otherwise it throws InvalidCastException.
            return (T)result.AsEnumerable();
        }
    }
}
