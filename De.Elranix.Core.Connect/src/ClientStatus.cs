/*
 * Progress stages reported to listeners while one request is sent.
 */
namespace De.Elranix.Core.Connect
{
    public enum ClientStatus
    {
        VerifyCompleteness,
        EstablishConnection,
        Send,
        ClosingConnection,
    }
}
