/*
 * Builds the tax block (Steuerdaten) of an employee's wage account from named values of the
 * PersonalVersion. Map only calls MapLazy, since the block has no child mappers. Each value goes
 * through a conversion extension that also reports a flag, and that flag is copied into the
 * matching Specified property. Negative monthly or yearly allowances are stored as their absolute
 * value and marked with isHinzurechnungsbetrag.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
	using System;
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Extension;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;

	using Common.Business.Lohn.Data.Provider.Contract;

	internal class SteuerdatenMapper<T> : LohnToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
	{
		internal SteuerdatenMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(mandant, personal, personalVersion, personalXsdDataProvider)
		{
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdaten = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();

			steuerdaten.SteuerID = PersonalVersion.Daten("STIDNR");

			// One flag serves several fields and every conversion overwrites it, so each Specified
			// line has to follow its own conversion directly.
			bool hasValue;

			// LohnsteuerklasseSType
			steuerdaten.Lohnsteuerklasse = PersonalVersion.Daten("Steuerklasse").ToEnum<LohnsteuerklasseSType>(out hasValue);
			steuerdaten.LohnsteuerklasseSpecified = hasValue;

			bool hasFaktor = false;

			decimal lohnsteuerfaktor;

			// The factor is read only for tax class Item4; for any other class Lohnsteuerfaktor is
			// left unset and marked as not specified.
			if (steuerdaten.Lohnsteuerklasse == LohnsteuerklasseSType.Item4)
			{
				hasFaktor = true;
				lohnsteuerfaktor = 0;
				// The parse result is not checked. Parsing follows the current culture, so under
				// de-DE "0,850" gives 0.850, while an unreadable text leaves 0, which is still
				// marked as specified because hasFaktor is already true.
				decimal.TryParse(PersonalVersion.Daten("Faktor§3"), out lohnsteuerfaktor);
				steuerdaten.Lohnsteuerfaktor = lohnsteuerfaktor;
			}
			steuerdaten.LohnsteuerfaktorSpecified = hasFaktor;

			// $AnzKiFreibetr
			string kinderFreiBetrag = PersonalVersion.Daten("AnzKiFreibetr");
			// A null result is stored as 0m, while KinderfreibetragSpecified still takes the flag
			// reported by the conversion.
			steuerdaten.Kinderfreibetrag = kinderFreiBetrag.ToNullableDecimal(out hasValue) ?? 0m;
			steuerdaten.KinderfreibetragSpecified = hasValue;

			// $StFreibetrMon
			bool hasStFreibetrMon;
			steuerdaten.SteuerfreibetragMonat = PersonalVersion.Daten("StFreibetrMon").ToNullableDecimal(out hasStFreibetrMon);
			steuerdaten.SteuerfreibetragMonatSpecified = hasStFreibetrMon;

			// $StFreibetrJhr
			bool hasStFreibetrJahr;
			steuerdaten.SteuerfreibetragJahr = PersonalVersion.Daten("StFreibetrJhr").ToNullableDecimal(out hasStFreibetrJahr);
			steuerdaten.SteuerfreibetragJahrSpecified = hasStFreibetrJahr;

			steuerdaten.isHinzurechnungsbetrag = false;

			// A negative monthly allowance such as -150.00 becomes 150.00 and sets
			// isHinzurechnungsbetrag; null, zero or positive values leave both unchanged.
			if ((steuerdaten.SteuerfreibetragMonat ?? 0.0m) < 0.0m && steuerdaten.SteuerfreibetragMonat != null)
			{
				steuerdaten.isHinzurechnungsbetrag = true;
				if (steuerdaten.SteuerfreibetragMonat != null)
					steuerdaten.SteuerfreibetragMonat = Math.Abs(steuerdaten.SteuerfreibetragMonat.Value);
			}

			// The same rule applies to the yearly amount; once either allowance was negative, the
			// flag stays true.
			if ((steuerdaten.SteuerfreibetragJahr ?? 0.0m) < 0.0m && steuerdaten.SteuerfreibetragJahr != null)
			{
				steuerdaten.isHinzurechnungsbetrag = true;
				if (steuerdaten.SteuerfreibetragJahr != null)
					steuerdaten.SteuerfreibetragJahr = Math.Abs(steuerdaten.SteuerfreibetragJahr.Value);
			}

			// The flag counts as specified whenever either allowance was reported, so false is
			// also passed on when both allowances are non-negative.
			steuerdaten.isHinzurechnungsbetragSpecified = hasStFreibetrJahr || hasStFreibetrMon;

			// $BesondereLSt
			steuerdaten.BesondereBesteuerung = PersonalVersion.Daten("BesondereLSt").ToEnumByXmlEnumAttribute<BesondereBesteuerungSType>(out hasValue);
			steuerdaten.BesondereBesteuerungSpecified = hasValue;

			// $BeschrStPflicht
			steuerdaten.BeschraenkteEinkommenssteuer = PersonalVersion.Daten("BeschrStPflicht").ToNullableBoolean(out hasValue);
			steuerdaten.BeschraenkteEinkommenssteuerSpecified = hasValue;

			// $PauschLStANGeringf
			steuerdaten.AbwaelzungPauschalsteuerMinijob = PersonalVersion.Daten("PauschLStANGeringf").ToNullableBoolean(out hasValue);
			steuerdaten.AbwaelzungPauschalsteuerMinijobSpecified = hasValue;

			// $KonfessionKuerzel
			steuerdaten.AnKonfession = PersonalVersion.Daten("KonfessionKuerzel").ToEnum<KonfessionSType>(out hasValue);
			steuerdaten.AnKonfessionSpecified = hasValue;

			// $KonfessionEGKuerzel
			steuerdaten.EgKonfession = PersonalVersion.Daten("KonfessionEGKuerzel").ToEnum<KonfessionSType>(out hasValue);
			steuerdaten.EgKonfessionSpecified = hasValue;

			// The object built is of the constrained class itself, so this cast succeeds only when
			// T is exactly that class.
			return (T)(object)steuerdaten;
		}
	}
}
