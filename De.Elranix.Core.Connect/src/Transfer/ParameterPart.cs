/*
 * A multipart part that carries one text/plain form value with transfer encoding "8bit". The value
 * is encoded once in the constructor and written unchanged by SendData.
 */
using De.Elranix.Core.Connect.Util;
using System.IO;
using System.Text;

namespace De.Elranix.Core.Connect.Transfer
{
  //---------------------------------------------------------------------------
  public class ParameterPart: HttpPart
  {
    //-------------------------------------------------------------------------
    private byte[] value;

    //-------------------------------------------------------------------------
    public ParameterPart(string name, string value) : base(name, "text/plain", "ASCII", "8bit")
    {
      Contract.CheckArgumentNullOrEmpty("Wert", value);
      // This overload both declares and uses ASCII, so characters outside ASCII are replaced when
      // encoded. The value must be non-empty.
      this.value = Encoding.ASCII.GetBytes(value);
    }

    //-------------------------------------------------------------------------
    public ParameterPart(string name, string value, string charset) : base(name, "text/plain", charset, "8bit")
    {
      Contract.CheckArgumentNullOrEmpty("Wert", value);
      // The given charset names both the header and the encoding, so the two always agree. The
      // base constructor has already required the charset to be non-empty, and
      // Encoding.GetEncoding throws for an unknown name.
      this.value = Encoding.GetEncoding(charset).GetBytes(value);
    }

    //-------------------------------------------------------------------------
    protected override long LengthOfData
    {
      get { return this.value.Length; }
    }

    //-------------------------------------------------------------------------
    protected override void SendData(Stream stream)
    {
      stream.Write(this.value, 0, this.value.Length);
    }
  }
}
