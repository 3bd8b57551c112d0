/*
 * Guard methods that validate request arguments before they are sent. Each one checks a single
 * value, logs a short Info message naming it and throws when the check fails, returning silently
 * otherwise. The general checks raise exceptions from the standard ArgumentException family, while
 * the checks for request fields raise IncompleteRequestException. Those field checks only test
 * presence and length, not content; the version check is the one exception, applying a pattern.
 */
using System;
using System.Text.RegularExpressions;

namespace De.Elranix.Core.Connect.Util
{
	/// <summary>
	/// Zentrale Klasse zum Ausfuehren von Pre- und Postcondition-Checking.
	/// </summary>
	public class Contract
	{
		private static ClientLogger log = new ClientLogger("Contract");

        /// <summary>
        /// The caller evaluates the condition; when it is false, paramDefinition is appended to the
        /// exception message so the caller sees the expected form.
        /// </summary>
        public static void CheckArgument(bool condition, string paramName, string paramDefinition)
        {
            if (!condition)
            {
                log.Info(paramName + " nicht gültig.");
                throw new ArgumentException("Der angegebene Parameter ist ungültig: " + paramDefinition, paramName);
            }
        }

        public static void CheckArgumentNull(string paramName, object paramValue)
        {
            if (paramValue == null)
            {
                log.Info(paramName + " nicht angegeben.");
                throw new ArgumentNullException(paramName, "Der erforderliche Parameter wurde nicht angegeben.");
            }
        }

        /// <summary>
        /// An empty string is treated like null and also raises ArgumentNullException rather than
        /// ArgumentException.
        /// </summary>
        public static void CheckArgumentNullOrEmpty(string paramName, string paramValue)
        {
            if (paramValue == null || paramValue.Length == 0)
            {
                log.Info(paramName + " nicht angegeben.");
                throw new ArgumentNullException(paramName, "Der erforderliche Parameter wurde nicht angegeben.");
            }
        }

        public static void CheckArgumentOutOfRange(bool rangeCondition, string paramName, string paramDefinition)
        {
            if (!rangeCondition)
            {
                log.Info(paramName + " nicht im definiertem Bereich.");
                throw new ArgumentOutOfRangeException(paramName, "Der angegebene Parameter liegt nicht im definiertem Bereich: " + paramDefinition);
            }
        }

        /// <summary>
        /// Only presence is tested: any non-empty stamp passes, whatever its form.
        /// </summary>
        public static void CheckEntryStamp(string entryStamp)
        {
            if (entryStamp == null || entryStamp.Length == 0)
            {
                log.Info("Eingangsstempel nicht angegeben.");
                throw new IncompleteRequestException("Der Eingangsstempel wurde nicht angegeben.");
            }
        }

        /// <summary>
        /// Null or empty is accepted without any check; only a supplied value must match the
        /// pattern.
        /// </summary>
        public static void CheckDatMLRESVersion(string datMLRESVersion)
        {
	        if (datMLRESVersion != null && datMLRESVersion.Length > 0)
            {
		        // The pattern is one or two digits, a dot, then one digit: "1.2" and "12.3" pass,
		        // while "123.4", "1.23" and "1" fail.
		        Regex regex = new Regex(@"^\d?\d\.\d$");

                if (!regex.IsMatch(datMLRESVersion))
                {
                    log.Info("DatML/RES-Version nicht gültig.");
                    throw new IncompleteRequestException("Die DatML/RES-Versionsangabe (" + datMLRESVersion + ") ist ungültig.");
                }
	        }
        }

        public static void CheckStatisticID(string statisticID)
        {
            if (statisticID == null || statisticID.Length == 0)
            {
                log.Info("Statistik-ID nicht angegeben.");
                throw new IncompleteRequestException("Die Statistik-ID wurde nicht angegeben.");
            }
            // Requires exactly four characters of any kind: "1234" passes, while "123" and "12345"
            // fail.
            if (statisticID.Length != 4)
            {
                log.Info("Erhebungs-ID nicht gültig.");
                throw new IncompleteRequestException("Die  Statistik-ID (" + statisticID + ") ist ungültig.");
            }
        }

        public static void CheckReferencePeriod(string referencePeriod)
        {
            if (referencePeriod == null || referencePeriod.Length == 0)
            {
                log.Info("Berichtszeitraum nicht angegeben.");
                throw new IncompleteRequestException("Der Berichtszeitraum wurde nicht angegeben.");
            }
            // Requires exactly six characters; a five- or seven-character value fails, and the
            // content itself is not inspected.
            if (referencePeriod.Length != 6)
            {
                log.Info("Berichtszeitraum nicht gültig.");
                throw new IncompleteRequestException("Der Berichtszeitraum (" + referencePeriod + ") ist ungültig.");
            }
        }

        public static void CheckCollector(string collector)
        {
            if (collector == null || collector.Length == 0)
            {
                log.Info("Berichtsempfänger nicht angegeben.");
                throw new IncompleteRequestException("Der Berichtsempfänger wurde nicht angegeben.");
            }
            // Requires exactly two characters, so "A" and "ABC" both fail.
            if (collector.Length != 2)
            {
                log.Info("Berichtsempfänger nicht gültig.");
                throw new IncompleteRequestException("Der Berichtsempfänger (" + collector + ") ist ungültig.");
            }
        }

        /// <summary>
        /// Unlike the other field checks, null and empty are accepted. Only values longer than 32
        /// characters are rejected, so a 32-character ID passes and a 33-character one fails.
        /// </summary>
        public static void CheckResourceID(string resourceID)
        {
            // hier erfolgt bewusst keine pruefung auf NULL
            if (resourceID != null && resourceID.Length > 32)
            {
                log.Info("Resource-ID nicht gültig.");
                throw new IncompleteRequestException("Die Resource-ID (" + resourceID + ") ist ungültig.");
            }
        }
	}
}
