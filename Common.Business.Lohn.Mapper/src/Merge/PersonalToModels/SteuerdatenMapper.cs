/*
 * Builds the flat list of MergeModel comparison entries for the tax data of a payroll account,
 * pairing each field of an external and an internal Steuerdaten object. The constructor makes sure
 * both sides exist, replacing a null one with an empty instance. MapLazy then emits one entry per
 * field in a fixed order, each keyed by ModelId plus the property name and given the XSD simple
 * type found under the "Steuerdaten" section. Map adds nothing of its own and returns that same
 * list.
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
    /// Mappt die Steuerdaten des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class SteuerdatenMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// External side of the comparison. After construction it is never null, so MapLazy reads
        /// its members without checks; the same holds for the internal side below.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten _intern;

        /// <summary>
        /// Either data object may be null. The provider goes to the base class and is reached
        /// afterwards through PersonalXsdDataProvider.
        /// </summary>
        internal SteuerdatenMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = steuerdatenExtern;
            _intern = steuerdatenIntern;

            // A null side becomes a new empty object rather than an error. Every entry is still
            // produced, and that side simply carries whatever an empty object holds.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();
        }

        /// <summary>
        /// Section name under which FindSimpleTypeByElementName searches each element name in
        /// MapLazy. Changing it changes the simple type attached to every entry of this mapper.
        /// </summary>
        protected override string PersonalPropertyName => "Steuerdaten";

        public override T Map()
        {
            // Tax data has no sub-mappers, so the full mapping is exactly MapLazy's own entries.
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The order of the Add calls below is the order of the returned sequence.
            var result = new List<MergeModel>();

            // With ModelId "M" this entry's id is "M.SteuerID". nameof is resolved at compile
            // time, so renaming the property changes the id, the name argument and the element
            // name passed to the XSD lookup together. Strings pass through unconverted, and a null
            // on either side stays null.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SteuerID)}", nameof(_extern.SteuerID),
                "STIDNR", typeof(string), 6,
                "Steuer-Identifikationsnummer", _extern.SteuerID,
                _intern.SteuerID,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SteuerID))));

            // Enumeration fields pass ToValue together with their XmlSerializer-style Specified
            // flag, then GetEnumerationText keyed by the property name. Both sides are therefore
            // handed over as the result of that call rather than as raw enum members, while the
            // declared type stays LohnsteuerklasseSType.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Lohnsteuerklasse)}", nameof(_extern.Lohnsteuerklasse),
                "Steuerklasse", typeof(LohnsteuerklasseSType), 6,
                "Steuerklasse", GetEnumerationText(nameof(_extern.Lohnsteuerklasse), _extern.Lohnsteuerklasse.ToValue(_extern.LohnsteuerklasseSpecified)),
                GetEnumerationText(nameof(_intern.Lohnsteuerklasse), _intern.Lohnsteuerklasse.ToValue(_intern.LohnsteuerklasseSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Lohnsteuerklasse))));

            // Factor and Kinderfreibetrag are boxed directly with no Specified flag, unlike the
            // optional amounts further down. An unset value therefore appears as whatever the
            // property holds.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Lohnsteuerfaktor)}", nameof(_extern.Lohnsteuerfaktor),
                "Faktor§3", typeof(decimal), 6,
                "Faktor", (object)_extern.Lohnsteuerfaktor,
                (object)_intern.Lohnsteuerfaktor,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Lohnsteuerfaktor))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Kinderfreibetrag)}", nameof(_extern.Kinderfreibetrag),
                "AnzKiFreibetr", typeof(decimal), 6,
                "Kinderfreibeträge", (object)_extern.Kinderfreibetrag,
                (object)_intern.Kinderfreibetrag,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Kinderfreibetrag))));

            // AnKonfession and EgKonfession share KonfessionSType and the same enumeration
            // pattern, but they get separate ids, codes and labels.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.AnKonfession)}", nameof(_extern.AnKonfession),
                "KonfessionKuerzel", typeof(KonfessionSType), 6,
                "Konfession", GetEnumerationText(nameof(_extern.AnKonfession), _extern.AnKonfession.ToValue(_extern.AnKonfessionSpecified)),
                GetEnumerationText(nameof(_intern.AnKonfession), _intern.AnKonfession.ToValue(_intern.AnKonfessionSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.AnKonfession))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.EgKonfession)}", nameof(_extern.EgKonfession),
                "KonfessionEGKuerzel", typeof(KonfessionSType), 6,
                "Konfession des Ehegatten", GetEnumerationText(nameof(_extern.EgKonfession), _extern.EgKonfession.ToValue(_extern.EgKonfessionSpecified)),
                GetEnumerationText(nameof(_intern.EgKonfession), _intern.EgKonfession.ToValue(_intern.EgKonfessionSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.EgKonfession))));

            // Optional decimals go through ToObject with their Specified flag, so value and flag
            // reach the entry together. The monthly and yearly amounts are independent entries,
            // and no relation between them is computed here.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SteuerfreibetragMonat)}", nameof(_extern.SteuerfreibetragMonat),
                "StFreibetrMon", typeof(decimal), 6,
                "Steuerfreibetrag monatlich", _extern.SteuerfreibetragMonat.ToObject(_extern.SteuerfreibetragMonatSpecified),
                _intern.SteuerfreibetragMonat.ToObject(_intern.SteuerfreibetragMonatSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SteuerfreibetragMonat))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SteuerfreibetragJahr)}", nameof(_extern.SteuerfreibetragJahr),
                "StFreibetrJhr", typeof(decimal), 6,
                "Steuerfreibetrag jährlich", _extern.SteuerfreibetragJahr.ToObject(_extern.SteuerfreibetragJahrSpecified),
                _intern.SteuerfreibetragJahr.ToObject(_intern.SteuerfreibetragJahrSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SteuerfreibetragJahr))));

            // This is the only entry in the file whose third argument is null instead of a short
            // code string.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.isHinzurechnungsbetrag)}", nameof(_extern.isHinzurechnungsbetrag),
                null, typeof(bool), 6,
                "Hinzurechnungsbetrag", _extern.isHinzurechnungsbetrag.ToObject(_extern.isHinzurechnungsbetragSpecified),
                _intern.isHinzurechnungsbetrag.ToObject(_intern.isHinzurechnungsbetragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.isHinzurechnungsbetrag))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.BesondereBesteuerung)}", nameof(_extern.BesondereBesteuerung),
                "BesondereLSt", typeof(BesondereBesteuerungSType), 6,
                "Besondere Besteuerung", GetEnumerationText(nameof(_extern.BesondereBesteuerung), _extern.BesondereBesteuerung.ToValue(_extern.BesondereBesteuerungSpecified)),
                GetEnumerationText(nameof(_intern.BesondereBesteuerung), _intern.BesondereBesteuerung.ToValue(_intern.BesondereBesteuerungSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.BesondereBesteuerung))));

            // Boolean fields follow the same ToObject-with-Specified pattern as the optional
            // decimals.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.BeschraenkteEinkommenssteuer)}", nameof(_extern.BeschraenkteEinkommenssteuer),
                "BeschrStPflicht", typeof(bool), 6,
                "Beschränkt steuerpflichtig", _extern.BeschraenkteEinkommenssteuer.ToObject(_extern.BeschraenkteEinkommenssteuerSpecified),
                _intern.BeschraenkteEinkommenssteuer.ToObject(_intern.BeschraenkteEinkommenssteuerSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.BeschraenkteEinkommenssteuer))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.AbwaelzungPauschalsteuerMinijob)}", nameof(_extern.AbwaelzungPauschalsteuerMinijob),
                "PauschLStANGeringf", typeof(bool), 6,
                "Abwälzung der Pauschalsteuer (Minijob)", _extern.AbwaelzungPauschalsteuerMinijob.ToObject(_extern.AbwaelzungPauschalsteuerMinijobSpecified),
                _intern.AbwaelzungPauschalsteuerMinijob.ToObject(_intern.AbwaelzungPauschalsteuerMinijobSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.AbwaelzungPauschalsteuerMinijob))));

            // AsEnumerable returns the list itself typed as IEnumerable<MergeModel>. The cast to T
            // succeeds only when T is a type a List<MergeModel> can be cast to, such as the
            // IEnumerable<MergeModel> used by the parent mappers; otherwise it throws
            // InvalidCastException at run time.
            return (T)result.AsEnumerable();
        }
    }
}
