/*
 * Routes each kind of request to the collection server. A Client is built around an authenticator
 * and a ClientConfig, and Initialize asks ProtocolHandlerFactory for a protocol handler chosen
 * from that config. Every Send overload follows the same path: read the preselected server address
 * from the config, log it, raise a VerifyCompleteness status, let the request check itself, then
 * pass the request (and, for all but the ping, the authenticator) and the address to the handler,
 * whose result is returned. Status events from the handler are re-raised through StatusChanged
 * with the Client as sender, so callers subscribe in one place. All instances share one static
 * logger.
 */
namespace De.Elranix.Core.Connect
{
    using System;
    using System.Collections.Specialized;
    using De.Elranix.Core.Connect.Util;
    using De.Elranix.Core.Connect.Transfer;

    /// <summary>
    /// Die Klasse Client dient für den Verbindungsaufbau zwischen einem Client und dem Coreserver.
    /// Mit einer Instanz dieser Klasse können Anfragen zum Senden von Daten oder Informationen mit Bezug auf zuvor gesendete Daten
    /// an einen Server gesendet und deren Antworten verarbeitet werden.
    /// Anfragen sind Instanzen der Klassen
    /// <see cref="DataDelivery"/>, <see cref="ProtocolRequest"/>, <see cref="SurveyDefinitionRequest"/>,
    /// <see cref="PingRequest"/> und <see cref="CheckDeliveryRequest"/>.
    /// 
    /// <p>
    /// Die Authentifizierung erfolgt über einen <see cref="ClientAuthenticator"/>, der im Konstruktor angegeben
    /// oder aus Benutzername und Kennwort erzeugt wird.
    /// </p>
    /// </summary>
    public class Client
    {
        //*************************************** Statische Member ***************************************

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft, die den Umfang der Ausgaben in die Protokolldatei beschreibt
        /// </summary>
        public const string PROPERTY_LOG_LEVEL = "CLIENT_LOG_LEVEL";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft, die die Protokolldatei bezeichnet
        /// </summary>
        public const string PROPERTY_LOG_FILE = "CLIENT_LOG_FILE";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Benutzernamens
        /// </summary>
        public const string PROPERTY_USERNAME = "client.username";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Kennworts
        /// </summary>
        public const string PROPERTY_PASSWORD = "client.password";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Transfer-Protokolls der Kommunikation
        /// </summary>
        public const string PROPERTY_PROTOCOL = "client.protocol";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Schalters für die Kompression von grossen Datenmengen
        /// </summary>
        public const string PROPERTY_COMPRESSION = "client.compression";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Proxy-Host
        /// </summary>
        public const string PROPERTY_PROXY_HOST = "client.proxy.host";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Proxy-Port
        /// </summary>
        public const string PROPERTY_PROXY_PORT = "client.proxy.port";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Proxy-Benutzers
        /// </summary>
        public const string PROPERTY_PROXY_USER = "client.proxy.user";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Proxy-Kennworts
        /// </summary>
        public const string PROPERTY_PROXY_PASSWORD = "client.proxy.password";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft des Proxy-Domain
        /// </summary>
        public const string PROPERTY_PROXY_DOMAIN = "client.proxy.domain";

        /// <summary>
        /// Dieser Schlüssel bezeichnet die Eigenschaft der Authentifizierungsmethode für den Proxy-Server
        /// </summary>
        public const string PROPERTY_PROXY_AUTH_METHOD = "client.proxy.authmethod";

        /// <summary>
        /// Logger für Clientprotokolle.
        /// </summary>
        private static ClientLogger log = new ClientLogger("Client");

        //***************************************** Ereignisse *******************************************

        /// <summary>
        /// Typ einer Ereignisbehandlungsmethode für Statusänderungen des aktuellen Kommunikationsauftrags
        /// </summary>
        /// <param name="sender">Ereignisauslöser</param>
        /// <param name="statusInfo">Statusinformationen</param>
        public delegate void ClientStatusHandler(Client sender, ClientStatusInfo statusInfo);
        /// <summary>
        /// Auftreten einer Statusänderung des aktuellen Kommunikationsauftrags
        /// </summary>
        public event ClientStatusHandler StatusChanged;

        //**************************************** Klassenmember *****************************************

        /// <summary>
        /// Authentifikator des Clients.
        /// </summary>
        private ClientAuthenticator authenticator;

        /// <summary>
        /// Konfiguration des Clients.
        /// </summary>
        private ClientConfig config;

        /// <summary>
        /// Protokollhandler für die Kommunikation mit dem CORE-Server.
        /// </summary>
        private ProtocolHandlerBase protocolHandler;

        /// <summary>
        /// Constructs a new instance of <see cref="Client"/> using HTTPS-Authentication with the supplied user and password.
        /// </summary>
        /// <param name="userName"> User name for client authentication </param>
        /// <param name="password"> Password for client authentication </param>
        public Client(string userName, string password)
        {
            // The user name and password go into a new UserPasswordAuthenticator, which throws
            // before Initialize runs if either is null or empty; the configuration is a
            // ClientConfig created without caller properties.
            this.Initialize(new UserPasswordAuthenticator(userName, password), new ClientConfig());
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Client"/> using HTTPS-Authentication with the supplied user
        /// and password and additional configuration properties.
        /// </summary>
        /// <param name="userName"> User name for client authentication </param>
        /// <param name="password"> Password for client authentication </param>
        /// <param name="properties"> Name-value pairs of client configuration properties. </param>
        public Client(string userName, string password, NameValueCollection properties)
        {
            // The authenticator is built from the two arguments, not from any client.username or
            // client.password entries in the properties; the properties go only into the
            // ClientConfig.
            this.Initialize(new UserPasswordAuthenticator(userName, password), new ClientConfig(properties));
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Client"/> using the given, configured <see cref="ClientAuthenticator"/>.
        /// </summary>
        /// <param name="authenticator"> the preconfigured <see cref="ClientAuthenticator"/> </param>
        public Client(ClientAuthenticator authenticator)
        {
            // A null authenticator is rejected inside Initialize, not here, so the ClientConfig is
            // created before that check fails.
            this.Initialize(authenticator, new ClientConfig());
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Client"/> using the given, configured <see cref="ClientAuthenticator"/> and
        /// additional configuration properties.
        /// </summary>
        /// <param name="authenticator"> the preconfigured <see cref="ClientAuthenticator"/> </param>
        /// <param name="properties"> Name-value pairs of client configuration properties. </param>
        public Client(ClientAuthenticator authenticator, NameValueCollection properties)
        {
            this.Initialize(authenticator, new ClientConfig(properties));
        }

        /// <summary>
        /// Returns the current client implementation version number.
        /// </summary>
        /// <returns> Version number </returns>
        public string Version
        {
            get
            {
                return "1.2.0";
            }
        }

        /// <summary>
        /// Returns the provider id of the client development and distribution organization.
        /// </summary>
        /// <returns> Provider id </returns>
        public string Vendor
        {
            get
            {
                return "ELRANIX";
            }
        }

        /// <summary>
        /// Returns the id of the client development and distribution organization as coded for the
        /// transport protocol.
        /// </summary>
        /// <returns> Provider id </returns>
        public string VendorID
        {
            get
            {
                return "ZV";
            }
        }

        /// <summary>
        /// Returns the client's current <see cref="ClientAuthenticator"/> instance.
        /// </summary>
        public ClientAuthenticator Authenticator
        {
            get
            {
                // Set only in Initialize and never replaced afterwards, so every Send on this
                // client uses this same instance.
                return this.authenticator;
            }
        }

        /// <summary>
        /// Returns the client's current configuration as an collection of name-value pairs.
        /// </summary>
        /// <returns> Configuration properties </returns>
        public NameValueCollection Configuration
        {
            get
            {
                // The collection comes from the ClientConfig fixed at construction; each Send
                // reads its server address from that same config.
                return this.config.Properties;
            }
        }

        /// <summary>
        /// Sendet eine Datenbereitstellung mit <b>inspect=false</b> an einen Coreserver und erhält dessen Antwort auf die Anfrage
        /// mit Eingangsstempel und gegebenenfalls Verarbeitungsprotokoll.
        /// </summary>
        /// <param name="request"> Anfrage mit Datenbereitstellung </param>
        /// <returns> Antwort des Servers mit Datenbereitstellung </returns>
        public ResponseToDataDelivery Send(DataDelivery request)
        {
            // The address is read from the configuration on every call rather than kept in a
            // field, so each Send uses whatever AddressPreselection yields at that moment.
            ServerAddress serverAddress = this.config.AddressPreselection;
            log.Info("Sende die Anfrage an " + serverAddress);

            // The status event fires before Check, so listeners see the verification phase even
            // when Check then throws.
            if (StatusChanged != null)
            {
                StatusChanged(this, new ClientStatusInfo(ClientStatus.VerifyCompleteness, "Prüfe Parameter ..."));
            }
            // Check throws for an incomplete request; because it runs before the handler call,
            // such a request never reaches the protocol handler.
            request.Check();
            // The handler gets the shared authenticator together with the request and address, and
            // its response object is passed to the caller as is, including a non-Ok status.
            return this.protocolHandler.Send(authenticator, request, serverAddress);
        }

        /// <summary>
        /// Sendet eine Anfrage zum Abruf von Verarbeitungsergebnissen zu einem Eingangsstempel und
        /// erhält dessen Antwort auf die Anfrage in Form eines Verarbeitungsprotokolls.
        /// </summary>
        /// <param name="request"> Anfrage mit abzurufendem Eingangsstempel </param>
        /// <returns> Antwort des Servers mit Datenbereitstellung </returns>
        public ResponseToProtocolRequest Send(ProtocolRequest request)
        {
            ServerAddress serverAddress = this.config.AddressPreselection;
            log.Info("Sende die Anfrage an " + serverAddress);

            if (StatusChanged != null)
            {
                StatusChanged(this, new ClientStatusInfo(ClientStatus.VerifyCompleteness, "Prüfe Parameter ..."));
            }
            // ProtocolRequest.Check applies the Contract rules for entry stamp and DatML/RES
            // version before anything is sent.
            request.Check();
            return this.protocolHandler.Send(authenticator, request, serverAddress);
        }

        /// <summary>
        /// Sendet eine Anfrage zum Abruf einer Erhebungsbeschreibung an einen Coreserver und erhält dessen Antwort auf die Anfrage.
        /// </summary>
        /// <param name="request"> Anfrage mit Statistik-ID, Berichtszeitraum, Berichtsempfänger und ggf. Ressource-ID </param>
        /// <returns> Antwort des Servers mit Datenbereitstellung </returns>
        public ResponseToSurveyDefinitionRequest Send(SurveyDefinitionRequest request)
        {
            ServerAddress serverAddress = this.config.AddressPreselection;
            log.Info("Sende die Anfrage an " + serverAddress);

            if (StatusChanged != null)
            {
                StatusChanged(this, new ClientStatusInfo(ClientStatus.VerifyCompleteness, "Prüfe Parameter ..."));
            }
            // SurveyDefinitionRequest.Check runs the Contract rule for each of statistic id,
            // reference period, collector and resource id, including for a request made with the
            // parameterless constructor, whose fields are still null.
            request.Check();
            return this.protocolHandler.Send(authenticator, request, serverAddress);
        }

        /// <summary>
        /// Sendet einen Aufruf des Verbindungstests und erhält dessen Antwort.
        /// </summary>
        /// <param name="request"> Verbindungstest </param>
        /// <returns> Antwort des Servers </returns>
        public ResponseToPingRequest Send(PingRequest request)
        {
            ServerAddress serverAddress = this.config.AddressPreselection;
            log.Info("Sende die Anfrage an " + serverAddress);

            if (StatusChanged != null)
            {
                StatusChanged(this, new ClientStatusInfo(ClientStatus.VerifyCompleteness, "Prüfe Parameter ..."));
            }
            // PingRequest keeps the base Check, which does nothing, so for a ping this step never
            // throws.
            request.Check();
            // Unlike the other overloads, the ping is handed to the handler without the
            // authenticator, only with request and address.
            return this.protocolHandler.Send(request, serverAddress);
        }

        /// <summary>
        /// Sendet eine Datenbereitstellung mit <b>inspect=true</b> zur Prüfung an einen Coreserver und
        /// erhält dessen Antwort mit den Prüfergebnissen.
        /// </summary>
        /// <param name="request"> Anfrage mit Datenbereitstellung (optional mit InspectionLevel) </param>
        /// <returns> Antwort des Servers mit Datenbereitstellung </returns>
        public ResponseToCheckDeliveryRequest Send(CheckDeliveryRequest request)
        {
            ServerAddress serverAddress = this.config.AddressPreselection;
            log.Info("Sende die Anfrage an " + serverAddress);

            if (StatusChanged != null)
            {
                StatusChanged(this, new ClientStatusInfo(ClientStatus.VerifyCompleteness, "Prüfe Parameter ..."));
            }
            request.Check();
            // Check covers only the document; the InspectionLevel is not examined and travels with
            // the request to the handler.
            return this.protocolHandler.Send(authenticator, request, serverAddress);
        }
        
        /// <summary>
        /// Initialisiert den Client.
        /// </summary>
        /// <param name="authenticator"> Authentifikator des Clients </param>
        /// <param name="config"> Konfiguration des Clients </param>
        private void Initialize(ClientAuthenticator authenticator, ClientConfig config)
        {
            // Both arguments are checked before any field is assigned, so a failed check leaves
            // the object without authenticator or config and the constructor throws.
            Contract.CheckArgumentNull("Authentifikator", authenticator);
            Contract.CheckArgumentNull("Konfiguration", config);

            this.authenticator = authenticator;
            this.config = config;

            log.Info("");
            log.Info("Erzeuge neue Instanz des CORE.connect-Clients");
            log.Info("");
            // The config must already be assigned here and before the factory call below, since
            // both read this.config.
            this.config.LogConfiguration();

            // The handler is created once per client from the configuration; it is assigned
            // nowhere else, so it stays the same for the client's whole life.
            protocolHandler = ProtocolHandlerFactory.GetInstance().CreateProtocolHandler(this.config);
            // There is no matching unsubscribe, so the handler keeps a reference to this client
            // through the delegate for as long as it exists.
            protocolHandler.StatusChanged += ClientStatusDelegator;
        }

        /// <summary>
        /// Sammelt die Benachrichtigungen der ProtocolHandler-Statusänderung und gibt sie an die
        /// Benachrichtigungen für Client-Statusänderung weiter.
        /// </summary>
        private void ClientStatusDelegator(ProtocolHandlerBase sender, ClientStatusInfo statusInfo)
        {
            // Forwarding is skipped when nobody has subscribed; the handler's ClientStatusInfo is
            // passed on unchanged and only the sender becomes this client.
            if (StatusChanged != null)
            {
                StatusChanged(this, statusInfo);
            }
        }
    }
}
