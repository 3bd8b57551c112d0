/*
 * Common base for the company mappers. It checks, in this order, that the XSD data provider, the
 * client and the company are not null. It keeps them together with the accounting month for
 * subclasses, which implement Map and MapLazy.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
	using System;
	using Common.Business.Lohn.Data.Provider.Contract;
	using global::RConnect.Definitions;
	using global::RConnect.Definitions.Lohn;

	internal abstract class LohnToLohnFirmaMapper<T> : Common.Business.Lohn.Mapper.Contract.IMapper<T>
	{
		private ILohnFirmaXsdDataProvider _lohnFirmaXsdDataProvider;
		private IMandant _mandant;
		private ILohnFirma _firma;
		/// <summary>
		/// Protected so subclasses can read the month directly; the Abrechnungsmonat property
		/// returns the same value.
		/// </summary>
		protected DateTime _abrechnungsMonat;

		internal LohnToLohnFirmaMapper(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, ILohnFirmaXsdDataProvider lohnFirmaXsdDataProvider)
		{
			if (lohnFirmaXsdDataProvider == null)
				throw new ArgumentNullException("personalXsdDataProvider");

			this._lohnFirmaXsdDataProvider = lohnFirmaXsdDataProvider;

			if (mandant == null)
				throw new ArgumentNullException("mandant");

			this._mandant = mandant;

			if (firma == null)
				throw new ArgumentNullException("firma");

			this._firma = firma;
			this._abrechnungsMonat = abrechnungsMonat;
		}

		protected IMandant Mandant
		{
			get
			{
				return _mandant;
			}
		}

		protected ILohnFirma Firma
		{
			get
			{
				return this._firma;
			}
		}

		protected DateTime Abrechnungsmonat
		{
			get
			{
				return _abrechnungsMonat;
			}
		}

		public abstract T Map();

		public abstract T MapLazy();
	}
}
