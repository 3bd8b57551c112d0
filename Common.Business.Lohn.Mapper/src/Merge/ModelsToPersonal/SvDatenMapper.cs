/*
 * Assembles the social-insurance record for one wage account from the merge models. MapLazy fills
 * nine scalar fields, each from the single model whose Id is ModelId, a dot and the field name.
 * Map then attaches the results of the Krankenversicherung, Pflegeversicherung,
 * Rentenversicherung, Arbeitslosenversicherung, Krankenkasse and Versorgungswerk mappers. These
 * six child mappers are built once in the constructor over the same ModelId, model collection and
 * provider, so all of them read from the same data.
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

	internal class SvDatenMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDaten
	{
		#region Fields

		private ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung> _arbeitslosenversicherungMapper = null;

		private KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung> _krankenversicherungMapper = null;

		private PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung> _pflegeversicherungMapper = null;

		private RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung> _rentenversicherungMapper = null;

		/// <summary>
		/// Krankenkasse and Versorgungswerk both produce KasseCType, through different mapper
		/// classes.
		/// </summary>
		private KrankenkasseMapper<KasseCType> _krankenkasseMapper = null;

		private VersorgungswerkMapper<KasseCType> _versorgungswerkMapper = null;

		#endregion Fields

		#region Constructors

		internal SvDatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
			// The base constructor has already run, so ModelId is available to hand to each child
			// mapper.
			_krankenversicherungMapper = new KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung>(ModelId, models, personalXsdDataProvider);
			_pflegeversicherungMapper = new PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung>(ModelId, models, personalXsdDataProvider);
			_rentenversicherungMapper = new RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung>(ModelId, models, personalXsdDataProvider);
			_arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung>(ModelId, models, personalXsdDataProvider);
			_krankenkasseMapper = new KrankenkasseMapper<KasseCType>(ModelId, models, personalXsdDataProvider);
			_versorgungswerkMapper = new VersorgungswerkMapper<KasseCType>(ModelId, models, personalXsdDataProvider);
		}

		#endregion Constructors

		#region Properties

		protected override string PersonalPropertyName => "SvDaten";

		#endregion Properties

		#region Methods

		public override T Map()
		{
			// The scalar fields come first. The six nested objects are then set from the child
			// mappers, each of whose Map runs at this point, so every Map call rebuilds them.
			var svDaten = MapLazy() as PersonalKundeMandantArbeitnehmerLohnkontoSvDaten;

			svDaten.Krankenversicherung = _krankenversicherungMapper.Map();
			svDaten.Pflegeversicherung = _pflegeversicherungMapper.Map();
			svDaten.Rentenversicherung = _rentenversicherungMapper.Map();
			svDaten.Arbeitslosenversicherung = _arbeitslosenversicherungMapper.Map();
			svDaten.Krankenkasse = _krankenkasseMapper.Map();
			svDaten.Versorgungswerk = _versorgungswerkMapper.Map();

			return (T)(object)svDaten;
		}

		public override T MapLazy()
		{
			var svDaten = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten();

			var model = default(MergeModel);
			// Key example: ModelId "X" gives "X.SvNummer", compared case-sensitively. A missing
			// model leaves the field untouched, and two matching models make SingleOrDefault throw
			// InvalidOperationException.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SvNummer"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.SvNummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Statuskennzeichen"))?.SingleOrDefault();
			if (model != null)
			{
				// Statuskennzeichen is converted with ToEnumByXmlEnumAttribute, while the other
				// enumerations in this method use ToEnum. In both cases the value comes from
				// GetEnumerationValue and the Specified flag from the conversion's out result.
				svDaten.Statuskennzeichen = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<StatuskennzeichenSType>(out bool statuskennzeichenSpecified);
				svDaten.StatuskennzeichenSpecified = statuskennzeichenSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Personengruppe"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.Personengruppe = GetEnumerationValue(model).ToEnum<PersonengruppeSType>(out bool personengruppeSpecified);
				svDaten.PersonengruppeSpecified = personengruppeSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Taetigkeit"))?.SingleOrDefault();
			if (model != null)
			{
				// Taetigkeit and TaetigkeitBezeichnung are separate keys, and both are stored as
				// text without a Specified flag.
				svDaten.Taetigkeit = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.TaetigkeitBezeichnung"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.TaetigkeitBezeichnung = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Schulabschluss"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.Schulabschluss = GetEnumerationValue(model).ToEnum<SchulabschlussSType>(out bool schulabschlussSpecified);
				svDaten.SchulabschlussSpecified = schulabschlussSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Berufsausbildung"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.Berufsausbildung = GetEnumerationValue(model).ToEnum<BerufsausbildungSType>(out bool berufsausbildungSpecified);
				svDaten.BerufsausbildungSpecified = berufsausbildungSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Arbeitnehmerueberlassung"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.Arbeitnehmerueberlassung = GetEnumerationValue(model).ToEnum<ArbeitnehmerueberlassungSType>(out bool arbeitnehmerueberlassungSpecified);
				svDaten.ArbeitnehmerueberlassungSpecified = arbeitnehmerueberlassungSpecified;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Vertragsform"))?.SingleOrDefault();
			if (model != null)
			{
				svDaten.Vertragsform = GetEnumerationValue(model).ToEnum<VertragsformSType>(out bool vertragsformSpecified);
				svDaten.VertragsformSpecified = vertragsformSpecified;
				model = default(MergeModel);
			}

			// The as-cast yields null unless T is the concrete social-insurance class itself, and
			// Map relies on a non-null result.
			return svDaten as T;
		}

		#endregion Methods
	}
}
