/*
 * Extends the merge mapper with a required, non-null set of merge models and resolves a model's
 * stored value to an enumeration value.
 */
namespace Common.Business.Lohn.Mapper.Merge
{
	using System;
	using System.Collections.Generic;
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Contract.Models;
	using Common.Business.Lohn.Data.Extension;
	using Common.Business.Lohn.Data.Provider.Contract;

	internal abstract class ModelsMergeMapper<T> : MergeMapper<T>
	{
		private IEnumerable<MergeModel> _models;

		internal ModelsMergeMapper(string modelId, IEnumerable<MergeModel> models
			, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, personalXsdDataProvider)
		{
			if (models == null)
				throw new ArgumentNullException("models");

			this._models = models;
		}

		protected IEnumerable<MergeModel> Models
		{
			get
			{
				return this._models;
			}
		}

		protected string GetEnumerationValue(MergeModel model)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			// A model's own simple type takes priority over a lookup by its name; with neither, an
			// exception is thrown. The base's private string overloads are not visible here, so
			// both calls go through the overloads taking object.
			if (model.SimpleType != null)
			{
				return this.GetEnumerationValue(model.SimpleType, model.ValueUse);
			}
			else
				if (!string.IsNullOrWhiteSpace(model.Name))
				{
					return this.GetEnumerationValue(model.Name, model.ValueUse);
				}

			throw new InvalidOperationException("Value cannot be determined");
		}
	}
}
