/*
 * Gives each comparison row name a sort position within its numbered group by looking it up in a
 * fixed name list per group. GetOrder returns the zero-based array index, or int.MaxValue when the
 * group id or the name is not listed, so sorting ascending by this value puts unlisted rows after
 * all listed ones. The listed names are the field suffixes that the ModelsToPersonal mappers
 * append to "{ModelId}." when they look up rows, for example "Geburtsdatum", "Eintritt" or
 * "KvSchluessel".
 */
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.Constants
{
    /// <summary>
    /// Reihenfolge der Vergleichszeilen (MergeModel.Name) innerhalb ihrer Gruppe, so wie der Rückweg
    /// (ModelsToPersonal) die Felder liest.
    /// </summary>
    internal static class Orders
    {
        #region Felder

        /// <summary>
        /// Groups 12, 13 and 14 all reference this one array instance, so editing it changes the
        /// order in all three groups at once; a group whose order must differ needs its own array.
        /// </summary>
        private static readonly string[] _vwl = new string[]
        {
            "Empfaenger", "Vertragsnummer", "Sparbetrag", "Zahlungsbeginn", "Zahlungsende",
            "Bankleitzahl", "Kontonummer", "Iban", "Bic", "Kontoinhaber"
        };

        /// <summary>
        /// Namen der Vergleichszeilen je Gruppe (siehe <see cref="Groups"/>) in ihrer Reihenfolge.
        /// </summary>
        private static readonly Dictionary<int, string[]> _names = new Dictionary<int, string[]>()
        {
            { 1, new string[] { "Arbeitnehmernummer", "Familienstand", "Staatsangehoerigkeit",
                "Geburtsdatum", "Geburtsname", "Geburtsort", "Geburtsland", "Geschlecht", "Geburtsnamenszusatz", "Geburtsvorsatzwort",
                "Vorname", "Familienname", "Namenszusatz", "Vorsatzwort", "Titel" } },
            { 2, new string[] { "VwlAgAnteil", "Eintritt", "Austritt", "Hauptbeschaeftigung",
                "BetriebBetriebsnummer", "BetriebBezeichnung", "Verguetungsmodell",
                "Wochenarbeitszeit", "Urlaubsanspruch", "Sonderurlaub", "Stundenlohn.Betrag" } },
            { 3, new string[] { "Telefonnummer1", "Telefonnummer2", "Telefaxnummer", "Mobil1", "Mobil2", "EMail1", "EMail2",
                "StrasseHausnummer", "Adresszusatz", "Postleitzahl", "Ort", "Land" } },
            { 4, new string[] { "Auszahlungsart", "Bankleitzahl", "Kontonummer", "Iban", "Bic", "Kontoinhaber" } },
            { 5, new string[] { "AufenthaltsgenehmigungVon", "AufenthaltsgenehmigungBis", "ArbeitserlaubnisVon", "ArbeitserlaubnisBis",
                "ImmatrikulationVon", "ImmatrikulationBis" } },
            { 6, new string[] { "SteuerID", "Lohnsteuerklasse", "Lohnsteuerfaktor", "Kinderfreibetrag", "AnKonfession", "EgKonfession",
                "SteuerfreibetragMonat", "SteuerfreibetragJahr", "isHinzurechnungsbetrag", "BesondereBesteuerung",
                "BeschraenkteEinkommenssteuer", "AbwaelzungPauschalsteuerMinijob" } },
            { 7, new string[] { "hasRVBefreiungsbescheinigung", "SvNummer", "Statuskennzeichen", "Personengruppe",
                "KvPrvGesamtbeitrag", "Krankenversicherung.Basisabsicherung", "KvSchluessel",
                "PvPrvGesamtbeitrag", "Pflegeversicherung.Basisabsicherung", "Elterneigenschaft", "PvSchluessel",
                "RvSchluessel", "RvFrwZusatzzahlung", "AvSchluessel" } },
            { 8, new string[] { "Taetigkeit", "TaetigkeitBezeichnung", "Schulabschluss", "Berufsausbildung",
                "Arbeitnehmerueberlassung", "Vertragsform" } },
            { 9, new string[] { "SbPersonengruppe", "SbWochenarbeitszeit", "Dienststelle", "DienststelleSitz", "Aktenzeichen",
                "SbGueltigAb", "SbGueltigBis", "SbAusbildungsbeginn", "SbAusbildungsende" } },
            { 10, new string[] { "Krankenkasse.Betriebsnummer", "Krankenkasse.Name", "Versorgungswerk.Betriebsnummer", "Versorgungswerk.Name" } },
            { 11, new string[] { "Kostenstelle", "Kostentraeger" } },
            { 12, _vwl },
            { 13, _vwl },
            { 14, _vwl }
        };

        #endregion Felder

        #region Methoden

        /// <summary>
        /// Gibt die Reihenfolge des Namens innerhalb der Gruppe zurück; unbekannte Namen stehen am Ende der Gruppe.
        /// </summary>
        internal static int GetOrder(int groupId, string name)
        {
            string[] names;

            // An unknown group id gives int.MaxValue for every name, so all rows of that group
            // compare equal and this method gives them no order among themselves.
            if (!_names.TryGetValue(groupId, out names))
                return int.MaxValue;

            // Array.IndexOf compares with ordinal, case-sensitive string equality, so "iban", or
            // "Basisabsicherung" without its "Krankenversicherung." prefix, is not found; a null
            // name is not found either, because no list contains null.
            int index = Array.IndexOf(names, name);

            // Example: GetOrder(4, "Iban") gives 3, while GetOrder(4, "Ort") gives int.MaxValue
            // because "Ort" is listed only in group 3.
            return index < 0 ? int.MaxValue : index;
        }

        #endregion Methoden
    }
}
