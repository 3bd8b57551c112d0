using System;
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper
{
    /// <summary>
    /// Öffentlicher Einstieg der Bibliothek: erzeugt je Abbildung den Mapper der obersten Ebene.
    /// </summary>
    public static class MapperFactory
    {
        #region Methoden

        /// <summary>
        /// Erzeugt den Mapper, der die Daten eines Mitarbeiters aus dem Lohnprogramm in ein Personal überführt.
        /// </summary>
        public static IMapper<Personal> CreateLohnToPersonal(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return new RConnect.LohnToPersonal.PersonalMapper<Personal>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt den Mapper, der die Firmendaten eines Mandanten aus dem Lohnprogramm für den Abrechnungsmonat in eine LohnFirma überführt.
        /// </summary>
        public static IMapper<LohnFirma> CreateLohnToLohnFirma(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, ILohnFirmaXsdDataProvider lohnFirmaXsdDataProvider)
        {
            return new RConnect.LohnToLohnFirma.LohnFirmaMapper<LohnFirma>(mandant, firma, abrechnungsMonat, lohnFirmaXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt den Mapper, der ein externes und ein internes Personal in gruppierte und sortierte Vergleichszeilen überführt.
        /// </summary>
        public static IMapper<IEnumerable<MergeModel>> CreatePersonalToModels(Personal personalExtern, Personal personalIntern, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return new Merge.PersonalToModels.PersonalMapper<IEnumerable<MergeModel>>(personalExtern, personalIntern, personalXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt den Mapper, der die Vergleichszeilen in ein zusammengeführtes Personal überführt.
        /// </summary>
        public static IMapper<Personal> CreateModelsToPersonal(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return new Merge.ModelsToPersonal.PersonalMapper<Personal>(mandantenNr, arbeitnehmerId, betreffBeginn, models, personalXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt den Mapper, der die Vergleichszeilen in Importsätze für das Lohnprogramm überführt.
        /// </summary>
        public static IMapper<IEnumerable<Import>> CreateModelsToLohnImport(uint mandantenNr, string networkMemberId, DateTime? abrechnungsMonat, string sofortmeldung, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return new Merge.ModelsToLohnImport.ImportMapper<IEnumerable<Import>>(mandantenNr, networkMemberId, abrechnungsMonat, sofortmeldung, models, personalXsdDataProvider);
        }

        #endregion Methoden
    }
}
