/*
 * Numeric result codes, grouped by range: 0–30 are general outcomes, 100s concern the received
 * file, 200s the RES file, and 300s resources. The explicit values are the codes themselves, so
 * changing a number changes which code a member stands for, while reordering members does not.
 * Unknown is the only negative value and is listed under client codes.
 */
using System;

namespace De.Elranix.Core.Connect
{
    public enum ResponseStatus
    {
        /// <summary>Bedeutung: Der Aufruf wurde erfolgreich verarbeitet, es folgen noch die Daten bzw. die angefragten Ressourcen</summary>
        Ok = 0,
        /// <summary>Bedeutung: Fachlicher Fehler. Der Aufruf konnte evtl. wegen fehlerhafter Eingabedaten nicht ausgeführt werden. Weitere Angaben im Element String.</summary>
        BadRequest = 10,
        /// <summary>Bedeutung: Falscher Benutzername oder falsches Password.</summary>
        LoginError = 20,
        /// <summary>Bedeutung: Im Datenaustausch zwischen Client und Server hat etwas nicht gestimmt</summary>
        BadResponse = 30,

        /// <summary>Bedeutung: Die Datei konnte nicht empfangen werden</summary>
        FileRecieveError = 100,
        /// <summary>Bedeutung: Die Datei war kein validiertes XML File</summary>
        NoValidXML = 110,
        
        /// <summary>Bedeutung: RES-Datei nicht vorhanden</summary>
        RESNotAvailable = 200,
        /// <summary>Bedeutung: RES-Datei fehlerhaft</summary>
        RESFormatError = 210,
        /// <summary>Bedeutung: RES-ID stimmt nicht mit der im Header-Segment angegebenen ID (nedResourceId) überein</summary>
        RESInvalidID = 220,
        /// <summary>Bedeutung: Resource nicht vorhanden</summary>
        ResourceNotAvailable = 300,
        /// <summary>Bedeutung: Resource bereits auf dem neuesten Stand, d.h. die gewünschte Resource-ID stimmt bereits mit der RES-ID der vorhandenen Resource überein</summary>
        ResourceUptodate = 320,
        /// <summary>
        /// These four members have no summaries and carry explicit codes in the 300 range alongside
        /// ResourceNotAvailable and ResourceUptodate.
        /// </summary>
        NoResourceForStatId = 330,
        NoResourceForReportingPeriodType = 340,
        NoResourceForReportingPeriod = 350,
        NoResourceForCollector = 360,

        // ------------------------------
        // --- Client-Codes
        // ------------------------------
        Unknown = -1,
    }
}
