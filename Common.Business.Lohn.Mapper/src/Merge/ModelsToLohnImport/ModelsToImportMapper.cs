/*
 * Abstract intermediate base for mappers that build import entries from merge models; it passes
 * model id, models and provider straight to ModelsMergeMapper.
 */
namespace Common.Business.Lohn.Mapper.Merge.ModelsToLohnImport
{
	using Common.Business.Lohn.Data.Contract.Models;
	using Common.Business.Lohn.Data.Provider.Contract;
	using System.Collections.Generic;

	internal abstract class ModelsToImportMapper<T> : ModelsMergeMapper<T>
	{
		#region Constructors

		internal ModelsToImportMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}

		#endregion Constructors
	}
}
