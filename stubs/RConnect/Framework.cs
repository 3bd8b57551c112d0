// Stand-in for the payroll program's framework (Addison.Framework.Base): the application and its progress event.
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
            Titel = titel;
            Untertitel = untertitel;
            Text = text;
            Count = count;
            MaxCount = maxCount;
        }

        /// <summary>
        /// Titel der Meldung.
        /// </summary>
        public string Titel { get; }

        /// <summary>
        /// Untertitel der Meldung.
        /// </summary>
        public string Untertitel { get; }

        /// <summary>
        /// Text der Meldung.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Erreichter Stand.
        /// </summary>
        public int Count { get; }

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
        /// Wird bei jeder Fortschrittsmeldung ausgelöst.
        /// </summary>
        public event EventHandler<ProgressEventArgs> RaiseProgress;

        /// <summary>
        /// Meldet einen Fortschritt an alle Abonnenten.
        /// </summary>
        public void OnRaiseProgress(object sender, ProgressEventArgs e)
        {
            RaiseProgress?.Invoke(sender, e);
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
