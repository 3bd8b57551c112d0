/*
 * Transfer protocols; ClientConfig selects Osci only for "osci", otherwise Https.
 */
namespace De.Elranix.Core.Connect.Util
{
    /// <summary>
    /// Zulaessige Transfer-Protokolle
    /// </summary>
    public enum TransferProtocol
    {
        Https,
        Osci,
    }
}
