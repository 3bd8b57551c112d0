/*
 * Answer to a protocol request, carrying the processing protocol. The constructor demands a
 * protocol on success, and the getter releases it only on success, so reading Protocol from an Ok
 * response always gives a non-null document.
 */
using System;
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Antwort des Coreservers auf einen <see cref="ProtocolRequest"/>.
    /// </summary>
    public class ResponseToProtocolRequest : Response
    {
        private DatMLResDocument protocol;

        /// <summary>
        /// Erzeugt eine neue Antwort.
        /// </summary>
        /// <param name="status"> Status der Antwort </param>
        /// <param name="errorMessage"> Fehlertext, bei Erfolg null </param>
        /// <param name="protocol"> Verarbeitungsprotokoll </param>
        public ResponseToProtocolRequest(ResponseStatus status, string errorMessage, DatMLResDocument protocol)
            : base(status, errorMessage)
        {
            // On failure the protocol may be null or not and is stored either way, though the
            // getter never returns it.
            if (IsOk())
                Contract.CheckArgumentNull("Verarbeitungsprotokoll", protocol);
            this.protocol = protocol;
        }

        /// <summary>
        /// Liefert das Verarbeitungsprotokoll zurück.
        /// </summary>
        /// <returns> Verarbeitungsprotokoll </returns>
        public DatMLResDocument Protocol
        {
            get
            {
                if (!IsOk())
                    throw new InvalidOperationException("Das Protokoll ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return protocol;
            }
        }
    }
}
