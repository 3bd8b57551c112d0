/*
 * Holds the byte sequences that frame a multipart/form-data body, each encoded as UTF-8 once when
 * the class is first used. HttpPart and HttpMethod both write these arrays and add up their
 * lengths, so changing one changes both the bytes sent and the computed length.
 */
using System;
using System.Text;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// MIME-Multipart-Konstanten.
  /// </summary>
  public class Http
  {
    //-------------------------------------------------------------------------
    private static string boundaryString = "----------------314159265358979323846";
    /// <summary>
    /// Boundary holds the boundary without the leading "--". Writers put ExtraBytes before it, and
    /// the closing delimiter also adds ExtraBytes after it.
    /// </summary>
    private static byte[] boundary = Encoding.UTF8.GetBytes(boundaryString);
    private static byte[] disposition = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=");
    private static byte[] fileName = Encoding.UTF8.GetBytes("; filename=");
    private static byte[] contentType = Encoding.UTF8.GetBytes("Content-Type: ");
    private static byte[] charSet = Encoding.UTF8.GetBytes("; charset=");
    private static byte[] transferEncoding = Encoding.UTF8.GetBytes("Content-Transfer-Encoding: ");
    private static byte[] extraBytes = Encoding.UTF8.GetBytes("--");
    private static byte[] crLf = Encoding.UTF8.GetBytes("\r\n");
    private static byte[] quote = Encoding.UTF8.GetBytes("\"");

    //-------------------------------------------------------------------------
    public static string BoundaryString
    {
      get { return Http.boundaryString; }
    }

    /// <summary>
    /// Each property returns the same shared array instance, so writing into a returned array
    /// changes it for every later part and request.
    /// </summary>
    public static byte[] Boundary
    {
      get { return Http.boundary; }
    }

    public static byte[] Disposition
    {
      get { return Http.disposition; }
    }

    public static byte[] FileName
    {
      get { return Http.fileName; }
    }

    public static byte[] ContentType
    {
      get { return Http.contentType; }
    }

    public static byte[] CharSet
    {
      get { return Http.charSet; }
    }

    public static byte[] TransferEncoding
    {
      get { return Http.transferEncoding; }
    }

    public static byte[] ExtraBytes
    {
      get { return Http.extraBytes; }
    }

    public static byte[] CrLf
    {
      get { return Http.crLf; }
    }

    public static byte[] Quote
    {
      get { return Http.quote; }
    }
  }
}
