/*
 * Maps the weekly working hours of a payroll account. The Wochenarbeitszeit key is converted to a
 * nullable decimal, and the success flag is stored in WochenarbeitszeitSpecified. Map only
 * forwards to MapLazy because the result has no nested parts.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen eines ArbeitszeitSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit.</typeparam>
    internal class ArbeitszeitMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit
    {
        #region Konstruktoren

        internal ArbeitszeitMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// LohnkontoMapper calls Map on this mapper, so Map must stay equal to the full result even
        /// though it only delegates.
        /// </summary>
        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool wochenarbeitszeitHasValue;

            // When the conversion reports no value, WochenarbeitszeitSpecified is false, so the
            // hours count as not given instead of being read as zero.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit()
                {
                    Wochenarbeitszeit = PersonalVersion.Daten("Wochenarbeitszeit").ToNullableDecimal(out wochenarbeitszeitHasValue),
                    WochenarbeitszeitSpecified = wochenarbeitszeitHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
