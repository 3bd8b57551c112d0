/*
 * Builds nine comparison rows from the Schwerbehinderung section of an employee's payroll account,
 * pairing external and internal values field by field. The three code fields SbPersonengruppe,
 * SbWochenarbeitszeit and Dienststelle go through ToValue with their Specified flag and then
 * GetEnumerationText, the two text fields are passed as they are, and the four date fields go
 * through ToObject with their Specified flag. Every row's id is ModelId plus the property name,
 * and every simple-type lookup uses the element group "Schwerbehinderung". Map only delegates to
 * MapLazy, which builds a new list per call.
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
    /// Mappt die Schwerbehinderung des Lohnkontos auf Vergleichsmodelle.
    /// </summary>
    internal class SchwerbehinderungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung _intern;

        internal SchwerbehinderungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = schwerbehinderungExtern;
            _intern = schwerbehinderungIntern;

            // Null inputs become empty instances, so all nine rows appear even when one side has
            // no Schwerbehinderung data; that side then shows the empty instance's values.
            if (_extern == null)
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

            if (_intern == null)
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();
        }

        /// <summary>
        /// This name is the element group for every FindSimpleTypeByElementName call below, so
        /// changing it changes where each row's simple type is looked up.
        /// </summary>
        protected override string PersonalPropertyName => "Schwerbehinderung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // The enumeration rows call GetEnumerationText per side with the field name, so
            // external and internal codes are compared as the texts it returns rather than as raw
            // values.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbPersonengruppe)}", nameof(_extern.SbPersonengruppe),
                "SchBePersgruppe", typeof(SBPersonengruppeSType), 9,
                "Personengruppe", GetEnumerationText(nameof(_extern.SbPersonengruppe), _extern.SbPersonengruppe.ToValue(_extern.SbPersonengruppeSpecified)),
                GetEnumerationText(nameof(_intern.SbPersonengruppe), _intern.SbPersonengruppe.ToValue(_intern.SbPersonengruppeSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbPersonengruppe))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbWochenarbeitszeit)}", nameof(_extern.SbWochenarbeitszeit),
                "SchBeWoArbeitz", typeof(SBWochenarbeitszeitSType), 9,
                "Wochenarbeitszeit", GetEnumerationText(nameof(_extern.SbWochenarbeitszeit), _extern.SbWochenarbeitszeit.ToValue(_extern.SbWochenarbeitszeitSpecified)),
                GetEnumerationText(nameof(_intern.SbWochenarbeitszeit), _intern.SbWochenarbeitszeit.ToValue(_intern.SbWochenarbeitszeitSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbWochenarbeitszeit))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Dienststelle)}", nameof(_extern.Dienststelle),
                "SchBeDienststel", typeof(DienststelleSType), 9,
                "Dienststelle", GetEnumerationText(nameof(_extern.Dienststelle), _extern.Dienststelle.ToValue(_extern.DienststelleSpecified)),
                GetEnumerationText(nameof(_intern.Dienststelle), _intern.Dienststelle.ToValue(_intern.DienststelleSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Dienststelle))));

            // DienststelleSitz and Aktenzeichen are plain strings without Specified flags, so null
            // or empty values pass straight into the row.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.DienststelleSitz)}", nameof(_extern.DienststelleSitz),
                "SchBeSitz", typeof(string), 9,
                "Sitz der Dienststelle", _extern.DienststelleSitz,
                _intern.DienststelleSitz,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.DienststelleSitz))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.Aktenzeichen)}", nameof(_extern.Aktenzeichen),
                "SchBeAktzeichen", typeof(string), 9,
                "Aktenzeichen", _extern.Aktenzeichen,
                _intern.Aktenzeichen,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.Aktenzeichen))));

            // The four date fields are declared as DateTime; each side's value is handed to
            // ToObject with its own Specified flag, so an unset date on one side does not depend
            // on the other side's flag.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbGueltigAb)}", nameof(_extern.SbGueltigAb),
                "SchBeGueltigAb", typeof(DateTime), 9,
                "Gültig ab", _extern.SbGueltigAb.ToObject(_extern.SbGueltigAbSpecified),
                _intern.SbGueltigAb.ToObject(_intern.SbGueltigAbSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbGueltigAb))));

            // SbGueltigBis follows SbGueltigAb, and the order of these Add calls is the order of
            // rows in the returned list.
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbGueltigBis)}", nameof(_extern.SbGueltigBis),
                "SchBeGueltigBis", typeof(DateTime), 9,
                "Gültig bis", _extern.SbGueltigBis.ToObject(_extern.SbGueltigBisSpecified),
                _intern.SbGueltigBis.ToObject(_intern.SbGueltigBisSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbGueltigBis))));

            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbAusbildungsbeginn)}", nameof(_extern.SbAusbildungsbeginn),
                "SchBeAusbBeginn", typeof(DateTime), 9,
                "Beginn der Ausbildung", _extern.SbAusbildungsbeginn.ToObject(_extern.SbAusbildungsbeginnSpecified),
                _intern.SbAusbildungsbeginn.ToObject(_intern.SbAusbildungsbeginnSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbAusbildungsbeginn))));

            // With ModelId "SB" this last row gets the id "SB.SbAusbildungsende" and the label
            // "Ende der Ausbildung".
            result.Add(new MergeModel($"{ModelId}.{nameof(_extern.SbAusbildungsende)}", nameof(_extern.SbAusbildungsende),
                "SchBeAusbEnde", typeof(DateTime), 9,
                "Ende der Ausbildung", _extern.SbAusbildungsende.ToObject(_extern.SbAusbildungsendeSpecified),
                _intern.SbAusbildungsende.ToObject(_intern.SbAusbildungsendeSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(_extern.SbAusbildungsende))));

            // The list is cast to T, which works only when T is a type a List<MergeModel> can be
            // cast to, such as IEnumerable<MergeModel>; otherwise InvalidCastException is thrown.
            return (T)result.AsEnumerable();
        }
    }
}
