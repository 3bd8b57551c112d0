/*
 * Turns a client configuration into the matching transfer handler. One shared factory instance,
 * made on the first GetInstance call, builds a new handler on each CreateProtocolHandler call.
 */
using System;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Transfer {
		
	public class ProtocolHandlerFactory {
			
		// Singleton
		private static ProtocolHandlerFactory instance;
		
		private ProtocolHandlerFactory() {}
		
		public static ProtocolHandlerFactory GetInstance() {
			if(instance==null) {
				instance = new ProtocolHandlerFactory();
			}
			return instance;
		}
		
		public ProtocolHandlerBase CreateProtocolHandler(ClientConfig config) {
			Contract.CheckArgumentNull("Konfiguration", config);
			Contract.CheckArgumentNull("Transferprotokoll", config.Protocol);
			
			switch (config.Protocol) {
				case TransferProtocol.Https: return new HttpsProtocolHandler(config);
				case TransferProtocol.Osci:  return new OsciProtocolHandler(config);
				// Any protocol value other than Https or Osci, such as an integer cast to
				// TransferProtocol, is rejected with an ArgumentException.
				default:                     throw new ArgumentException("Der angegebene Transferprotokoll ist ungültig", "Transferprotokoll");
			}
		}
	}
}
