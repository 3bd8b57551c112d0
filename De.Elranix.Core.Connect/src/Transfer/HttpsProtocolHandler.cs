/*
 * Sends every request type to the server as one multipart form POST over HTTPS. Each public Send
 * overload wraps its request in a matching handler and passes it to the private Send. That method
 * builds the form parts, configures the optional proxy from Config, writes the body and lets the
 * handler parse the reply. The overload then casts the result to its typed response. Progress is
 * reported in the fixed order EstablishConnection, Send, ClosingConnection.
 */
using System.Net;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Transfer
{
    public class HttpsProtocolHandler : ProtocolHandlerBase
    {
        private static ClientLogger log = new ClientLogger("HttpsProtocolHandler");

        public HttpsProtocolHandler(ClientConfig config) : base(config, TransferProtocol.Https) { }

        public override ResponseToDataDelivery Send(ClientAuthenticator authenticator, DataDelivery request, ServerAddress address)
        {
            // The cast relies on the handler's GetResponse returning the matching response type;
            // any other type throws InvalidCastException here, and the same holds for the other
            // overloads.
            return (ResponseToDataDelivery)Send(authenticator, new HttpsDataDeliveryHandler(request, Config), address);
        }

        public override ResponseToProtocolRequest Send(ClientAuthenticator authenticator, ProtocolRequest request, ServerAddress address)
        {
            return (ResponseToProtocolRequest)Send(authenticator, new HttpsProtocolRequestHandler(request, Config), address);
        }

        public override ResponseToSurveyDefinitionRequest Send(ClientAuthenticator authenticator, SurveyDefinitionRequest request, ServerAddress address)
        {
            return (ResponseToSurveyDefinitionRequest)Send(authenticator, new HttpsSurveyDefinitionRequestHandler(request, Config), address);
        }

        public override ResponseToPingRequest Send(PingRequest request, ServerAddress address)
        {
            // No authenticator is passed, so this works only while the ping handler's
            // ClientAuthenticatorRequired returns false; otherwise reading UserName from null
            // throws NullReferenceException.
            return (ResponseToPingRequest)Send(null, new HttpsPingRequestHandler(request, Config), address);
        }

        public override ResponseToCheckDeliveryRequest Send(ClientAuthenticator authenticator, CheckDeliveryRequest request, ServerAddress address)
        {
            return (ResponseToCheckDeliveryRequest)Send(authenticator, new HttpsCheckDeliveryRequestHandler(request, Config), address);
        }

        private Response Send(ClientAuthenticator authenticator, HttpsRequestHandler requestHandler, ServerAddress address)
        {
            FireStatusChanged(this, new ClientStatusInfo(ClientStatus.EstablishConnection, "Vorbereiten und Aufbauen der Verbindung"));

            Response response;

            // Http-Bereich
            HttpMethod method = new HttpMethod();
            // Whenever this returns true, authenticator must be non-null. The credentials become
            // the first form parts, followed by action and then the handler's own parts.
            if (requestHandler.ClientAuthenticatorRequired())
            {
                method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_USERNAME, authenticator.UserName));
                method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_PASSWORD, authenticator.Password, "UTF-8"));
            }
            method.AddPart(new ParameterPart(HttpsTransferConstants.PARAM_ACTION, requestHandler.Action));

            // All parts must be added before method.Length is read further down, because the
            // declared content length is taken from the parts at that point.
            requestHandler.AddParts(method);

            // Um https:// unterstuetzen zu koennen muss explizit das Sicherheitsprotokoll freigeschaltet werden
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The TLS 1.2 setting just above is process-wide and replaces any earlier value, so it
            // applies to every later connection in the process, not only this request.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(address.GetUri(Protocol));
            // Without a ProxyHost the request keeps the default proxy; when a host is given and no
            // port is configured, ProxyPort yields 80.
            if (Config.ProxyHost != null)
            {
                httpWebRequest.Proxy = new WebProxy(Config.ProxyHost, Config.ProxyPort);
                // Credentials are attached only when a proxy user is given. A missing password is
                // sent as an empty string, and the domain is added only when one is configured.
                if (Config.ProxyUser != null)
                {
                    string proxyPassword = "";
                    if (Config.ProxyPassword != null)
                    {
                        proxyPassword = Config.ProxyPassword;
                    }
                    if (Config.ProxyAuthMethod == AuthenticationMethod.Ntlm)
                    {
                        log.Info("Zur Zeit wird nur die automatische Autentifizierungsmethode fuer den Zugriff auf den Proxy-Server verwendet.");
                    }

                    if (Config.ProxyDomain != null)
                    {
                        httpWebRequest.Proxy.Credentials = new NetworkCredential(Config.ProxyUser, proxyPassword, Config.ProxyDomain);
                    }
                    else
                    {
                        httpWebRequest.Proxy.Credentials = new NetworkCredential(Config.ProxyUser, proxyPassword);
                    }
                }
            }
            // The boundary must be the same one SendParts writes between the parts, otherwise the
            // server cannot split the form body.
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + Http.BoundaryString;
            httpWebRequest.Method = "POST";

            // Request-Länge
            httpWebRequest.ContentLength = method.Length;

            FireStatusChanged(this, new ClientStatusInfo(ClientStatus.Send, "Senden der Anfrage an den Server"));

            // Request:
            using (var requestStream = httpWebRequest.GetRequestStream())
            {
                // Must write exactly method.Length bytes, the ContentLength declared above;
                // HttpWebRequest throws if the body is longer or shorter.
                method.SendParts(requestStream);
            }

            // Response:
            WebResponse webResponse = httpWebRequest.GetResponse();
            try
            {
                // The using block closes the request stream before GetResponse, which HttpWebRequest
                // needs to finish the body. Status codes of 400 and above surface as WebException from
                // GetResponse, so the handler only sees successful replies.
                response = requestHandler.GetResponse(webResponse);

                FireStatusChanged(this, new ClientStatusInfo(ClientStatus.ClosingConnection, "Abbauen der Verbindung"));
            }
            finally
            {
                // The handler must have finished reading the response stream before this point,
                // because Close releases the stream and its connection, also when reading failed.
                webResponse.Close();
            }

            return response;
        }
    }
}
