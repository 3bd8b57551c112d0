/*
 * Wraps a DatML/RAW document and an optional batch file name for an ordinary delivery. The
 * document may be left unset by the parameterless constructor, but the other constructors and the
 * setter refuse null, and Check, which Client calls before sending, rejects a missing document or
 * one whose content was never set.
 */
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Datenbereitstellung <b>&lt;data value="delivery"&gt;</b> zum Speichern von Informationen an den
    /// zuständigen Coreserver.
    /// </summary>
    public class DataDelivery : Request
    {
        private DatMLRawDocument data;
        private string fileName;

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung.
        /// </summary>
        public DataDelivery()
        {
            // Stays null until Data is set; Check then reports it as missing.
            this.data = null;
        }

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung mit angegebenen DatML/RAW-Daten.
        /// </summary>
        /// <param name="data"> Anzuheftende Daten </param>
        public DataDelivery(DatMLRawDocument data)
        {
            Contract.CheckArgumentNull("DatML/RAW-Dokument", data);
            this.data = data;
        }

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung mit angegebenen DatML/RAW-Daten
        /// und dem Name für diesen Batch.
        /// </summary>
        /// <param name="data"> Anzuheftende Daten </param>
        /// <param name="fileName"> name of this message </param>
        public DataDelivery(DatMLRawDocument data, string fileName)
        {
            Contract.CheckArgumentNull("DatML/RAW-Dokument", data);
            this.data = data;
            // The file name is not checked and may be null or empty.
            this.fileName = fileName;
        }

        /// <summary>
        /// Liefert das in der Datenbereitstellung enthaltene DatML/RAW-Dokument zurück.
        /// </summary>
        /// <returns> DatML/RAW-Daten </returns>
        public DatMLRawDocument Data
        {
            get
            {
                return this.data;
            }

            set
            {
                Contract.CheckArgumentNull("DatML/RAW-Dokument", value);
                this.data = value;
            }
        }

        /// <summary>
        /// Liefert den Namen dieses Batches zurück.
        /// </summary>
        /// <returns> name of this message </returns>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                // No validation here: assigning null clears the name.
                this.fileName = value;
            }
        }

        /// <summary>
        /// Prüft auf Plausibilität und Vollständigkeit der Anfrage.
        /// </summary>
        /// <exception cref="IncompleteRequestException"> unvollständige Angaben </exception>
        public override void Check()
        {
            // Null is tested before ContentSet is read, since reading it on a null document would
            // throw a NullReferenceException; ContentSet only tests that content is non-null, not
            // that it is valid.
            if (data == null)
                throw new IncompleteRequestException("Das zu versendende DatML/RAW-Dokument wurde nicht angegeben.");
            if (!data.ContentSet)
                throw new IncompleteRequestException("Das enthaltene DatML/RAW-Dokument ist leer.");
        }

    }
}
