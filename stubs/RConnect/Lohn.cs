// Stand-in for the payroll program's API (RConnect.Definitions.Lohn): firm, payroll project and global payroll data.
namespace RConnect.Definitions.Lohn
{
    using System;

    /// <summary>
    /// Die Firmendaten eines Mandanten.
    /// </summary>
    public interface ILohnFirma
    {
        /// <summary>
        /// Gibt den Wert zum Schlüssel zurück; ein unbekannter Schlüssel ergibt "".
        /// </summary>
        string GetDaten(string key);
    }

    /// <summary>
    /// Das Lohnprojekt eines Mandanten.
    /// </summary>
    public interface ILohnProjekt
    {
        /// <summary>
        /// Gibt die Nummer des individuellen Lohnartenplans zurück, der im Monat des Datums gilt (0: keiner).
        /// </summary>
        int GetIndividuellenLAPlan(DateTime datum);
    }

    /// <summary>
    /// Die globalen Daten des Sachgebiets Lohn.
    /// </summary>
    public interface ILohnGlobal : IDisposable
    {
        /// <summary>
        /// Gibt den Namen der Krankenkasse zur Betriebsnummer zurück; eine unbekannte ergibt "".
        /// </summary>
        string GetKrankenkassenName(string betriebsnummer);
    }
}
