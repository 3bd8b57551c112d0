using System.IO;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Ausnahme <code>UnsupportedProtocolException</code> signalisiert die Anforderung eines Protokolls, das von der angeforderten Serveradresse nicht unterstützt wird.
    /// </summary>
    public class UnsupportedProtocolException : IOException
    {
        /// <summary>
        /// Erzeugt eine neue Instanz.
        /// </summary>
        public UnsupportedProtocolException()
            : base()
        {
        }

        /// <summary>
        /// Erzeugt eine neue Instanz.
        /// </summary>
        /// <param name="message"> Fehlermeldung </param>
        public UnsupportedProtocolException(string message)
            : base(message)
        {
        }
    }
}
