/*
 * Base of all request types; Check is the hook Client calls before sending, and the base version
 * accepts anything, so a subclass without an override, such as PingRequest, always passes.
 */
namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Anfrage an den Coreserver.
    /// </summary>
    public abstract class Request
    {

        protected Request()
        {
        }

        /// <summary>
        /// Prüft auf Plausibilität und Vollständigkeit der Anfrage.
        /// </summary>
        /// <exception cref="IncompleteRequestException"> unvollständige Angaben </exception>
        public virtual void Check()
        {
            // Abgeleitete Klassen prüfen hier ihre Angaben.
        }
    }

}
