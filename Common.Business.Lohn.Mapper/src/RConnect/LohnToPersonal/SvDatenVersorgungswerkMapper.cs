/*
 * Builds the pension-scheme reference (KasseCType) of the social-insurance data from the
 * PersonalVersion value "RVKasseBetrNr", copied unchecked into Betriebsnummer. It matches
 * SvDatenKrankenkasseMapper, which reads "KVKasseBetrNr" into the same type, so only the key tells
 * the two apart. Map only calls MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Mapper zum Mappen des Versorgungswerks (KasseCType) der Sozialversicherungsdaten. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her KasseCType.</typeparam>
    internal class SvDatenVersorgungswerkMapper<T> : LohnToPersonalMapper<T>
        where T : KasseCType
    {
        #region Konstruktoren

        internal SvDatenVersorgungswerkMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            // SvDatenMapper requests this mapper with T = KasseCType and stores the result as its
            // Versorgungswerk.
            return (T)Convert.ChangeType(
                value: new KasseCType()
                {
                    Betriebsnummer = PersonalVersion.Daten("RVKasseBetrNr")
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
