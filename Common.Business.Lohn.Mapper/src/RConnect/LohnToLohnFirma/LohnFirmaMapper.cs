/*
 * Builds the company record: MapLazy fills the company's master data and fixed capabilities, and
 * Map adds the list of business sites. The main site comes first, built from the company-level
 * name, number, place and state and flagged as main site. It is followed by the secondary sites
 * from a BetriebsstaetteMapper created with the same inputs. Both methods cast the built object
 * through object to T, which works only when T is LohnFirma itself.
 */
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
			// Even when MapLazy returns an empty company, the site list is still attached to it.
			LohnFirma lohnFirma = MapLazy();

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

			lohnFirma.Betrieb = betriebList.ToArray();

			return (T)(object)lohnFirma;
		}

		public override T MapLazy()
		{
			LohnFirma lohnFirma = new LohnFirma();

			// The project is looked up with number 0 for the Lohn area; if it is missing or not an
			// ILohnProjekt, every field below stays unset.
			ILohnProjekt project = Mandant.GetProject(ProjektSachgebiet.Lohn, 0) as ILohnProjekt;

			if (project != null)
			{
				DateTime monat = this.Abrechnungsmonat;

				lohnFirma.IndivLAPlan = new LohnFirmaIndivLAPlan()
				{
					Nummer = project.GetIndividuellenLAPlan(monat.AddMonths(1)).ToString()
				};

				lohnFirma.Bearbeitungsmonat = monat;

				//$Name1
				lohnFirma.Bezeichnung1 = Firma.GetDaten("Name1");

				//$Name2
				lohnFirma.Bezeichnung2 = Firma.GetDaten("Name2");

				//$Branche
				lohnFirma.Branche = Firma.GetDaten("Branche");

				//$Strasse
				lohnFirma.Strasse = Firma.GetDaten("Strasse");

				//$Ort
				lohnFirma.Ort = Firma.GetDaten("Ort");

				//$PLZ
				lohnFirma.PLZ = Firma.GetDaten("PLZ");

				//$Bundesland
				lohnFirma.Bundesland = Firma.GetDaten("Bundesland");

				//$Laenderkennz
				lohnFirma.Land = Firma.GetDaten("Laenderkennz");

				//$MandantGeschaeftspartnerTel1
				lohnFirma.Telefon = Firma.GetDaten("MandantGeschaeftspartnerTel1");

				//$MandantGeschaeftspartnerMobil
				lohnFirma.Mobiltelefon = Firma.GetDaten("MandantGeschaeftspartnerMobil");

				//$MandantGeschaeftspartnerFax
				lohnFirma.Fax = Firma.GetDaten("MandantGeschaeftspartnerFax");

				//$MandantGeschaeftspartnerEmail
				lohnFirma.Email = Firma.GetDaten("MandantGeschaeftspartnerEmail");

				lohnFirma.WirtschaftsbereichSpecified = false;

				int wirtschaftsbereich;

				// Only a positive integer is cast to the Wirtschaftsbereich enumeration and marked
				// as specified; a missing, non-numeric or zero value leaves it unspecified.
				if (int.TryParse(Firma.GetDaten("Wirtschaftsbereich"), out wirtschaftsbereich) && wirtschaftsbereich > 0)
				{
					lohnFirma.Wirtschaftsbereich = (LohnFirmaWirtschaftsbereich)wirtschaftsbereich;
					lohnFirma.WirtschaftsbereichSpecified = true;
				}

				lohnFirma.supportsBewegungsdatenForNeueMitarbeiter = true;
				lohnFirma.supportsBewegungsdatenForNeueMitarbeiterSpecified = true;

				// The four features are fixed and always reported as supported, independent of the
				// company data.
				lohnFirma.features = new LohnFirmaFeature[]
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

				lohnFirma.Lohnprogramm = LohnFirmaLohnprogramm.Item50;
				lohnFirma.LohnprogrammSpecified = true;
			}

			return (T)(object)lohnFirma;
		}
	}
}
