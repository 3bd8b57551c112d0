namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema", IsNullable=false)]
    public partial class Personal {
        
        private PersonalKunde kundeField;
        
        private string versionField;
        
        /// <remarks/>
        public PersonalKunde Kunde {
            get {
                return this.kundeField;
            }
            set {
                this.kundeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKunde {
        
        private PersonalKundeMandant[] mandantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mandant")]
        public PersonalKundeMandant[] Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandant {
        
        private PersonalKundeMandantArbeitnehmer[] arbeitnehmerField;
        
        private string idField;
        
        private string mandantennummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Arbeitnehmer")]
        public PersonalKundeMandantArbeitnehmer[] Arbeitnehmer {
            get {
                return this.arbeitnehmerField;
            }
            set {
                this.arbeitnehmerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mandantennummer {
            get {
                return this.mandantennummerField;
            }
            set {
                this.mandantennummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmer {
        
        private PersonalKundeMandantArbeitnehmerLohnkonto[] lohnkontoField;
        
        private System.Nullable<decimal> vwlAgAnteilField;
        
        private bool vwlAgAnteilSpecifiedField;
        
        private PersonalKundeMandantArbeitnehmerVwl1 vwl1Field;
        
        private PersonalKundeMandantArbeitnehmerVwl2 vwl2Field;
        
        private PersonalKundeMandantArbeitnehmerVwl3 vwl3Field;
        
        private string idField;
        
        private string arbeitnehmernummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Lohnkonto")]
        public PersonalKundeMandantArbeitnehmerLohnkonto[] Lohnkonto {
            get {
                return this.lohnkontoField;
            }
            set {
                this.lohnkontoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VwlAgAnteil {
            get {
                return this.vwlAgAnteilField;
            }
            set {
                this.vwlAgAnteilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VwlAgAnteilSpecified {
            get {
                return this.vwlAgAnteilSpecifiedField;
            }
            set {
                this.vwlAgAnteilSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerVwl1 Vwl1 {
            get {
                return this.vwl1Field;
            }
            set {
                this.vwl1Field = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerVwl2 Vwl2 {
            get {
                return this.vwl2Field;
            }
            set {
                this.vwl2Field = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerVwl3 Vwl3 {
            get {
                return this.vwl3Field;
            }
            set {
                this.vwl3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Arbeitnehmernummer {
            get {
                return this.arbeitnehmernummerField;
            }
            set {
                this.arbeitnehmernummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkonto {
        
        private System.Nullable<System.DateTime> betreffbeginnField;
        
        private bool betreffbeginnSpecifiedField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoName nameField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenField;
        
        private AdresseCType adresseField;
        
        private string telefonnummer1Field;
        
        private string telefonnummer2Field;
        
        private string telefaxnummerField;
        
        private string mobil1Field;
        
        private string mobil2Field;
        
        private string eMail1Field;
        
        private string eMail2Field;
        
        private System.Nullable<bool> familienstandField;
        
        private bool familienstandSpecifiedField;
        
        private StaatsangehoerigkeitSType staatsangehoerigkeitField;
        
        private bool staatsangehoerigkeitSpecifiedField;
        
        private System.Nullable<System.DateTime> eintrittField;
        
        private bool eintrittSpecifiedField;
        
        private System.Nullable<System.DateTime> austrittField;
        
        private bool austrittSpecifiedField;
        
        private HauptbeschaeftigungSType hauptbeschaeftigungField;
        
        private bool hauptbeschaeftigungSpecifiedField;
        
        private System.Nullable<System.DateTime> aufenthaltsgenehmigungVonField;
        
        private bool aufenthaltsgenehmigungVonSpecifiedField;
        
        private System.Nullable<System.DateTime> aufenthaltsgenehmigungBisField;
        
        private bool aufenthaltsgenehmigungBisSpecifiedField;
        
        private System.Nullable<System.DateTime> arbeitserlaubnisVonField;
        
        private bool arbeitserlaubnisVonSpecifiedField;
        
        private System.Nullable<System.DateTime> arbeitserlaubnisBisField;
        
        private bool arbeitserlaubnisBisSpecifiedField;
        
        private System.Nullable<System.DateTime> immatrikulationVonField;
        
        private bool immatrikulationVonSpecifiedField;
        
        private System.Nullable<System.DateTime> immatrikulationBisField;
        
        private bool immatrikulationBisSpecifiedField;
        
        private AuszahlungsartSType auszahlungsartField;
        
        private bool auszahlungsartSpecifiedField;
        
        private BankverbindungCType bankverbindungField;
        
        private System.Nullable<bool> hasRVBefreiungsbescheinigungField;
        
        private bool hasRVBefreiungsbescheinigungSpecifiedField;
        
        private string betriebBetriebsnummerField;
        
        private string betriebBezeichnungField;
        
        private VerguetungsmodellSType verguetungsmodellField;
        
        private bool verguetungsmodellSpecifiedField;
        
        private string gehaltsmodellField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] gehaltsdatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] stundenlohnField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoUrlaub urlaubField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung kostenrechnungField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Betreffbeginn {
            get {
                return this.betreffbeginnField;
            }
            set {
                this.betreffbeginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BetreffbeginnSpecified {
            get {
                return this.betreffbeginnSpecifiedField;
            }
            set {
                this.betreffbeginnSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten Geburtsdaten {
            get {
                return this.geburtsdatenField;
            }
            set {
                this.geburtsdatenField = value;
            }
        }
        
        /// <remarks/>
        public AdresseCType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        /// <remarks/>
        public string Telefonnummer1 {
            get {
                return this.telefonnummer1Field;
            }
            set {
                this.telefonnummer1Field = value;
            }
        }
        
        /// <remarks/>
        public string Telefonnummer2 {
            get {
                return this.telefonnummer2Field;
            }
            set {
                this.telefonnummer2Field = value;
            }
        }
        
        /// <remarks/>
        public string Telefaxnummer {
            get {
                return this.telefaxnummerField;
            }
            set {
                this.telefaxnummerField = value;
            }
        }
        
        /// <remarks/>
        public string Mobil1 {
            get {
                return this.mobil1Field;
            }
            set {
                this.mobil1Field = value;
            }
        }
        
        /// <remarks/>
        public string Mobil2 {
            get {
                return this.mobil2Field;
            }
            set {
                this.mobil2Field = value;
            }
        }
        
        /// <remarks/>
        public string EMail1 {
            get {
                return this.eMail1Field;
            }
            set {
                this.eMail1Field = value;
            }
        }
        
        /// <remarks/>
        public string EMail2 {
            get {
                return this.eMail2Field;
            }
            set {
                this.eMail2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Familienstand {
            get {
                return this.familienstandField;
            }
            set {
                this.familienstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilienstandSpecified {
            get {
                return this.familienstandSpecifiedField;
            }
            set {
                this.familienstandSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public StaatsangehoerigkeitSType Staatsangehoerigkeit {
            get {
                return this.staatsangehoerigkeitField;
            }
            set {
                this.staatsangehoerigkeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaatsangehoerigkeitSpecified {
            get {
                return this.staatsangehoerigkeitSpecifiedField;
            }
            set {
                this.staatsangehoerigkeitSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Eintritt {
            get {
                return this.eintrittField;
            }
            set {
                this.eintrittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EintrittSpecified {
            get {
                return this.eintrittSpecifiedField;
            }
            set {
                this.eintrittSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Austritt {
            get {
                return this.austrittField;
            }
            set {
                this.austrittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AustrittSpecified {
            get {
                return this.austrittSpecifiedField;
            }
            set {
                this.austrittSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public HauptbeschaeftigungSType Hauptbeschaeftigung {
            get {
                return this.hauptbeschaeftigungField;
            }
            set {
                this.hauptbeschaeftigungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HauptbeschaeftigungSpecified {
            get {
                return this.hauptbeschaeftigungSpecifiedField;
            }
            set {
                this.hauptbeschaeftigungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AufenthaltsgenehmigungVon {
            get {
                return this.aufenthaltsgenehmigungVonField;
            }
            set {
                this.aufenthaltsgenehmigungVonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AufenthaltsgenehmigungVonSpecified {
            get {
                return this.aufenthaltsgenehmigungVonSpecifiedField;
            }
            set {
                this.aufenthaltsgenehmigungVonSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AufenthaltsgenehmigungBis {
            get {
                return this.aufenthaltsgenehmigungBisField;
            }
            set {
                this.aufenthaltsgenehmigungBisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AufenthaltsgenehmigungBisSpecified {
            get {
                return this.aufenthaltsgenehmigungBisSpecifiedField;
            }
            set {
                this.aufenthaltsgenehmigungBisSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ArbeitserlaubnisVon {
            get {
                return this.arbeitserlaubnisVonField;
            }
            set {
                this.arbeitserlaubnisVonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitserlaubnisVonSpecified {
            get {
                return this.arbeitserlaubnisVonSpecifiedField;
            }
            set {
                this.arbeitserlaubnisVonSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ArbeitserlaubnisBis {
            get {
                return this.arbeitserlaubnisBisField;
            }
            set {
                this.arbeitserlaubnisBisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitserlaubnisBisSpecified {
            get {
                return this.arbeitserlaubnisBisSpecifiedField;
            }
            set {
                this.arbeitserlaubnisBisSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ImmatrikulationVon {
            get {
                return this.immatrikulationVonField;
            }
            set {
                this.immatrikulationVonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImmatrikulationVonSpecified {
            get {
                return this.immatrikulationVonSpecifiedField;
            }
            set {
                this.immatrikulationVonSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ImmatrikulationBis {
            get {
                return this.immatrikulationBisField;
            }
            set {
                this.immatrikulationBisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImmatrikulationBisSpecified {
            get {
                return this.immatrikulationBisSpecifiedField;
            }
            set {
                this.immatrikulationBisSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public AuszahlungsartSType Auszahlungsart {
            get {
                return this.auszahlungsartField;
            }
            set {
                this.auszahlungsartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuszahlungsartSpecified {
            get {
                return this.auszahlungsartSpecifiedField;
            }
            set {
                this.auszahlungsartSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> hasRVBefreiungsbescheinigung {
            get {
                return this.hasRVBefreiungsbescheinigungField;
            }
            set {
                this.hasRVBefreiungsbescheinigungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasRVBefreiungsbescheinigungSpecified {
            get {
                return this.hasRVBefreiungsbescheinigungSpecifiedField;
            }
            set {
                this.hasRVBefreiungsbescheinigungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string BetriebBetriebsnummer {
            get {
                return this.betriebBetriebsnummerField;
            }
            set {
                this.betriebBetriebsnummerField = value;
            }
        }
        
        /// <remarks/>
        public string BetriebBezeichnung {
            get {
                return this.betriebBezeichnungField;
            }
            set {
                this.betriebBezeichnungField = value;
            }
        }
        
        /// <remarks/>
        public VerguetungsmodellSType Verguetungsmodell {
            get {
                return this.verguetungsmodellField;
            }
            set {
                this.verguetungsmodellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerguetungsmodellSpecified {
            get {
                return this.verguetungsmodellSpecifiedField;
            }
            set {
                this.verguetungsmodellSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string Gehaltsmodell {
            get {
                return this.gehaltsmodellField;
            }
            set {
                this.gehaltsmodellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Erfassung", IsNullable=false)]
        public PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] Gehaltsdaten {
            get {
                return this.gehaltsdatenField;
            }
            set {
                this.gehaltsdatenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Stundenlohn")]
        public PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] Stundenlohn {
            get {
                return this.stundenlohnField;
            }
            set {
                this.stundenlohnField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit Arbeitszeit {
            get {
                return this.arbeitszeitField;
            }
            set {
                this.arbeitszeitField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoUrlaub Urlaub {
            get {
                return this.urlaubField;
            }
            set {
                this.urlaubField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDaten SvDaten {
            get {
                return this.svDatenField;
            }
            set {
                this.svDatenField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten Steuerdaten {
            get {
                return this.steuerdatenField;
            }
            set {
                this.steuerdatenField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung Schwerbehinderung {
            get {
                return this.schwerbehinderungField;
            }
            set {
                this.schwerbehinderungField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung Kostenrechnung {
            get {
                return this.kostenrechnungField;
            }
            set {
                this.kostenrechnungField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoName {
        
        private string vornameField;
        
        private string familiennameField;
        
        private string titelField;
        
        private NamenszusatzSType namenszusatzField;
        
        private bool namenszusatzSpecifiedField;
        
        private VorsatzwortSType vorsatzwortField;
        
        private bool vorsatzwortSpecifiedField;
        
        /// <remarks/>
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        public string Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        /// <remarks/>
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        /// <remarks/>
        public NamenszusatzSType Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NamenszusatzSpecified {
            get {
                return this.namenszusatzSpecifiedField;
            }
            set {
                this.namenszusatzSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public VorsatzwortSType Vorsatzwort {
            get {
                return this.vorsatzwortField;
            }
            set {
                this.vorsatzwortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorsatzwortSpecified {
            get {
                return this.vorsatzwortSpecifiedField;
            }
            set {
                this.vorsatzwortSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten {
        
        private System.Nullable<System.DateTime> geburtsdatumField;
        
        private bool geburtsdatumSpecifiedField;
        
        private System.Nullable<bool> geburtsdatumUnbekanntField;
        
        private bool geburtsdatumUnbekanntSpecifiedField;
        
        private string geburtsnameField;
        
        private string geburtsortField;
        
        private LaenderkennzeichenSType geburtslandField;
        
        private bool geburtslandSpecifiedField;
        
        private GeschlechtSType geschlechtField;
        
        private bool geschlechtSpecifiedField;
        
        private NamenszusatzSType geburtsnamenszusatzField;
        
        private bool geburtsnamenszusatzSpecifiedField;
        
        private VorsatzwortSType geburtsvorsatzwortField;
        
        private bool geburtsvorsatzwortSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsdatumSpecified {
            get {
                return this.geburtsdatumSpecifiedField;
            }
            set {
                this.geburtsdatumSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> GeburtsdatumUnbekannt {
            get {
                return this.geburtsdatumUnbekanntField;
            }
            set {
                this.geburtsdatumUnbekanntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsdatumUnbekanntSpecified {
            get {
                return this.geburtsdatumUnbekanntSpecifiedField;
            }
            set {
                this.geburtsdatumUnbekanntSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        /// <remarks/>
        public string Geburtsort {
            get {
                return this.geburtsortField;
            }
            set {
                this.geburtsortField = value;
            }
        }
        
        /// <remarks/>
        public LaenderkennzeichenSType Geburtsland {
            get {
                return this.geburtslandField;
            }
            set {
                this.geburtslandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtslandSpecified {
            get {
                return this.geburtslandSpecifiedField;
            }
            set {
                this.geburtslandSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public GeschlechtSType Geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeschlechtSpecified {
            get {
                return this.geschlechtSpecifiedField;
            }
            set {
                this.geschlechtSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public NamenszusatzSType Geburtsnamenszusatz {
            get {
                return this.geburtsnamenszusatzField;
            }
            set {
                this.geburtsnamenszusatzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsnamenszusatzSpecified {
            get {
                return this.geburtsnamenszusatzSpecifiedField;
            }
            set {
                this.geburtsnamenszusatzSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public VorsatzwortSType Geburtsvorsatzwort {
            get {
                return this.geburtsvorsatzwortField;
            }
            set {
                this.geburtsvorsatzwortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsvorsatzwortSpecified {
            get {
                return this.geburtsvorsatzwortSpecifiedField;
            }
            set {
                this.geburtsvorsatzwortSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoErfassung {
        
        private string bezeichnungField;
        
        private System.Nullable<decimal> betragField;
        
        private bool betragSpecifiedField;
        
        private Zyklus zyklusField;
        
        private bool zyklusSpecifiedField;
        
        /// <remarks/>
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Betrag {
            get {
                return this.betragField;
            }
            set {
                this.betragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BetragSpecified {
            get {
                return this.betragSpecifiedField;
            }
            set {
                this.betragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public Zyklus Zyklus {
            get {
                return this.zyklusField;
            }
            set {
                this.zyklusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZyklusSpecified {
            get {
                return this.zyklusSpecifiedField;
            }
            set {
                this.zyklusSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn {
        
        private System.Nullable<decimal> betragField;
        
        private bool betragSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Betrag {
            get {
                return this.betragField;
            }
            set {
                this.betragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BetragSpecified {
            get {
                return this.betragSpecifiedField;
            }
            set {
                this.betragSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit {
        
        private System.Nullable<decimal> wochenarbeitszeitField;
        
        private bool wochenarbeitszeitSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Wochenarbeitszeit {
            get {
                return this.wochenarbeitszeitField;
            }
            set {
                this.wochenarbeitszeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WochenarbeitszeitSpecified {
            get {
                return this.wochenarbeitszeitSpecifiedField;
            }
            set {
                this.wochenarbeitszeitSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoUrlaub {
        
        private System.Nullable<decimal> urlaubsanspruchField;
        
        private bool urlaubsanspruchSpecifiedField;
        
        private System.Nullable<decimal> urlaubLfdJahrField;
        
        private bool urlaubLfdJahrSpecifiedField;
        
        private System.Nullable<decimal> urlaubVorjahrField;
        
        private bool urlaubVorjahrSpecifiedField;
        
        private System.Nullable<decimal> urlaubErhaltenField;
        
        private bool urlaubErhaltenSpecifiedField;
        
        private System.Nullable<decimal> resturlaubField;
        
        private bool resturlaubSpecifiedField;
        
        private System.Nullable<decimal> sonderurlaubField;
        
        private bool sonderurlaubSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Urlaubsanspruch {
            get {
                return this.urlaubsanspruchField;
            }
            set {
                this.urlaubsanspruchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubsanspruchSpecified {
            get {
                return this.urlaubsanspruchSpecifiedField;
            }
            set {
                this.urlaubsanspruchSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubLfdJahr {
            get {
                return this.urlaubLfdJahrField;
            }
            set {
                this.urlaubLfdJahrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubLfdJahrSpecified {
            get {
                return this.urlaubLfdJahrSpecifiedField;
            }
            set {
                this.urlaubLfdJahrSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubVorjahr {
            get {
                return this.urlaubVorjahrField;
            }
            set {
                this.urlaubVorjahrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubVorjahrSpecified {
            get {
                return this.urlaubVorjahrSpecifiedField;
            }
            set {
                this.urlaubVorjahrSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubErhalten {
            get {
                return this.urlaubErhaltenField;
            }
            set {
                this.urlaubErhaltenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubErhaltenSpecified {
            get {
                return this.urlaubErhaltenSpecifiedField;
            }
            set {
                this.urlaubErhaltenSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Resturlaub {
            get {
                return this.resturlaubField;
            }
            set {
                this.resturlaubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResturlaubSpecified {
            get {
                return this.resturlaubSpecifiedField;
            }
            set {
                this.resturlaubSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sonderurlaub {
            get {
                return this.sonderurlaubField;
            }
            set {
                this.sonderurlaubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SonderurlaubSpecified {
            get {
                return this.sonderurlaubSpecifiedField;
            }
            set {
                this.sonderurlaubSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDaten {
        
        private string svNummerField;
        
        private StatuskennzeichenSType statuskennzeichenField;
        
        private bool statuskennzeichenSpecifiedField;
        
        private PersonengruppeSType personengruppeField;
        
        private bool personengruppeSpecifiedField;
        
        private string taetigkeitField;
        
        private string taetigkeitBezeichnungField;
        
        private SchulabschlussSType schulabschlussField;
        
        private bool schulabschlussSpecifiedField;
        
        private BerufsausbildungSType berufsausbildungField;
        
        private bool berufsausbildungSpecifiedField;
        
        private ArbeitnehmerueberlassungSType arbeitnehmerueberlassungField;
        
        private bool arbeitnehmerueberlassungSpecifiedField;
        
        private VertragsformSType vertragsformField;
        
        private bool vertragsformSpecifiedField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungField;
        
        private KasseCType krankenkasseField;
        
        private KasseCType versorgungswerkField;
        
        /// <remarks/>
        public string SvNummer {
            get {
                return this.svNummerField;
            }
            set {
                this.svNummerField = value;
            }
        }
        
        /// <remarks/>
        public StatuskennzeichenSType Statuskennzeichen {
            get {
                return this.statuskennzeichenField;
            }
            set {
                this.statuskennzeichenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatuskennzeichenSpecified {
            get {
                return this.statuskennzeichenSpecifiedField;
            }
            set {
                this.statuskennzeichenSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public PersonengruppeSType Personengruppe {
            get {
                return this.personengruppeField;
            }
            set {
                this.personengruppeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonengruppeSpecified {
            get {
                return this.personengruppeSpecifiedField;
            }
            set {
                this.personengruppeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string Taetigkeit {
            get {
                return this.taetigkeitField;
            }
            set {
                this.taetigkeitField = value;
            }
        }
        
        /// <remarks/>
        public string TaetigkeitBezeichnung {
            get {
                return this.taetigkeitBezeichnungField;
            }
            set {
                this.taetigkeitBezeichnungField = value;
            }
        }
        
        /// <remarks/>
        public SchulabschlussSType Schulabschluss {
            get {
                return this.schulabschlussField;
            }
            set {
                this.schulabschlussField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchulabschlussSpecified {
            get {
                return this.schulabschlussSpecifiedField;
            }
            set {
                this.schulabschlussSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public BerufsausbildungSType Berufsausbildung {
            get {
                return this.berufsausbildungField;
            }
            set {
                this.berufsausbildungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BerufsausbildungSpecified {
            get {
                return this.berufsausbildungSpecifiedField;
            }
            set {
                this.berufsausbildungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public ArbeitnehmerueberlassungSType Arbeitnehmerueberlassung {
            get {
                return this.arbeitnehmerueberlassungField;
            }
            set {
                this.arbeitnehmerueberlassungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitnehmerueberlassungSpecified {
            get {
                return this.arbeitnehmerueberlassungSpecifiedField;
            }
            set {
                this.arbeitnehmerueberlassungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public VertragsformSType Vertragsform {
            get {
                return this.vertragsformField;
            }
            set {
                this.vertragsformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VertragsformSpecified {
            get {
                return this.vertragsformSpecifiedField;
            }
            set {
                this.vertragsformSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung Krankenversicherung {
            get {
                return this.krankenversicherungField;
            }
            set {
                this.krankenversicherungField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung Pflegeversicherung {
            get {
                return this.pflegeversicherungField;
            }
            set {
                this.pflegeversicherungField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung Rentenversicherung {
            get {
                return this.rentenversicherungField;
            }
            set {
                this.rentenversicherungField = value;
            }
        }
        
        /// <remarks/>
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung Arbeitslosenversicherung {
            get {
                return this.arbeitslosenversicherungField;
            }
            set {
                this.arbeitslosenversicherungField = value;
            }
        }
        
        /// <remarks/>
        public KasseCType Krankenkasse {
            get {
                return this.krankenkasseField;
            }
            set {
                this.krankenkasseField = value;
            }
        }
        
        /// <remarks/>
        public KasseCType Versorgungswerk {
            get {
                return this.versorgungswerkField;
            }
            set {
                this.versorgungswerkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung {
        
        private KvSchluesselSType kvSchluesselField;
        
        private bool kvSchluesselSpecifiedField;
        
        private System.Nullable<decimal> kvPrvGesamtbeitragField;
        
        private bool kvPrvGesamtbeitragSpecifiedField;
        
        private System.Nullable<decimal> basisabsicherungField;
        
        private bool basisabsicherungSpecifiedField;
        
        /// <remarks/>
        public KvSchluesselSType KvSchluessel {
            get {
                return this.kvSchluesselField;
            }
            set {
                this.kvSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvSchluesselSpecified {
            get {
                return this.kvSchluesselSpecifiedField;
            }
            set {
                this.kvSchluesselSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> KvPrvGesamtbeitrag {
            get {
                return this.kvPrvGesamtbeitragField;
            }
            set {
                this.kvPrvGesamtbeitragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvPrvGesamtbeitragSpecified {
            get {
                return this.kvPrvGesamtbeitragSpecifiedField;
            }
            set {
                this.kvPrvGesamtbeitragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Basisabsicherung {
            get {
                return this.basisabsicherungField;
            }
            set {
                this.basisabsicherungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisabsicherungSpecified {
            get {
                return this.basisabsicherungSpecifiedField;
            }
            set {
                this.basisabsicherungSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung {
        
        private PvSchluesselSType pvSchluesselField;
        
        private bool pvSchluesselSpecifiedField;
        
        private System.Nullable<decimal> pvPrvGesamtbeitragField;
        
        private bool pvPrvGesamtbeitragSpecifiedField;
        
        private System.Nullable<decimal> basisabsicherungField;
        
        private bool basisabsicherungSpecifiedField;
        
        private System.Nullable<bool> elterneigenschaftField;
        
        private bool elterneigenschaftSpecifiedField;
        
        /// <remarks/>
        public PvSchluesselSType PvSchluessel {
            get {
                return this.pvSchluesselField;
            }
            set {
                this.pvSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvSchluesselSpecified {
            get {
                return this.pvSchluesselSpecifiedField;
            }
            set {
                this.pvSchluesselSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PvPrvGesamtbeitrag {
            get {
                return this.pvPrvGesamtbeitragField;
            }
            set {
                this.pvPrvGesamtbeitragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvPrvGesamtbeitragSpecified {
            get {
                return this.pvPrvGesamtbeitragSpecifiedField;
            }
            set {
                this.pvPrvGesamtbeitragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Basisabsicherung {
            get {
                return this.basisabsicherungField;
            }
            set {
                this.basisabsicherungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisabsicherungSpecified {
            get {
                return this.basisabsicherungSpecifiedField;
            }
            set {
                this.basisabsicherungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Elterneigenschaft {
            get {
                return this.elterneigenschaftField;
            }
            set {
                this.elterneigenschaftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElterneigenschaftSpecified {
            get {
                return this.elterneigenschaftSpecifiedField;
            }
            set {
                this.elterneigenschaftSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung {
        
        private RvSchluesselSType rvSchluesselField;
        
        private bool rvSchluesselSpecifiedField;
        
        private System.Nullable<decimal> rvFrwZusatzzahlungField;
        
        private bool rvFrwZusatzzahlungSpecifiedField;
        
        /// <remarks/>
        public RvSchluesselSType RvSchluessel {
            get {
                return this.rvSchluesselField;
            }
            set {
                this.rvSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvSchluesselSpecified {
            get {
                return this.rvSchluesselSpecifiedField;
            }
            set {
                this.rvSchluesselSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RvFrwZusatzzahlung {
            get {
                return this.rvFrwZusatzzahlungField;
            }
            set {
                this.rvFrwZusatzzahlungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvFrwZusatzzahlungSpecified {
            get {
                return this.rvFrwZusatzzahlungSpecifiedField;
            }
            set {
                this.rvFrwZusatzzahlungSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung {
        
        private AvSchluesselSType avSchluesselField;
        
        private bool avSchluesselSpecifiedField;
        
        /// <remarks/>
        public AvSchluesselSType AvSchluessel {
            get {
                return this.avSchluesselField;
            }
            set {
                this.avSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvSchluesselSpecified {
            get {
                return this.avSchluesselSpecifiedField;
            }
            set {
                this.avSchluesselSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten {
        
        private string steuerIDField;
        
        private LohnsteuerklasseSType lohnsteuerklasseField;
        
        private bool lohnsteuerklasseSpecifiedField;
        
        private decimal lohnsteuerfaktorField;
        
        private bool lohnsteuerfaktorSpecifiedField;
        
        private decimal kinderfreibetragField;
        
        private bool kinderfreibetragSpecifiedField;
        
        private System.Nullable<decimal> steuerfreibetragMonatField;
        
        private bool steuerfreibetragMonatSpecifiedField;
        
        private System.Nullable<decimal> steuerfreibetragJahrField;
        
        private bool steuerfreibetragJahrSpecifiedField;
        
        private System.Nullable<bool> isHinzurechnungsbetragField;
        
        private bool isHinzurechnungsbetragSpecifiedField;
        
        private KonfessionSType anKonfessionField;
        
        private bool anKonfessionSpecifiedField;
        
        private KonfessionSType egKonfessionField;
        
        private bool egKonfessionSpecifiedField;
        
        private BesondereBesteuerungSType besondereBesteuerungField;
        
        private bool besondereBesteuerungSpecifiedField;
        
        private System.Nullable<bool> beschraenkteEinkommenssteuerField;
        
        private bool beschraenkteEinkommenssteuerSpecifiedField;
        
        private System.Nullable<bool> abwaelzungPauschalsteuerMinijobField;
        
        private bool abwaelzungPauschalsteuerMinijobSpecifiedField;
        
        /// <remarks/>
        public string SteuerID {
            get {
                return this.steuerIDField;
            }
            set {
                this.steuerIDField = value;
            }
        }
        
        /// <remarks/>
        public LohnsteuerklasseSType Lohnsteuerklasse {
            get {
                return this.lohnsteuerklasseField;
            }
            set {
                this.lohnsteuerklasseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnsteuerklasseSpecified {
            get {
                return this.lohnsteuerklasseSpecifiedField;
            }
            set {
                this.lohnsteuerklasseSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public decimal Lohnsteuerfaktor {
            get {
                return this.lohnsteuerfaktorField;
            }
            set {
                this.lohnsteuerfaktorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnsteuerfaktorSpecified {
            get {
                return this.lohnsteuerfaktorSpecifiedField;
            }
            set {
                this.lohnsteuerfaktorSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public decimal Kinderfreibetrag {
            get {
                return this.kinderfreibetragField;
            }
            set {
                this.kinderfreibetragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KinderfreibetragSpecified {
            get {
                return this.kinderfreibetragSpecifiedField;
            }
            set {
                this.kinderfreibetragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SteuerfreibetragMonat {
            get {
                return this.steuerfreibetragMonatField;
            }
            set {
                this.steuerfreibetragMonatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerfreibetragMonatSpecified {
            get {
                return this.steuerfreibetragMonatSpecifiedField;
            }
            set {
                this.steuerfreibetragMonatSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SteuerfreibetragJahr {
            get {
                return this.steuerfreibetragJahrField;
            }
            set {
                this.steuerfreibetragJahrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerfreibetragJahrSpecified {
            get {
                return this.steuerfreibetragJahrSpecifiedField;
            }
            set {
                this.steuerfreibetragJahrSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isHinzurechnungsbetrag {
            get {
                return this.isHinzurechnungsbetragField;
            }
            set {
                this.isHinzurechnungsbetragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHinzurechnungsbetragSpecified {
            get {
                return this.isHinzurechnungsbetragSpecifiedField;
            }
            set {
                this.isHinzurechnungsbetragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public KonfessionSType AnKonfession {
            get {
                return this.anKonfessionField;
            }
            set {
                this.anKonfessionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnKonfessionSpecified {
            get {
                return this.anKonfessionSpecifiedField;
            }
            set {
                this.anKonfessionSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public KonfessionSType EgKonfession {
            get {
                return this.egKonfessionField;
            }
            set {
                this.egKonfessionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EgKonfessionSpecified {
            get {
                return this.egKonfessionSpecifiedField;
            }
            set {
                this.egKonfessionSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public BesondereBesteuerungSType BesondereBesteuerung {
            get {
                return this.besondereBesteuerungField;
            }
            set {
                this.besondereBesteuerungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BesondereBesteuerungSpecified {
            get {
                return this.besondereBesteuerungSpecifiedField;
            }
            set {
                this.besondereBesteuerungSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> BeschraenkteEinkommenssteuer {
            get {
                return this.beschraenkteEinkommenssteuerField;
            }
            set {
                this.beschraenkteEinkommenssteuerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeschraenkteEinkommenssteuerSpecified {
            get {
                return this.beschraenkteEinkommenssteuerSpecifiedField;
            }
            set {
                this.beschraenkteEinkommenssteuerSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AbwaelzungPauschalsteuerMinijob {
            get {
                return this.abwaelzungPauschalsteuerMinijobField;
            }
            set {
                this.abwaelzungPauschalsteuerMinijobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbwaelzungPauschalsteuerMinijobSpecified {
            get {
                return this.abwaelzungPauschalsteuerMinijobSpecifiedField;
            }
            set {
                this.abwaelzungPauschalsteuerMinijobSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung {
        
        private SBPersonengruppeSType sbPersonengruppeField;
        
        private bool sbPersonengruppeSpecifiedField;
        
        private SBWochenarbeitszeitSType sbWochenarbeitszeitField;
        
        private bool sbWochenarbeitszeitSpecifiedField;
        
        private DienststelleSType dienststelleField;
        
        private bool dienststelleSpecifiedField;
        
        private string dienststelleSitzField;
        
        private string aktenzeichenField;
        
        private System.Nullable<System.DateTime> sbGueltigAbField;
        
        private bool sbGueltigAbSpecifiedField;
        
        private System.Nullable<System.DateTime> sbGueltigBisField;
        
        private bool sbGueltigBisSpecifiedField;
        
        private System.Nullable<System.DateTime> sbAusbildungsbeginnField;
        
        private bool sbAusbildungsbeginnSpecifiedField;
        
        private System.Nullable<System.DateTime> sbAusbildungsendeField;
        
        private bool sbAusbildungsendeSpecifiedField;
        
        /// <remarks/>
        public SBPersonengruppeSType SbPersonengruppe {
            get {
                return this.sbPersonengruppeField;
            }
            set {
                this.sbPersonengruppeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbPersonengruppeSpecified {
            get {
                return this.sbPersonengruppeSpecifiedField;
            }
            set {
                this.sbPersonengruppeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public SBWochenarbeitszeitSType SbWochenarbeitszeit {
            get {
                return this.sbWochenarbeitszeitField;
            }
            set {
                this.sbWochenarbeitszeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbWochenarbeitszeitSpecified {
            get {
                return this.sbWochenarbeitszeitSpecifiedField;
            }
            set {
                this.sbWochenarbeitszeitSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public DienststelleSType Dienststelle {
            get {
                return this.dienststelleField;
            }
            set {
                this.dienststelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DienststelleSpecified {
            get {
                return this.dienststelleSpecifiedField;
            }
            set {
                this.dienststelleSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string DienststelleSitz {
            get {
                return this.dienststelleSitzField;
            }
            set {
                this.dienststelleSitzField = value;
            }
        }
        
        /// <remarks/>
        public string Aktenzeichen {
            get {
                return this.aktenzeichenField;
            }
            set {
                this.aktenzeichenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SbGueltigAb {
            get {
                return this.sbGueltigAbField;
            }
            set {
                this.sbGueltigAbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbGueltigAbSpecified {
            get {
                return this.sbGueltigAbSpecifiedField;
            }
            set {
                this.sbGueltigAbSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SbGueltigBis {
            get {
                return this.sbGueltigBisField;
            }
            set {
                this.sbGueltigBisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbGueltigBisSpecified {
            get {
                return this.sbGueltigBisSpecifiedField;
            }
            set {
                this.sbGueltigBisSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SbAusbildungsbeginn {
            get {
                return this.sbAusbildungsbeginnField;
            }
            set {
                this.sbAusbildungsbeginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbAusbildungsbeginnSpecified {
            get {
                return this.sbAusbildungsbeginnSpecifiedField;
            }
            set {
                this.sbAusbildungsbeginnSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SbAusbildungsende {
            get {
                return this.sbAusbildungsendeField;
            }
            set {
                this.sbAusbildungsendeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbAusbildungsendeSpecified {
            get {
                return this.sbAusbildungsendeSpecifiedField;
            }
            set {
                this.sbAusbildungsendeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung {
        
        private string kostenstellenummerField;
        
        private string kostentraegernummerField;
        
        /// <remarks/>
        public string Kostenstellenummer {
            get {
                return this.kostenstellenummerField;
            }
            set {
                this.kostenstellenummerField = value;
            }
        }
        
        /// <remarks/>
        public string Kostentraegernummer {
            get {
                return this.kostentraegernummerField;
            }
            set {
                this.kostentraegernummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerVwl1 {
        
        private BankverbindungCType bankverbindungField;
        
        private string empfaengerField;
        
        private string vertragsnummerField;
        
        private System.Nullable<decimal> sparbetragField;
        
        private bool sparbetragSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsbeginnField;
        
        private bool zahlungsbeginnSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsendeField;
        
        private bool zahlungsendeSpecifiedField;
        
        /// <remarks/>
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
        
        /// <remarks/>
        public string Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        public string Vertragsnummer {
            get {
                return this.vertragsnummerField;
            }
            set {
                this.vertragsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sparbetrag {
            get {
                return this.sparbetragField;
            }
            set {
                this.sparbetragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SparbetragSpecified {
            get {
                return this.sparbetragSpecifiedField;
            }
            set {
                this.sparbetragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsbeginn {
            get {
                return this.zahlungsbeginnField;
            }
            set {
                this.zahlungsbeginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsbeginnSpecified {
            get {
                return this.zahlungsbeginnSpecifiedField;
            }
            set {
                this.zahlungsbeginnSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsende {
            get {
                return this.zahlungsendeField;
            }
            set {
                this.zahlungsendeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsendeSpecified {
            get {
                return this.zahlungsendeSpecifiedField;
            }
            set {
                this.zahlungsendeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerVwl2 {
        
        private BankverbindungCType bankverbindungField;
        
        private string empfaengerField;
        
        private string vertragsnummerField;
        
        private System.Nullable<decimal> sparbetragField;
        
        private bool sparbetragSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsbeginnField;
        
        private bool zahlungsbeginnSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsendeField;
        
        private bool zahlungsendeSpecifiedField;
        
        /// <remarks/>
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
        
        /// <remarks/>
        public string Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        public string Vertragsnummer {
            get {
                return this.vertragsnummerField;
            }
            set {
                this.vertragsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sparbetrag {
            get {
                return this.sparbetragField;
            }
            set {
                this.sparbetragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SparbetragSpecified {
            get {
                return this.sparbetragSpecifiedField;
            }
            set {
                this.sparbetragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsbeginn {
            get {
                return this.zahlungsbeginnField;
            }
            set {
                this.zahlungsbeginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsbeginnSpecified {
            get {
                return this.zahlungsbeginnSpecifiedField;
            }
            set {
                this.zahlungsbeginnSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsende {
            get {
                return this.zahlungsendeField;
            }
            set {
                this.zahlungsendeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsendeSpecified {
            get {
                return this.zahlungsendeSpecifiedField;
            }
            set {
                this.zahlungsendeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerVwl3 {
        
        private BankverbindungCType bankverbindungField;
        
        private string empfaengerField;
        
        private string vertragsnummerField;
        
        private System.Nullable<decimal> sparbetragField;
        
        private bool sparbetragSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsbeginnField;
        
        private bool zahlungsbeginnSpecifiedField;
        
        private System.Nullable<System.DateTime> zahlungsendeField;
        
        private bool zahlungsendeSpecifiedField;
        
        /// <remarks/>
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
        
        /// <remarks/>
        public string Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        public string Vertragsnummer {
            get {
                return this.vertragsnummerField;
            }
            set {
                this.vertragsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sparbetrag {
            get {
                return this.sparbetragField;
            }
            set {
                this.sparbetragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SparbetragSpecified {
            get {
                return this.sparbetragSpecifiedField;
            }
            set {
                this.sparbetragSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsbeginn {
            get {
                return this.zahlungsbeginnField;
            }
            set {
                this.zahlungsbeginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsbeginnSpecified {
            get {
                return this.zahlungsbeginnSpecifiedField;
            }
            set {
                this.zahlungsbeginnSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsende {
            get {
                return this.zahlungsendeField;
            }
            set {
                this.zahlungsendeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsendeSpecified {
            get {
                return this.zahlungsendeSpecifiedField;
            }
            set {
                this.zahlungsendeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class AdresseCType {
        
        private string strasseHausnummerField;
        
        private string adresszusatzField;
        
        private string postleitzahlField;
        
        private string ortField;
        
        private LaenderkennzeichenSType landField;
        
        private bool landSpecifiedField;
        
        /// <remarks/>
        public string StrasseHausnummer {
            get {
                return this.strasseHausnummerField;
            }
            set {
                this.strasseHausnummerField = value;
            }
        }
        
        /// <remarks/>
        public string Adresszusatz {
            get {
                return this.adresszusatzField;
            }
            set {
                this.adresszusatzField = value;
            }
        }
        
        /// <remarks/>
        public string Postleitzahl {
            get {
                return this.postleitzahlField;
            }
            set {
                this.postleitzahlField = value;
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
        public LaenderkennzeichenSType Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandSpecified {
            get {
                return this.landSpecifiedField;
            }
            set {
                this.landSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class BankverbindungCType {
        
        private string kontoinhaberField;
        
        private string ibanField;
        
        private string bicField;
        
        private string bankleitzahlField;
        
        private string kontonummerField;
        
        /// <remarks/>
        public string Kontoinhaber {
            get {
                return this.kontoinhaberField;
            }
            set {
                this.kontoinhaberField = value;
            }
        }
        
        /// <remarks/>
        public string Iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
            }
        }
        
        /// <remarks/>
        public string Bic {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
            }
        }
        
        /// <remarks/>
        public string Bankleitzahl {
            get {
                return this.bankleitzahlField;
            }
            set {
                this.bankleitzahlField = value;
            }
        }
        
        /// <remarks/>
        public string Kontonummer {
            get {
                return this.kontonummerField;
            }
            set {
                this.kontonummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public partial class KasseCType {
        
        private string betriebsnummerField;
        
        private string nummerField;
        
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
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
    }
}
