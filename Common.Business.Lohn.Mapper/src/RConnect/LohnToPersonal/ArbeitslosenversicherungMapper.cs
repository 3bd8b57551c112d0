/*
 * Maps the unemployment-insurance part of the social-insurance data. The single key AVSchl is
 * converted to AvSchluesselSType, and the conversion's success flag becomes AvSchluesselSpecified.
 * The result has no nested objects, so Map and MapLazy give the same result.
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
    /// Mapper zum Mappen eines ArbeitslosenversicherungSType. Übergibt ein LohnToPersonalMapper-Objekt.
    /// </summary>
    /// <typeparam name="T">Vom Typ her PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung.</typeparam>
    internal class ArbeitslosenversicherungMapper<T> : LohnToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung
    {
        #region Konstruktoren

        internal ArbeitslosenversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) :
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
            bool avSchluesselHasValue;

            // AvSchluessel keeps whatever the converter returns, even when it reports no value.
            // Only AvSchluesselSpecified marks whether the key produced a value, so readers must
            // check the flag before using the field.
            return (T)Convert.ChangeType(
                value: new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung()
                {
                    AvSchluessel = PersonalVersion.Daten("AVSchl").ToEnumByXmlEnumAttribute<AvSchluesselSType>(out avSchluesselHasValue),
                    AvSchluesselSpecified = avSchluesselHasValue
                },
                conversionType: typeof(T));
        }

        #endregion Methoden
    }
}
