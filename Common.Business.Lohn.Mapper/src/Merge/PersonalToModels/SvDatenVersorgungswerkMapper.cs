/*
 * Produces two comparison entries for the Versorgungswerk part of the social-insurance data. One
 * is its Betriebsnummer as stored on each side; the other is a name looked up for that number
 * through an RConnect library session. Both KasseCType sides are replaced by empty instances when
 * null. The name has no field of its own: GetVersorgungswerkname derives it per side, so each
 * MapLazy call can open up to two separate connections.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using ILohnGlobal = RConnect.Definitions.Lohn.ILohnGlobal;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class SvDatenVersorgungswerkMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private KasseCType _extern;
        private KasseCType _intern;

        internal SvDatenVersorgungswerkMapper(string modelId, KasseCType versorgungswerkExtern,
            KasseCType versorgungswerkIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = versorgungswerkExtern;
            _intern = versorgungswerkIntern;

            if (_extern == null)
                _extern = new KasseCType();

            if (_intern == null)
                _intern = new KasseCType();
        }

        protected override string PersonalPropertyName => "Versorgungswerk";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            // Unlike the other mappers here, the second argument carries the section prefix,
            // giving "Versorgungswerk.Betriebsnummer" rather than just "Betriebsnummer".
            var betriebsnummer = new MergeModel($"{ModelId}.{nameof(KasseCType.Betriebsnummer)}",
                $"{PersonalPropertyName}.{nameof(KasseCType.Betriebsnummer)}",
                "RVKasseBetrNr", typeof(string),
                10, "Betriebsnummer des Versorgungswerks",
                _extern.Betriebsnummer, _intern.Betriebsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(KasseCType.Betriebsnummer)));

            result.Add(betriebsnummer);

            // The id and the XSD lookup both use the literal "Name". Each side's name comes from
            // that side's own Betriebsnummer, so a side without a number gets an empty string.
            var name = new MergeModel($"{ModelId}.Name",
                $"{PersonalPropertyName}.Name",
                "RVKasseBez", typeof(string),
                10, "Name des Versorgungswerks",
                GetVersorgungswerkname(_extern.Betriebsnummer), GetVersorgungswerkname(_intern.Betriebsnummer),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    "Name"));

            result.Add(name);

            return (T)result.AsEnumerable();
        }

        /// <summary>
        /// Returns string.Empty when the number is null or empty, when no library is available, or
        /// when the global Lohn data is not an ILohnGlobal; otherwise it returns the result of
        /// GetKrankenkassenName. An exception from the lookup still propagates, after unlock and
        /// close have run.
        /// </summary>
        private string GetVersorgungswerkname(string betriebsnummer)
        {
            var result = string.Empty;

            if (!string.IsNullOrEmpty(betriebsnummer))
                using (var rConnect = new RConnectDataProvider(string.Empty, string.Empty,
                           false))
                {
                    rConnect.CreateRConnect();
                    // Locking and closing only happen once a library exists. If GetLibrary returns
                    // null, no lock is taken, CloseRConnect is not called, and only the using
                    // block disposes the provider.
                    if (rConnect.GetLibrary() != null)
                        try
                        {
                            rConnect.LockRConnect();

                            // The nested finally blocks set the order: UnlockRConnect runs before
                            // CloseRConnect, even when the lookup throws.
                            try
                            {
                                // The as cast yields null when the object is not an ILohnGlobal,
                                // and the check below turns that into an empty name. A using
                                // statement on a null reference skips disposal without error.
                                using (var lohnGlobal =
                                       rConnect.GetLibrary()
                                               .GetGlobalProjectData(ProjektSachgebiet.Lohn) as
                                           ILohnGlobal)
                                {
                                    if (lohnGlobal != null)
                                        result = lohnGlobal.GetKrankenkassenName(betriebsnummer);
                                }
                            }
                            finally
                            {
                                rConnect.UnlockRConnect();
                            }
                        }
                        finally
                        {
                            rConnect.CloseRConnect();
                        }
                }

            return result;
        }
    }
}
