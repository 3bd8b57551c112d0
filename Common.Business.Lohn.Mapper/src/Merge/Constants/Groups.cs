using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.Constants
{
    /// <summary>
    /// Gruppen der Vergleichszeilen (MergeModel.GroupId) mit Bezeichnung und Reihenfolge.
    /// </summary>
    internal static class Groups
    {
        #region Felder

        /// <summary>
        /// Bezeichnungen je Gruppe; die Reihenfolge der Gruppen ist ihre Id.
        /// </summary>
        private static readonly Dictionary<int, string> _labels = new Dictionary<int, string>()
        {
            { 1, "Persönliche Daten" },
            { 2, "Beschäftigung und Vergütung" },
            { 3, "Anschrift und Kontakt" },
            { 4, "Auszahlung und Bankverbindung" },
            { 5, "Aufenthalt, Arbeitserlaubnis und Immatrikulation" },
            { 6, "Steuerdaten" },
            { 7, "Sozialversicherung" },
            { 8, "Tätigkeitsschlüssel" },
            { 9, "Schwerbehinderung" },
            { 10, "Krankenkasse und Versorgungswerk" },
            { 11, "Kostenrechnung" },
            { 12, "Vermögenswirksame Leistung 1" },
            { 13, "Vermögenswirksame Leistung 2" },
            { 14, "Vermögenswirksame Leistung 3" }
        };

        #endregion Felder

        #region Methoden

        /// <summary>
        /// Gibt die Bezeichnung der Gruppe zurück, null bei einer unbekannten Gruppe.
        /// </summary>
        internal static string GetLabel(int groupId)
        {
            string label;

            return _labels.TryGetValue(groupId, out label) ? label : null;
        }

        /// <summary>
        /// Gibt die Reihenfolge der Gruppe zurück; unbekannte Gruppen stehen am Ende.
        /// </summary>
        internal static int GetOrder(int groupId)
        {
            return _labels.ContainsKey(groupId) ? groupId : int.MaxValue;
        }

        /// <summary>
        /// Gibt die Gruppe der vermögenswirksamen Leistung an der Position 1 bis 3 zurück.
        /// </summary>
        internal static int GetVwlGroupId(int position)
        {
            return 11 + position;
        }

        #endregion Methoden
    }
}
