using System.IO;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Ausnahme <code>IncompleteRequestException</code> signalisiert
    /// fehlende Angaben für die Absetzung der Anfrage.
    /// </summary>
    public class IncompleteRequestException : IOException
    {
        /// <summary>
        /// Erzeugt eine neue Instanz.
        /// </summary>
        public IncompleteRequestException()
            : base()
        {
        }

        /// <summary>
        /// Erzeugt eine neue Instanz.
        /// </summary>
        /// <param name="message"> Fehlermeldung </param>
        public IncompleteRequestException(string message)
            : base(message)
        {
        }
    }
}
