/*
 * Answer to a check delivery, carrying the inspection protocol. An Ok response must come with a
 * protocol; unlike ResponseToProtocolRequest, the getter returns the protocol in any state, so on
 * failure it may be null.
 */
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Antwort des Coreservers auf einen <see cref="CheckDeliveryRequest"/>.
    /// </summary>
    public class ResponseToCheckDeliveryRequest : Response
    {
        private DatMLResDocument protocol;

        /// <summary>
        /// Erzeugt eine neue Antwort.
        /// </summary>
        /// <param name="status"> Status der Antwort </param>
        /// <param name="errorMessage"> Fehlertext, bei Erfolg null </param>
        /// <param name="protocol"> Prüfprotokoll </param>
        public ResponseToCheckDeliveryRequest(ResponseStatus status, string errorMessage, DatMLResDocument protocol)
            : base(status, errorMessage)
        {
            if (IsOk())
                Contract.CheckArgumentNull("protocol", protocol);
            this.protocol = protocol;
        }

        /// <summary>
        /// Liefert das Prüfprotokoll zurück.
        /// </summary>
        /// <returns> Prüfprotokoll </returns>
        public DatMLResDocument Protocol
        {
            get
            {
                return protocol;
            }
        }
    }
}
