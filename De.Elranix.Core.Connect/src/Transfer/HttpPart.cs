/*
 * Describes one part of a multipart/form-data body; its header values are encoded once as UTF-8 in
 * the constructor, and subclasses supply the body through LengthOfData and SendData. Send writes
 * the boundary line, Content-Disposition with the quoted name and an optional filename,
 * Content-Type with charset, Content-Transfer-Encoding, a blank line, the body and a trailing
 * CRLF. Length adds up the same pieces, so it equals the bytes Send writes only as long as the two
 * are changed together.
 */
using De.Elranix.Core.Connect.Util;
using System;
using System.IO;
using System.Text;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Abstrakte Beschreibung eines Multipart-Parts.
  /// </summary>
  public abstract class HttpPart
  {

    //-------------------------------------------------------------------------
    private byte[] name;
    private byte[] fileName;
    private byte[] contentType;
    private byte[] charSet;
    private byte[] transferEncoding;

    //-------------------------------------------------------------------------
    public HttpPart (string name, string contentType, string charSet, string transferEncoding)
      : this(name, null, contentType, charSet, transferEncoding)
    {
    }

    public HttpPart(string name, string fileName, string contentType, string charSet,
                    string transferEncoding)
    {
      // Name, content type, charset and transfer encoding must all be non-empty; only the file
      // name is optional.
      Contract.CheckArgumentNullOrEmpty("Name", name);
      Contract.CheckArgumentNullOrEmpty("Content-Type", contentType);
      Contract.CheckArgumentNullOrEmpty("Zeichensatz", charSet);
      Contract.CheckArgumentNullOrEmpty("Transfer-Encoding", transferEncoding);

      this.name = Encoding.UTF8.GetBytes(name);
      // A null or empty file name leaves fileName null, which both Length and Send read as "no
      // filename attribute".
      if (fileName != null && fileName.Length > 0)
      {
        this.fileName = Encoding.UTF8.GetBytes(fileName);
      }
      this.contentType = Encoding.UTF8.GetBytes(contentType);
      this.charSet = Encoding.UTF8.GetBytes(charSet);
      this.transferEncoding = Encoding.UTF8.GetBytes(transferEncoding);
    }

    //-------------------------------------------------------------------------
    public long Length
    {
      get
      {
        // For example, a name "x" adds the Disposition prefix, two quote bytes and one name byte.
        // The two CRLFs before LengthOfData are the end of the transfer-encoding header line and
        // the blank line that separates headers from body.
        long length =
          Http.ExtraBytes.Length +
          Http.Boundary.Length +
          Http.CrLf.Length +
          Http.Disposition.Length + Http.Quote.Length + name.Length + Http.Quote.Length +
          Http.CrLf.Length +
          Http.ContentType.Length + contentType.Length +
          Http.CharSet.Length + charSet.Length +
          Http.CrLf.Length +
          Http.TransferEncoding.Length + transferEncoding.Length +
          Http.CrLf.Length +
          Http.CrLf.Length +
          LengthOfData +
          Http.CrLf.Length;
        // The optional filename adds "; filename=" plus the quoted name, matching the conditional
        // block in Send.
        if (fileName != null)
        {
          length += Http.FileName.Length + Http.Quote.Length + fileName.Length + Http.Quote.Length;
        }
        return length;
      }
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Abstrakter Property, der die Länge des Datenteils im Part zurückliefert.
    /// </summary>
    protected abstract long LengthOfData
    {
      get;
    }

    //-------------------------------------------------------------------------
    public void Send(Stream stream)
    {
      stream.Write(Http.ExtraBytes, 0, Http.ExtraBytes.Length);
      stream.Write(Http.Boundary, 0, Http.Boundary.Length);
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
      stream.Write(Http.Disposition, 0, Http.Disposition.Length);
      stream.Write(Http.Quote, 0, Http.Quote.Length);
      stream.Write(name, 0, name.Length);
      stream.Write(Http.Quote, 0, Http.Quote.Length);
      if (fileName != null)
      {
        stream.Write(Http.FileName, 0, Http.FileName.Length);
        stream.Write(Http.Quote, 0, Http.Quote.Length);
        stream.Write(fileName, 0, fileName.Length);
        stream.Write(Http.Quote, 0, Http.Quote.Length);
      }
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
      stream.Write(Http.ContentType, 0, Http.ContentType.Length);
      stream.Write(contentType, 0, contentType.Length);
      stream.Write(Http.CharSet, 0, Http.CharSet.Length);
      stream.Write(charSet, 0, charSet.Length);
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
      stream.Write(Http.TransferEncoding, 0, Http.TransferEncoding.Length);
      stream.Write(transferEncoding, 0, transferEncoding.Length);
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);

      // SendData must write exactly LengthOfData bytes, or Length will no longer match what
      // appears on the stream.
      SendData(stream);

      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Abstrakte Methode zum Ausgeben des Datenteils im Part.
    /// </summary>
    protected abstract void SendData(Stream stream);
  }
}
