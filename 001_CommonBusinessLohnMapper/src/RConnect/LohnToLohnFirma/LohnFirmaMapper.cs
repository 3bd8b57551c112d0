namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
	using System;
	using System.Collections.Generic;
	using Common.Business.Lohn.Data.Contract;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;
	using Common.Business.Lohn.Data.Provider.Contract;

	internal class LohnFirmaMapper<T> : LohnToLohnFirmaMapper<T>
		where T : LohnFirma
	{
		private BetriebsstaetteMapper<LohnFirmaBetrieb> _betriebsstaettenMapper;

		internal LohnFirmaMapper(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
			: base(mandant, firma, abrechnungsMonat, firmaXsdDataProvider)
		{
			this._betriebsstaettenMapper = new BetriebsstaetteMapper<LohnFirmaBetrieb>(mandant, firma, abrechnungsMonat, firmaXsdDataProvider);
		}

		public override T Map()
		{
			LohnFirma lohnkonto = (LohnFirma)MapLazy();

			List<LohnFirmaBetrieb> betriebList = new List<LohnFirmaBetrieb>();

			//$Name1
			//$Betriebsnr
			//$Ort
			//$Bundesland
			betriebList.Add(new LohnFirmaBetrieb()
			{
				Name = Firma.GetDaten("Name1")
				,Betriebsnummer = Firma.GetDaten("Betriebsnr")
				,Ort = Firma.GetDaten("Ort")
				,Bundesland = Firma.GetDaten("Bundesland")
				,isHauptbetriebSpecified = true
				,isHauptbetrieb = true
			});

			betriebList.AddRange(this._betriebsstaettenMapper.MapToList());

			lohnkonto.Betrieb = betriebList.ToArray();

			return (T)(object)lohnkonto;
		}

		public override T MapLazy()
		{
			LohnFirma lohnkonto = new LohnFirma();

			ILohnProjekt project = Mandant.GetProject(ProjektSachgebiet.Lohn, 0) as ILohnProjekt;

			if (project != null)
			{
				DateTime monat = this.Abrechnungsmonat;

				lohnkonto.IndivLAPlan = new LohnFirmaIndivLAPlan()
				{
					Nummer = project.GetIndividuellenLAPlan(monat.AddMonths(1)).ToString()
				};

				lohnkonto.Bearbeitungsmonat = monat;

				//$Name1
				lohnkonto.Bezeichnung1 = Firma.GetDaten("Name1");

				//$Name2
				lohnkonto.Bezeichnung2 = Firma.GetDaten("Name2");

				//$Branche
				lohnkonto.Branche = Firma.GetDaten("Branche");

				//$Strasse
				lohnkonto.Strasse = Firma.GetDaten("Strasse");

				//$Ort
				lohnkonto.Ort = Firma.GetDaten("Ort");

				//$PLZ
				lohnkonto.PLZ = Firma.GetDaten("PLZ");

				//$Bundesland
				lohnkonto.Bundesland = Firma.GetDaten("Bundesland");

				//$Laenderkennz
				lohnkonto.Land = Firma.GetDaten("Laenderkennz");

				//$MandantGeschaeftspartnerTel1
				lohnkonto.Telefon = Firma.GetDaten("MandantGeschaeftspartnerTel1");

				//$MandantGeschaeftspartnerMobil
				lohnkonto.Mobiltelefon = Firma.GetDaten("MandantGeschaeftspartnerMobil");

				//$MandantGeschaeftspartnerFax
				lohnkonto.Fax = Firma.GetDaten("MandantGeschaeftspartnerFax");

				//$MandantGeschaeftspartnerEmail
				lohnkonto.Email = Firma.GetDaten("MandantGeschaeftspartnerEmail");

				lohnkonto.WirtschaftsbereichSpecified = false;

				int wirtschaftsbereich;

				if (int.TryParse(Firma.GetDaten("Wirtschaftsbereich"), out wirtschaftsbereich) && wirtschaftsbereich > 0)
				{
					lohnkonto.Wirtschaftsbereich = (LohnFirmaWirtschaftsbereich)wirtschaftsbereich;
					lohnkonto.WirtschaftsbereichSpecified = true;
				}

				lohnkonto.supportsBewegungsdatenForNeueMitarbeiter = true;
				lohnkonto.supportsBewegungsdatenForNeueMitarbeiterSpecified = true;

				lohnkonto.features = new LohnFirmaFeature[]
				{
					new LohnFirmaFeature() 
					{ 
						description = "SofortmeldungDirekt"
						, Value = true 
					},
					new LohnFirmaFeature() 
					{ 
						description = "NeueVerguetungsdatenErfassen"
						, Value = true 
					}, 
					new LohnFirmaFeature () 
					{ 
						description = "FragebogenSenden"
						, Value = true 
					},
					new LohnFirmaFeature () 
					{ 
						description = "eAU"
						, Value = true 
					}
				};

				lohnkonto.Lohnprogramm = LohnFirmaLohnprogramm.Item50;
				lohnkonto.LohnprogrammSpecified = true;
			}

			return (T)(object)lohnkonto;
		}
	}
}
