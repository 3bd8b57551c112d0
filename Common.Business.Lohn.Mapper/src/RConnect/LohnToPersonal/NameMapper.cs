/*
 * Fills the name block of an employee's Lohnkonto from one personnel version, reading each field
 * by key through PersonalVersion.Daten. Map delegates to MapLazy, which builds a new object on
 * every call.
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
    /// Mapper zum Mappen eines NameSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoName.</typeparam>
    internal class NameMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoName
    {
        #region Konstruktoren

        internal NameMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool namenszusatzHasValue;
            bool vorsatzwortHasValue;

            // Familienname, Vorname and Titel are copied as the raw strings returned by Daten,
            // with no conversion and no Specified flag. Only Namenszusatz and Vorsatzwort go
            // through a conversion, and each one's out flag becomes its Specified property. They
            // use ToEnum, whereas the key fields of the SV mappers use ToEnumByXmlEnumAttribute.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoName()
                {
                    Familienname = PersonalVersion.Daten("Name"),
                    Vorname = PersonalVersion.Daten("Vorname"),
                    Namenszusatz = PersonalVersion.Daten("Zusatz").ToEnum<NamenszusatzSType>(out namenszusatzHasValue),
                    NamenszusatzSpecified = namenszusatzHasValue,
                    Vorsatzwort = PersonalVersion.Daten("Vorsatz").ToEnum<VorsatzwortSType>(out vorsatzwortHasValue),
                    VorsatzwortSpecified = vorsatzwortHasValue,
                    Titel = PersonalVersion.Daten("Titel")
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
