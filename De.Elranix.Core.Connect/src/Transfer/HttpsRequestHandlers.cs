/*
 * Builds the request side and reads the response side of five HTTPS actions: data delivery,
 * protocol request, survey definition request, ping and delivery check. The abstract base keeps
 * the client configuration and offers two readers shared by all subclasses: GetResponseStatus maps
 * the X-Status header to ResponseStatus, and GetResponseContent decodes the body. Each subclass
 * names its action, adds its multipart parts to an HttpMethod and turns a WebResponse into its own
 * response type. On success it usually attaches a DatML document parsed from the body; otherwise
 * it passes the body on as message text. Each GetResponse reads the body stream at most once.
 */
using De.Elranix.Core.Connect.Document;
using De.Elranix.Core.Connect.Util;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Basisklasse für einen Handler, der Request-Anforderungen bearbeitet und die Request-Objekte erzeugt.
  /// </summary>
  public abstract class HttpsRequestHandler
  {
    /// <summary>
    /// Konfiguration zum Request.
    /// </summary>
    private ClientConfig config;

    public HttpsRequestHandler(ClientConfig config)
    {
      // Subclasses read Config.Compression from this configuration when they build file parts.
      this.config = config;
    }

    /// <summary>
    /// Die Konfigurationswerte für diesen Request.
    /// </summary>
    public ClientConfig Config
    {
      get { return config; }
    }

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsRequestHandler");

    //-------------------------------------------------------------------------
    /// <summary>
    /// Liefert die Aktion zurück, die ein Handler ausführt.
    /// </summary>
    public abstract string Action { get; }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Prüft, ob der Request explizit um einen Authentifizierungstoken erweitert werden muss
    /// oder nicht. Dies ist bei eingeloggten Clients immer notwendig, kann bei einzelnen Anfragen
    /// aber auch aus Sicherheitsgründen erzwungen werden.
    /// </summary>
    /// <returns>Gibt true zurück, wenn der Request um eine ClientAuthentication erweitert werden muss.</returns>
    public virtual bool ClientAuthenticatorRequired()
    {
      // Every handler requires client authentication unless it overrides this; of the handlers
      // here, only the ping handler does.
      return true;
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Erzeugt die Parts für einen Multipart-Request bzw. fügt sie der Liste hinzu.
    /// </summary>
    /// <param name="httpMethod">Die Methode, der die Parts hinzugefügt werden.</param>
    public abstract void AddParts(HttpMethod httpMethod);

    //-------------------------------------------------------------------------
    /// <summary>
    /// Liest den Statuscode eines Responseheaders.
    /// </summary>
    /// <param name="webResponse">Der Antwortheader vom Server.</param>
    /// <returns>Der Rückgabecode gemäß der Enumeration ResponseStatus.</returns>
    protected ResponseStatus GetResponseStatus(WebResponse webResponse)
    {
      // Unknown is returned when the header is missing or holds a number that is not a
      // ResponseStatus member. A non-numeric header value makes Convert.ToInt32 throw a
      // FormatException instead.
      ResponseStatus responseStatus = ResponseStatus.Unknown;
      string headerValue = webResponse.Headers.Get(HttpsTransferConstants.RESPONSE_STATUS);
      if (headerValue != null)
      {
        int code = Convert.ToInt32(headerValue);
        // Enum.IsDefined guards the cast, because casting an undefined int to an enum succeeds
        // silently and would yield an unnamed value.
        if (Enum.IsDefined(typeof(ResponseStatus), code))
        {
          responseStatus = (ResponseStatus)code;
          log.Info("Antwort vom Server: " + responseStatus);
        }
        else
        {
          log.Info("Antwort vom Server enthält einen unbekannten Statuscode: " + code);
        }
      }
      else
      {
        log.Info("Antwort vom Server enthält keinen Statuscode");
      }
      return responseStatus;
    }

    /// <summary>
    /// Liest aus einer Webresponse von einem Server den Responsestring.
    /// </summary>
    /// <param name="webResponse">Die Webresponse von einem Server.</param>
    /// <returns>Der Responsestring.</returns>
    protected string GetResponseContent(WebResponse webResponse)
    {
      string responseContent = null;
      string charset = null;
      string contentType = webResponse.ContentType;
      if (contentType != null)
      {
        // The content type is lower-cased before the search so any capitalisation of "charset="
        // matches. Everything after it is taken as the name, so "text/xml; charset=UTF-8" yields
        // "utf-8".
        contentType = contentType.ToLower();
        int pos = contentType.IndexOf("charset=");
        if (pos > 0)
        {
          charset = contentType.Substring(pos + "charset=".Length);
        }
      }
      String useCharset = charset;
      if (useCharset == null)
      {
        // Without a charset parameter, the body is decoded as ISO-8859-1.
        useCharset = "iso-8859-1";
      }
      // ReadToEnd consumes the whole response stream, and disposing the reader closes it, so the
      // body can be read only once per response.
      using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding(useCharset)))
      {
        responseContent = streamReader.ReadToEnd();
      }
      return responseContent;
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Hilfsmethode für den Umgang mit dem Response vom Server.
    /// </summary>
    /// <param name="webResponse">Die erhaltene Antwort vom Server.</param>
    /// <returns>Das Ergebnis-Objekt des HttpRequests.</returns>
    public abstract Response GetResponse(WebResponse webResponse);
  }

  //---------------------------------------------------------------------------
  /// <summary>
  /// Handler für den HTTPS Request für das Absenden von Anlieferungen (DataDelivery).
  /// </summary>
  public class HttpsDataDeliveryHandler : HttpsRequestHandler
  {
    /// <summary>
    /// Der anzulegende Request.
    /// </summary>
    DataDelivery request;

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsProtocolRequestHandler");

    //-------------------------------------------------------------------------
    public HttpsDataDeliveryHandler(DataDelivery request, ClientConfig config)
      : base(config)
    {
      this.request = request;
    }

    //-------------------------------------------------------------------------
    public override string Action
    {
      get { return HttpsTransferConstants.ACTION_DATA_DELIVERY; }
    }

    //-------------------------------------------------------------------------
    public override void AddParts(HttpMethod method)
    {
      // The whole document is sent as one file part named "file". A null FileName falls back to
      // the default file name; an empty one is passed on, and HttpPart then omits the filename
      // attribute. The text is encoded as UTF-8 and compressed according to Config.Compression.
      method.AddPart(new FilePart(
        HttpsTransferConstants.PARAM_DATA,
        request.FileName != null ? request.FileName : HttpsTransferConstants.PARAM_DATA_FILE,
        Encoding.UTF8.GetBytes(request.Data.GetContent()),
        Config.Compression));
    }

    //-------------------------------------------------------------------------
    public override Response GetResponse(WebResponse webResponse)
    {
      // response stays null until a branch sets it. The check further down uses this to skip the
      // document step when the entry stamp is missing.
      ResponseToDataDelivery response = null;
      // The status is read from the headers before the body is consumed. The body is read for
      // every status because it becomes either the document or the error text.
      ResponseStatus responseStatus = GetResponseStatus(webResponse);
      String responseContent = GetResponseContent(webResponse);
      log.Trace("Zurueckgelieferter Inhalt: " + responseContent);
      if (responseStatus == ResponseStatus.Ok)
      {
        // A successful delivery must carry the X-EntryStamp header; without it, the status is
        // downgraded to BadResponse even though the server reported Ok.
        String entryStamp = webResponse.Headers.Get(HttpsTransferConstants.RESPONSE_ENTRY_STAMP);
        if (entryStamp == null)
        {
          response = new ResponseToDataDelivery(ResponseStatus.BadResponse,
                                   "Antwort vom Server enthält kein Transferticket.",
                                   null, null);
        }
        if (response == null)
        {
          DatMLResDocument datML = null;
          // An empty body is allowed on success and yields a response with the entry stamp but no
          // document.
          if (responseContent != null && responseContent.Length > 0)
          {
            datML = new DatMLResDocument();
            datML.SetContent(responseContent);
          }
          response = new ResponseToDataDelivery(responseStatus, null, entryStamp, datML);
        }
      }
      else if (responseStatus == ResponseStatus.NoValidXML)
      {
        // NoValidXML is kept only when the server also sends a protocol document; with an empty
        // body it becomes BadResponse.
        DatMLResDocument datML = null;
        if (responseContent != null && responseContent.Length > 0)
        {
          datML = new DatMLResDocument();
          datML.SetContent(responseContent);
          response = new ResponseToDataDelivery(responseStatus, "Die übermittelten Daten sind kein gültiges XML-Dokument.",
            null, datML);
        }
        else
        {
          response = new ResponseToDataDelivery(ResponseStatus.BadResponse,
            "Antwort vom Server enthält kein Protokoll.",
            null, null);
        }
      }
      else
      {
        // Any other status, including Unknown, carries the raw body text as the message and no
        // document.
        response = new ResponseToDataDelivery(responseStatus, responseContent, null, null);
      }
      return response;
    }
  }

  //---------------------------------------------------------------------------
  /// <summary>
  /// Handler für den HTTPS-Request zur Anfrage von gelieferten Protokolldaten zu einer gesendeten Anlieferung (ProtocolRequest).
  /// </summary>
  public class HttpsProtocolRequestHandler : HttpsRequestHandler
  {
    /// <summary>
    /// Der anzulegende Request.
    /// </summary>
    ProtocolRequest request;

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsProtocolRequestHandler");

    //-------------------------------------------------------------------------
    public HttpsProtocolRequestHandler(ProtocolRequest request, ClientConfig config)
      : base(config)
    {
      this.request = request;
    }

    //-------------------------------------------------------------------------
    public override string Action
    {
      get { return HttpsTransferConstants.ACTION_PROTOCOL_REQUEST; }
    }

    //-------------------------------------------------------------------------
    public override void AddParts(HttpMethod method)
    {
      // EntryStamp becomes the protocol_id part. ParameterPart checks that it is non-empty and
      // encodes it as ASCII.
      log.Trace(HttpsTransferConstants.PARAM_PROTOCOL_ID + "=" + request.EntryStamp);
      method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_PROTOCOL_ID, request.EntryStamp));
      // The version part is optional and is added only for a non-empty value; an absent version
      // sends just the protocol id.
      if (request.DatMLRESVersion != null && request.DatMLRESVersion.Length > 0)
      {
        log.Trace(HttpsTransferConstants.PARAM_DATML_RES_VERSION + "=" + request.DatMLRESVersion);
        method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_DATML_RES_VERSION, request.DatMLRESVersion));
      }
    }

    //-------------------------------------------------------------------------
    public override Response GetResponse(WebResponse webResponse)
    {
      ResponseToProtocolRequest response;
      ResponseStatus responseStatus = GetResponseStatus(webResponse);
      String responseContent = GetResponseContent(webResponse);
      // Unlike the delivery handler, this one parses an Ok body without first testing it for
      // emptiness.
      if (responseStatus == ResponseStatus.Ok)
      {
        DatMLResDocument datML = new DatMLResDocument();
        datML.SetContent(responseContent);
        response = new ResponseToProtocolRequest(responseStatus, null, datML);
      }
      else
      {
        // On any other status, the body text is the message and no document is attached.
        response = new ResponseToProtocolRequest(responseStatus, responseContent, null);
      }
      return response;
    }
  }

  //---------------------------------------------------------------------------
  /// <summary>
  /// Handler für den HTTPS-Request das Anfordern von Statistikspezifikationen bzw. SDFs (SurveyDefinitionRequest).
  /// </summary>
  public class HttpsSurveyDefinitionRequestHandler : HttpsRequestHandler
  {
    /// <summary>
    /// Der anzulegende Request.
    /// </summary>
    SurveyDefinitionRequest request;

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsProtocolRequestHandler");

    //-------------------------------------------------------------------------
    public HttpsSurveyDefinitionRequestHandler(SurveyDefinitionRequest request, ClientConfig config)
      : base(config)
    {
      this.request = request;
    }

    //-------------------------------------------------------------------------
    public override string Action
    {
      get { return HttpsTransferConstants.ACTION_GET_RESOURCE; }
    }

    //-------------------------------------------------------------------------
    public override void AddParts(HttpMethod method)
    {
      // The resource type is always "1". Statistic id, reporting period and collector follow as
      // required parts, and the current resource id is added only when non-empty. All values go
      // through ParameterPart, so characters outside ASCII are replaced when encoded.
      method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_RESOURCE_TYPE, "1"));
      log.Trace(HttpsTransferConstants.PARAM_STATID + "=" + request.StatisticID);
      method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_STATID, request.StatisticID));
      log.Trace(HttpsTransferConstants.PARAM_REFERENCE_PERIOD + "=" + request.ReferencePeriod);
      method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_REFERENCE_PERIOD, request.ReferencePeriod));
      log.Trace(HttpsTransferConstants.PARAM_COLLECTOR + "=" + request.Collector);
      method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_COLLECTOR, request.Collector));
      if (request.ResourceID != null && request.ResourceID.Length > 0)
      {
        log.Trace(HttpsTransferConstants.PARAM_CURRENT_RESOURCE_ID + "=" + request.ResourceID);
        method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_CURRENT_RESOURCE_ID, request.ResourceID));
      }
    }

    //-------------------------------------------------------------------------
    public override Response GetResponse(WebResponse webResponse)
    {
      ResponseToSurveyDefinitionRequest response;
      ResponseStatus responseStatus = GetResponseStatus(webResponse);
      // On Ok, the body is decoded with the charset from the X-Charset header, not the
      // Content-Type charset used by GetResponseContent, and falls back to ISO-8859-1.
      if (responseStatus == ResponseStatus.Ok)
      {
        String sdfDatML = null;
        String resourceID = webResponse.Headers.Get(HttpsTransferConstants.RESPONSE_RESOURCE_ID);
        String fileName = webResponse.Headers.Get(HttpsTransferConstants.RESPONSE_RESOURCE_FILENAME);
        String charset = webResponse.Headers.Get(HttpsTransferConstants.RESPONSE_RESOURCE_CHARSET);
        String useCharset = charset;
        if (useCharset == null)
        {
          useCharset = "iso-8859-1";
        }
        using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding(useCharset)))
        {
          sdfDatML = streamReader.ReadToEnd();
        }
        {
          // The body is parsed as a DatMLSdfDocument, whose root carries the "sdf" prefix.
          DatMLSdfDocument datMLDocument = new DatMLSdfDocument();
          datMLDocument.SetContent(sdfDatML);
          // The charset handed to the response is the raw header value, so it stays null when the
          // header was absent, even though ISO-8859-1 was used for decoding.
          response = new ResponseToSurveyDefinitionRequest(responseStatus, null,
                                                           datMLDocument, resourceID, charset, fileName);
        }
      }
      else
      {
        // GetResponseContent is used only in this branch because the Ok branch reads the stream
        // itself; either way the body is read once.
        String responseContent = GetResponseContent(webResponse);
        response = new ResponseToSurveyDefinitionRequest(responseStatus, responseContent, null,
                                                         null, null, null);
      }
      return response;
    }
  }

  //---------------------------------------------------------------------------
  /// <summary>
  /// Handler für den HTTPS-Request zur Übermittlung von Informationen über den Status
  /// der Clientanwendung bzw. der Transferserver (PingRequest).
  /// </summary>
  public class HttpsPingRequestHandler : HttpsRequestHandler
  {
    /// <summary>
    /// Der anzulegende Request.
    /// </summary>
    PingRequest request;

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsPingRequestHandler");

    //-------------------------------------------------------------------------
    public HttpsPingRequestHandler(PingRequest request, ClientConfig config)
      : base(config)
    {
      this.request = request;
    }

    //-------------------------------------------------------------------------
    public override string Action
    {
      get { return HttpsTransferConstants.ACTION_PING; }
    }

    //-------------------------------------------------------------------------
    public override void AddParts(HttpMethod method)
    {
    }

    //-------------------------------------------------------------------------
    public override Response GetResponse(WebResponse webResponse)
    {
      ResponseToPingRequest response;
      ResponseStatus responseStatus = GetResponseStatus(webResponse);
      String responseContent = GetResponseContent(webResponse);
      // The body is read for every status but kept only as error text; an Ok ping carries no
      // message.
      if (responseStatus == ResponseStatus.Ok)
      {
        response = new ResponseToPingRequest(responseStatus, null);
      }
      else
      {
        response = new ResponseToPingRequest(responseStatus, responseContent);
      }
      return response;
    }

    //-------------------------------------------------------------------------
    public override bool ClientAuthenticatorRequired()
    {
      // Ping is the only handler here that is sent without client authentication.
      return false;
    }
  }

  //---------------------------------------------------------------------------
  /// <summary>
  /// Handler für den HTTPS-Request für die Plausibilitätsprüfung über Methode check_delivery
  /// des Datenstatistikkonnektors (CheckDeliveryRequest).
  /// </summary>
  public class HttpsCheckDeliveryRequestHandler : HttpsRequestHandler
  {

    /// <summary>
    /// Der anzulegende Request.
    /// </summary>
    CheckDeliveryRequest request;

    //-------------------------------------------------------------------------
    private static ClientLogger log = new ClientLogger("HttpsCheckDeliveryRequestHandler");

    //-------------------------------------------------------------------------
    public HttpsCheckDeliveryRequestHandler(CheckDeliveryRequest request, ClientConfig config)
      : base(config)
    {
      this.request = request;
    }

    //-------------------------------------------------------------------------
    public override string Action
    {
      get { return HttpsTransferConstants.ACTION_CHECK_DELIVERY; }
    }

    //-------------------------------------------------------------------------
    public override void AddParts(HttpMethod method)
    {
      // The document is sent the same way as a delivery: one compressed UTF-8 file part with the
      // same part name and default file name.
      method.AddPart(new FilePart(
        HttpsTransferConstants.PARAM_DATA,
        request.FileName != null ? request.FileName : HttpsTransferConstants.PARAM_DATA_FILE,
        Encoding.UTF8.GetBytes(request.Data.GetContent()),
        Config.Compression));

      // Each of the four inspection levels maps to its wire value. A level matching none of them
      // leaves the value null, and no inspection_level part is sent.
      String inspectionLevelValue = null;
      if (request.InspectionLevel == InspectionLevel.Syntax)
      {
        inspectionLevelValue = HttpsTransferConstants.INSPECTION_LEVEL_SYNTAX;
      }
      else if (request.InspectionLevel == InspectionLevel.Semantics)
      {
        inspectionLevelValue = HttpsTransferConstants.INSPECTION_LEVEL_SEMANTICS;
      }
      else if (request.InspectionLevel == InspectionLevel.Authorization)
      {
        inspectionLevelValue = HttpsTransferConstants.INSPECTION_LEVEL_AUTHORIZATION;
      }
      else if (request.InspectionLevel == InspectionLevel.Data)
      {
        inspectionLevelValue = HttpsTransferConstants.INSPECTION_LEVEL_DATA;
      }

      if (inspectionLevelValue != null)
      {
        log.Trace(HttpsTransferConstants.PARAM_INSPECTION_LEVEL + "=" + inspectionLevelValue);
        method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_INSPECTION_LEVEL, inspectionLevelValue));
      }
    }

    //-------------------------------------------------------------------------
    public override Response GetResponse(WebResponse webResponse)
    {
      ResponseToCheckDeliveryRequest response = null;
      ResponseStatus responseStatus = GetResponseStatus(webResponse);
      String responseContent = GetResponseContent(webResponse);
      log.Trace("Zurueckgelieferter Inhalt: " + responseContent);
      // As with delivery, an Ok response with an empty body is downgraded to BadResponse, because
      // an Ok check is expected to return protocol data, as the error text states.
      if (responseStatus == ResponseStatus.Ok)
      {
        DatMLResDocument datML = null;
        if (responseContent != null && responseContent.Length > 0)
        {
          datML = new DatMLResDocument();
          datML.SetContent(responseContent);
          response = new ResponseToCheckDeliveryRequest(responseStatus, null, datML);
        }
        else
        {
          response = new ResponseToCheckDeliveryRequest(ResponseStatus.BadResponse,
            "Antwort vom Server enthält keine Protokolldaten.", null);
        }
      }
      else
      {
        // Other statuses pass the body as the error message, without a document.
        response = new ResponseToCheckDeliveryRequest(responseStatus, responseContent, null);
      }
      return response;
    }
  }
}
