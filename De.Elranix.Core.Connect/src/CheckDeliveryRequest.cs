/*
 * Wraps a DatML/RAW document, an optional batch file name and an InspectionLevel for a delivery
 * the server is asked to inspect. It mirrors DataDelivery: constructors and setter refuse a null
 * document, file name and level are taken as given, and Check, run by Client before sending,
 * rejects a missing document or one without content.
 */
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Datenbereitstellung <b>&lt;data value="delivery" inspect="true"&gt;</b> an den
    /// zuständigen Coreserver, die überprüft werden soll.
    /// </summary>
    public class CheckDeliveryRequest : Request
    {
        private DatMLRawDocument data;
        private string fileName;
        /// <summary>
        /// The parameterless constructor sets this to InspectionLevel.Default; the setter accepts
        /// any value.
        /// </summary>
        private InspectionLevel inspectionLevel;

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung.
        /// </summary>
        public CheckDeliveryRequest()
        {
            this.data = null;
            this.fileName = null;
            this.inspectionLevel = InspectionLevel.Default;
        }

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung mit angegebenen DatML/RAW-Daten.
        /// </summary>
        /// <param name="data"> Anzuheftende Daten </param>
        public CheckDeliveryRequest(DatMLRawDocument data)
        {
            Contract.CheckArgumentNull("DatML/RAW-Dokument", data);
            this.data = data;
            this.fileName = null;
        }

        /// <summary>
        /// Erzeugt eine neue Datenbereitstellung mit angegebenen DatML/RAW-Daten
        /// und dem Name für diesen Batch.
        /// </summary>
        /// <param name="data"> Anzuheftende Daten </param>
        /// <param name="fileName"> name of this message </param>
        public CheckDeliveryRequest(DatMLRawDocument data, string fileName)
        {
            Contract.CheckArgumentNull("DatML/RAW-Dokument", data);
            this.data = data;
            // The file name is stored unchecked; null means the batch has no name.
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
                this.fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the Inspectionlevel
        /// </summary>
        public InspectionLevel InspectionLevel
        {
            get
            {
                return inspectionLevel;
            }

            set
            {
                // Not validated and not read by Check; whatever value is set here is what the
                // request carries.
                this.inspectionLevel = value;
            }
        }

        /// <summary>
        /// Prüft auf Plausibilität und Vollständigkeit der Anfrage.
        /// </summary>
        /// <exception cref="IncompleteRequestException"> unvollständige Angaben </exception>
        public override void Check()
        {
            // Null is tested before ContentSet is read, since reading it on a null document would
            // throw a NullReferenceException.
            if (data == null)
                throw new IncompleteRequestException("Das zu versendende DatML/RAW-Dokument wurde nicht angegeben.");
            if (!data.ContentSet)
                throw new IncompleteRequestException("Das enthaltene DatML/RAW-Dokument ist leer.");
        }

    }
}
