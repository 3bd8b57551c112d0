/*
 * Produces five comparison models for the address of an external and an internal record: street,
 * address suffix, postcode, town and country. The strings are passed as they are, and the country
 * goes through ToValue with its Specified flag. Map returns MapLazy because there are no child
 * mappers.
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
    /// Mappt die Anschrift des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class LohnkontoAdresseMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private AdresseCType _extern;
        private AdresseCType _intern;

        internal LohnkontoAdresseMapper(string modelId,
            AdresseCType adresseExtern,
            AdresseCType adresseIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = adresseExtern;
            _intern = adresseIntern;

            // Missing addresses become empty instances so each field can be read on both sides.
            if (_extern == null)
                _extern = new AdresseCType();

            if (_intern == null)
                _intern = new AdresseCType();
        }

        /// <summary>
        /// Schema lookups use "Adresse" as the element scope, not the scope of the parent Lohnkonto
        /// mapper.
        /// </summary>
        protected override string PersonalPropertyName => "Adresse";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // All five models pass 3 after the type argument; with ModelId "M" this id is
            // "M.StrasseHausnummer".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.StrasseHausnummer)}", nameof(_extern.StrasseHausnummer),
                "Strasse", typeof(string), 3,
                "Straße und Hausnummer", _extern.StrasseHausnummer,
                _intern.StrasseHausnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.StrasseHausnummer))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Adresszusatz)}", nameof(_extern.Adresszusatz),
                "Adresszusatz", typeof(string), 3,
                "Adresszusatz", _extern.Adresszusatz,
                _intern.Adresszusatz,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Adresszusatz))));

            // The postcode is kept as a string, so leading zeros are compared as stored.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Postleitzahl)}", nameof(_extern.Postleitzahl),
                "PLZ", typeof(string), 3,
                "Postleitzahl", _extern.Postleitzahl,
                _intern.Postleitzahl,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Postleitzahl))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Ort)}", nameof(_extern.Ort),
                "Ort", typeof(string), 3,
                "Ort", _extern.Ort,
                _intern.Ort,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Ort))));

            // Land is read through ToValue with its Specified flag, while the model type is
            // declared as string.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Land)}", nameof(_extern.Land),
                "Land", typeof(string), 3,
                "Land", _extern.Land.ToValue(_extern.LandSpecified),
                _intern.Land.ToValue(_intern.LandSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Land))));

            // The models keep the order they were added; the cast to T works only when T is a type
            // the list implements, such as IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
    }
}
