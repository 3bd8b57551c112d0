/*
 * Maps the salary-model entries of a payroll account as a variable-length list. A count stored
 * under position 0 decides how many numbered positions are read, and each position yields a
 * description, an amount and a cycle. Map and MapLazy both return the list as IEnumerable, and
 * MapToArray materializes it for the array property on the account.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen der Einträge (Erfassung) des Gehaltsmodells eines Lohnkontos. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her IEnumerable von PersonalKundeMandantArbeitnehmerLohnkontoErfassung.</typeparam>
    internal class GehaltsmodellErfassungMapper<T> : LohnToPersonalMapper<T>
        where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>
    {
        #region Konstruktoren

        internal GehaltsmodellErfassungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            return MapLazy();
        }

        /// <summary>
        /// Mappt die Einträge 1 bis Anzahl; die Anzahl steht unter GM_Bezeichnung#0 (leer: keine).
        /// </summary>
        public override T MapLazy()
        {
            List<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> erfassungen = new List<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>();

            // $GM_Bezeichnung#0
            int count;
            // The result of TryParse is ignored. When the text is not a number, count stays 0 and
            // no entries are produced, and a negative count also skips the loop.
            int.TryParse(PersonalVersion.Daten("GM_Bezeichnung#0"), out count);

            // Positions start at 1 because position 0 holds the count. For example, a count of 2
            // reads GM_Bezeichnung#1, GM_Betrag#1 and GM_Zyklus#1, then the same keys with #2.
            for (int position = 1; position <= count; position++)
            {
                bool betragHasValue;
                bool zyklusHasValue;

                // $GM_Bezeichnung#n, $GM_Betrag#n, $GM_Zyklus#n
                erfassungen.Add(new PersonalKundeMandantArbeitnehmerLohnkontoErfassung()
                {
                    Bezeichnung = PersonalVersion.Daten($"GM_Bezeichnung#{position}"),
                    Betrag = PersonalVersion.Daten($"GM_Betrag#{position}").ToNullableDecimal(out betragHasValue),
                    BetragSpecified = betragHasValue,
                    Zyklus = PersonalVersion.Daten($"GM_Zyklus#{position}").ToEnum<Zyklus>(out zyklusHasValue),
                    ZyklusSpecified = zyklusHasValue
                });
            }

            // AsEnumerable only changes the static type. The cast to T succeeds when T is
            // IEnumerable of the entry type, as in LohnkontoMapper.
            return (T)erfassungen.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] MapToArray()
        {
            // ToArray copies the entries in position order. A count of zero gives an empty array.
            return Map().ToArray();
        }

        #endregion Methoden
    }
}
