/*
 * Collects multipart parts in the order they are added and writes them as one body, followed by
 * the closing delimiter. Length adds the closing delimiter to each part's own Length, matching
 * exactly what SendParts writes.
 */
using System.Collections;
using System.IO;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  public class HttpMethod
  {
    //-------------------------------------------------------------------------
    private ArrayList parts;
    
    //-------------------------------------------------------------------------
    public HttpMethod()
    {
      this.parts = new ArrayList();
    }

    //-------------------------------------------------------------------------
    public void AddPart(HttpPart part)
    {
      parts.Add(part);
    }

    //-------------------------------------------------------------------------
    public IEnumerator GetParts()
    {
      return parts.GetEnumerator();
    }

    //-------------------------------------------------------------------------
    public long Length
    {
      get 
      {
        // The fixed sum is the closing delimiter: "--" + boundary + "--" + CRLF. With no parts,
        // Length is just this, and SendParts then writes only the delimiter.
        long length =
          Http.ExtraBytes.Length +
          Http.Boundary.Length +
          Http.ExtraBytes.Length +
          Http.CrLf.Length;
        IEnumerator httpParts = GetParts();
        while (httpParts.MoveNext())
        {
          length += ((HttpPart)httpParts.Current).Length;
        }
        return length;
      }
    }

    //-------------------------------------------------------------------------
    public void SendParts(Stream stream)
    {
      // Parts are written in insertion order. Any change here must be matched in Length, or the
      // computed size will no longer equal the bytes sent.
      IEnumerator httpParts = GetParts();
      while (httpParts.MoveNext())
      {
        ((HttpPart)httpParts.Current).Send(stream);
      }
      stream.Write(Http.ExtraBytes, 0, Http.ExtraBytes.Length);
      stream.Write(Http.Boundary, 0, Http.Boundary.Length);
      stream.Write(Http.ExtraBytes, 0, Http.ExtraBytes.Length);
      stream.Write(Http.CrLf, 0, Http.CrLf.Length);
    }
  }
}
