using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using CoreServer;

namespace De.Elranix.Core.Connect.Tests
{
    /// <summary>
    /// Startet den Platzhalter-Sammelserver auf einem freien Port von 127.0.0.1, bevor ein Test
    /// ServerAddress benutzt (die Adresse TEST wird beim ersten Zugriff aus der Umgebung gelesen).
    /// </summary>
    internal static class TestServer
    {
        [ModuleInitializer]
        internal static void Start()
        {
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            Environment.SetEnvironmentVariable("CLIENT_TEST_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("CLIENT_TEST_PORT", port.ToString());
            new CollectionServer(port, PropertiesFile.Read(Path.Combine(AppContext.BaseDirectory, "accounts.properties")),
                Path.Combine(AppContext.BaseDirectory, "sdf")).Start();
        }
    }
}
