/*
 * Holds the client settings as string key/value pairs and exposes them as typed properties with
 * defaults. Each getter reads the stored collection on every call, so nothing is cached and a bad
 * value is handled when it is read, not in the constructor. Log level and log file come from
 * process environment variables instead. Properties rebuilds a normalized collection from the
 * getters, and LogConfiguration writes the same normalized values to the log. GetEnumProperty
 * turns enum values back into the strings the getters accept.
 */
using System;
using System.Collections.Specialized;

namespace De.Elranix.Core.Connect.Util
{
    public class ClientConfig {
        /// <summary>
        /// These two are names of environment variables, not keys in the property collection; only
        /// the static LogLevel and LogFile getters read them.
        /// </summary>
        public const string LOG_LEVEL = "CLIENT_LOG_LEVEL";
        public const string LOG_FILE = "CLIENT_LOG_FILE";
        /// <summary>
        /// Keys looked up in the property collection; Properties writes its normalized values back
        /// under these same keys.
        /// </summary>
        public const string USERNAME = "client.username";
        public const string PASSWORD = "client.password";
        public const string PROTOCOL = "client.protocol";
        public const string COMPRESSION = "client.compression";

        public const string ADDRESS_PRESELECTION = "client.address.preselection";

        // Proxy-Informationen
        public const string PROXY_HOST = "client.proxy.host";
        public const string PROXY_PORT = "client.proxy.port";
        public const string PROXY_USER = "client.proxy.user";
        public const string PROXY_PASSWORD = "client.proxy.password";
        public const string PROXY_DOMAIN = "client.proxy.domain";
        public const string PROXY_AUTH_METHOD = "client.proxy.authmethod";

        /// <summary>
        /// This is a private copy of the settings; neither constructor keeps the caller's
        /// collection, so later changes to it do not reach this object.
        /// </summary>
        NameValueCollection properties;

        private static ClientLogger log = new ClientLogger("ClientConfig");

        /// <summary>
        /// Default-Konstruktor.
        /// </summary>
        public ClientConfig()
        {
            // With an empty collection every getter falls back to its default: Https, no
            // compression, address CORE1, proxy port 80 and Auto authentication, with all string
            // settings null.
            properties = new NameValueCollection();
        }

        /// <summary>
        /// Konstruktor, bei dem eine Eigenschaftenliste uebergeben wird.
        /// </summary>
        /// <param name="properties">Liste mit Eigenschaften fuer die Konfiguration des Clients</param>
        public ClientConfig(NameValueCollection properties)
        {
            this.properties = new NameValueCollection(properties);
        }

        /// <summary>
        /// Bezogen auf diese Helferklasse definierte Eigenschaften des Clients.
        /// </summary>
        public NameValueCollection Properties
        {
            get
            {
                // Built fresh on each call from the getters, so values come back normalized. For
                // example, a stored protocol "OSCI" appears as "osci", an invalid address
                // preselection as "CORE1" and a missing proxy port as "80".
                NameValueCollection nvc = new NameValueCollection();

                // SetProperty drops null values, so an unset user, password or proxy string is
                // absent from the result rather than present with a null value.
                SetProperty(nvc, USERNAME, this.UserName);
                SetProperty(nvc, PASSWORD, this.Password);
                SetProperty(nvc, ADDRESS_PRESELECTION, this.AddressPreselectionProperty);
                // Protocol, compression, proxy port and authentication method always yield a
                // value, so these keys are always present in the result.
                SetProperty(nvc, PROTOCOL, GetEnumProperty(this.Protocol));

                SetProperty(nvc, COMPRESSION, GetEnumProperty(this.Compression));

                SetProperty(nvc, PROXY_HOST, this.ProxyHost);
                SetProperty(nvc, PROXY_PORT, this.ProxyPort.ToString());
                SetProperty(nvc, PROXY_USER, this.ProxyUser);
                SetProperty(nvc, PROXY_PASSWORD, this.ProxyPassword);
                SetProperty(nvc, PROXY_DOMAIN, this.ProxyDomain);
                SetProperty(nvc, PROXY_AUTH_METHOD, GetEnumProperty(this.ProxyAuthMethod));
                return nvc;
            }
        }

        /// <summary>
        /// Loglevel fuer die Ausgaben des Clients.
        /// </summary>
        public static LoggerLevel LogLevel
        {
            get
            {
                // The variable is read again on every access. Only the exact strings "1", "2" and
                // "3" select Info, Trace and Debug, so "0", " 1" or an unset variable leave the
                // level Off.
                LoggerLevel level = LoggerLevel.Off;
                string logLevel = Environment.GetEnvironmentVariable(LOG_LEVEL);
                if (logLevel != null)
                {
                    if ("1".Equals(logLevel))
                    {
                        level = LoggerLevel.Info;
                    }
                    else if ("2".Equals(logLevel))
                    {
                        level = LoggerLevel.Trace;
                    }
                    else if ("3".Equals(logLevel))
                    {
                        level = LoggerLevel.Debug;
                    }
                }
                return level;
            }
        }

        /// <summary>
        /// Name der Logdatei fuer die Ausgaben des Clients.
        /// </summary>
        public static string LogFile
        {
            get
            {
                // Returns null when the variable is not set.
                return Environment.GetEnvironmentVariable(LOG_FILE);
            }
        }

        /// <summary>
        /// Username fuer die Anmeldung beim IDEV-Server.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.properties[USERNAME];
            }
        }

        /// <summary>
        /// Password fuer die Anmeldung beim IDEV-Server.
        /// </summary>
        public string Password
        {
            get
            {
                return this.properties[PASSWORD];
            }
        }

        /// <summary>
        /// Vorbelegte Adresse fuer die Kontaktaufnahme mit dem IDEV-Server.
        /// Da die Adressen der IDEV-Server-Instanz abhaengig sind, kann ein Client
        /// bei Bedarf die Moeglichkeit bekommen, das Ziel fuer die Delivery vorzugeben.
        /// <para>
        /// Es ist z.B. sinnvoll, bei der Nutzung der Real- und der Testumgebung unterschiedliche
        /// Konnektoren anzubieten.
        /// </para>
        /// <para>
        /// Liegt keine Angabe vor, wird die Standardadresse verwendet. 
        /// </para>
        /// </summary>
        public string AddressPreselectionProperty
        {
            get
            {
                // This default is used when the key is missing or empty, when GetInstance returns
                // null, or when it throws; any exception is swallowed.
                string address = "CORE1";
                string property = this.properties[ADDRESS_PRESELECTION];
                if (property != null && property.Length > 0)
                {
                    // gueltige Domaene vorhanden?
                    try
                    {
                        // The lookup serves only as a validity check; the returned instance is
                        // discarded, and the stored string itself is returned.
                        ServerAddress sa = ServerAddress.GetInstance(property);
                        if (sa != null)
                        {
                            address = property;
                        }
                    }
                    catch (Exception)
                    {
                        // nix zu tun: Default ist in diesem Fall CORE1
                    }
                }
                return address;
            }
        }

        /// <summary>
        /// Liefert das voreingestellte Ziel fuer die Kontaktaufnahme.
        /// </summary>
        public ServerAddress AddressPreselection
        {
            get
            {
                // Resolves whatever AddressPreselectionProperty returns, so an invalid stored
                // value resolves to CORE1 instead of failing here.
                return ServerAddress.GetInstance(this.AddressPreselectionProperty);
            }
        }

        /// <summary>
        /// Protokoll fuer die Datenuebertragung.
        /// </summary>
        public TransferProtocol Protocol
        {
            get
            {
                TransferProtocol protocol = TransferProtocol.Https;

                string property = this.properties[PROTOCOL];
                // Matching is case-insensitive through ToLower: "OSCI" and "Osci" select Osci,
                // while any other value, including an empty one, stays Https.
                if (property != null)
                {
                    property = property.ToLower();
                    if ("osci".Equals(property))
                    {
                        protocol = TransferProtocol.Osci;
                    }
                }
                return protocol;
            }
        }

        /// <summary>
        /// Komprimierung der Daten, die vom IDEV-Server zum Client uebertragen werden.
        /// </summary>
        public CompressionType Compression
        {
            get
            {
                CompressionType compression = CompressionType.None;

                string property = this.properties[COMPRESSION];
                // Only the two listed words, in any case, select compression; anything else,
                // including "none", leaves None.
                if (property != null)
                {
                    property = property.ToLower();
                    if ("deflate".Equals(property))
                    {
                        compression = CompressionType.Deflate;
                    }
                    else if ("gzip".Equals(property))
                    {
                        compression = CompressionType.GZip;
                    }
                }
                return compression;
            }
        }

        // **************** PROXY **************** //

        /// <summary>
        /// Name/IP-Adresse des Proxy-Servers, ueber den die Kontaktaufnahme mit dem Server erfolgen soll.
        /// </summary>
        public string ProxyHost
        {
            get
            {
                return this.properties[PROXY_HOST];
            }
        }

        /// <summary>
        /// Port des Proxy-Servers, ueber den die Kontaktaufnahme mit dem Server erfolgen soll.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                // Port 80 is used when the key is absent or not a valid Int32. For example, "8080"
                // gives 8080, while "80a" or "99999999999" make Convert.ToInt32 throw; the stack
                // trace then goes to standard error and 80 is returned.
                int port = 80;
                string property = this.properties[PROXY_PORT];
                if (property != null)
                {
                    try
                    {
                        port = Convert.ToInt32(property);
                    }
                    catch (Exception e)
                    {
                        System.Console.Error.Write(e.StackTrace);
                        port = 80;
                    }
                }
                return port;
            }
        }

        /// <summary>
        /// Anmeldename beim Proxy-Server, ueber den die Kontaktaufnahme mit dem Server erfolgen soll.
        /// </summary>
        public string ProxyUser
        {
            get
            {
                return this.properties[PROXY_USER];
            }
        }

        /// <summary>
        /// Anmeldepasswort beim Proxy-Server, ueber den die Kontaktaufnahme mit dem Server erfolgen soll.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return this.properties[PROXY_PASSWORD];
            }
        }

        /// <summary>
        /// Domain, in der die Benutzerkennung fuer den Proxy-Server abgelegt ist.
        /// </summary>
        public string ProxyDomain
        {
            get
            {
                return this.properties[PROXY_DOMAIN];
            }
        }

        /// <summary>
        /// Authentifizierungsmethode fuer den Zugriff auf den Proxy.
        /// </summary>
        public AuthenticationMethod ProxyAuthMethod
        {
            get
            {
                // Case-insensitive match on basic, digest or ntlm; any other value, including
                // "auto", gives Auto.
                AuthenticationMethod method = AuthenticationMethod.Auto;
                string property = this.properties[PROXY_AUTH_METHOD];
                if (property != null)
                {
                    property = property.ToLower();
                    if ("basic".Equals(property))
                    {
                        method = AuthenticationMethod.Basic;
                    }
                    else if ("digest".Equals(property))
                    {
                        method = AuthenticationMethod.Digest;
                    }
                    else if ("ntlm".Equals(property))
                    {
                        method = AuthenticationMethod.Ntlm;
                    }
                }
                return method;
            }
        }

        /// <summary>
        /// Writes the normalized values at Info level in the same form Properties produces, but
        /// leaves out both PASSWORD and PROXY_PASSWORD; null strings produce no line.
        /// </summary>
        public void LogConfiguration()
        {
            log.Info("Konfiguration des aktuellen Clients:");
            LogProperty(USERNAME, this.UserName);
            LogProperty(ADDRESS_PRESELECTION, this.AddressPreselectionProperty);
            LogProperty(PROTOCOL, GetEnumProperty(this.Protocol));
            LogProperty(COMPRESSION, GetEnumProperty(this.Compression));
            LogProperty(PROXY_HOST, this.ProxyHost);
            // ProxyPort is passed as a boxed int, which is why LogProperty takes object; the port
            // is always logged.
            LogProperty(PROXY_PORT, this.ProxyPort);
            LogProperty(PROXY_USER, this.ProxyUser);
            LogProperty(PROXY_DOMAIN, this.ProxyDomain);
            LogProperty(PROXY_AUTH_METHOD, GetEnumProperty(this.ProxyAuthMethod));
        }

        /// <summary>
        /// Inverse of the Protocol getter: every value other than Osci becomes "https", matching
        /// that getter's default.
        /// </summary>
        private static string GetEnumProperty(TransferProtocol protocol)
        {
            string property = "https";
            if (protocol == TransferProtocol.Osci)
            {
                property = "osci";
            }
            return property;
        }

        /// <summary>
        /// None and any unlisted value become "none", which the Compression getter reads back as
        /// None through its default.
        /// </summary>
        private static string GetEnumProperty(CompressionType compression)
        {
            string property = "none";
            switch (compression)
            {
                case CompressionType.Deflate:
                    property = "deflate";
                    break;
                case CompressionType.GZip:
                    property = "gzip";
                    break;
            }
            return property;
        }

        /// <summary>
        /// Auto and any unlisted value become "auto", which the ProxyAuthMethod getter maps back to
        /// Auto through its default.
        /// </summary>
        private static string GetEnumProperty(AuthenticationMethod proxyAuthMethod)
        {
            string property = "auto";
            switch (proxyAuthMethod)
            {
                case AuthenticationMethod.Basic:
                    property = "basic";
                    break;
                case AuthenticationMethod.Digest:
                    property = "digest";
                    break;
                case AuthenticationMethod.Ntlm:
                    property = "ntlm";
                    break;
            }
            return property;
        }

        /// <summary>
        /// The parameter shadows the field, so this writes only to the passed collection and never
        /// to the stored settings. Set replaces an existing value rather than adding a second one.
        /// </summary>
        private void SetProperty(NameValueCollection properties, string propertyName, string propertyValue)
        {
            if (propertyValue != null)
            {
                properties.Set(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// Skipping nulls means settings that are not set leave no line in the log.
        /// </summary>
        private void LogProperty(string propertyName, object propertyValue)
        {
            if (propertyValue != null)
            {
                log.Info(propertyName + "=" + propertyValue);
            }
        }
    }
}
