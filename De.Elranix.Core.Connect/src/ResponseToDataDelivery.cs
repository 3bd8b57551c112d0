/*
 * Answer to a data delivery, carrying an entry stamp and possibly a processing protocol on top of
 * the base status. Success requires a non-empty stamp, and a NoValidXML status requires a
 * protocol; EntryStamp is readable only on success, while Protocol may be read in any state and
 * may be null.
 */
using System;
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Antwort des Coreservers auf eine <see cref="DataDelivery"/>.
    /// </summary>
    public class ResponseToDataDelivery : Response
    {
        private string entryStamp;
        private DatMLResDocument protocol;

        /// <summary>
        /// Erzeugt eine neue Antwort.
        /// </summary>
        /// <param name="status"> Status der Antwort </param>
        /// <param name="errorMessage"> Fehlertext, bei Erfolg null </param>
        /// <param name="entryStamp"> Eingangsstempel </param>
        /// <param name="protocol"> Verarbeitungsprotokoll </param>
        public ResponseToDataDelivery(ResponseStatus status, string errorMessage, string entryStamp, DatMLResDocument protocol)
            : base(status, errorMessage)
        {
            if (IsOk())
                Contract.CheckArgumentNullOrEmpty("Eingangsstempel", entryStamp);
            // Reads as: either the status is not NoValidXML or a protocol is present; for every
            // other status a null protocol is allowed.
            Contract.CheckArgument(ResponseStatus.NoValidXML != Status || protocol != null, "protocol", "Kein Protokoll angegeben");
            this.entryStamp = entryStamp;
            this.protocol = protocol;
        }

        /// <summary>
        /// Liefert den Eingangsstempel zurück.
        /// </summary>
        /// <returns> Eingangsstempel </returns>
        public string EntryStamp
        {
            get
            {
                // A failed response may still have a stored stamp, but this check keeps the getter
                // from returning it.
                if (!IsOk())
                    throw new InvalidOperationException("Der Eingangsstempel ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return entryStamp;
            }
        }

        /// <summary>
        /// Liefert das Verarbeitungsprotokoll zurück.
        /// </summary>
        /// <returns> Verarbeitungsprotokoll </returns>
        public DatMLResDocument Protocol
        {
            get
            {
                return protocol;
            }
        }
    }
}
