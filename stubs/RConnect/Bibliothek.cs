// Stand-in for the payroll program's API (RConnect.Definitions): the library of the running payroll program,
// its data read from a text file (see README, section "Payroll program stand-in").
namespace RConnect.Definitions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using global::RConnect.Definitions.Lohn;

    /// <summary>
    /// Die Bibliothek des Lohnprogramms; die zuletzt geöffnete steht für das laufende Lohnprogramm.
    /// </summary>
    public class Bibliothek
    {
        #region Felder

        private const string LAPlanPrefix = "IndivLAPlan#";

        private static volatile Bibliothek _running;

        private readonly Dictionary<string, Dictionary<string, string>> _abschnitte =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);

        private readonly Mandantsatz _mandant;

        #endregion Felder

        #region Konstruktoren

        private Bibliothek(string[] zeilen)
        {
            Dictionary<string, string> abschnitt = null;

            for (int i = 0; i < zeilen.Length; i++)
            {
                string zeile = zeilen[i].Trim();

                if (zeile.Length == 0 || zeile.StartsWith(";"))
                    continue;

                if (zeile.StartsWith("[") && zeile.EndsWith("]"))
                {
                    string name = zeile.Substring(1, zeile.Length - 2).Trim();
                    if (!_abschnitte.TryGetValue(name, out abschnitt))
                        _abschnitte[name] = abschnitt = new Dictionary<string, string>(StringComparer.Ordinal);
                    continue;
                }

                int gleich = zeile.IndexOf('=');
                if (abschnitt == null || gleich < 1)
                    throw new FormatException($"Zeile {i + 1}: erwartet [Abschnitt] oder Schlüssel=Wert.");

                abschnitt[zeile.Substring(0, gleich).Trim()] = zeile.Substring(gleich + 1).Trim();
            }

            Dictionary<string, string> mandant = Abschnitt("Mandant");
            _mandant = new Mandantsatz(
                int.Parse(Wert(mandant, "MandantId"), CultureInfo.InvariantCulture),
                int.Parse(Wert(mandant, "MandantNr"), CultureInfo.InvariantCulture),
                new Lohnprojekt(mandant));
        }

        #endregion Konstruktoren

        #region Properties

        /// <summary>
        /// Die Bibliothek des laufenden Lohnprogramms; null, wenn keins läuft.
        /// </summary>
        public static Bibliothek Running => _running;

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Öffnet die Datendatei (UTF-8); die Bibliothek steht danach für das laufende Lohnprogramm.
        /// </summary>
        public static Bibliothek Open(string path)
        {
            var bibliothek = new Bibliothek(File.ReadAllLines(path, Encoding.UTF8));
            _running = bibliothek;
            return bibliothek;
        }

        /// <summary>
        /// Schließt die Bibliothek; läuft sie als Lohnprogramm, läuft danach keins mehr.
        /// </summary>
        public void Close()
        {
            if (_running == this)
                _running = null;
        }

        /// <summary>
        /// Gibt den Mandanten mit der Nummer zurück, sonst null.
        /// </summary>
        public IMandant GetMandant(int mandantNr)
        {
            return _mandant.MandantNr == mandantNr ? _mandant : null;
        }

        /// <summary>
        /// Gibt die Firma des Mandanten zurück, sonst null.
        /// </summary>
        public ILohnFirma GetFirma(IMandant mandant)
        {
            return mandant == _mandant ? new Datensatz(Abschnitt("Firma")) : null;
        }

        /// <summary>
        /// Gibt den Mitarbeiter des Mandanten mit der Kennung zurück, sonst null.
        /// </summary>
        public IPersonal GetPersonal(IMandant mandant, string personalId)
        {
            return mandant == _mandant && _abschnitte.TryGetValue("Personal " + personalId, out var daten)
                ? new Mitarbeiter(new Datensatz(daten))
                : null;
        }

        /// <summary>
        /// Gibt die Datenversion des Mitarbeiters zurück.
        /// </summary>
        public IPersonalVersion GetPersonalVersion(IPersonal personal)
        {
            return ((Mitarbeiter)personal).Version;
        }

        /// <summary>
        /// Gibt die globalen Daten des Sachgebiets zurück (Lohn: ein <see cref="ILohnGlobal"/>).
        /// </summary>
        public object GetGlobalProjectData(ProjektSachgebiet sachgebiet)
        {
            return sachgebiet == ProjektSachgebiet.Lohn ? new LohnGlobalDaten(Abschnitt("Krankenkassen")) : null;
        }

        private Dictionary<string, string> Abschnitt(string name)
        {
            return _abschnitte.TryGetValue(name, out var abschnitt) ? abschnitt : new Dictionary<string, string>();
        }

        private static string Wert(Dictionary<string, string> abschnitt, string key)
        {
            return abschnitt.TryGetValue(key, out var wert) ? wert : string.Empty;
        }

        #endregion Methoden

        #region Datensätze

        private sealed class Datensatz : IPersonalVersion, ILohnFirma
        {
            private readonly Dictionary<string, string> _daten;

            internal Datensatz(Dictionary<string, string> daten)
            {
                _daten = daten;
            }

            public string Daten(string key) => Wert(_daten, key);

            public string GetDaten(string key) => Wert(_daten, key);
        }

        private sealed class Mitarbeiter : IPersonal
        {
            internal Mitarbeiter(IPersonalVersion version)
            {
                Version = version;
            }

            internal IPersonalVersion Version { get; }
        }

        private sealed class Mandantsatz : IMandant
        {
            private readonly Lohnprojekt _lohnprojekt;

            internal Mandantsatz(int mandantId, int mandantNr, Lohnprojekt lohnprojekt)
            {
                MandantId = mandantId;
                MandantNr = mandantNr;
                _lohnprojekt = lohnprojekt;
            }

            public int MandantId { get; }

            public int MandantNr { get; }

            public object GetProject(ProjektSachgebiet sachgebiet, int index)
            {
                return sachgebiet == ProjektSachgebiet.Lohn && index == 0 ? _lohnprojekt : null;
            }
        }

        private sealed class Lohnprojekt : ILohnProjekt
        {
            private readonly Dictionary<string, string> _mandant;

            internal Lohnprojekt(Dictionary<string, string> mandant)
            {
                _mandant = mandant;
            }

            // Der Plan mit dem spätesten Monat (Schlüssel IndivLAPlan#MM.yyyy), der nicht nach dem Monat des Datums liegt.
            public int GetIndividuellenLAPlan(DateTime datum)
            {
                var monat = new DateTime(datum.Year, datum.Month, 1);
                DateTime ab = DateTime.MinValue;
                int plan = 0;

                foreach (var eintrag in _mandant)
                {
                    if (!eintrag.Key.StartsWith(LAPlanPrefix, StringComparison.Ordinal))
                        continue;

                    DateTime gueltigAb = DateTime.ParseExact(eintrag.Key.Substring(LAPlanPrefix.Length), "MM.yyyy",
                        CultureInfo.InvariantCulture);
                    if (gueltigAb <= monat && gueltigAb >= ab)
                    {
                        ab = gueltigAb;
                        plan = int.Parse(eintrag.Value, CultureInfo.InvariantCulture);
                    }
                }

                return plan;
            }
        }

        private sealed class LohnGlobalDaten : ILohnGlobal
        {
            private Dictionary<string, string> _krankenkassen;

            internal LohnGlobalDaten(Dictionary<string, string> krankenkassen)
            {
                _krankenkassen = krankenkassen;
            }

            public string GetKrankenkassenName(string betriebsnummer)
            {
                ObjectDisposedException.ThrowIf(_krankenkassen == null, this);
                return Wert(_krankenkassen, betriebsnummer);
            }

            public void Dispose()
            {
                _krankenkassen = null;
            }
        }

        #endregion Datensätze
    }
}
