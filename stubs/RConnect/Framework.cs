// Stand-in for the payroll program's framework (Addison.Framework.Base): the application, which takes progress
// reports; the payroll program's progress display is not rebuilt, so a report shows nothing.
namespace Addison.Framework.Base
{
    using System;

    /// <summary>
    /// Daten einer Fortschrittsmeldung.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Erstellt eine Fortschrittsmeldung.
        /// </summary>
        public ProgressEventArgs(string titel, string untertitel, string text, int count, int maxCount)
        {
            Count = count;
            MaxCount = maxCount;
        }

        /// <summary>
        /// Erreichter Stand.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Höchster Stand; 0 beendet die Anzeige.
        /// </summary>
        public int MaxCount { get; set; }
    }

    /// <summary>
    /// Die laufende Anwendung.
    /// </summary>
    public class Anwendung
    {
        /// <summary>
        /// Nimmt eine Fortschrittsmeldung an; die Anzeige des Lohnprogramms ist nicht nachgebaut.
        /// </summary>
        public void OnRaiseProgress(object sender, ProgressEventArgs e)
        {
        }
    }

    /// <summary>
    /// Zugang zur laufenden Anwendung.
    /// </summary>
    public static class ApplicationFactory
    {
        /// <summary>
        /// Die laufende Anwendung.
        /// </summary>
        public static Anwendung Application { get; } = new Anwendung();
    }
}
