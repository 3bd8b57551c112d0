/*
 * Maps the cost-accounting part of a payroll account by copying the Kostenstelle and Kostentraeger
 * strings unchanged into the cost centre and cost unit numbers. No conversion and no Specified
 * flags are involved, and Map simply returns MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen der Kostenrechnung eines Lohnkontos. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung.</typeparam>
    internal class KostenrechnungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung
    {
        #region Konstruktoren

        internal KostenrechnungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
            base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        #endregion Konstruktoren

        #region Methoden

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // Neither value is parsed or checked here, so leading zeros or any other characters
            // are kept exactly as read.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung()
                {
                    Kostenstellenummer = PersonalVersion.Daten("Kostenstelle"),
                    Kostentraegernummer = PersonalVersion.Daten("Kostentraeger")
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
