using System.IO;
using Common.Business.Lohn.Data.Contract.RConnect;
using RConnect.Definitions;
using Xunit;

namespace Common.Business.Lohn.Data.Tests
{
    public class RConnectDataProviderTests
    {
        [Fact]
        public void GetLibrary_IsTheRunningLibrary_OrNullWhenNoneRuns()
        {
            var datei = Path.GetTempFileName();
            try
            {
                File.WriteAllText(datei, "[Mandant]\nMandantId=1\nMandantNr=1001\n");
                var library = Bibliothek.Open(datei);

                using (var provider = new RConnectDataProvider("", "", false))
                {
                    provider.CreateRConnect();
                    Assert.Same(library, provider.GetLibrary());
                    provider.LockRConnect();
                    provider.UnlockRConnect();
                    provider.CloseRConnect();
                }

                library.Close();

                using (var provider = new RConnectDataProvider("", "", false))
                {
                    provider.CreateRConnect();
                    Assert.Null(provider.GetLibrary());
                }
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
