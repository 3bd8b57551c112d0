using System;
using System.Threading;
using global::RConnect.Definitions;

namespace Common.Business.Lohn.Data.Contract.RConnect
{
    /// <summary>
    /// Verbindung zum laufenden Lohnprogramm (RConnect).
    /// </summary>
    public class RConnectDataProvider : IDisposable
    {
        #region Felder

        private Bibliothek _library;
        private bool _locked;

        #endregion Felder

        #region Konstruktoren

        /// <summary>
        /// Erstellt die Verbindung, ohne sie herzustellen.
        /// </summary>
        /// <param name="benutzer">Benutzer; das Anhängen an das laufende Lohnprogramm braucht keine Anmeldung.</param>
        /// <param name="kennwort">Kennwort; das Anhängen an das laufende Lohnprogramm braucht keine Anmeldung.</param>
        /// <param name="exklusiv">Exklusiver Zugriff; das laufende Lohnprogramm wird stets geteilt genutzt.</param>
        public RConnectDataProvider(string benutzer, string kennwort, bool exklusiv)
        {
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Hängt sich an das laufende Lohnprogramm an; läuft keins, bleibt <see cref="GetLibrary"/> null.
        /// </summary>
        public void CreateRConnect()
        {
            if (_library == null)
                _library = Bibliothek.Running;
        }

        /// <summary>
        /// Gibt die Bibliothek des Lohnprogramms zurück; null, wenn keine Verbindung besteht.
        /// </summary>
        public Bibliothek GetLibrary()
        {
            return _library;
        }

        /// <summary>
        /// Sperrt die Bibliothek für andere Zugriffe, bis <see cref="UnlockRConnect"/> gerufen wird.
        /// </summary>
        public void LockRConnect()
        {
            if (!_locked)
            {
                Monitor.Enter(_library);
                _locked = true;
            }
        }

        /// <summary>
        /// Gibt die Sperre der Bibliothek frei.
        /// </summary>
        public void UnlockRConnect()
        {
            if (_locked)
            {
                _locked = false;
                Monitor.Exit(_library);
            }
        }

        /// <summary>
        /// Trennt die Verbindung; das Lohnprogramm läuft weiter.
        /// </summary>
        public void CloseRConnect()
        {
            UnlockRConnect();
            _library = null;
        }

        /// <summary>
        /// Gibt die Sperre frei und trennt die Verbindung; auch nach <see cref="CloseRConnect"/> zulässig.
        /// </summary>
        public void Dispose()
        {
            CloseRConnect();
        }

        #endregion Methoden
    }
}
