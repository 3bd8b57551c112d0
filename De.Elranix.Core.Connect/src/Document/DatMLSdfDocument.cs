using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect.Document
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Implementiert ein abzuliefernden XML-Datensatz "DatML-SDF".
  /// </summary>
  public class DatMLSdfDocument : CoreDocument
  {
    //-------------------------------------------------------------------------
    /// <summary>
    /// Namespace-Prefix für das Root-Element ("DatML-RAW-D" bzw. "DatML-SDF") des Dokumenten-Typs eines Ressourcen-Dokuments.
    /// </summary>
    protected override string Namespace
    {
      get
      {
        return "sdf";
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
        return "DatML-SDF";
      }
    }

    //-------------------------------------------------------------------------
    protected override void ValidateRootElement(string version, string xmlns)
    {
    }
  }
}
