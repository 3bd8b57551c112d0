/*
 * Answer to a survey definition request: the definition document plus its resource id, character
 * set and file name. Only the document is required, and only on success; the other three are
 * stored unchecked. Every getter throws InvalidOperationException unless the status is Ok, so a
 * failed response exposes nothing but its status and error text.
 */
using System;
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Die Antwort des Coreservers auf einen <see cref="SurveyDefinitionRequest"/>.
    /// </summary>
    public class ResponseToSurveyDefinitionRequest : Response
    {
        private DatMLSdfDocument surveyDefinition;
        private string resourceId;
        /// <summary>
        /// Kept as the text supplied to the constructor; nothing in this class turns it into an
        /// Encoding.
        /// </summary>
        private string charset;
        private string fileName;

        /// <summary>
        /// Erzeugt eine neue Antwort.
        /// </summary>
        /// <param name="status"> Status der Antwort </param>
        /// <param name="errorMessage"> Fehlertext, bei Erfolg null </param>
        /// <param name="surveyDefinition"> Erhebungsbeschreibung </param>
        /// <param name="resourceId"> Ressource-ID </param>
        /// <param name="charset"> Zeichensatz </param>
        /// <param name="fileName"> Dateiname </param>
        public ResponseToSurveyDefinitionRequest(ResponseStatus status, string errorMessage, DatMLSdfDocument surveyDefinition, string resourceId, string charset, string fileName)
            : base(status, errorMessage)
        {
            // Resource id, charset and file name may be null even for an Ok response; only the
            // definition is checked.
            if (IsOk())
                Contract.CheckArgumentNull("Erhebungsbeschreibung", surveyDefinition);
            this.surveyDefinition = surveyDefinition;
            this.resourceId = resourceId;
            this.charset = charset;
            this.fileName = fileName;
        }

        /// <summary>
        /// Liefert die Erhebungsbeschreibung zurück.
        /// </summary>
        /// <returns> Erhebungsbeschreibung </returns>
        public DatMLSdfDocument SurveyDefinition
        {
            get
            {
                // All four getters test IsOk first, so values stored along with a failed status
                // are never returned.
                if (!IsOk())
                    throw new InvalidOperationException("Die Erhebungsbeschreibung ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return surveyDefinition;
            }
        }

        /// <summary>
        /// Liefert die Ressource-ID zurück.
        /// </summary>
        /// <returns> Ressource-ID </returns>
        public string ResourceId
        {
            get
            {
                if (!IsOk())
                    throw new InvalidOperationException("Die RessourceId ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return resourceId;
            }
        }

        /// <summary>
        /// Liefert den Zeichensatz zurück.
        /// </summary>
        /// <returns> Zeichensatz </returns>
        public string Charset
        {
            get
            {
                if (!IsOk())
                    throw new InvalidOperationException("Der Zeichensatz ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return charset;
            }
        }

        /// <summary>
        /// Liefert den Dateinamen zurück.
        /// </summary>
        /// <returns> Dateiname </returns>
        public string FileName
        {
            get
            {
                if (!IsOk())
                    throw new InvalidOperationException("Der Dateiname ist wegen der fehlerhaften Anfrage nicht verfügbar.");
                return fileName;
            }
        }
    }
}
