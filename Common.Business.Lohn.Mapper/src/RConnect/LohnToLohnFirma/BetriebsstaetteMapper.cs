/*
 * Reads a company's secondary business sites from numbered keys in the company data and maps each
 * one to a LohnFirmaBetrieb marked as not the main site. MapToList walks the site numbers, stores
 * the current one in _BetriebNr and calls Map, which reads the keys with that number as suffix.
 * Map therefore gives meaningful results only inside that loop.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
	using System;
	using System.Collections.Generic;
	using Common.Business.Lohn.Data.Contract;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;
	using Common.Business.Lohn.Data.Provider.Contract;
	using Addison.Framework.Base;

	internal class BetriebsstaetteMapper<T> : LohnToLohnFirmaMapper<T>
		where T : LohnFirmaBetrieb
	{
		private int _BetriebNr;

		protected int BetriebNr
		{
			get
			{
				return _BetriebNr;
			}
		}

		internal BetriebsstaetteMapper(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, ILohnFirmaXsdDataProvider lohnFirmaXsdDataProvider)
			: base(mandant, firma, abrechnungsMonat, lohnFirmaXsdDataProvider)
		{
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			LohnFirmaBetrieb bst = new LohnFirmaBetrieb();

			// $BS_Name1
			bst.Name = Firma.GetDaten("BS_Name1#" + BetriebNr.ToString());

			// $BS_Betriebsnr
			bst.Betriebsnummer = Firma.GetDaten("BS_Betriebsnr#" + BetriebNr.ToString());

			// $BS_Ort
			bst.Ort = Firma.GetDaten("BS_Ort#" + BetriebNr.ToString());

			// $BS_GueltigBis
			DateTime gueltigBis = DateTime.MinValue;
			// A missing or unparsable date leaves MinValue, so no GueltigBis is set; a parsed date
			// is written with date, time and UTC offset.
			DateTime.TryParse(Firma.GetDaten("BS_GueltigBis#" + BetriebNr.ToString()), out gueltigBis);
			if (gueltigBis > DateTime.MinValue)
			{
				bst.GueltigBis = gueltigBis.ToString("yyyy-MM-ddTHH:mm:sszzz");
			}

			// $BS_Bundesland
			bst.Bundesland = Firma.GetDaten("BS_Bundesland#" + BetriebNr.ToString());

			bst.isHauptbetriebSpecified = true;
			bst.isHauptbetrieb = false;

			return (T)(object)bst;
		}

		internal List<LohnFirmaBetrieb> MapToList()
		{
			List<LohnFirmaBetrieb> result = new List<LohnFirmaBetrieb>();

			// The entry under suffix 0 holds the number of sites, which are numbered from 1;
			// int.Parse throws if it is not an integer.
			int count = int.Parse(Firma.GetDaten("BS_Name1#0"));

			if (count > 0)
			{
				ProgressEventArgs progressEventArgs = new ProgressEventArgs(string.Empty, string.Empty, "Lesen der Betriebsstätten", 0, count);

				for (int index = 0; index < count; index++)
				{
					_BetriebNr = index + 1;

					DateTime gueltigBis = DateTime.MinValue;
					DateTime.TryParse(Firma.GetDaten("BS_GueltigBis#" + _BetriebNr.ToString()), out gueltigBis);

					// A site is kept if it has no end date or one not before the accounting month,
					// so a site that ended earlier is skipped; progress is still reported for
					// every site.
					if ((gueltigBis == DateTime.MinValue) || (gueltigBis >= _abrechnungsMonat))
					{
						result.Add(Map());
					}

					progressEventArgs.Count = index + 1;
					ApplicationFactory.Application.OnRaiseProgress(this, progressEventArgs);
				}

				progressEventArgs.MaxCount = 0;

				ApplicationFactory.Application.OnRaiseProgress(this, progressEventArgs);
			}

			return result;
		}
	}
}
