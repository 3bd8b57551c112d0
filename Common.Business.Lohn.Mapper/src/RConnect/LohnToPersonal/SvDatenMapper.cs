/*
 * Builds the social-insurance block (SvDaten) of an employee's wage account. MapLazy fills the
 * flat fields from named PersonalVersion values: insurance number, status code, person group and
 * the parts of the activity key, with each converted enum paired with its Specified flag. Map
 * takes that result and adds the four insurance branches and the health and pension fund
 * references from six child mappers. Map therefore depends on all six children, while MapLazy
 * reads only this block's own values.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Extension;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;
	using Common.Business.Lohn.Data.Provider.Contract;

	internal class SvDatenMapper<T> : LohnToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDaten
	{
		/// <summary>
		/// All six child mappers are created once in the constructor over the same four sources and
		/// reused on every Map call.
		/// </summary>
		private KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung> _krankenversicherungMapper;
		private PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung> _pflegeversicherungMapper;
		private RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung> _rentenversicherungMapper;
		private ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung> _arbeitslosenversicherungMapper;
		/// <summary>
		/// Both fund mappers produce KasseCType and differ only in the key they read: KVKasseBetrNr
		/// for the health fund and RVKasseBetrNr for the pension scheme.
		/// </summary>
		private SvDatenKrankenkasseMapper<KasseCType> _krankenkasseMapper;
		private SvDatenVersorgungswerkMapper<KasseCType> _versorgungswerkMapper;

		internal SvDatenMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(mandant, personal, personalVersion, personalXsdDataProvider)
		{
			this._krankenversicherungMapper = new KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
			this._pflegeversicherungMapper = new PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
			this._rentenversicherungMapper = new RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
			this._arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
			this._krankenkasseMapper = new SvDatenKrankenkasseMapper<KasseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
			this._versorgungswerkMapper = new SvDatenVersorgungswerkMapper<KasseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
		}

		public override T Map()
		{
			// The six child results are set only here, so a MapLazy result leaves these properties
			// unset.
			PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDaten = MapLazy();

			svDaten.Krankenversicherung = this._krankenversicherungMapper.Map();
			svDaten.Pflegeversicherung = this._pflegeversicherungMapper.Map();
			svDaten.Rentenversicherung = this._rentenversicherungMapper.Map();
			svDaten.Arbeitslosenversicherung = this._arbeitslosenversicherungMapper.Map();
			svDaten.Krankenkasse = this._krankenkasseMapper.Map();
			svDaten.Versorgungswerk = this._versorgungswerkMapper.Map();

			return (T)(object)svDaten;
		}

		public override T MapLazy()
		{
			// Object initializer assignments run in the written order, so each Specified entry
			// reads the flag of the conversion directly above it; reordering them would pair a
			// flag with the wrong field.
			bool hasValue;

			// SvNummer, Taetigkeit and TaetigkeitBezeichnung are copied as raw text and have no
			// Specified flag.
			PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDaten = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten()
			{
				// RVVersnr
				SvNummer = PersonalVersion.Daten("RVVersnr")

				// StatusKZAnmeld
			,
				Statuskennzeichen = PersonalVersion.Daten("StatusKZAnmeld").ToEnumByXmlEnumAttribute<StatuskennzeichenSType>(out hasValue)
			,
				StatuskennzeichenSpecified = hasValue

				// Personengruppe
			,
				Personengruppe = PersonalVersion.Daten("Personengruppe").ToEnum<PersonengruppeSType>(out hasValue)
			,
				PersonengruppeSpecified = hasValue

				// TaetigkSchlNeuTaetigkeit
			,
				Taetigkeit = PersonalVersion.Daten("TaetigkSchlNeuTaetigkeit")

				// TaetigkSchlNeuBezeichnung
			,
				TaetigkeitBezeichnung = PersonalVersion.Daten("TaetigkSchlNeuBezeichnung")

				// TaetigkSchlNeuSchule
			,
				Schulabschluss = PersonalVersion.Daten("TaetigkSchlNeuSchule").ToEnum<SchulabschlussSType>(out hasValue)
			,
				SchulabschlussSpecified = hasValue

				// TaetigkSchlNeuAusbildung
			,
				Berufsausbildung = PersonalVersion.Daten("TaetigkSchlNeuAusbildung").ToEnum<BerufsausbildungSType>(out hasValue)
			,
				BerufsausbildungSpecified = hasValue

				// TaetigkSchlNeuUeberlassung
			,
				Arbeitnehmerueberlassung = PersonalVersion.Daten("TaetigkSchlNeuUeberlassung").ToEnum<ArbeitnehmerueberlassungSType>(out hasValue)
			,
				ArbeitnehmerueberlassungSpecified = hasValue

				// TaetigkSchlNeuVertrag
			,
				Vertragsform = PersonalVersion.Daten("TaetigkSchlNeuVertrag").ToEnum<VertragsformSType>(out hasValue)
			,
				VertragsformSpecified = hasValue
			};

			// The object built is of this class itself, so the cast via object succeeds only when
			// T is exactly that class.
			return (T)(object)svDaten;
		}
	}
}
