/*
 * Fills the leave record from two merge models, Urlaubsanspruch and Sonderurlaub, each keyed as
 * ModelId, a dot and the field name. Both values go through ToNullableDecimal, whose out result
 * becomes the Specified flag. Map equals MapLazy because nothing nested is mapped.
 */
namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Contract.Models;
	using Common.Business.Lohn.Data.Extension;
	using Common.Business.Lohn.Data.Provider.Contract;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	internal class UrlaubMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoUrlaub
	{
		#region Constructors

		internal UrlaubMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}

		#endregion Constructors

		#region Properties

		protected override string PersonalPropertyName => "Urlaub";

		#endregion Properties

		#region Methods

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			var urlaub = new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub();

			var model = default(MergeModel);
			// A missing model leaves the amount and its flag unset, and two models with the same
			// Id make SingleOrDefault throw.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Urlaubsanspruch"))?.SingleOrDefault();
			if (model != null)
			{
				urlaub.Urlaubsanspruch = model.ValueUse.ToNullableDecimal(out bool urlaubsanspruchSpecified);
				urlaub.UrlaubsanspruchSpecified = urlaubsanspruchSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Sonderurlaub"))?.SingleOrDefault();
			if (model != null)
			{
				urlaub.Sonderurlaub = model.ValueUse.ToNullableDecimal(out bool sonderurlaubSpecified);
				urlaub.SonderurlaubSpecified = sonderurlaubSpecified;
				model = default(MergeModel);
			}

			// The as-cast returns null unless T is the concrete leave class itself.
			return urlaub as T;
		}

		#endregion Methods
	}
}
