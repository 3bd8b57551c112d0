/*
 * Sends each request type through Client to the local collection server that TestServer starts,
 * then checks the status, the error text and the returned protocol or survey definition. NewClient
 * sets the TEST address and a compression, and Document wraps XML in a DatML/RAW document.
 * UncheckedRaw skips validation so that malformed XML reaches the server. Two tests send a second
 * request that reuses data from the first answer.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using De.Elranix.Core.Connect;
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Transfer;
using De.Elranix.Core.Connect.Util;
using Xunit;

namespace De.Elranix.Core.Connect.Tests
{
    /// <summary>
    /// Die Anfragen über Client an den Platzhalter-Sammelserver (siehe TestServer).
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// The server counts four elements here: the root, satz, a and the empty b.
        /// </summary>
        private const string Raw = "<DatML-RAW-D version=\"1.0\"><satz><a>1</a><b/></satz></DatML-RAW-D>";

        [Theory]
        [InlineData("none")]
        [InlineData("gzip")]
        [InlineData("deflate")]
        public void Delivery_GivesEntryStampAndProtocol(string compression)
        {
            // Each compression setting must give the same result.
            ResponseToDataDelivery r = NewClient(compression).Send(new DataDelivery(Document(Raw), "lieferung.xml"));

            Assert.True(r.IsOk(), r.StatusText());
            Assert.Contains("eingangsstempel=\"" + r.EntryStamp + "\"", r.Protocol.GetContent());
            Assert.Contains("datei=\"lieferung.xml\"", r.Protocol.GetContent());
            Assert.Contains("<elemente>4</elemente>", r.Protocol.GetContent());
        }

        [Fact]
        public void CheckDelivery_AtInspectionLevel()
        {
            ResponseToCheckDeliveryRequest r = NewClient().Send(new CheckDeliveryRequest(Document(Raw)) { InspectionLevel = InspectionLevel.Semantics });

            Assert.True(r.IsOk(), r.StatusText());
            Assert.Contains("pruefstufe=\"semantics\"", r.Protocol.GetContent());
        }

        [Fact]
        public void Protocol_ForKeptAndUnknownStamp()
        {
            Client client = NewClient();
            // A delivery sent without a file name is recorded as connect-datmlraw.xml, as the
            // protocol request below shows.
            string stamp = client.Send(new DataDelivery(Document(Raw))).EntryStamp;

            // Asking for version 2.1 sets the version attribute of the returned protocol's root.
            ResponseToProtocolRequest kept = client.Send(new ProtocolRequest(stamp) { DatMLRESVersion = "2.1" });
            Assert.True(kept.IsOk(), kept.StatusText());
            Assert.Contains("<DatML-RES-D version=\"2.1\">", kept.Protocol.GetContent());
            Assert.Contains("datei=\"connect-datmlraw.xml\" eingangsstempel=\"" + stamp + "\"", kept.Protocol.GetContent());

            ResponseToProtocolRequest unknown = client.Send(new ProtocolRequest("unbekannt"));
            Assert.Equal(ResponseStatus.RESNotAvailable, unknown.Status);
            Assert.Contains("unbekannt", unknown.ErrorMessage);
        }

        [Fact]
        public void SurveyDefinition_WithResourceIdAndUpToDate()
        {
            Client client = NewClient();
            ResponseToSurveyDefinitionRequest r = client.Send(new SurveyDefinitionRequest("0001", "202401", "01"));

            Assert.True(r.IsOk(), r.StatusText());
            Assert.Equal("SDF-0001-202401-01-V1", r.ResourceId);
            Assert.Equal("ISO-8859-1", r.Charset);
            Assert.Contains("Beschäftigte", r.SurveyDefinition.GetContent());

            // Sending back the ResourceId just received yields ResourceUptodate instead of the
            // definition again.
            ResponseToSurveyDefinitionRequest same = client.Send(new SurveyDefinitionRequest("0001", "202401", "01") { ResourceID = r.ResourceId });
            Assert.Equal(ResponseStatus.ResourceUptodate, same.Status);
        }

        [Fact]
        public void Ping_ReportsEachStatus()
        {
            // The ping succeeds with a password that gives LoginError on other requests.
            Client client = NewClient("none", "ohne Belang");
            List<ClientStatus> seen = new List<ClientStatus>();
            client.StatusChanged += (sender, info) => seen.Add(info.Status);

            Assert.True(client.Send(new PingRequest()).IsOk());
            // StatusChanged fires once per step, in this order.
            Assert.Equal(new[] { ClientStatus.VerifyCompleteness, ClientStatus.EstablishConnection, ClientStatus.Send, ClientStatus.ClosingConnection }, seen);
        }

        [Fact]
        public void Ping_ThroughAHandlerWithoutListener()
        {
            // The handler is built from a default configuration with no listener attached, and it
            // still reaches the TEST address.
            ProtocolHandlerBase handler = ProtocolHandlerFactory.GetInstance().CreateProtocolHandler(new ClientConfig());

            Assert.True(handler.Send(new PingRequest(), ServerAddress.GetInstance("TEST")).IsOk());
        }

        [Fact]
        public void WrongPassword_GivesLoginError()
        {
            ResponseToProtocolRequest r = NewClient("none", "falsch").Send(new ProtocolRequest("1"));

            Assert.Equal(ResponseStatus.LoginError, r.Status);
            Assert.NotEmpty(r.ErrorMessage);
        }

        [Fact]
        public void InvalidXml_GivesNoValidXmlWithProtocol()
        {
            // SetContent with validation would reject the unclosed satz element locally, so
            // UncheckedRaw carries it to the server instead.
            ResponseToDataDelivery r = NewClient().Send(new DataDelivery(new UncheckedRaw("<DatML-RAW-D version=\"1.0\"><satz></DatML-RAW-D>")));

            Assert.Equal(ResponseStatus.NoValidXML, r.Status);
            Assert.Contains("<fehler datei=\"connect-datmlraw.xml\">", r.Protocol.GetContent());
        }

        private static Client NewClient(string compression = "none", string password = "geheim")
        {
            // User "tester" with the default password "geheim" gets Ok answers, and
            // ADDRESS_PRESELECTION TEST routes the requests to the local server.
            return new Client("tester", password, new NameValueCollection
            {
                { ClientConfig.ADDRESS_PRESELECTION, "TEST" }, { ClientConfig.COMPRESSION, compression },
            });
        }

        private static DatMLRawDocument Document(string xml)
        {
            DatMLRawDocument document = new DatMLRawDocument();
            document.SetContent(xml);
            return document;
        }

        /// <summary>
        /// DatML/RAW-Dokument, das seinen Inhalt ungeprüft übernimmt.
        /// </summary>
        private class UncheckedRaw : DatMLRawDocument
        {
            public UncheckedRaw(string xml)
            {
                // Validation must be switched off before SetContent, because SetContent with
                // validation throws XmlException on malformed content.
                ValidateAtSetting = false;
                SetContent(xml);
            }
        }
    }
}
