/*
 * Acts as the transfer handler for the Osci protocol. Every Send overload throws
 * NotImplementedException at once, so any data delivery, protocol, survey definition, ping or
 * delivery-check request routed here fails before anything is sent.
 */
using System;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Transfer {
		
	public class OsciProtocolHandler : ProtocolHandlerBase {
			
		/// <summary>
		/// Passes the config up together with the Osci protocol tag, so the base class knows which
		/// protocol this handler carries.
		/// </summary>
		public OsciProtocolHandler(ClientConfig config)
			: base(config, TransferProtocol.Osci) {}
		
		public override ResponseToDataDelivery Send(ClientAuthenticator authenticator, DataDelivery request, ServerAddress address) {
			throw new NotImplementedException("Das OSCI-Protokoll wird zur Zeit noch nicht unterstützt.");
		}
		
		public override ResponseToProtocolRequest Send(ClientAuthenticator authenticator, ProtocolRequest request, ServerAddress address) {
			throw new NotImplementedException("Das OSCI-Protokoll wird zur Zeit noch nicht unterstützt.");
		}
		
		public override ResponseToSurveyDefinitionRequest Send(ClientAuthenticator authenticator, SurveyDefinitionRequest request, ServerAddress address) {
			throw new NotImplementedException("Das OSCI-Protokoll wird zur Zeit noch nicht unterstützt.");
		}
		
		/// <summary>
		/// Unlike the other overloads, the ping request takes no authenticator.
		/// </summary>
		public override ResponseToPingRequest Send(PingRequest request, ServerAddress address) {
			throw new NotImplementedException("Das OSCI-Protokoll wird zur Zeit noch nicht unterstützt.");
		}
		
		public override ResponseToCheckDeliveryRequest Send(ClientAuthenticator authenticator, CheckDeliveryRequest request, ServerAddress address) {
			throw new NotImplementedException("Das OSCI-Protokoll wird zur Zeit noch nicht unterstützt.");
		}
	}
}
