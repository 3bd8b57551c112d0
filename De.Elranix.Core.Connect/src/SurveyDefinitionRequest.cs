/*
 * Selects one survey definition by statistic id, reference period and collector, with an optional
 * resource id. The three required values must be non-empty whenever they are set through the
 * three-argument constructor or a setter; the parameterless constructor leaves them null. Check,
 * which Client calls before sending, hands each value, including the resource id, to its own
 * Contract rule.
 */
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Eine Anfrage <b>&lt;data value="selectsurvey"&gt;</b> zum Abruf der aktuellen Erhebungsbeschreibung
    /// festgelegt durch die Merkmale:
    /// <ul>
    /// <li>der Statistik-ID</li>
    /// <li>des Berichtszeitraums</li>
    /// <li>des Berichtsempfängers</li>
    /// <li>der Ressource-ID (optional)</li>
    /// </ul>
    /// beim zuständigen Coreserver.
    /// </summary>
    public class SurveyDefinitionRequest : Request
    {
        /// <summary>
        /// With the parameterless constructor the three required fields start null and are filled
        /// only by the setters.
        /// </summary>
        private string statisticID;
        private string referencePeriod;
        private string collector;
        private string resourceID;

        /// <summary>
        /// Erstellt eine neue Anfrage.
        /// </summary>
        public SurveyDefinitionRequest()
            : base()
        {
        }

        /// <summary>
        /// Erstellt eine neue Anfrage mit angegebener
        /// Statistik-ID, Berichtszeitraum und Berichtsempfänger.
        /// </summary>
        /// <param name="statisticID"> Statistik-ID </param>
        /// <param name="referencePeriod"> Berichtszeitraum </param>
        /// <param name="collector"> Berichtsempfänger </param>
        public SurveyDefinitionRequest(string statisticID, string referencePeriod, string collector)
            : base()
        {
            Contract.CheckArgumentNullOrEmpty("Statistik-ID", statisticID);
            Contract.CheckArgumentNullOrEmpty("Berichtszeitraum", referencePeriod);
            Contract.CheckArgumentNullOrEmpty("Berichtsempfänger", collector);
            this.statisticID = statisticID;
            this.referencePeriod = referencePeriod;
            this.collector = collector;
            // The resource id is optional and starts null; it can be set later through ResourceID.
            this.resourceID = null;
        }

        /// <summary>
        /// Liefert die aktuell angegebene Statistik-ID zurück.
        /// </summary>
        /// <returns> Statistik-ID </returns>
        public string StatisticID
        {
            get
            {
                return statisticID;
            }
            set
            {
                // The setter throws for null or empty values, so a required field can never be
                // cleared once it holds a value.
                Contract.CheckArgumentNullOrEmpty("Statistik-ID", value);
                this.statisticID = value;
            }
        }

        /// <summary>
        /// Liefert den aktuell angegeben Berichtszeitraum zurück.
        /// </summary>
        /// <returns> Berichtszeitraum </returns>
        public string ReferencePeriod
        {
            get
            {
                return referencePeriod;
            }
            set
            {
                Contract.CheckArgumentNullOrEmpty("Berichtszeitraum", value);
                this.referencePeriod = value;
            }
        }

        /// <summary>
        /// Liefert den aktuell angegeben Berichtsempfänger zurück.
        /// </summary>
        /// <returns> Berichtsempfänger </returns>
        public string Collector
        {
            get
            {
                return collector;
            }
            set
            {
                Contract.CheckArgumentNullOrEmpty("Berichtsempfänger", value);
                this.collector = value;
            }
        }

        /// <summary>
        /// Liefert die aktuell angegebene Ressource-ID zurück.
        /// </summary>
        /// <returns> Ressource-ID </returns>
        public string ResourceID
        {
            get
            {
                return resourceID;
            }
            set
            {
                // No check here: null clears the resource id, leaving Contract.CheckResourceID in
                // Check to decide what is acceptable.
                this.resourceID = value;
            }
        }

        /// <summary>
        /// Prüft auf Plausibilität und Vollständigkeit der Anfrage.
        /// </summary>
        /// <exception cref="IncompleteRequestException"> unvollständige Angaben </exception>
        public override void Check()
        {
            // The setters only refuse null or empty values; any further rule for each value lives
            // in these Contract calls, which also see fields still null from the parameterless
            // constructor.
            Contract.CheckStatisticID(statisticID);
            Contract.CheckReferencePeriod(referencePeriod);
            Contract.CheckCollector(collector);
            Contract.CheckResourceID(resourceID);
        }
    }
}
