/*
 * Produces two merge rows for an employee's health insurer. The first is its Betriebsnummer as
 * stored on each side. The second is its name, which is not read from the data but looked up
 * through an RConnect connection from each side's Betriebsnummer. Null KasseCType inputs are
 * replaced by empty ones, so both rows can always be built. Map returns MapLazy unchanged.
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
    internal class SvDatenKrankenkasseMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private readonly KasseCType _extern;
        private readonly KasseCType _intern;

        internal SvDatenKrankenkasseMapper(string modelId, KasseCType krankenkasseExtern,
            KasseCType krankenkasseIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = krankenkasseExtern;
            _intern = krankenkasseIntern;

            if (_extern == null)
                _extern = new KasseCType();

            if (_intern == null)
                _intern = new KasseCType();
        }

        protected override string PersonalPropertyName => "Krankenkasse";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var result = new List<MergeModel>();

            var betriebsnummer = new MergeModel($"{ModelId}.{nameof(KasseCType.Betriebsnummer)}",
                $"{PersonalPropertyName}.{nameof(KasseCType.Betriebsnummer)}",
                "KVKasseBetrNr", typeof(string),
                10, "Betriebsnummer der Krankenkasse",
                _extern.Betriebsnummer, _intern.Betriebsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(KasseCType.Betriebsnummer)));

            result.Add(betriebsnummer);

            // Each side's name comes from its own call to GetKrankenkassenname, so one MapLazy can
            // open up to two separate RConnect connections. The XSD lookup uses the literal
            // element name "Name".
            var name = new MergeModel($"{ModelId}.Name",
                $"{PersonalPropertyName}.Name",
                "KVKasseBez", typeof(string),
                10, "Name der Krankenkasse",
                GetKrankenkassenname(_extern.Betriebsnummer), GetKrankenkassenname(_intern.Betriebsnummer),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Name"));

            result.Add(name);

            return (T)result.AsEnumerable();
        }

        /// <summary>
        /// Returns an empty string when betriebsnummer is null or empty, when the library is
        /// unavailable, or when the global project data is not an ILohnGlobal. Only otherwise is
        /// the name requested from ILohnGlobal.
        /// </summary>
        private string GetKrankenkassenname(string betriebsnummer)
        {
            var result = string.Empty;

            if (!string.IsNullOrEmpty(betriebsnummer))
                using (var rConnect = new RConnectDataProvider(string.Empty, string.Empty,
                           false))
                {
                    // The connection must be created before GetLibrary is checked. If the library
                    // is null, neither lock nor close is called, and only the using block's
                    // Dispose runs.
                    rConnect.CreateRConnect();
                    if (rConnect.GetLibrary() != null)
                        try
                        {
                            // Lock and unlock are paired in the inner finally, and close sits in
                            // the outer one. An exception from the lookup therefore still unlocks
                            // first and then closes the connection.
                            rConnect.LockRConnect();

                            try
                            {
                                // The as-cast yields null for any other type, and a using over
                                // null skips Dispose, so that case just leaves result empty.
                                using (var lohnGlobal =
                                       rConnect.GetLibrary()
                                               .GetGlobalProjectData(ProjektSachgebiet.Lohn) as ILohnGlobal
                                   )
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
