// Stand-in for the payroll program's API (RConnect.Definitions): the Mandant, employee and project types its callers use.
namespace RConnect.Definitions
{
    /// <summary>
    /// Sachgebiete der Projekte eines Mandanten.
    /// </summary>
    public enum ProjektSachgebiet
    {
        /// <summary>
        /// Lohn und Gehalt.
        /// </summary>
        Lohn
    }

    /// <summary>
    /// Ein Mandant des Lohnprogramms.
    /// </summary>
    public interface IMandant
    {
        /// <summary>
        /// Interne Kennung des Mandanten.
        /// </summary>
        int MandantId { get; }

        /// <summary>
        /// Mandantennummer.
        /// </summary>
        int MandantNr { get; }

        /// <summary>
        /// Gibt das Projekt des Sachgebiets mit dem Index zurück, sonst null.
        /// </summary>
        object GetProject(ProjektSachgebiet sachgebiet, int index);
    }

    /// <summary>
    /// Ein Mitarbeiter des Lohnprogramms.
    /// </summary>
    public interface IPersonal
    {
    }

    /// <summary>
    /// Eine Version der Daten eines Mitarbeiters.
    /// </summary>
    public interface IPersonalVersion
    {
        /// <summary>
        /// Gibt den Wert zum Schlüssel zurück; ein unbekannter Schlüssel ergibt "".
        /// </summary>
        string Daten(string key);
    }
}
