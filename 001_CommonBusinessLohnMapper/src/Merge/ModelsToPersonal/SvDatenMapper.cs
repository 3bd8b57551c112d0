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

		private KrankenkasseMapper<KasseCType> _krankenkasseMapper = null;

		private VersorgungswerkMapper<KasseCType> _versorgungswerkMapper = null;

		#endregion Fields

		#region Constructors

		internal SvDatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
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
			var s = MapLazy() as PersonalKundeMandantArbeitnehmerLohnkontoSvDaten;

			s.Krankenversicherung = _krankenversicherungMapper.Map();
			s.Pflegeversicherung = _pflegeversicherungMapper.Map();
			s.Rentenversicherung = _rentenversicherungMapper.Map();
			s.Arbeitslosenversicherung = _arbeitslosenversicherungMapper.Map();
			s.Krankenkasse = _krankenkasseMapper.Map();
			s.Versorgungswerk = _versorgungswerkMapper.Map();

			return (T)(object)s;
		}

		public override T MapLazy()
		{
			var r = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten();

			var model = default(MergeModel);
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SvNummer"))?.SingleOrDefault();
			if (model != null)
			{
				r.SvNummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Statuskennzeichen"))?.SingleOrDefault();
			if (model != null)
			{
				r.Statuskennzeichen = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<StatuskennzeichenSType>(out bool b);
				r.StatuskennzeichenSpecified = b;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Personengruppe"))?.SingleOrDefault();
			if (model != null)
			{
				r.Personengruppe = GetEnumerationValue(model).ToEnum<PersonengruppeSType>(out bool b);
				r.PersonengruppeSpecified = b;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Taetigkeit"))?.SingleOrDefault();
			if (model != null)
			{
				r.Taetigkeit = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.TaetigkeitBezeichnung"))?.SingleOrDefault();
			if (model != null)
			{
				r.TaetigkeitBezeichnung = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Schulabschluss"))?.SingleOrDefault();
			if (model != null)
			{
				r.Schulabschluss = GetEnumerationValue(model).ToEnum<SchulabschlussSType>(out bool b);
				r.SchulabschlussSpecified = b;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Berufsausbildung"))?.SingleOrDefault();
			if (model != null)
			{
				r.Berufsausbildung = GetEnumerationValue(model).ToEnum<BerufsausbildungSType>(out bool b);
				r.BerufsausbildungSpecified = b;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Arbeitnehmerueberlassung"))?.SingleOrDefault();
			if (model != null)
			{
				r.Arbeitnehmerueberlassung = GetEnumerationValue(model).ToEnum<ArbeitnehmerueberlassungSType>(out bool b);
				r.ArbeitnehmerueberlassungSpecified = b;
				model = default(MergeModel);
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Vertragsform"))?.SingleOrDefault();
			if (model != null)
			{
				r.Vertragsform = GetEnumerationValue(model).ToEnum<VertragsformSType>(out bool b);
				r.VertragsformSpecified = b;
				model = default(MergeModel);
			}

			return r as T;
		}

		#endregion Methods
	}
}
