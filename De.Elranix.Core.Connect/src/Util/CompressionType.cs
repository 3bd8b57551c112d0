/*
 * Compression choices for data sent from server to client; ClientConfig returns None when no
 * recognized value is set.
 */
namespace De.Elranix.Core.Connect.Util
{
    public enum CompressionType
    {
        /// <summary>Daten werden unkomprimiert zurückgegeben.</summary>
        None,
        /// <summary>Komprimierung der Daten mit deflate</summary>
        Deflate,
        /// <summary>Komprimierung der Daten mit GZip</summary>
        GZip,
    }
}
