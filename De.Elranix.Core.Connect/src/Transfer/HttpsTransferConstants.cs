using System;

namespace De.Elranix.Core.Connect.Transfer
{
  /// <summary>
  /// Konstanten, die für die Realisierung des HTTPS-Transfer benutzt werden.
  /// </summary>
  public class HttpsTransferConstants
  {
    //-------------------------------------------------------------------------
    /// <summary>
    /// Name des Requestparameters, der den Anwendernamen enthält.
    /// </summary>
    public const string PARAM_USERNAME = "user";

    /// <summary>
    /// Name des Requestparameters, der das Passwort des Anwenders enthält.
    /// </summary>
    public const string PARAM_PASSWORD = "password";

    /// <summary>
    /// Name des Requestparameters, der die auszuführende Aktion angibt.
    /// </summary>
    public const string PARAM_ACTION = "action";

    /// <summary>
    /// Wert des Parameters "action" für das Senden von Anlieferungen.
    /// </summary>
    public const string ACTION_DATA_DELIVERY = "send_delivery_connect";

    /// <summary>
    /// Wert des Parameters "action" für das Anfordern von Protokollen.
    /// </summary>
    public const string ACTION_PROTOCOL_REQUEST = "get_protocol_connect";

    /// <summary>
    /// Wert des Parameters "action" für das Anfordern von Statistikspezifikationen bzw. SDFs.
    /// </summary>
    public const string ACTION_GET_RESOURCE = "get_resource_connect";

    /// <summary>
    /// Wert des Parameters "action" für das Ausführen einer Plausibilitätsprüfung anhand eines Statistik-Lieferdatensatzes.
    /// </summary>
    public const string ACTION_CHECK_DELIVERY = "check_delivery_connect";

    /// <summary>
    /// Wert des Parameters "action" für das Anfordern von Informationen über den Status des Clientanwendung bzw. der
    /// Transferserver.
    /// </summary>
    public const string ACTION_PING = "ping_connect";

    /// <summary>
    /// Name des Requestparameters, der bei der Lieferung von Anlieferungen und bei Plausibilitätsprüfungen den Datensatz
    /// enhält.
    /// </summary>
    public const string PARAM_DATA = "file";

    /// <summary>
    /// Name des Datensatzes, mit der bei einer Datenlieferung der Datensatz im Resuest übergeben wird.
    /// </summary>
    public const string PARAM_DATA_FILE = "connect-datmlraw.xml";

    /// <summary>
    /// Name des Requestparameters, der den Prüfungsstufe für die Plausibilitätsprüfung von Lieferdaten angibt.
    /// </summary>
    public const string PARAM_INSPECTION_LEVEL = "inspection_level";
  
    /// <summary>
    /// Wert des Parameters "inspection_level" für die Prüfungsstufe "Syntaxprüfung" für die Plausibilitätsprüfung von Lieferdaten.
    /// </summary>
    public const string INSPECTION_LEVEL_SYNTAX = "syntax";

    /// <summary>
    /// Wert des Parameters "inspection_level" für die Prüfungsstufe "Semantische Prüfung" für die Plausibilitätsprüfung von Lieferdaten.
    /// </summary>
    public const string INSPECTION_LEVEL_SEMANTICS = "semantics";

    /// <summary>
    /// Wert des Parameters "inspection_level" für die Prüfungsstufe "Autorisierung" für die Plausibilitätsprüfung von Lieferdaten.
    /// </summary>
    public const string INSPECTION_LEVEL_AUTHORIZATION = "authorization";

    /// <summary>
    /// Wert des Parameters "inspection_level" für die Prüfungsstufe "Datenprüfung" für die Plausibilitätsprüfung von Lieferdaten.
    /// </summary>
    public const string INSPECTION_LEVEL_DATA = "data";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Protokolldaten die Kennung der entsprechenden Anlieferung enthält.
    /// </summary>
    public const string PARAM_PROTOCOL_ID = "protocol_id";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Protokolldaten die gewünschte Version des zurückzuliefernden
    /// Protokolldokuments enhält.
    /// </summary>
    public const string PARAM_DATML_RES_VERSION = "datml_res_version";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Ressourcen (z.B. Statistikspezifikationen bzw. SDFs) den
    /// Ressourcentyp (1.. Fachlichen Ressourcentyp) enhät.
    /// </summary>
    public const string PARAM_RESOURCE_TYPE = "resource_type";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Ressourcen (z.B. Statistikspezifikationen bzw. SDFs) den
    /// Schlüssel der Statistik, für die die zurückzuliefernde Ressource gilt, enhält.
    /// </summary>
    public const string PARAM_STATID = "statistic_id";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Ressourcen (z.B. Statistikspezifikationen bzw. SDFs) den
    /// Berichtszeitraum, für die die zurückzuliefernde Ressource gilt, enthält.
    /// </summary>
    public const string PARAM_REFERENCE_PERIOD = "reporting_period";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Ressourcen (z.B. Statistikspezifikationen bzw. SDFs) den
    /// Anlieferer (z.B. "BUND" oder "0301"), für dessen Scope (Abgrenzung) die zurückzuliefernde Ressource gilt, enthält.
    /// </summary>
    public const string PARAM_COLLECTOR = "collector";

    /// <summary>
    /// Name des Requestparameters, der bei der Anforderung von Ressourcen (z.B. Statistikspezifikationen bzw. SDFs) die
    /// Ressourcerkennung (identifier) der beim Anforderer derzeit gültigen Ressource enhält.
    /// </summary>
    public const string PARAM_CURRENT_RESOURCE_ID = "current_resource_id";

    //-------------------------------------------------------------------------
    /// <summary>
    /// Name des Responseparameters, der die Kennung der angelieferten Datensätze bzw. den Grund wenn die Datensätze nicht gültig sind
    /// bzw. den Fehlergrund bei einem Fehler enthält.
    /// </summary>
    public const string RESPONSE_STATUS = "X-Status";

    /// <summary>
    /// Name des Responseparameters, der im Falle eines erfolgreich verarbeiteten Requests die Transferkennung der Transaktion zurückliefert.
    /// </summary>
    public const string RESPONSE_ENTRY_STAMP = "X-EntryStamp";

    /// <summary>
    /// Name des Responseparameters, der im Falle eines Request für Statistikspezifikationen die Statistikspezifikationsversion
    /// zurückliefert.
    /// </summary>
    public const string RESPONSE_RESOURCE_ID = "X-ResourceId";

    /// <summary>
    /// Name des Responseparameters, der im Falle eines Request für Statistikspezifikationen den Namen der eingepackten Datei (ZIP-Archiv)
    /// mit den Datenstrukturen zurückliefert.
    /// </summary>
    public const string RESPONSE_RESOURCE_FILENAME = "X-FileName";

    /// <summary>
    /// Name des Responseparameters, der im Falle eines Request für Statistikspezifikationen den Zeichensatz der eingepackten Datei (ZIP-Archiv)
    /// mit den Datenstrukturen zurückliefert.
    /// </summary>
    public const string RESPONSE_RESOURCE_CHARSET = "X-Charset";
  }
}
