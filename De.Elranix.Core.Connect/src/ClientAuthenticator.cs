/*
 * Supplies the user name and password that are sent as form parts.
 */
namespace De.Elranix.Core.Connect
{
    public interface ClientAuthenticator
    {
        string UserName { get; }
        string Password { get; }
    }
}
