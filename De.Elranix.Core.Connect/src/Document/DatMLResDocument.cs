using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Document
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Implementiert ein gelieferten XML-Datensatz "DatML-RES-D".
  /// </summary>
  public class DatMLResDocument : CoreDocument
  {
    //-------------------------------------------------------------------------
    /// <summary>
    /// Namespace-Prefix für das Root-Element ("DatML-RAW-D" bzw. "DatML-SDF") des Dokumenten-Typs eines Ressourcen-Dokuments.
    /// </summary>
    protected override string Namespace
    {
      get
      {
        return null;
      }
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Name des Root-Elements eines Ressourcen-Dokuments (z.B. "DatML-RAW-D" oder "DatML-SDF").
    /// </summary>
    protected override string RootElement
    {
      get
      {
        return "DatML-RES-D";
      }
    }

    //-------------------------------------------------------------------------
    protected override void ValidateRootElement(string version, string xmlns)
    {
    }
  }
}
