/*
 * Base of all server answers, pairing a ResponseStatus with an error text. The constructor
 * requires that an Ok status comes with no text and any other status with one, so ErrorMessage can
 * refuse to answer on success, and StatusText builds a line for logging from either part.
 */
using System;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Antwort des Coreservers auf eine Anfrage.
    /// </summary>
    public abstract class Response
    {
        private ResponseStatus status;
        private string errorMessage;

        /// <summary>
        /// Erzeugt eine neue Antwort.
        /// </summary>
        /// <param name="status"> Status der Antwort </param>
        /// <param name="errorMessage"> Fehlertext, bei Erfolg null </param>
        public Response(ResponseStatus status, string errorMessage)
        {
            Contract.CheckArgumentNull("Status", status);
            // Example: Ok with text null is accepted, Ok with any non-null text fails the argument
            // check, and a non-Ok status with null text fails too.
            if (status != ResponseStatus.Ok)
                Contract.CheckArgumentNull("Fehlertext", errorMessage);
            else
                Contract.CheckArgument(errorMessage == null, "Fehlertext", " = null");
            this.status = status;
            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// Prüft, ob die Anfrage erfolgreich war.
        /// </summary>
        /// <returns> 'true' bei Erfolg </returns>
        public bool IsOk()
        {
            return status == ResponseStatus.Ok;
        }

        /// <summary>
        /// Liefert den Status der Antwort zurück.
        /// </summary>
        /// <returns> Status </returns>
        public ResponseStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Liefert den Fehlertext zurück.
        /// </summary>
        /// <returns> Fehlertext </returns>
        /// <exception cref="InvalidOperationException"> Es liegt kein Fehler vor </exception>
        public string ErrorMessage
        {
            get
            {
                // Guarded by IsOk, so reading the text of a successful response throws
                // InvalidOperationException instead of returning null.
                if (IsOk())
                    throw new InvalidOperationException("Es ist kein Fehler vorhanden.");
                return errorMessage;
            }
        }

        /// <summary>
        /// Liefert eine Textdarstellung des Status mit Fehlercode zurück.
        /// </summary>
        /// <returns> Statustext </returns>
        public string StatusText()
        {
            string text;
            // Falls back to the enum name when the text is null or empty; the numeric status is
            // always appended, e.g. text X with a status of value 3 gives "X (Fehlercode 3)".
            if (errorMessage == null || errorMessage.Length == 0)
                text = Status.ToString();
            else
                text = errorMessage;
            return text + " (Fehlercode " + (int)Status + ")";
        }
    }
}
