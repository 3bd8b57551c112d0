/*
 * Inspection depth as explicit integer codes from 0 to 4, where 0 means the server's own setting.
 */
namespace De.Elranix.Core.Connect
{
    public enum InspectionLevel
    {
        /// <summary>Einstellung auf Server</summary>
        Default = 0,
        /// <summary>Syntaxprüfung</summary>
        Syntax = 1,
        /// <summary>Semantische Prüfung</summary>
        Semantics = 2,
        /// <summary>Berechtigungsprüfung</summary>
        Authorization = 3,
        /// <summary>Datenprüfung</summary>
        Data = 4,
    }
}
