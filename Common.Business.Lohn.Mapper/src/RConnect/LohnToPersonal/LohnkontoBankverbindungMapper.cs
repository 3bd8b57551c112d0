/*
 * Maps the main bank details of a payroll account by copying the BLZ, Kontonummer, IBAN, BIC and
 * Kontoinhaber strings into a BankverbindungCType. Map forwards to MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen der Bankverbindung eines Lohnkontos (BankverbindungCType). Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her BankverbindungCType.</typeparam>
    internal class LohnkontoBankverbindungMapper<T> : LohnToPersonalMapper<T>
        where T : BankverbindungCType
    {
        #region Konstruktoren

        internal LohnkontoBankverbindungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            // These keys have no position suffix, unlike the VWL bank details in
            // ArbeitnehmerMapper, which read VWLBLZ#n and similar keys. All five values are copied
            // without conversion, so the BLZ/Kontonummer pair and IBAN/BIC are passed on as found.
            return (T)Convert.ChangeType(
                value: new BankverbindungCType()
                {
                    Bankleitzahl = PersonalVersion.Daten("BLZ"),
                    Kontonummer = PersonalVersion.Daten("Kontonummer"),
                    Iban = PersonalVersion.Daten("IBAN"),
                    Bic = PersonalVersion.Daten("BIC"),
                    Kontoinhaber = PersonalVersion.Daten("Kontoinhaber")
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
