/*
 * Stand-in for the collection server (CORE) that CORE.connect sends its requests to; the real
 * server is an outside program and not part of this repository. It listens on 127.0.0.1 under
 * /core/, reads the multipart form the client's Transfer handlers write and answers with the
 * X-Status codes and headers they read. Deliveries are kept in memory; survey definitions are
 * the SDF files of a folder; accounts come from a properties file (user=password).
 * Start: CoreServer [port, default 8080] [accounts file] [SDF folder]
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using De.Elranix.Core.Connect;

namespace CoreServer
{
    /// <summary>
    /// Platzhalter für den Sammelserver: beantwortet die Anfragen von CORE.connect.
    /// </summary>
    public class CollectionServer
    {
        #region Felder

        /// <summary>
        /// Prüfstufen in aufsteigender Tiefe.
        /// </summary>
        private static readonly string[] Stufen = { "syntax", "semantics", "authorization", "data" };

        private readonly HttpListener listener = new HttpListener();
        private readonly NameValueCollection konten;
        private readonly string sdfOrdner;
        private readonly Dictionary<string, Action<Dictionary<string, Teil>, HttpListenerResponse>> aktionen;

        /// <summary>
        /// Verarbeitungsprotokolle der angenommenen Lieferungen je Eingangsstempel.
        /// </summary>
        private readonly Dictionary<string, XElement> protokolle = new Dictionary<string, XElement>();
        private int lieferungen;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erzeugt den Server für http://127.0.0.1:port/core/.
        /// </summary>
        /// <param name="port">Port auf 127.0.0.1</param>
        /// <param name="konten">Benutzername-Kennwort-Paare</param>
        /// <param name="sdfOrdner">Ordner mit den Erhebungsbeschreibungen (*.xml)</param>
        public CollectionServer(int port, NameValueCollection konten, string sdfOrdner)
        {
            this.konten = konten;
            this.sdfOrdner = sdfOrdner;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/core/");
            aktionen = new Dictionary<string, Action<Dictionary<string, Teil>, HttpListenerResponse>>
            {
                { "send_delivery_connect", (t, r) => Lieferung(t, r, true) },
                { "check_delivery_connect", (t, r) => Lieferung(t, r, false) },
                { "get_protocol_connect", Protokoll },
                { "get_resource_connect", Ressource },
            };
        }

        #endregion

        #region Methoden

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string konten = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "accounts.properties");
            string sdf = args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "sdf");
            new CollectionServer(port, PropertiesFile.Read(konten), sdf).Start();
            Console.WriteLine("Sammelserver (Platzhalter) unter http://127.0.0.1:" + port + "/core/, Ende mit Strg+C");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Startet den Server; die Anfragen werden nacheinander in einem Hintergrund-Thread beantwortet.
        /// </summary>
        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    try
                    {
                        Beantworte(context);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        context.Response.Abort();
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Beantworte(HttpListenerContext context)
        {
            Dictionary<string, Teil> teile = LeseTeile(context.Request);
            string aktion = Wert(teile, "action") ?? "";
            HttpListenerResponse response = context.Response;
            if (aktion == "ping_connect")
                SendeText(response, ResponseStatus.Ok, "");
            else if (!aktionen.ContainsKey(aktion))
                SendeText(response, ResponseStatus.BadRequest, "Unbekannte Aktion: " + aktion);
            else if (Wert(teile, "password") is not string kennwort || kennwort != konten[Wert(teile, "user") ?? ""])
                SendeText(response, ResponseStatus.LoginError, "Benutzername oder Kennwort ist falsch.");
            else
                aktionen[aktion](teile, response);
            response.Close();
        }

        /// <summary>
        /// Prüft eine Lieferung; angenommen wird sie nur beim Senden, beim Prüfauftrag nicht.
        /// </summary>
        private void Lieferung(Dictionary<string, Teil> teile, HttpListenerResponse response, bool annehmen)
        {
            Teil datei = teile["file"];
            XDocument dokument;
            try
            {
                dokument = XDocument.Load(new MemoryStream(datei.Daten));
                if (dokument.Root.Name.LocalName != "DatML-RAW-D")
                    throw new XmlException("Das Wurzelelement <" + dokument.Root.Name.LocalName + "> ist nicht <DatML-RAW-D>.");
            }
            catch (XmlException e)
            {
                SendeXml(response, ResponseStatus.NoValidXML, null, new XElement("fehler", new XAttribute("datei", datei.Dateiname), e.Message));
                return;
            }
            XElement protokoll = new XElement("protokoll", new XAttribute("datei", datei.Dateiname),
                new XElement("saetze", dokument.Root.Elements().Count()),
                new XElement("elemente", dokument.Descendants().Count()));
            if (annehmen)
            {
                string stempel = DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + ++lieferungen;
                protokoll.Add(new XAttribute("eingangsstempel", stempel));
                protokolle[stempel] = protokoll;
                response.AddHeader("X-EntryStamp", stempel);
            }
            else
            {
                string stufe = Wert(teile, "inspection_level") ?? Stufen[0];
                protokoll.Add(new XAttribute("pruefstufe", stufe), Befunde(dokument, Array.IndexOf(Stufen, stufe), Wert(teile, "user")));
            }
            SendeXml(response, ResponseStatus.Ok, null, protokoll);
        }

        /// <summary>
        /// Befunde bis zur angegebenen Prüfstufe (Index in Stufen).
        /// </summary>
        private static IEnumerable<XElement> Befunde(XDocument dokument, int stufe, string benutzer)
        {
            yield return new XElement("befund", "syntax: wohlgeformt, Wurzelelement DatML-RAW-D");
            if (stufe >= 1)
                yield return new XElement("befund", "semantics: " + ((string)dokument.Root.Attribute("version") is string v ? "Version " + v : "keine Versionsangabe"));
            if (stufe >= 2)
                yield return new XElement("befund", "authorization: Lieferung von " + benutzer);
            if (stufe >= 3)
                yield return new XElement("befund", "data: " + dokument.Descendants().Count(e => !e.HasElements && e.Value.Length == 0) + " leere Felder");
        }

        private void Protokoll(Dictionary<string, Teil> teile, HttpListenerResponse response)
        {
            string stempel = Wert(teile, "protocol_id") ?? "";
            if (protokolle.TryGetValue(stempel, out XElement protokoll))
                SendeXml(response, ResponseStatus.Ok, Wert(teile, "datml_res_version"), protokoll);
            else
                SendeText(response, ResponseStatus.RESNotAvailable, "Zum Eingangsstempel " + stempel + " liegt kein Protokoll vor.");
        }

        /// <summary>
        /// Sucht die Erhebungsbeschreibung zu Statistik, Berichtszeitraum und Berichtsempfänger.
        /// </summary>
        private void Ressource(Dictionary<string, Teil> teile, HttpListenerResponse response)
        {
            string statistik = Wert(teile, "statistic_id");
            var statistikTreffer = Directory.GetFiles(sdfOrdner, "*.xml")
                .Select(f => (Datei: f, Sdf: XDocument.Load(f)))
                .Where(s => (string)s.Sdf.Root.Attribute("statistik") == statistik).ToList();
            var zeitraumTreffer = statistikTreffer.Where(s => (string)s.Sdf.Root.Attribute("berichtszeitraum") == Wert(teile, "reporting_period")).ToList();
            var treffer = zeitraumTreffer.FirstOrDefault(s => (string)s.Sdf.Root.Attribute("berichtsempfaenger") == Wert(teile, "collector"));
            string ressource = (string)treffer.Sdf?.Root.Attribute("ressource");
            if (statistikTreffer.Count == 0)
                SendeText(response, ResponseStatus.NoResourceForStatId, "Keine Erhebungsbeschreibung zur Statistik " + statistik + ".");
            else if (zeitraumTreffer.Count == 0)
                SendeText(response, ResponseStatus.NoResourceForReportingPeriod, "Keine Erhebungsbeschreibung zum Berichtszeitraum.");
            else if (treffer.Sdf == null)
                SendeText(response, ResponseStatus.NoResourceForCollector, "Keine Erhebungsbeschreibung zum Berichtsempfänger.");
            else if (ressource == Wert(teile, "current_resource_id"))
                SendeText(response, ResponseStatus.ResourceUptodate, "Die Erhebungsbeschreibung " + ressource + " ist aktuell.");
            else
            {
                string zeichensatz = treffer.Sdf.Declaration?.Encoding ?? "UTF-8";
                response.AddHeader("X-ResourceId", ressource);
                response.AddHeader("X-FileName", Path.GetFileName(treffer.Datei));
                response.AddHeader("X-Charset", zeichensatz);
                Sende(response, ResponseStatus.Ok, "application/xml; charset=" + zeichensatz, File.ReadAllBytes(treffer.Datei));
            }
        }

        private static void SendeText(HttpListenerResponse response, ResponseStatus status, string text)
        {
            Sende(response, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Sendet ein DatML-RES-D-Dokument (Version 1.0, wenn keine verlangt ist) mit dem angegebenen Inhalt.
        /// </summary>
        private static void SendeXml(HttpListenerResponse response, ResponseStatus status, string version, XElement inhalt)
        {
            XDocument res = new XDocument(new XElement("DatML-RES-D", new XAttribute("version", version ?? "1.0"), inhalt));
            Sende(response, status, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + res));
        }

        private static void Sende(HttpListenerResponse response, ResponseStatus status, string contentType, byte[] daten)
        {
            response.AddHeader("X-Status", ((int)status).ToString());
            response.ContentType = contentType;
            response.ContentLength64 = daten.Length;
            response.OutputStream.Write(daten, 0, daten.Length);
        }

        /// <summary>
        /// Zerlegt den multipart/form-data-Rumpf in seine Teile, Dateien entpackt nach Content-Transfer-Encoding.
        /// </summary>
        private static Dictionary<string, Teil> LeseTeile(HttpListenerRequest request)
        {
            MemoryStream rumpf = new MemoryStream();
            request.InputStream.CopyTo(rumpf);
            byte[] trenner = Encoding.ASCII.GetBytes("\r\n--" + Kopfwert(request.ContentType, "boundary=(\\S+)"));
            // Mit vorangestelltem CRLF beginnt auch der erste Teil mit dem Trenner.
            ReadOnlySpan<byte> rest = Encoding.ASCII.GetBytes("\r\n").Concat(rumpf.ToArray()).ToArray();
            Dictionary<string, Teil> teile = new Dictionary<string, Teil>();
            rest = rest.Slice(rest.IndexOf(trenner) + trenner.Length);
            while (rest.Length > 2 && !rest.StartsWith("--"u8))
            {
                rest = rest.Slice(2);
                ReadOnlySpan<byte> teil = rest.Slice(0, rest.IndexOf(trenner));
                rest = rest.Slice(teil.Length + trenner.Length);
                int kopfEnde = teil.IndexOf("\r\n\r\n"u8);
                string kopf = Encoding.UTF8.GetString(teil.Slice(0, kopfEnde));
                byte[] daten = Entpacke(teil.Slice(kopfEnde + 4).ToArray(), Kopfwert(kopf, "Content-Transfer-Encoding: (\\S+)"));
                teile[Kopfwert(kopf, "; name=\"([^\"]*)\"")] = new Teil(Kopfwert(kopf, "; filename=\"([^\"]*)\""), Kopfwert(kopf, "charset=([^\\s;]+)") ?? "UTF-8", daten);
            }
            return teile;
        }

        private static byte[] Entpacke(byte[] daten, string kodierung)
        {
            Stream quelle = new MemoryStream(daten);
            if (kodierung == "gzip")
                quelle = new GZipStream(quelle, CompressionMode.Decompress);
            else if (kodierung == "deflate")
                quelle = new DeflateStream(quelle, CompressionMode.Decompress);
            MemoryStream ziel = new MemoryStream();
            quelle.CopyTo(ziel);
            return ziel.ToArray();
        }

        private static string Kopfwert(string kopf, string muster)
        {
            Match m = Regex.Match(kopf, muster);
            return m.Success ? m.Groups[1].Value : null;
        }

        private static string Wert(Dictionary<string, Teil> teile, string name)
        {
            return teile.TryGetValue(name, out Teil teil) ? Encoding.GetEncoding(teil.Zeichensatz).GetString(teil.Daten) : null;
        }

        #endregion

        /// <summary>
        /// Ein Teil des Formulars: Dateiname (nur bei Dateien), Zeichensatz und entpackte Daten.
        /// </summary>
        private sealed record Teil(string Dateiname, string Zeichensatz, byte[] Daten);
    }
}
