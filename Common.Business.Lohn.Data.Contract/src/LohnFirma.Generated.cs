namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema", IsNullable=false)]
    public partial class LohnFirma {
        
        private LohnFirmaIndivLAPlan indivLAPlanField;
        
        private System.DateTime bearbeitungsmonatField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string brancheField;
        
        private string strasseField;
        
        private string pLZField;
        
        private string ortField;
        
        private string bundeslandField;
        
        private string landField;
        
        private string telefonField;
        
        private string mobiltelefonField;
        
        private string faxField;
        
        private string emailField;
        
        private LohnFirmaWirtschaftsbereich wirtschaftsbereichField;
        
        private bool wirtschaftsbereichSpecifiedField;
        
        private LohnFirmaLohnprogramm lohnprogrammField;
        
        private bool lohnprogrammSpecifiedField;
        
        private bool supportsBewegungsdatenForNeueMitarbeiterField;
        
        private bool supportsBewegungsdatenForNeueMitarbeiterSpecifiedField;
        
        private LohnFirmaFeature[] featuresField;
        
        private LohnFirmaBetrieb[] betriebField;
        
        /// <remarks/>
        public LohnFirmaIndivLAPlan IndivLAPlan {
            get {
                return this.indivLAPlanField;
            }
            set {
                this.indivLAPlanField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Bearbeitungsmonat {
            get {
                return this.bearbeitungsmonatField;
            }
            set {
                this.bearbeitungsmonatField = value;
            }
        }
        
        /// <remarks/>
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                this.bezeichnung1Field = value;
            }
        }
        
        /// <remarks/>
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                this.bezeichnung2Field = value;
            }
        }
        
        /// <remarks/>
        public string Branche {
            get {
                return this.brancheField;
            }
            set {
                this.brancheField = value;
            }
        }
        
        /// <remarks/>
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        /// <remarks/>
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
        /// <remarks/>
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                this.bundeslandField = value;
            }
        }
        
        /// <remarks/>
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        /// <remarks/>
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        /// <remarks/>
        public string Mobiltelefon {
            get {
                return this.mobiltelefonField;
            }
            set {
                this.mobiltelefonField = value;
            }
        }
        
        /// <remarks/>
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public LohnFirmaWirtschaftsbereich Wirtschaftsbereich {
            get {
                return this.wirtschaftsbereichField;
            }
            set {
                this.wirtschaftsbereichField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirtschaftsbereichSpecified {
            get {
                return this.wirtschaftsbereichSpecifiedField;
            }
            set {
                this.wirtschaftsbereichSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public LohnFirmaLohnprogramm Lohnprogramm {
            get {
                return this.lohnprogrammField;
            }
            set {
                this.lohnprogrammField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnprogrammSpecified {
            get {
                return this.lohnprogrammSpecifiedField;
            }
            set {
                this.lohnprogrammSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public bool supportsBewegungsdatenForNeueMitarbeiter {
            get {
                return this.supportsBewegungsdatenForNeueMitarbeiterField;
            }
            set {
                this.supportsBewegungsdatenForNeueMitarbeiterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsBewegungsdatenForNeueMitarbeiterSpecified {
            get {
                return this.supportsBewegungsdatenForNeueMitarbeiterSpecifiedField;
            }
            set {
                this.supportsBewegungsdatenForNeueMitarbeiterSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public LohnFirmaFeature[] features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Betrieb")]
        public LohnFirmaBetrieb[] Betrieb {
            get {
                return this.betriebField;
            }
            set {
                this.betriebField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class LohnFirmaIndivLAPlan {
        
        private string nummerField;
        
        /// <remarks/>
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class LohnFirmaFeature {
        
        private string descriptionField;
        
        private bool valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class LohnFirmaBetrieb {
        
        private string nameField;
        
        private string betriebsnummerField;
        
        private string ortField;
        
        private string bundeslandField;
        
        private string gueltigBisField;
        
        private bool isHauptbetriebField;
        
        private bool isHauptbetriebSpecifiedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Betriebsnummer {
            get {
                return this.betriebsnummerField;
            }
            set {
                this.betriebsnummerField = value;
            }
        }
        
        /// <remarks/>
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                this.bundeslandField = value;
            }
        }
        
        /// <remarks/>
        public string GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                this.gueltigBisField = value;
            }
        }
        
        /// <remarks/>
        public bool isHauptbetrieb {
            get {
                return this.isHauptbetriebField;
            }
            set {
                this.isHauptbetriebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHauptbetriebSpecified {
            get {
                return this.isHauptbetriebSpecifiedField;
            }
            set {
                this.isHauptbetriebSpecifiedField = value;
            }
        }
    }
}
