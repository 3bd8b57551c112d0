/*
 * Holds an XML document as a string and gives the DatML document types a shared way to load,
 * validate and write it. Subclasses supply the expected namespace prefix and root element name and
 * judge the root's version and namespace attributes in ValidateRootElement; Validate finds the
 * root, checks its name and collects those attributes for that hook. SetContent stores the text
 * and, unless ValidateAtSetting was turned off, validates it at once; the reader and file variants
 * both end in SetContent. WriteTo re-encodes the stored text in the encoding named by its own XML
 * declaration.
 */
using De.Elranix.Core.Connect.Util;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace De.Elranix.Core.Connect.Document
{
    /// <summary>
    /// Allgemeiner Rumpf für die in CORE.connect verwendeten DatML-Spezifikationen wie <code>DatML/Raw</code> oder
    /// <code>DatML/Res</code>.
    /// </summary>
    public abstract class CoreDocument
    {
        /// <summary>
        /// Inhalt des XML-Dokuments.
        /// </summary>
        protected string content;

        /// <summary>
        /// Öffentlicher Standardkonstruktor.
        /// </summary>
        public CoreDocument()
        {
            content = null;
            // Validation on set is on by default; subclasses can switch it off through
            // ValidateAtSetting.
            validateAtSetting = true;
        }

        /// <summary>
        /// A null value means the root is expected without a prefix and its namespace is read from
        /// the plain xmlns attribute.
        /// </summary>
        protected abstract string Namespace { get; }

        protected abstract string RootElement { get; }

        /// <summary>
        /// Called from Validate with the root's version and namespace values, each null when the
        /// attribute is absent; as the method returns void, a subclass can reject the document only
        /// by throwing.
        /// </summary>
        protected abstract void ValidateRootElement(string version, string xmlns);

        /// <summary>
        /// Prüft, ob im Dokument schon Inhalt als Zeichenkette gespeichert ist, d.h., das Dokument nicht null ist.
        /// </summary>
        /// <returns> Wert von 'true', wenn die Inhaltszeichenkette nicht null ist. Andernfalls wird 'false' zurueckgegeben. </returns>
        public bool ContentSet
        {
            get
            {
                // True only means content is non-null; it says nothing about validity, which is
                // known only after Validate.
                return this.content != null;
            }
        }
        private bool validateAtSetting;

        /// <summary>
        /// Zustandsvariable zur Steuerung, ob beim Setzen des Inhalts die Validierung ausgeführt wird oder nicht.
        /// </summary>
        protected bool ValidateAtSetting
        {
            get
            {
                return validateAtSetting;
            }

            set
            {
                this.validateAtSetting = value;
            }
        }

        /// <summary>
        /// Setzt den Inhalt des Datenhalters.
        /// </summary>
        /// <param name="source"> Dokumentenquelle </param>
        /// <exception cref="ArgumentNullException"> Argument 'source' ist null </exception>
        /// <exception cref="XmlException"> Fehler beim Parsen der Quelle </exception>
        public virtual void SetContent(string source)
        {
            Contract.CheckArgumentNullOrEmpty("XML-Quelle", source);
            // Content is assigned before validation because Validate reads it through GetContent;
            // a failing Validate therefore leaves the new text stored.
            this.content = source;
            if (ValidateAtSetting)
                Validate();
        }

        /// <summary>
        /// Setzt den Inhalt des Datenhalters.
        /// </summary>
        /// <param name="sourceReader"> Stream zum Dokument </param>
        /// <exception cref="ArgumentNullException"> Argument 'sourceReader' ist null </exception>
        /// <exception cref="XmlException"> Fehler beim Parsen der Quelle </exception>
        public virtual void SetContent(System.IO.TextReader sourceReader)
        {
            Contract.CheckArgumentNull("XML-Quelle", sourceReader);
            // The reader is read to its end but not closed here; disposing it stays with the
            // caller.
            SetContent(sourceReader.ReadToEnd());
        }

        /// <summary>
        /// Setzt den Inhalt des Datenhalters.
        /// </summary>
        /// <param name="sourceFile"> Pfad zum Dokument </param>
        /// <exception cref="ArgumentNullException"> Argument 'sourceFile' ist null </exception>
        /// <exception cref="XmlException"> Fehler beim Parsen der Quelle </exception>
        public virtual void SetContentFromFile(string sourceFile)
        {
            Contract.CheckArgumentNull("XML-Quelle", sourceFile);

            Encoding encoding;
            // The file is opened twice: the first pass reads only the first node so XmlTextReader
            // can report the declared or detected encoding, the second decodes the whole file with
            // that encoding.
            using (FileStream fileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
            {
                XmlTextReader xmlreader = new XmlTextReader(fileStream);
                // A null resolver keeps the reader from fetching external resources such as DTDs.
                xmlreader.XmlResolver = null;
                xmlreader.Read();
                encoding = xmlreader.Encoding;
            }
            using (FileStream fileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
            {
                TextReader reader = new StreamReader(fileStream, encoding);
                SetContent(reader);
            }
        }

        /// <summary>
        /// Liefert den Inhalt des Datenhalters als unvalidierte Zeichenkette zurück.
        /// </summary>
        /// <returns> Inhalt des Daten in Zeichenkettenform </returns>
        public string GetContent()
        {
            // Returns the text as stored, which is unvalidated if ValidateAtSetting was false when
            // it was set.
            return this.content;
        }

        /// <summary>
        /// Prüft die Validität des Dokuments. 
        /// </summary>
        /// <exception cref="XmlException"> XML-Dokument ist leer (Null) oder ungültig </exception>
        public void Validate()
        {
            // An unset document fails with XmlException, the same type parse errors raise, so one
            // catch covers both cases.
            if (!ContentSet)
                throw new XmlException("Das XML-Dokument ist leer.");

            XmlTextReader xmlreader = null;
            bool foundroot = false;
            try
            {
                xmlreader = new XmlTextReader(new StringReader(GetContent()));
                xmlreader.XmlResolver = null;
                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        bool doCheck = false;
                        string xmlnsAttributeRaw = "xmlns";
                        string version = null;
                        string xmlns = null;

                        // Only the element at depth 0 is checked; the loop still reads every node,
                        // so a parse error anywhere in the text raises XmlException.
                        if (xmlreader.Depth == 0)
                        {
                            string rootnameexpected;
                            if (Namespace != null)
                            {
                                // Example: with prefix p and root r the element must be named p:r,
                                // and its namespace is taken from the xmlns:p attribute.
                                rootnameexpected = Namespace + ":" + RootElement;
                                xmlnsAttributeRaw = "xmlns:" + Namespace;
                            }
                            else
                            {
                                rootnameexpected = RootElement;
                            }

                            if (!xmlreader.Name.Equals(rootnameexpected))
                                throw new XmlException("Das Root-Element <" + rootnameexpected + "> wurde nicht gefunden.");
                            foundroot = true;
                            doCheck = true;
                        }
                        if (doCheck)
                        {
                            // Attributes are scanned by index; version and namespace keep the
                            // value of their match and stay null if missing.
                            for (int i = 0; i < xmlreader.AttributeCount; i++)
                            {
                                xmlreader.MoveToAttribute(i);
                                if ("version".Equals(xmlreader.Name))
                                    version = xmlreader.Value;
                                else if (xmlnsAttributeRaw.Equals(xmlreader.Name))
                                    xmlns = xmlreader.Value;
                            }
                            // The hook runs as soon as the root is read, before the rest is
                            // parsed, so a root rejected here is reported even when later content
                            // is malformed.
                            ValidateRootElement(version, xmlns);
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally releases the reader even when a check throws.
                if (xmlreader != null)
                    xmlreader.Close();
            }
            if (!foundroot)
                throw new System.Xml.XmlException("Root-Element <" + RootElement + "> nicht gefunden!");
        }

        /// <summary>
        /// Schreibt den Inhalt des Dokuments in der deklarierten Kodierung in den angegebenen Stream.
        /// </summary>
        /// <param name="stream"> Zielstream </param>
        /// <exception cref="IOException"> Fehler beim Herausschreiben der Daten </exception>
        public virtual void WriteTo(Stream stream)
        {
            if (!ContentSet)
                throw new XmlException("Das XML-Dokument ist leer.");
            // The reader parses only the XML declaration; the encoding named there is used, or
            // UTF-8 without one.
            XmlTextReader xr = new XmlTextReader(new StringReader(content));
            xr.XmlResolver = null;
            xr.Read();
            string declared = xr.NodeType == XmlNodeType.XmlDeclaration ? xr.GetAttribute("encoding") : null;
            Encoding encoding = declared != null ? Encoding.GetEncoding(declared) : Encoding.UTF8;
            // The bytes written use that encoding, e.g. a declaration naming ISO-8859-1 yields one
            // byte per character.
            byte[] bytes = encoding.GetBytes(content);
            stream.Write(bytes, 0, bytes.Length);
            // The stream is flushed but not closed; the caller keeps ownership of it.
            stream.Flush();
        }
    }
}
