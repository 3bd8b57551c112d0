/*
 * Checks rules of the connection library that need no server: reading properties files,
 * normalising client configuration words, the Check method of each request, the status and error
 * texts of responses, and the root, version, escaping and encoding rules of DatML documents.
 * AssertCheck turns a request's Check into either a pass or an expected
 * IncompleteRequestException, and Written captures the bytes a document writes.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using De.Elranix.Core.Connect;
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;
using Xunit;

namespace De.Elranix.Core.Connect.Tests
{
    /// <summary>
    /// Regeln von CORE.connect, die ohne Server geprüft werden.
    /// </summary>
    public class RuleTests
    {
        private const string Raw = "<DatML-RAW-D version=\"1.0\"><satz/></DatML-RAW-D>";

        [Fact]
        public void PropertiesFile_ReadsKeysByItsRules()
        {
            string file = Path.GetTempFileName();
            // Traced: the comment line and the section header are skipped, and "  URL = a=b" is
            // trimmed and split at its first '='. "A B" has a space in its key, "=leer" has an
            // empty key and "ohne" has no '=', so all three are dropped, and the second X
            // overrides the first.
            File.WriteAllText(file, "# A=kommentar\n[abschnitt]\n  URL = a=b\nA B=1\n=leer\nohne\nX=1\nX=2\n");
            NameValueCollection p = PropertiesFile.Read(file);
            File.Delete(file);

            // Only URL and X survive, in file order.
            Assert.Equal(new[] { "URL", "X" }, p.AllKeys);
            Assert.Equal("a=b", p["URL"]);
            Assert.Equal("2", p["X"]);
        }

        [Fact]
        public void PropertiesFile_RefusesMissingName()
        {
            // A null file name is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => PropertiesFile.Read(null));
        }

        /// <summary>
        /// Known words are lowercased, and unknown ones fall back to a default: "ftp" becomes
        /// https, "zip" none, "kerberos" auto and "CORE9" CORE1. A port keeps its leading digits,
        /// so "80a" becomes "80".
        /// </summary>
        [Theory]
        [InlineData(ClientConfig.PROTOCOL, "OSCI", "osci")]
        [InlineData(ClientConfig.PROTOCOL, "ftp", "https")]
        [InlineData(ClientConfig.COMPRESSION, "Deflate", "deflate")]
        [InlineData(ClientConfig.COMPRESSION, "GZIP", "gzip")]
        [InlineData(ClientConfig.COMPRESSION, "zip", "none")]
        [InlineData(ClientConfig.PROXY_AUTH_METHOD, "Basic", "basic")]
        [InlineData(ClientConfig.PROXY_AUTH_METHOD, "DIGEST", "digest")]
        [InlineData(ClientConfig.PROXY_AUTH_METHOD, "ntlm", "ntlm")]
        [InlineData(ClientConfig.PROXY_AUTH_METHOD, "kerberos", "auto")]
        [InlineData(ClientConfig.PROXY_PORT, "3128", "3128")]
        [InlineData(ClientConfig.PROXY_PORT, "80a", "80")]
        [InlineData(ClientConfig.ADDRESS_PRESELECTION, "test", "test")]
        [InlineData(ClientConfig.ADDRESS_PRESELECTION, "CORE9", "CORE1")]
        public void ClientConfig_NormalisesEachWord(string key, string value, string expected)
        {
            NameValueCollection p = new NameValueCollection { { key, value } };
            Assert.Equal(expected, new ClientConfig(p).Properties[key]);
        }

        [Fact]
        public void DeliveryChecks_NeedADocumentWithContent()
        {
            // A delivery or check request fails Check both without a document and with a document
            // that has no content; once the document has content, both pass.
            Assert.Throws<IncompleteRequestException>(() => new DataDelivery().Check());
            Assert.Throws<IncompleteRequestException>(() => new DataDelivery(new DatMLRawDocument()).Check());
            Assert.Throws<IncompleteRequestException>(() => new CheckDeliveryRequest().Check());
            Assert.Throws<IncompleteRequestException>(() => new CheckDeliveryRequest(new DatMLRawDocument()).Check());
            DatMLRawDocument d = new DatMLRawDocument();
            d.SetContent(Raw);
            new DataDelivery(d).Check();
            new CheckDeliveryRequest(d).Check();
        }

        [Theory]
        [InlineData(null, null, false)]
        [InlineData("S1", "1.2", true)]
        [InlineData("S1", "1.23", false)]
        public void ProtocolRequest_CheckRules(string stamp, string version, bool ok)
        {
            // A null stamp uses the parameterless constructor, and that request must fail Check.
            ProtocolRequest r = stamp == null ? new ProtocolRequest() : new ProtocolRequest(stamp);
            // "1.2" passes as a version while "1.23" fails.
            r.DatMLRESVersion = version;
            AssertCheck(r, ok);
        }

        /// <summary>
        /// Each value needs an exact width: four characters for the statistic, six for the period
        /// and two for the collector. The resource id may be null or up to 32 characters, and 33
        /// fails.
        /// </summary>
        [Theory]
        [InlineData("0001", "202401", "01", null, true)]
        [InlineData("001", "202401", "01", null, false)]
        [InlineData("0001", "20241", "01", null, false)]
        [InlineData("0001", "202401", "1", null, false)]
        [InlineData("0001", "202401", "01", "12345678901234567890123456789012", true)]
        [InlineData("0001", "202401", "01", "123456789012345678901234567890123", false)]
        public void SurveyDefinitionRequest_CheckRules(string statistic, string period, string collector, string resource, bool ok)
        {
            AssertCheck(new SurveyDefinitionRequest(statistic, period, collector) { ResourceID = resource }, ok);
        }

        [Fact]
        public void SurveyDefinitionRequest_CheckRefusesUnsetValues()
        {
            Assert.Throws<IncompleteRequestException>(() => new SurveyDefinitionRequest().Check());
        }

        /// <summary>
        /// An Ok response must have no text, and a failed one needs a text, though an empty string
        /// counts. StatusText shows the text if it is non-empty, otherwise the status name,
        /// followed by the numeric code: 0 for Ok, 10 for BadRequest, -1 for Unknown.
        /// </summary>
        [Theory]
        [InlineData(ResponseStatus.Ok, null, null, "Ok (Fehlercode 0)")]
        [InlineData(ResponseStatus.Ok, "Text", typeof(ArgumentException), null)]
        [InlineData(ResponseStatus.BadRequest, null, typeof(ArgumentNullException), null)]
        [InlineData(ResponseStatus.BadRequest, "", null, "BadRequest (Fehlercode 10)")]
        [InlineData(ResponseStatus.Unknown, "Kaputt", null, "Kaputt (Fehlercode -1)")]
        public void Response_StatusAndErrorText(ResponseStatus status, string text, Type error, string statusText)
        {
            if (error != null)
            {
                Assert.Throws(error, () => new ResponseToPingRequest(status, text));
                return;
            }
            ResponseToPingRequest r = new ResponseToPingRequest(status, text);
            Assert.Equal(statusText, r.StatusText());
            // ErrorMessage may be read only on a failed response; on an Ok response it throws.
            if (r.IsOk())
                Assert.Throws<InvalidOperationException>(() => r.ErrorMessage);
            else
                Assert.Equal(text, r.ErrorMessage);
        }

        /// <summary>
        /// Version 1.0 is accepted without a namespace, and 2.0 only with its namespace. A missing
        /// version, a foreign namespace, a prefixed root, a RES root and unclosed elements are all
        /// rejected with XmlException.
        /// </summary>
        [Theory]
        [InlineData("<DatML-RAW-D version=\"1.0\"/>", true)]
        [InlineData("<DatML-RAW-D version=\"2.0\" xmlns=\"http://www.statistics-office.example/schema/datml-raw/2.0\"/>", true)]
        [InlineData("<DatML-RAW-D/>", false)]
        [InlineData("<DatML-RAW-D version=\"2.0\"/>", false)]
        [InlineData("<DatML-RAW-D version=\"1.0\" xmlns=\"http://other.example/\"/>", false)]
        [InlineData("<raw:DatML-RAW-D xmlns:raw=\"http://www.statistics-office.example/schema/datml-raw/1.0\" version=\"1.0\"/>", false)]
        [InlineData("<DatML-RES-D version=\"1.0\"/>", false)]
        [InlineData("<DatML-RAW-D version=\"1.0\"><a></DatML-RAW-D>", false)]
        public void DatMLRawDocument_RootVersionAndNamespace(string xml, bool ok)
        {
            DatMLRawDocument d = new DatMLRawDocument();
            if (ok)
                d.SetContent(xml);
            else
                Assert.Throws<XmlException>(() => d.SetContent(xml));
        }

        [Fact]
        public void DatMLRawDocument_ReserialisesWithEscaping()
        {
            DatMLRawDocument d = new DatMLRawDocument();
            // After reading, the declaration says UTF-8 and the single-quoted attribute is written
            // with double quotes, still holding &quot; and &lt;. In the text, &, < and > stay
            // escaped while the quotes are written plain.
            d.SetContent("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><DatML-RAW-D version=\"1.0\" a='&quot;&lt;'><b>x &amp; &lt;y&gt; \"z\"</b></DatML-RAW-D>");
            Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><DatML-RAW-D version=\"1.0\" a=\"&quot;&lt;\"><b>x &amp; &lt;y&gt; \"z\"</b></DatML-RAW-D>", d.GetContent());
        }

        [Fact]
        public void WriteTo_UsesTheDeclaredEncoding()
        {
            DatMLResDocument res = new DatMLResDocument();
            res.SetContent("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><DatML-RES-D>ä</DatML-RES-D>");
            DatMLRawDocument raw = new DatMLRawDocument();
            raw.SetContent("<DatML-RAW-D version=\"1.0\">ä</DatML-RAW-D>");

            // The bytes follow the declared encoding: ISO-8859-1 gives one Latin1 byte for ä, and
            // a document with no declaration gives UTF-8.
            Assert.Equal(Encoding.Latin1.GetBytes(res.GetContent()), Written(res));
            Assert.Equal(Encoding.UTF8.GetBytes(raw.GetContent()), Written(raw));

            DatMLResDocument utf16 = new DatMLResDocument();
            utf16.SetContent("<?xml version=\"1.0\" encoding=\"UTF-16\"?><DatML-RES-D>ä</DatML-RES-D>");
            // UTF-16 is written little-endian, and because GetBytes emits no byte order mark, the
            // equality shows that WriteTo writes none either.
            Assert.Equal(Encoding.Unicode.GetBytes(utf16.GetContent()), Written(utf16));
        }

        private static byte[] Written(CoreDocument document)
        {
            MemoryStream stream = new MemoryStream();
            document.WriteTo(stream);
            return stream.ToArray();
        }

        private static void AssertCheck(Request request, bool ok)
        {
            // When ok is true, Check simply runs, and any exception it throws fails the test.
            if (ok)
                request.Check();
            else
                Assert.Throws<IncompleteRequestException>(request.Check);
        }
    }
}
