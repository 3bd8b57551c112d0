/*
 * Maps the postal address of a payroll account from the keys Strasse, Adresszusatz, PLZ, Ort and
 * Land. The four text fields are copied as strings. Only the country is converted, directly to
 * LaenderkennzeichenSType by ToEnum, with its success flag stored in LandSpecified. Map forwards
 * to MapLazy.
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
    /// Mapper zum Mappen der Adresse eines Lohnkontos (AdresseCType). Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her AdresseCType.</typeparam>
    internal class LohnkontoAdresseMapper<T> : LohnToPersonalMapper<T>
        where T : AdresseCType
    {
        #region Konstruktoren

        internal LohnkontoAdresseMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool landHasValue;

            // Unlike the birth country in GeburtsdatenMapper, the country here is not translated
            // through PersonalXsdDataProvider; the stored Land value goes straight into ToEnum.
            return (T)Convert.ChangeType(
                value: new AdresseCType()
                {
                    StrasseHausnummer = PersonalVersion.Daten("Strasse"),
                    Adresszusatz = PersonalVersion.Daten("Adresszusatz"),
                    Postleitzahl = PersonalVersion.Daten("PLZ"),
                    Ort = PersonalVersion.Daten("Ort"),
                    Land = PersonalVersion.Daten("Land").ToEnum<LaenderkennzeichenSType>(out landHasValue),
                    LandSpecified = landHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
