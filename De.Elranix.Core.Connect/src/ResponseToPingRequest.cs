/*
 * Declares a reply type that adds no members of its own to Response.
 */
namespace De.Elranix.Core.Connect{
	public class ResponseToPingRequest : Response{
		/// <summary>
		/// Hands both arguments unchanged to the Response constructor.
		/// </summary>
		public ResponseToPingRequest(ResponseStatus status, string errorMessage) : base(status, errorMessage){
		}
	}
}
