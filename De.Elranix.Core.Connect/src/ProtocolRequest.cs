/*
 * Asks the server for the processing protocol belonging to an entry stamp, optionally naming a
 * DatML/RES version. The stamp is refused when null or empty if it is given through the
 * constructor or setter, while the Contract rules for stamp and version are applied in Check,
 * which Client calls before sending.
 */
using System;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Anfrage <b>&lt;data value="requestProtocol"&gt;</b> zum Abruf der Protokolle an den
    /// zuständigen Coreserver.
    /// </summary>
    public class ProtocolRequest : Request
    {
        private string entryStamp;
        /// <summary>
        /// Its setter has no check and the field may stay null; whether that is acceptable is left
        /// to Contract.CheckDatMLRESVersion in Check.
        /// </summary>
        private string datMLRESVersion;

        /// <summary>
        /// Erstellt eine neue Anfrage.
        /// </summary>
        public ProtocolRequest()
            : base()
        {
        }

        /// <summary>
        /// Erstellt eine neue Anfrage mit angegebenem Eingangsstempel.
        /// </summary>
        /// <param name="entryStamp"> Eingangsstempel </param>
        public ProtocolRequest(string entryStamp)
            : base()
        {
            Contract.CheckArgumentNullOrEmpty("Eingangsstempel", entryStamp);
            this.entryStamp = entryStamp;
        }

        /// <summary>
        /// Liefert den aktuellen Eingangsstempel für die Anfrage zurück.
        /// </summary>
        /// <returns> Eingangsstempel </returns>
        public string EntryStamp
        {
            get
            {
                return entryStamp;
            }
            set
            {
                Contract.CheckArgumentNullOrEmpty("Eingangsstempel", value);
                this.entryStamp = value;
            }
        }

        /// <summary>
        /// Liefert die aktuell angegebene Version vom DatML/RES zurück.
        /// </summary>
        /// <returns> Version </returns>
        public string DatMLRESVersion
        {
            get
            {
                return datMLRESVersion;
            }
            set
            {
                this.datMLRESVersion = value;
            }
        }

        /// <summary>
        /// Prüft auf Plausibilität und Vollständigkeit der Anfrage.
        /// </summary>
        /// <exception cref="IncompleteRequestException"> unvollständige Angaben </exception>
        public override void Check()
        {
            // A request made with the parameterless constructor reaches this point with a null
            // stamp, since no other code sets it.
            Contract.CheckEntryStamp(entryStamp);
            Contract.CheckDatMLRESVersion(datMLRESVersion);
        }
    }
}
