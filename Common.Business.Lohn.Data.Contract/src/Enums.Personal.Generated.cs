namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum ArbeitnehmerueberlassungSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum AuszahlungsartSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum AvSchluesselSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum BerufsausbildungSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum BesondereBesteuerungSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum DienststelleSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum GeschlechtSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        W,
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        X,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum HauptbeschaeftigungSType {
        
        /// <remarks/>
        J,
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        Position1_Bestand = J,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        Position2_BeiDemHauptTaetigkeiten = N,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        Position3_Nebenbeschaeftigung = Y,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum KonfessionSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        ev,
        
        /// <remarks/>
        rk,
        
        /// <remarks/>
        ak,
        
        /// <remarks/>
        lt,
        
        /// <remarks/>
        rf,
        
        /// <remarks/>
        fr,
        
        /// <remarks/>
        @is,
        
        /// <remarks/>
        jd,
        
        /// <remarks/>
        fa,
        
        /// <remarks/>
        fb,
        
        /// <remarks/>
        fg,
        
        /// <remarks/>
        fm,
        
        /// <remarks/>
        fs,
        
        /// <remarks/>
        ib,
        
        /// <remarks/>
        il,
        
        /// <remarks/>
        iw,
        
        /// <remarks/>
        jh,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum KvSchluesselSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LaenderkennzeichenSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        AL,
        
        /// <remarks/>
        AND,
        
        /// <remarks/>
        B,
        
        /// <remarks/>
        BG,
        
        /// <remarks/>
        BIH,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        CH,
        
        /// <remarks/>
        CY,
        
        /// <remarks/>
        CZ,
        
        /// <remarks/>
        DK,
        
        /// <remarks/>
        E,
        
        /// <remarks/>
        EST,
        
        /// <remarks/>
        F,
        
        /// <remarks/>
        FIN,
        
        /// <remarks/>
        FL,
        
        /// <remarks/>
        GB,
        
        /// <remarks/>
        GR,
        
        /// <remarks/>
        H,
        
        /// <remarks/>
        HR,
        
        /// <remarks/>
        I,
        
        /// <remarks/>
        IRL,
        
        /// <remarks/>
        IS,
        
        /// <remarks/>
        L,
        
        /// <remarks/>
        LT,
        
        /// <remarks/>
        LV,
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        MC,
        
        /// <remarks/>
        MD,
        
        /// <remarks/>
        MNE,
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        NL,
        
        /// <remarks/>
        NMK,
        
        /// <remarks/>
        P,
        
        /// <remarks/>
        PL,
        
        /// <remarks/>
        RKS,
        
        /// <remarks/>
        RO,
        
        /// <remarks/>
        RSM,
        
        /// <remarks/>
        RUS,
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        SK,
        
        /// <remarks/>
        SLO,
        
        /// <remarks/>
        SRB,
        
        /// <remarks/>
        TR,
        
        /// <remarks/>
        UA,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        DZ,
        
        /// <remarks/>
        ET,
        
        /// <remarks/>
        ETH,
        
        /// <remarks/>
        ER,
        
        /// <remarks/>
        GH,
        
        /// <remarks/>
        EAK,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        WAN,
        
        /// <remarks/>
        TN,
        
        /// <remarks/>
        ZA,
        
        /// <remarks/>
        BR,
        
        /// <remarks/>
        CDN,
        
        /// <remarks/>
        CO,
        
        /// <remarks/>
        C,
        
        /// <remarks/>
        DOM,
        
        /// <remarks/>
        EC,
        
        /// <remarks/>
        MEX,
        
        /// <remarks/>
        PE,
        
        /// <remarks/>
        RA,
        
        /// <remarks/>
        RCH,
        
        /// <remarks/>
        USA,
        
        /// <remarks/>
        YV,
        
        /// <remarks/>
        AFG,
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        AZ,
        
        /// <remarks/>
        BD,
        
        /// <remarks/>
        CL,
        
        /// <remarks/>
        GE,
        
        /// <remarks/>
        IL,
        
        /// <remarks/>
        IND,
        
        /// <remarks/>
        IR,
        
        /// <remarks/>
        IRQ,
        
        /// <remarks/>
        J,
        
        /// <remarks/>
        JOR,
        
        /// <remarks/>
        KZ,
        
        /// <remarks/>
        PK,
        
        /// <remarks/>
        RI,
        
        /// <remarks/>
        RL,
        
        /// <remarks/>
        ROK,
        
        /// <remarks/>
        RP,
        
        /// <remarks/>
        SYR,
        
        /// <remarks/>
        T,
        
        /// <remarks/>
        TJ,
        
        /// <remarks/>
        VN,
        
        /// <remarks/>
        AUS,
        
        /// <remarks/>
        NZ,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LohnsteuerklasseSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum NamenszusatzSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        Bar,
        
        /// <remarks/>
        Baron,
        
        /// <remarks/>
        Baroness,
        
        /// <remarks/>
        Baronesse,
        
        /// <remarks/>
        Baronin,
        
        /// <remarks/>
        Dame,
        
        /// <remarks/>
        Edle,
        
        /// <remarks/>
        Edler,
        
        /// <remarks/>
        Erbgraf,
        
        /// <remarks/>
        Erbgräfin,
        
        /// <remarks/>
        Erbprinz,
        
        /// <remarks/>
        Erbprinzessin,
        
        /// <remarks/>
        Freifrau,
        
        /// <remarks/>
        Freifräulein,
        
        /// <remarks/>
        Freiherr,
        
        /// <remarks/>
        Freiin,
        
        /// <remarks/>
        Frfr,
        
        /// <remarks/>
        Frhr,
        
        /// <remarks/>
        Fst,
        
        /// <remarks/>
        Fstn,
        
        /// <remarks/>
        Fürst,
        
        /// <remarks/>
        Fürstin,
        
        /// <remarks/>
        Gf,
        
        /// <remarks/>
        Gfn,
        
        /// <remarks/>
        Graf,
        
        /// <remarks/>
        Gräfin,
        
        /// <remarks/>
        Großherzog,
        
        /// <remarks/>
        Großherzogin,
        
        /// <remarks/>
        Herzog,
        
        /// <remarks/>
        Herzogin,
        
        /// <remarks/>
        Hzg,
        
        /// <remarks/>
        Hzgn,
        
        /// <remarks/>
        Jonkheer,
        
        /// <remarks/>
        Jonkvrouw,
        
        /// <remarks/>
        Kronprinz,
        
        /// <remarks/>
        Kronprinzessin,
        
        /// <remarks/>
        Landgraf,
        
        /// <remarks/>
        Landgräfin,
        
        /// <remarks/>
        Markgraf,
        
        /// <remarks/>
        Markgräfin,
        
        /// <remarks/>
        Marquis,
        
        /// <remarks/>
        Marquise,
        
        /// <remarks/>
        Prinz,
        
        /// <remarks/>
        Prinzessin,
        
        /// <remarks/>
        Pr,
        
        /// <remarks/>
        Prn,
        
        /// <remarks/>
        Ritter,
        
        /// <remarks/>
        Sir,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PersonengruppeSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("101")]
        Item101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("102")]
        Item102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("103")]
        Item103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("104")]
        Item104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("105")]
        Item105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("106")]
        Item106,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("107")]
        Item107,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("108")]
        Item108,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("109")]
        Item109,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111")]
        Item111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112")]
        Item112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113")]
        Item113,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("114")]
        Item114,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("116")]
        Item116,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("118")]
        Item118,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("119")]
        Item119,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("121")]
        Item121,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("124")]
        Item124,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("190")]
        Item190,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PvSchluesselSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum RvSchluesselSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum SBPersonengruppeSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LohnFirmaLohnprogramm {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LohnFirmaWirtschaftsbereich {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }
}
