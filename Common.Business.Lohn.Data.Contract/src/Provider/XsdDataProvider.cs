/*
 * Reads the embedded Personal.xsd once in the constructor, compiles it and walks every top-level
 * element recursively to fill three lookup tables; after that the tables are only read. Elements
 * are registered by bare name, where the first occurrence wins, and children and attributes also
 * by the pair of parent name and own name. Each compiled simple type is wrapped once and shared:
 * its enumeration facets become value/text pairs from xs:documentation, and the country-code type
 * also gets integer keys from xs:appinfo. The public lookups return null for null or unknown
 * names.
 */
namespace Common.Business.Lohn.Data.Provider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Schema;
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Provider.Contract;


    /// <summary>
    /// Liest das mitgelieferte Schema Personal.xsd (mit dem LohnFirma-Teil) und liefert dessen Elemente und einfache Typen.
    /// </summary>
    public class XsdDataProvider : IPersonalXsdDataProvider, ILohnFirmaXsdDataProvider
    {
        #region Felder

        /// <summary>
        /// Name der eingebetteten Ressource mit dem Schema.
        /// </summary>
        public const string SchemaResourceName = "Personal.xsd";


        /// <summary>
        /// Keyed by local name only; TryAdd keeps the first entry, so a later element with the same
        /// name is reachable only through _childElements.
        /// </summary>
        private readonly Dictionary<string, XsdElement> _elements = new Dictionary<string, XsdElement>();


        /// <summary>
        /// Key is (parent name, own name); attributes are stored here but never in _elements, so
        /// FindElementByName never finds an attribute.
        /// </summary>
        private readonly Dictionary<(string, string), XsdElement> _childElements = new Dictionary<(string, string), XsdElement>();


        /// <summary>
        /// Cache keyed by the compiled schema type, so all elements of one type share a single
        /// XsdSimpleType whose restriction is built once.
        /// </summary>
        private readonly Dictionary<XmlSchemaSimpleType, XsdSimpleType> _simpleTypes = new Dictionary<XmlSchemaSimpleType, XsdSimpleType>();

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Liest das Schema und verzeichnet seine Elemente nach Name und nach Elternelement und Name (dort auch die Attribute).
        /// </summary>
        public XsdDataProvider()
        {
            var schemaSet = new XmlSchemaSet();
            XmlSchema schema;
            using (var stream = typeof(XsdDataProvider).Assembly.GetManifestResourceStream(SchemaResourceName))
            {
                schema = XmlSchema.Read(stream, null);
            }

            schemaSet.Add(schema);
            // Compilation has to run before the walk, because ElementSchemaType,
            // ContentTypeParticle, AttributeUses and AttributeSchemaType are only filled in by it.
            schemaSet.Compile();

            // In Dokumentreihenfolge, damit bei gleichen Namen das Personal-Element vor dem LohnFirma-Element steht.
            foreach (var element in schema.Items.OfType<XmlSchemaElement>())
            {
                // A null parent means top-level elements are registered by name only.
                this.AddElement(null, element);
            }
        }

        #endregion

        #region Methoden

        /// <inheritdoc/>
        public XsdSimpleType FindSimpleTypeByElementName(string elementName)
        {
            var element = this.FindElementByName(elementName);
            if (element == null)
            {
                return null;
            }

            return element.SimpleType;
        }


        /// <inheritdoc/>
        public XsdSimpleType FindSimpleTypeByElementName(string parentElementName, string elementName)
        {
            XsdElement element;
            // There is no fallback to the name-only table: a child unknown under this parent
            // yields null even if _elements knows the name.
            if (parentElementName == null || elementName == null || !this._childElements.TryGetValue((parentElementName, elementName), out element))
            {
                return null;
            }

            return element.SimpleType;
        }


        /// <inheritdoc/>
        public XsdElement FindElementByName(string elementName)
        {
            XsdElement element;
            if (elementName == null || !this._elements.TryGetValue(elementName, out element))
            {
                return null;
            }

            return element;
        }


        private void AddElement(string parentElementName, XmlSchemaElement schemaElement)
        {
            string name = schemaElement.QualifiedName.Name;
            // The cast gives null for complex types, so those elements carry a null SimpleType.
            var element = new XsdElement(this.GetSimpleType(schemaElement.ElementSchemaType as XmlSchemaSimpleType));
            this._elements.TryAdd(name, element);
            if (parentElementName != null)
            {
                this._childElements.TryAdd((parentElementName, name), element);
            }

            var complexType = schemaElement.ElementSchemaType as XmlSchemaComplexType;
            if (complexType != null)
            {
                // Child elements are added before the attributes, so if a child and an attribute
                // share a name under one parent, the child keeps the (parent, name) slot.
                this.AddParticle(name, complexType.ContentTypeParticle);

                // Attribute wie Arbeitnehmernummer sind unter ihrem Elternelement zu finden.
                foreach (var attribute in complexType.AttributeUses.Values.OfType<XmlSchemaAttribute>())
                {
                    string attributeName = attribute.QualifiedName.Name;
                    // Each attribute gets its own XsdElement, though its simple type still comes
                    // from the shared cache.
                    this._childElements.TryAdd((name, attributeName), new XsdElement(this.GetSimpleType(attribute.AttributeSchemaType)));
                }
            }
        }


        /// <summary>
        /// Sequence, choice and all groups are flattened into the same parent; any other particle
        /// kind is skipped.
        /// </summary>
        private void AddParticle(string parentElementName, XmlSchemaParticle particle)
        {
            var schemaElement = particle as XmlSchemaElement;
            if (schemaElement != null)
            {
                this.AddElement(parentElementName, schemaElement);
                return;
            }

            var group = particle as XmlSchemaGroupBase;
            if (group != null)
            {
                foreach (var item in group.Items.OfType<XmlSchemaParticle>())
                {
                    this.AddParticle(parentElementName, item);
                }
            }
        }


        private XsdSimpleType GetSimpleType(XmlSchemaSimpleType schemaSimpleType)
        {
            if (schemaSimpleType == null)
            {
                return null;
            }

            XsdSimpleType simpleType;
            if (!this._simpleTypes.TryGetValue(schemaSimpleType, out simpleType))
            {
                simpleType = new XsdSimpleType(CreateRestriction(schemaSimpleType));
                this._simpleTypes.Add(schemaSimpleType, simpleType);
            }

            return simpleType;
        }


        private static XsdSimpleTypeRestriction CreateRestriction(XmlSchemaSimpleType schemaSimpleType)
        {
            // Only restriction content counts, so list and union types get no restriction and
            // their text lookups return null.
            var schemaRestriction = schemaSimpleType.Content as XmlSchemaSimpleTypeRestriction;
            if (schemaRestriction == null)
            {
                return null;
            }

            var facets = schemaRestriction.Facets.OfType<XmlSchemaEnumerationFacet>().ToList();
            if (facets.Count == 0)
            {
                return null;
            }

            // Anzeigetext aus xs:documentation; Aufzählungswerte ohne Anzeigetext (der leere Wert) bleiben unbekannt.
            var enumerations = new List<KeyValuePair<string, string>>();
            foreach (var facet in facets)
            {
                // Facets without documentation are left out, so GetEnumerationText returns null
                // for their values.
                string text = GetAnnotationText<XmlSchemaDocumentation>(facet, p => p.Markup);
                if (text != null)
                {
                    enumerations.Add(new KeyValuePair<string, string>(facet.Value, text));
                }
            }

            // Compared by local type name; only the country-code type gets the subclass with
            // integer keys.
            if (schemaSimpleType.QualifiedName.Name != nameof(LaenderkennzeichenSType))
            {
                return new XsdSimpleTypeRestriction(enumerations);
            }

            // Länderschlüssel aus xs:appinfo
            var laenderschluessel = new List<KeyValuePair<int, LaenderkennzeichenSType>>();
            foreach (var facet in facets)
            {
                int key;
                LaenderkennzeichenSType laenderkennzeichen;
                // A facet is kept only when its appinfo parses as an int and its value parses as a
                // LaenderkennzeichenSType; a missing appinfo gives null, which int.TryParse
                // rejects.
                if (int.TryParse(GetAnnotationText<XmlSchemaAppInfo>(facet, p => p.Markup), out key) && Enum.TryParse(facet.Value, out laenderkennzeichen))
                {
                    laenderschluessel.Add(new KeyValuePair<int, LaenderkennzeichenSType>(key, laenderkennzeichen));
                }
            }

            return new LaenderkennzeichenXsdSimpleTypeRestriction(enumerations, laenderschluessel);
        }


        private static string GetAnnotationText<TItem>(XmlSchemaAnnotated annotated, Func<TItem, System.Xml.XmlNode[]> markup)
            where TItem : XmlSchemaObject
        {
            if (annotated.Annotation == null)
            {
                return null;
            }

            // Only the first annotation item of the requested kind is read.
            var item = annotated.Annotation.Items.OfType<TItem>().FirstOrDefault();
            if (item == null || markup(item) == null)
            {
                return null;
            }

            // Joins the inner text of all markup nodes and trims it, so nodes " A" and "B " give
            // "AB"; a blank annotation gives an empty string, not null, and is still used as text.
            return string.Concat(markup(item).Select(p => p.InnerText)).Trim();
        }

        #endregion
    }
}
