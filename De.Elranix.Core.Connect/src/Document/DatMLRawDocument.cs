/*
 * Loads an XML delivery record of type DatML-RAW-D and stores it as text. SetContent(string)
 * either keeps the string as given or passes it to the TextReader overload. That overload rebuilds
 * the document node by node, checks the root element name and hands the root's version and
 * namespace attributes to ValidateRootElement. Escape re-encodes attribute and text values that
 * the reader has already unescaped, so the rebuilt text stays well-formed.
 */
using De.Elranix.Core.Connect.Util;
using System.Xml;
using System.Text;

namespace De.Elranix.Core.Connect.Document
{
  //---------------------------------------------------------------------------
  /// <summary>
  /// Implementiert ein abzuliefernden XML-Datensatz "DatML-RAW-D".
  /// </summary>
  /// <remarks>
  /// Anwendungsbeispiele:
  /// <para>
  /// XML-Datensatz ins Dokument laden:
  /// </para>
  /// <code>
  /// DatMLRawDocument document = new DatMLRawDocument();
  /// document.Load("datml-raw-testdaten.xml");
  /// </code>
  /// </remarks>
  public class DatMLRawDocument : CoreDocument
  {
    //-------------------------------------------------------------------------
    public override void SetContent(string source)
    {
      Contract.CheckArgumentNullOrEmpty("XML-Quelle", source);
      // With ValidateAtSetting off, the string is kept verbatim and not parsed here. With it on,
      // the string is parsed and rewritten by the TextReader overload, which assigns content
      // itself.
      if (ValidateAtSetting)
      {
        System.IO.StringReader reader = new System.IO.StringReader(source);
        SetContent(reader);
        reader.Close();
      }
      else
      {
        content = source;
      }
    }

    //-------------------------------------------------------------------------
    public override void SetContent(System.IO.TextReader sourceReader)
    {
      Contract.CheckArgumentNull("XML-Quelle", sourceReader);
      StringBuilder buffer = new StringBuilder();
      // The output always begins with a fixed UTF-8 declaration. The source's own XML declaration
      // has no case in the switch below, so it is not copied.
      buffer.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
      XmlTextReader reader = new XmlTextReader(sourceReader);
      // With no resolver, external DTDs or entities referenced by the input are not fetched while
      // reading.
      reader.XmlResolver = null;
      while (reader.Read())
      {
        // Node types without a case, such as a DOCTYPE or significant whitespace, are left out of
        // the rebuilt text.
        switch (reader.NodeType)
        {
          case XmlNodeType.ProcessingInstruction:
            buffer.AppendFormat("<?{0} {1}?>", reader.Name, reader.Value);
            break;
          case XmlNodeType.Element:
            bool checkRootElement = false;
            string xmlNSTag = "xmlns";
            string version = null;
            string xmlns = null;

            // Depth 0 marks the root element. Only the root is checked, and only when
            // ValidateAtSetting is set, because this overload can also be called directly.
            if (reader.Depth == 0 && ValidateAtSetting)
            {
              string rootElement;
              // Namespace returns null in this class, so the expected root is plain "DatML-RAW-D"
              // and the namespace attribute looked for is "xmlns". With a prefix such as "p", they
              // would be "p:DatML-RAW-D" and "xmlns:p".
              if (Namespace != null)
              {
                rootElement = Namespace + ":" + RootElement;
                xmlNSTag = "xmlns:" + Namespace;
              }
              else
              {
                rootElement = RootElement;
              }
              if (!reader.Name.Equals(rootElement))
              {
                throw new XmlException("Das Root-Element <" + rootElement + "> wurde nicht gefunden.");
              }
              checkRootElement = true;
            }

            // IsEmptyElement must be read before MoveToAttribute. Once the reader sits on an
            // attribute it no longer reports the element as empty, and "<a/>" would be rebuilt as
            // "<a>" with no closing tag.
            bool empty = reader.IsEmptyElement;
            buffer.AppendFormat("<{0}", reader.Name);
            for (int i = 0; i < reader.AttributeCount; i++)
            {
              reader.MoveToAttribute(i);
              // After MoveToAttribute, Name and Value refer to the attribute. Values are escaped
              // with quotes encoded, because they are written inside double quotes.
              buffer.AppendFormat(" {0}=\"{1}\"", reader.Name, Escape(reader.Value, true));
              if (checkRootElement)
              {
                if ("version".Equals(reader.Name))
                {
                  version = reader.Value;
                }
                else if (xmlNSTag.Equals(reader.Name))
                {
                  xmlns = reader.Value;
                }
              }
            }
            // Validation runs only after all attributes are read, so attribute order does not
            // matter. A missing version or namespace attribute reaches ValidateRootElement as
            // null.
            if (checkRootElement)
            {
              ValidateRootElement(version, xmlns);
            }
            if (empty) { buffer.Append("/"); }
            buffer.Append(">");
            break;
          case XmlNodeType.Text:
            buffer.Append(Escape(reader.Value, false));
            break;
          case XmlNodeType.CDATA:
            // CDATA and comment values are written back unescaped inside their own delimiters.
            buffer.AppendFormat("<![CDATA[{0}]]>", reader.Value);
            break;
          case XmlNodeType.EntityReference:
            buffer.AppendFormat("&{0};", reader.Name);
            break;
          case XmlNodeType.EndElement:
            buffer.AppendFormat("</{0}>", reader.Name);
            break;
          case XmlNodeType.Comment:
            buffer.AppendFormat("<!--{0}-->", reader.Value);
            break;
          case XmlNodeType.Whitespace:
            buffer.Append(reader.Value);
            break;
        }
      }
      // content is assigned only after the whole input has been read. An XmlException thrown
      // during the loop therefore leaves the previous content in place.
      content = buffer.ToString();
    }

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
        return "DatML-RAW-D";
      }
    }

    //-------------------------------------------------------------------------
    protected override void ValidateRootElement(string version, string xmlns)
    {
      // The rules are checked in order: a missing or empty version fails; no namespace passes only
      // for version "1.0"; any namespace that is given must start with the fixed schema prefix,
      // whatever the version. For example, version "1.0" without xmlns passes, version "2.0"
      // without xmlns fails with "Kein Namensraum angegeben.", and version "2.0" with a namespace
      // under the prefix passes.
      string error = null;
      if (version == null || version.Length == 0)
      {
        error = "Keine Versionsangabe enthalten.";
      }
      else if (xmlns == null)
      {
        if (!"1.0".Equals(version))
        {
          error = "Kein Namensraum angegeben.";
        }
      }
      else if (!xmlns.StartsWith("http://www.statistics-office.example/schema/datml-raw/"))
      {
        error = "Falscher Namensraum enthalten: " + xmlns;
      }
      if (error != null)
      {
        throw new XmlException(error);
      }
    }

    /// <summary>
    /// Maskiert XML-Sonderzeichen im angegebenen String.
    /// </summary>
    /// <param name="text">Ein String, der unter Umständen maskiert werden muss.</param>
    /// <param name="attribute">Gibt an, ob der String ein Attribut des Dokuments repräsentiert (true) oder nicht (false).</param>
    /// <returns>Der angegebe String als XML-String.</returns>
    private string Escape(string text, bool attribute)
    {
      // The characters <, > and & are always replaced, and the double quote only for attributes.
      // For example, a<"b" becomes a&lt;"b" as element text but a&lt;&quot;b&quot; as an attribute
      // value.
      StringBuilder buffer = new StringBuilder();
      for (int i = 0; i < text.Length; i++)
      {
        switch (text[i])
        {
          case '<':
            buffer.Append("&lt;");
            break;
          case '>':
            buffer.Append("&gt;");
            break;
          case '&':
            buffer.Append("&amp;");
            break;
          case '"':
            if (attribute)
            {
              buffer.Append("&quot;");
            }
            else
            {
              buffer.Append('"');
            }
            break;
          case '=':
          default:
            buffer.Append(text[i]);
            break;
        }
      }
      return buffer.ToString();
    }
  }
}
