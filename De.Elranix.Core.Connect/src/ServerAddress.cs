/*
 * Keeps a process-wide registry of named server addresses, each mapping transfer protocols to
 * URIs. The constructor is private and adds every new instance to the static table under its
 * upper-cased name, so instances are reached only through GetInstance, which fills the table once
 * on first use with an entry named CORE1 and an entry named TEST, whose host and port come from
 * environment variables. Lookups ignore case because registration and lookup both upper-case the
 * name. GetUri and getHost throw UnsupportedProtocolException for protocols an address does not
 * list, and ToString lists all protocol and URI pairs for logging.
 */
using System;
using System.Collections;
using System.Text;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// An Client bekannte Serveradressen des Coreservers mit Verbindungsparametern
    /// für DFÜ-Protokolle.
    /// </summary>
    public class ServerAddress
    {
        /// <summary>
        /// Die Adresse des CORE1-Servers
        /// </summary>
        public static ServerAddress Core1
        {
            get
            {
                // Goes through GetInstance, so the first access also builds the table.
                return GetInstance("CORE1");
            }
        }

        /// <summary>
        /// Liefert die Instanz der Serveradresse mit dem angegebenen Namen zurück.
        /// </summary>
        /// <param name="name"> Name der Serveradresse </param>
        /// <returns> Serveradresse </returns>
        /// <exception cref="ArgumentException"> Ungültiger Name der Serveradresse </exception>
        public static ServerAddress GetInstance(string name)
        {
            Contract.CheckArgumentNullOrEmpty("Name der Serveradresse", name);
            // The table is filled once, under a lock; the flag is set only after both addresses
            // are registered, and since the constructor registers each instance itself, the local
            // variables are not needed afterwards.
            lock (addresses)
            {
                if (!initialized)
                {
                    ServerAddress core1 = new ServerAddress("CORE1");
                    core1.AddProtocol(TransferProtocol.Https, new Uri("https://core.example/core/"));

                    String host = ServerAddress.getTestHost();
                    String port = ServerAddress.getTestPort();

                    // The test URI is the host, then a colon and the port when one is given, then the
                    // /core/ path; getTestPort always returns a non-empty value, so the port part is
                    // always present.
                    String testUri = "http://" + host;
                    if (port != null && port.Length > 0)
                        testUri += ":" + port;
                    testUri += "/core/";

                    ServerAddress testAddress = new ServerAddress("TEST");
                    testAddress.AddProtocol(TransferProtocol.Https, new Uri(testUri));
                    initialized = true;
                }
            }
            // Unknown names fail the argument check instead of returning null.
            Contract.CheckArgument(addresses.ContainsKey(name.ToUpper()), "Name der Serveradresse", "Ungültiger Name der Serveradresse angegeben.");
            return (ServerAddress)addresses[name.ToUpper()];
        }

        /// <summary>
        /// Liefert den Namen der Serveradresse.
        /// </summary>
        /// <returns> Namen </returns>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Liefert die unterstützten DFÜ-Protokolle zurück.
        /// </summary>
        /// <returns> Unterstützte Protokolle </returns>
        public TransferProtocol[] SupportedProtocols
        {
            get
            {
                // A fresh array is built on each call, so changing it does not touch the
                // registered protocols; its order follows the Hashtable and is not fixed.
                TransferProtocol[] protocols = new TransferProtocol[this.protocols.Keys.Count];
                this.protocols.Keys.CopyTo(protocols, 0);
                return protocols;
            }
        }

        /// <summary>
        /// Liefert zum angegebenen DFÜ-Protokoll den Hostnamen der zugehörigen URI zurück.
        /// </summary>
        /// <param name="protocol"> Gewünschtes Protokoll </param>
        /// <returns> Hostname </returns>
        public string getHost(TransferProtocol protocol)
        {
            return this.GetUri(protocol).Host;
        }

        /// <summary>
        /// Liefert zum angegebenen DFÜ-Protokoll die zugehörige URI zurück.
        /// </summary>
        /// <param name="protocol"> Gewünschtes Protokoll </param>
        /// <returns> URI </returns>
        /// <exception cref="UnsupportedProtocolException"> Nicht unterstütztes Protokoll </exception>
        public Uri GetUri(TransferProtocol protocol)
        {
            // The explicit test is needed because the Hashtable indexer returns null for a missing
            // key, which would otherwise come back as a null URI.
            if (!protocols.ContainsKey(protocol))
                throw new UnsupportedProtocolException("Das Protokoll " + protocol + " wird von dem Server " + this + " nicht unterstützt.");
            return (Uri)protocols[protocol];
        }

        /// <summary>
        /// Liefert die Textdarstellung der Serveradresse für Logging und Ausgabe.
        /// </summary>
        /// <returns> Textdarstellung </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(this.name);
            sb.Append(" (");
            bool first = true;
            // The first flag suppresses the separator before the first pair, giving e.g. "NAME
            // (p1: u1; p2: u2)".
            IEnumerator keys = this.protocols.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                if (!first)
                    sb.Append("; ");
                else
                    first = false;
                sb.AppendFormat("{0}: {1}", keys.Current, this.protocols[keys.Current]);
            }
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// Keys are upper-cased names and values are the ServerAddress instances added by the
        /// constructor.
        /// </summary>
        private static Hashtable addresses = new Hashtable();
        private static bool initialized = false;

        private string name;
        private Hashtable protocols;

        /// <summary>
        /// Erzeugt eine neue Instanz.
        /// </summary>
        /// <param name="name"> Name der Serveradresse </param>
        private ServerAddress(string name)
        {
            // Registering here replaces an address of the same name, in any letter case, so a
            // filling of the table that failed half way can be repeated.
            this.name = name.ToUpper();
            this.protocols = new Hashtable();
            addresses[this.name] = this;
        }

        /// <summary>
        /// Fügt einen Protokolleintrag hinzu.
        /// </summary>
        /// <param name="protocol"> Transferprotokoll </param>
        /// <param name="uri"> URI </param>
        private void AddProtocol(TransferProtocol protocol, Uri uri)
        {
            // Hashtable.Add throws if the same protocol is added twice to one address.
            this.protocols.Add(protocol, uri);
        }

        /// <summary>
        /// Entnimmt die Umgebungsvariable CLIENT_TEST_HOST zur Adressierung des lokalen
        /// Coreservers bei Testaufrufen.
        /// </summary>
        /// <returns> Testrechner </returns>
        private static string getTestHost()
        {
            string testHost = System.Environment.GetEnvironmentVariable("CLIENT_TEST_HOST");
            // An unset or empty variable falls back to localhost.
            if (testHost == null || testHost.Length == 0)
                testHost = "localhost";
            return testHost;
        }

        /// <summary>
        /// Entnimmt die Umgebungsvariable CLIENT_TEST_PORT zur Adressierung des lokalen
        /// Coreservers bei Testaufrufen.
        /// </summary>
        /// <returns> PortNummer </returns>
        private static string getTestPort()
        {
            string testPort = System.Environment.GetEnvironmentVariable("CLIENT_TEST_PORT");
            // An unset or empty variable falls back to a fixed default port.
            if (testPort == null || testPort.Length == 0)
                testPort = "8080";
            return testPort;
        }

    }
}
