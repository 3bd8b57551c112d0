/*
 * Maps an employee's leave figures from the personal version data to the leave section of the wage
 * account; Map and MapLazy give the same result.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Extension;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;

	using Common.Business.Lohn.Data.Provider.Contract;

	internal class UrlaubMapper<T> : LohnToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoUrlaub
	{
		internal UrlaubMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(mandant, personal, personalVersion, personalXsdDataProvider)
		{
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			bool hasValue;

			// Each key's text is converted to a nullable decimal, and every conversion overwrites
			// the shared hasValue. Object initializer assignments run in written order, so each
			// Specified flag takes the result of the conversion just before it. Moving a Specified
			// assignment away from its value would pair it with another field's flag.
			PersonalKundeMandantArbeitnehmerLohnkontoUrlaub urlaub = new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub()
			{
				// $UrlAnsprJahr
				Urlaubsanspruch = PersonalVersion.Daten("UrlAnsprJahr").ToNullableDecimal(out hasValue)
			,
				UrlaubsanspruchSpecified = hasValue

				// $UrlaubLfdJahr
			,
				UrlaubLfdJahr = PersonalVersion.Daten("UrlaubLfdJahr").ToNullableDecimal(out hasValue)
			,
				UrlaubLfdJahrSpecified = hasValue

				// $UrlaubVorjahr
			,
				UrlaubVorjahr = PersonalVersion.Daten("UrlaubVorjahr").ToNullableDecimal(out hasValue)
			,
				UrlaubVorjahrSpecified = hasValue

				// $UrlaubErhalten
			,
				UrlaubErhalten = PersonalVersion.Daten("UrlaubErhalten").ToNullableDecimal(out hasValue)
			,
				UrlaubErhaltenSpecified = hasValue

				// $UrlaubVerbleibend
			,
				Resturlaub = PersonalVersion.Daten("UrlaubVerbleibend").ToNullableDecimal(out hasValue)
			,
				ResturlaubSpecified = hasValue

				// $Sonderturlaub
			,
				Sonderurlaub = PersonalVersion.Daten("Sonderturlaub").ToNullableDecimal(out hasValue)
			,
				SonderurlaubSpecified = hasValue
			};

			return (T)(object)urlaub;
		}
	}
}
