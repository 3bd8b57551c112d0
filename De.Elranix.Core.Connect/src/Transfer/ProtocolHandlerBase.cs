using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Interface für einen Handler, der das Übermitteln von Anfragen ("Requests") an Server-Komponenten
  /// ("Datenabnahme", "Protokollserver" und "SDF-Verwaltung") und das erhalten von Rückmeldungen ("Responses")
  /// realisiert.
  /// </summary>
  public abstract class ProtocolHandlerBase
  {
    //-------------------------------------------------------------------------
    /// <summary>
    /// Handler-Methode zum Behandeln eines Client-Status-Events.
    /// </summary>
    /// <param name="sender">Komponente, bei der das Ereignis aufgetreten ist.</param>
    /// <param name="statusInfo">Statusinformationen über den aktuellen Status.</param>
    public delegate void ClientStatusHandler(ProtocolHandlerBase sender, ClientStatusInfo statusInfo);

    //-------------------------------------------------------------------------
    /// <summary>
    /// Ereignis zum Ändern des Client-Status.
    /// </summary>
    public event ClientStatusHandler StatusChanged;

    //-------------------------------------------------------------------------
    /// <summary>
    /// Konfigurationsdaten.
    /// </summary>
    private ClientConfig config;

    /// <summary>
    /// Transferprotokoll.
    /// </summary>
    private TransferProtocol protocol;

    //-------------------------------------------------------------------------
    /// <summary>
    /// Standard Konstruktor. Erzeugt eine Instanz der Klasse "ProtocolHandlerBase" anhand der angegebenen Konfigurationsdaten.
    /// </summary>
    /// <param name="config">Die zu verwendenden Konfigurationsdaten.</param>
    /// <param name="protocol">Das zu verwendende Transferprotokoll.</param>
    public ProtocolHandlerBase(ClientConfig config, TransferProtocol protocol)
    {
      Contract.CheckArgumentNull("Konfiguration", config);
      Contract.CheckArgumentNull("Transferprotokoll", protocol);
      this.config = config;
      this.protocol = protocol;
    }

    /// <summary>
    /// Die Konfigurationsdaten für den ProtocolHandler.
    /// </summary>
    public ClientConfig Config
    {
      get { return this.config; }
    }

    /// <summary>
    /// Das Transferprotokoll.
    /// </summary>
    public TransferProtocol Protocol
    {
      get { return this.protocol; }
    }

    //-------------------------------------------------------------------------
    protected void FireStatusChanged(ProtocolHandlerBase sender, ClientStatusInfo statusInfo)
    {
      this.StatusChanged?.Invoke(sender, statusInfo);
    }

    //-------------------------------------------------------------------------
    ///<summary>
    /// Methode zum Absenden einer Datailieferung ("DataDelivery").
    ///</summary>
    ///
    ///<remarks>
    /// Wird die Aktion erfolgreich ausgeführt, kann mit der Methode
    /// der Server-Ticket (een entryStamp) vom transferObject genommen werden.
    ///</remarks>
    ///
    /// <param name="authenticator">Anwenderdaten.</param>
    /// <param name="request">Anfrage.</param>
    /// <param name="address">Serverdaten.</param>
    public abstract ResponseToDataDelivery Send (
      ClientAuthenticator     authenticator,
      DataDelivery            request,
      ServerAddress           address);

    ///<summary>
    /// Methode zum Erhalten der Protokolldaten für eine Anlieferung ("ProtocolRequest").
    ///</summary>
    /// <param name="authenticator">Anwenderdaten.</param>
    /// <param name="request">Anfrage.</param>
    /// <param name="address">Serverdaten.</param>
    public abstract ResponseToProtocolRequest Send (
      ClientAuthenticator     authenticator,
      ProtocolRequest         request,
      ServerAddress           address);

    ///<summary>
    /// Methode zum Erhalten einer Statistikspezifikation bzw. einer fachlichen Ressource ("SurveyDefinitionRequest").
    ///</summary>
    ///
    ///<remarks>
    /// Wenn die Aktion erfolgreich ausgeführt wurde, kann die ausgelieferte ZIP-Datei mit den
    /// Datenstrukturen mittels SaveDefinitionFile() gespeichert werden.
    ///</remarks>
    /// <param name="authenticator">Anwenderdaten.</param>
    /// <param name="request">Anfrage.</param>
    /// <param name="address">Serverdaten.</param>
    public abstract ResponseToSurveyDefinitionRequest Send (
      ClientAuthenticator authenticator,
      SurveyDefinitionRequest request,      
      ServerAddress address);
    
    /// <summary>
    /// Methode zum Übermitteln eines Alive-Requests ("PingRequest").
    /// </summary>
    /// <remarks>
    /// <para>
    /// Diese Ressource liefert als Statusinformation den Status der Clientanwendung beim Konnektor, sowie den Status der Transferserveranwendung
    /// auf dem HTTPS-Transferserver zurück.
    /// </para>    
    /// <para>
    /// Der Status ok ("OK") zeigt an, dass der Transferserver den ensprechenden Dienst erreichen
    /// kann. Der Status nok ("not ok") dagegen, dass die Verbindung des Transferservers zur Clientsoftware bzw.
    /// zum Statistikserver in einem fehlerhaften Zustand ist.
    /// </para>
    /// </remarks>
    /// <param name="request">Anfrage.</param>
    /// <param name="address">Serverdaten.</param>
    public abstract ResponseToPingRequest Send (
      PingRequest request, 
      ServerAddress address);
    
    /// <summary>
    /// Methode zum Durchführen einer Plausibilitätsprüfung anhand einer Anlieferung ("CheckDeliveryRequest").
    /// </summary>
    /// <remarks>
    /// <para>
    /// Diese Ressource liefert das Protokoll, das in Folge einer Plausibilitätsprüfung erstellt wird, auf Basis einer ausgefüllten
    /// Statistik (Schlüssel im Lieferdatensatz angegeben) zurück. Dieser Aufruf stößt bei
    /// der temporären Zwischenablage des Datenstatistikkonnektors die Prüfung der übergebenen Daten an. 
    /// </para>
    /// <para>
    /// Die HTTP-Response-Codes werden dabei von allen anderen Operationen abweichend verwendet. Wenn Daten der angegebenen 
    /// Statistik akzeptiert wurden (ungeachtet dabei festgestellter, formaler oder inhaltlicher Mängel in den gelieferten Daten), 
    /// so ist der Result Code 200 (OK) in der HTTP-Response gesetzt und im Response-Body wird das Protokoll geliefert. Wenn 
    /// dagegen aufgrund technischer Probleme keine Anlieferung akzeptiert werden kann, so wird im Response-Code ein anderer 
    /// Wert gesetzt. Dazu ist als Details im HTTP (Response-Body) eine Fehlermeldung enthalten.
    /// </para>
    /// </remarks>
    /// <param name="authenticator">Anwenderdaten.</param>
    /// <param name="request">Anfrage.</param>
    /// <param name="address">Serverdaten.</param>
    public abstract ResponseToCheckDeliveryRequest Send (
      ClientAuthenticator authenticator, 
      CheckDeliveryRequest request, 
      ServerAddress address);
  }
}
