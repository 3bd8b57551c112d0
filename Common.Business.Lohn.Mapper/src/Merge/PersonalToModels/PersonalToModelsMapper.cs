using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// Basisklasse aller Mapper, die ein externes und ein internes Personal in Vergleichszeilen (MergeModel) überführen.
    /// </summary>
    /// <typeparam name="T">Ergebnistyp des Mappers.</typeparam>
    internal abstract class PersonalToModelsMapper<T> : MergeMapper<T>
    {
        #region Konstruktoren

        internal PersonalToModelsMapper(string modelId, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
        }

        #endregion Konstruktoren
    }
}
