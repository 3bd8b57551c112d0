/*
 * Maps the hourly wage of a wage account: the single value "Lohnsatz#1" of the PersonalVersion
 * becomes a sequence of at most one Stundenlohn entry. Map and MapLazy give the same sequence, and
 * MapToArray copies it into an array.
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
    /// Mapper zum Mappen der Stundenlöhne eines Lohnkontos. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her IEnumerable von PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn.</typeparam>
    internal class StundenlohnMapper<T> : LohnToPersonalMapper<T>
        where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>
    {
        #region Konstruktoren

        internal StundenlohnMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
        /// Mappt den Lohnsatz an der Position 1 als Stundenlohn; ohne Betrag bleibt die Liste leer.
        /// </summary>
        public override T MapLazy()
        {
            List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenloehne = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();

            // $Lohnsatz#1
            bool betragHasValue;
            // The reported flag is kept apart from the nullable result and goes to
            // BetragSpecified.
            decimal? betrag = PersonalVersion.Daten("Lohnsatz#1").ToNullableDecimal(out betragHasValue);

            // When the conversion gives null, the sequence stays empty rather than null, so
            // MapToArray returns a zero-length array.
            if (betrag.HasValue)
            {
                stundenloehne.Add(new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn()
                {
                    Betrag = betrag,
                    BetragSpecified = betragHasValue
                });
            }

            // AsEnumerable returns the List itself, so the cast succeeds for T = IEnumerable of
            // Stundenlohn but throws InvalidCastException for a T such as an array type.
            return (T)stundenloehne.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] MapToArray()
        {
            return Map().ToArray();
        }

        #endregion Methoden
    }
}
