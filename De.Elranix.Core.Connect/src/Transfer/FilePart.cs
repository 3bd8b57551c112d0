/*
 * A multipart part that carries a binary file body, optionally compressed once in the constructor
 * with Deflate or GZip. The stored bytes are the compressed ones, so LengthOfData and SendData
 * report and write the same array. The part's Content-Transfer-Encoding header names the
 * compression used.
 */
using De.Elranix.Core.Connect.Util;
using System.IO;
using System.IO.Compression;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  public class FilePart : HttpPart
  {
    //-------------------------------------------------------------------------
    private byte[] data;

    //-------------------------------------------------------------------------
    public FilePart (string name, string fileName, byte[] data, CompressionType compressionType)
      : base(name, fileName, "application/octet-stream", "UTF-8", GetTransferEncoding(compressionType))
    {
      Contract.CheckArgumentNull("Daten", data);
      switch (compressionType)
      {
        case CompressionType.Deflate:
          using (MemoryStream memoryStream = new MemoryStream())
          {
            // The compression stream is disposed before ToArray so its final block is flushed into
            // memoryStream; calling ToArray while it is still open can yield incomplete output.
            using (DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionMode.Compress))
            {
              deflateStream.Write(data, 0, data.Length);
            }
            this.data = memoryStream.ToArray();
          }
          break;
        case CompressionType.GZip:
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
            {
              gzipStream.Write(data, 0, data.Length);
            }
            this.data = memoryStream.ToArray();
          }
          break;
        // Any other compression type stores the caller's array itself, not a copy, under the
        // transfer encoding "binary".
        default:
          this.data = data;
          break;
      }
    }

    //-------------------------------------------------------------------------
    protected override long LengthOfData
    {
      get { return this.data.Length; }
    }

    //-------------------------------------------------------------------------
    protected override void SendData(Stream stream)
    {
      stream.Write(data, 0, data.Length);
    }

    //-------------------------------------------------------------------------
    private static string GetTransferEncoding(CompressionType compressionType)
    {
      string transferEncoding;
      // This method is static because it is called from the base-constructor initializer, where
      // instance members cannot be used. It must map the same cases as the constructor's switch so
      // the header matches the bytes sent.
      switch (compressionType)
      {
        case CompressionType.Deflate:
          transferEncoding = "deflate";
          break;
        case CompressionType.GZip:
          transferEncoding = "gzip";
          break;
        default:
          transferEncoding = "binary";
          break;
      }
      return transferEncoding;
    }
  }
}
