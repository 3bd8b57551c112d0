/*
 * Proxy authentication choices; ClientConfig reads basic, digest or ntlm, else Auto.
 */
namespace De.Elranix.Core.Connect.Util
{
    public enum AuthenticationMethod
    {
        Auto,
        Basic,
        Digest,
        Ntlm
    }
}
