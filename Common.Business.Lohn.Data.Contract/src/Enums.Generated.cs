namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum SBWochenarbeitszeitSType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum SchulabschlussSType {
        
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
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum StaatsangehoerigkeitSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423")]
        Item423,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("287")]
        Item287,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("121")]
        Item121,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221")]
        Item221,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("223")]
        Item223,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("320")]
        Item320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("274")]
        Item274,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("323")]
        Item323,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("422")]
        Item422,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("425")]
        Item425,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("225")]
        Item225,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523")]
        Item523,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("324")]
        Item324,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424")]
        Item424,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("460")]
        Item460,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("322")]
        Item322,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("124")]
        Item124,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("330")]
        Item330,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("229")]
        Item229,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("426")]
        Item426,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("326")]
        Item326,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("227")]
        Item227,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327")]
        Item327,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("429")]
        Item429,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("125")]
        Item125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("258")]
        Item258,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("291")]
        Item291,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332")]
        Item332,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("479")]
        Item479,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("411")]
        Item411,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("412")]
        Item412,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334")]
        Item334,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("231")]
        Item231,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("126")]
        Item126,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("000")]
        Item000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333")]
        Item333,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("335")]
        Item335,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("230")]
        Item230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336")]
        Item336,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("337")]
        Item337,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("224")]
        Item224,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("127")]
        Item127,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("126")]
        Item1261,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("526")]
        Item526,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("128")]
        Item128,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("129")]
        Item129,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("236")]
        Item236,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("237")]
        Item237,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("430")]
        Item430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238")]
        Item238,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("340")]
        Item340,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("134")]
        Item134,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("168")]
        Item168,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("345")]
        Item345,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("261")]
        Item261,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("259")]
        Item259,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("328")]
        Item328,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("346")]
        Item346,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("347")]
        Item347,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("436")]
        Item436,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("437")]
        Item437,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("438")]
        Item438,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("439")]
        Item439,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("135")]
        Item135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("136")]
        Item136,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441")]
        Item441,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("137")]
        Item137,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("355")]
        Item355,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442")]
        Item442,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("421")]
        Item421,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445")]
        Item445,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("446")]
        Item446,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("262")]
        Item262,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("348")]
        Item348,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("242")]
        Item242,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444")]
        Item444,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("447")]
        Item447,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("243")]
        Item243,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("450")]
        Item450,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("530")]
        Item530,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("349")]
        Item349,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("244")]
        Item244,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("245")]
        Item245,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("246")]
        Item246,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("434")]
        Item434,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("467")]
        Item467,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("150")]
        Item150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("130")]
        Item130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("351")]
        Item351,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448")]
        Item448,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("449")]
        Item449,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("226")]
        Item226,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("139")]
        Item139,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451")]
        Item451,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("247")]
        Item247,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("248")]
        Item248,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("141")]
        Item141,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("142")]
        Item142,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("143")]
        Item143,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("249")]
        Item249,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("144")]
        Item144,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("256")]
        Item256,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("482")]
        Item482,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454")]
        Item454,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("251")]
        Item251,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("145")]
        Item145,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("252")]
        Item252,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("544")]
        Item544,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("239")]
        Item239,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("253")]
        Item253,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("353")]
        Item353,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("545")]
        Item545,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("146")]
        Item146,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("147")]
        Item147,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("457")]
        Item457,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("140")]
        Item140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("254")]
        Item254,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("427")]
        Item427,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("267")]
        Item267,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531")]
        Item531,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("458")]
        Item458,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("536")]
        Item536,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("354")]
        Item354,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("148")]
        Item148,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("255")]
        Item255,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("232")]
        Item232,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("149")]
        Item149,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("999")]
        Item999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("456")]
        Item456,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("151")]
        Item151,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("461")]
        Item461,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("459")]
        Item459,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("537")]
        Item537,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("357")]
        Item357,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("538")]
        Item538,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("359")]
        Item359,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("361")]
        Item361,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("462")]
        Item462,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("152")]
        Item152,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("153")]
        Item153,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("265")]
        Item265,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("154")]
        Item154,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("160")]
        Item160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524")]
        Item524,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("257")]
        Item257,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("543")]
        Item543,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("156")]
        Item156,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("268")]
        Item268,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("472")]
        Item472,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("157")]
        Item157,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("158")]
        Item158,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("269")]
        Item269,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("170")]
        Item170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("271")]
        Item271,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("272")]
        Item272,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("233")]
        Item233,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("474")]
        Item474,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("155")]
        Item155,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("131")]
        Item131,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("273")]
        Item273,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("161")]
        Item161,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("431")]
        Item431,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("370")]
        Item370,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("366")]
        Item366,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("369")]
        Item369,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("997")]
        Item997,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("263")]
        Item263,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("278")]
        Item278,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("277")]
        Item277,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("364")]
        Item364,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("281")]
        Item281,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("475")]
        Item475,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("470")]
        Item470,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("465")]
        Item465,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("282")]
        Item282,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("476")]
        Item476,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("479")]
        Item4791,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("483")]
        Item483,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("283")]
        Item283,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541")]
        Item541,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("371")]
        Item371,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("284")]
        Item284,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("164")]
        Item164,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("285")]
        Item285,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("163")]
        Item163,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("471")]
        Item471,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("540")]
        Item540,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("286")]
        Item286,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("166")]
        Item166,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("996")]
        Item996,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("165")]
        Item165,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("998")]
        Item998,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("365")]
        Item365,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("477")]
        Item477,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532")]
        Item532,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("167")]
        Item167,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("367")]
        Item367,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("469")]
        Item469,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("368")]
        Item368,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("432")]
        Item432,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("169")]
        Item169,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("289")]
        Item289,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("181")]
        Item181,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum StatuskennzeichenSType {
        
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
    public enum VerguetungsmodellSType {
        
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
    public enum VertragsformSType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lohnportal.example/Lohnportal/Schnittstelle/XMLSchema")]
    public enum VorsatzwortSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        a,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aan de")]
        aande,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aan den")]
        aanden,
        
        /// <remarks/>
        al,
        
        /// <remarks/>
        am,
        
        /// <remarks/>
        an,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("an der")]
        ander,
        
        /// <remarks/>
        auf,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("auf dem")]
        aufdem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("auf der")]
        aufder,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("auf m")]
        aufm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aufm")]
        aufm1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("auff m")]
        auffm,
        
        /// <remarks/>
        aus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aus dem")]
        ausdem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aus den")]
        ausden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aus der")]
        ausder,
        
        /// <remarks/>
        b,
        
        /// <remarks/>
        be,
        
        /// <remarks/>
        bei,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bei der")]
        beider,
        
        /// <remarks/>
        beim,
        
        /// <remarks/>
        ben,
        
        /// <remarks/>
        bey,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bey der")]
        beyder,
        
        /// <remarks/>
        che,
        
        /// <remarks/>
        cid,
        
        /// <remarks/>
        d,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("d.")]
        d1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("d\'")]
        d2,
        
        /// <remarks/>
        da,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("da costa")]
        dacosta,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("da las")]
        dalas,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("da silva")]
        dasilva,
        
        /// <remarks/>
        dal,
        
        /// <remarks/>
        dall,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("dall\'")]
        dall1,
        
        /// <remarks/>
        dalla,
        
        /// <remarks/>
        dalle,
        
        /// <remarks/>
        dallo,
        
        /// <remarks/>
        das,
        
        /// <remarks/>
        de,
        
        /// <remarks/>
        degli,
        
        /// <remarks/>
        dei,
        
        /// <remarks/>
        den,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de l \'")]
        del,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de l\'")]
        del1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de la")]
        dela,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de las")]
        delas,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de le")]
        dele,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de los")]
        delos,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("del")]
        del2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("del coz")]
        delcoz,
        
        /// <remarks/>
        deli,
        
        /// <remarks/>
        dell,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("dell\'")]
        dell1,
        
        /// <remarks/>
        della,
        
        /// <remarks/>
        delle,
        
        /// <remarks/>
        delli,
        
        /// <remarks/>
        dello,
        
        /// <remarks/>
        der,
        
        /// <remarks/>
        des,
        
        /// <remarks/>
        di,
        
        /// <remarks/>
        dit,
        
        /// <remarks/>
        @do,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("do ceu")]
        doceu,
        
        /// <remarks/>
        don,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("don le")]
        donle,
        
        /// <remarks/>
        dos,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("dos santos")]
        dossantos,
        
        /// <remarks/>
        du,
        
        /// <remarks/>
        dy,
        
        /// <remarks/>
        el,
        
        /// <remarks/>
        g,
        
        /// <remarks/>
        gen,
        
        /// <remarks/>
        gil,
        
        /// <remarks/>
        gli,
        
        /// <remarks/>
        grosse,
        
        /// <remarks/>
        große,
        
        /// <remarks/>
        i,
        
        /// <remarks/>
        im,
        
        /// <remarks/>
        @in,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in de")]
        inde,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in den")]
        inden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in der")]
        inder,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in het")]
        inhet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in\'t")]
        @int,
        
        /// <remarks/>
        kl,
        
        /// <remarks/>
        kleine,
        
        /// <remarks/>
        l,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("l.")]
        l1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("l\'")]
        l2,
        
        /// <remarks/>
        la,
        
        /// <remarks/>
        le,
        
        /// <remarks/>
        lee,
        
        /// <remarks/>
        li,
        
        /// <remarks/>
        lo,
        
        /// <remarks/>
        m,
        
        /// <remarks/>
        mc,
        
        /// <remarks/>
        mac,
        
        /// <remarks/>
        n,
        
        /// <remarks/>
        o,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("o\'")]
        o1,
        
        /// <remarks/>
        op,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op de")]
        opde,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op den")]
        opden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op gen")]
        opgen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op het")]
        ophet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op te")]
        opte,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("op ten")]
        opten,
        
        /// <remarks/>
        oude,
        
        /// <remarks/>
        pla,
        
        /// <remarks/>
        pro,
        
        /// <remarks/>
        s,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("st.")]
        st,
        
        /// <remarks/>
        t,
        
        /// <remarks/>
        te,
        
        /// <remarks/>
        ten,
        
        /// <remarks/>
        ter,
        
        /// <remarks/>
        thi,
        
        /// <remarks/>
        tho,
        
        /// <remarks/>
        thom,
        
        /// <remarks/>
        thor,
        
        /// <remarks/>
        thum,
        
        /// <remarks/>
        to,
        
        /// <remarks/>
        tom,
        
        /// <remarks/>
        tor,
        
        /// <remarks/>
        tu,
        
        /// <remarks/>
        tum,
        
        /// <remarks/>
        unten,
        
        /// <remarks/>
        unter,
        
        /// <remarks/>
        unterm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v.")]
        v,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v. d.")]
        vd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v. dem")]
        vdem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v. den")]
        vden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v. der")]
        vder,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v.d.")]
        vd1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v.dem")]
        vdem1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v.den")]
        vden1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("v.der")]
        vder1,
        
        /// <remarks/>
        van,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van de")]
        vande,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van dem")]
        vandem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van den")]
        vanden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van der")]
        vander,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vande")]
        vande1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vandem")]
        vandem1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vanden")]
        vanden1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vander")]
        vander1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van gen")]
        vangen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van het")]
        vanhet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("van t")]
        vant,
        
        /// <remarks/>
        ven,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ven der")]
        vender,
        
        /// <remarks/>
        ver,
        
        /// <remarks/>
        vo,
        
        /// <remarks/>
        vom,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vom und zu")]
        vomundzu,
        
        /// <remarks/>
        von,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von und zu")]
        vonundzu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von und zu der")]
        vonundzuder,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von und zur")]
        vonundzur,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von de")]
        vonde,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von dem")]
        vondem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von den")]
        vonden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von der")]
        vonder,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von la")]
        vonla,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von zu")]
        vonzu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von zum")]
        vonzum,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von zur")]
        vonzur,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vonde")]
        vonde1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vonden")]
        vonden1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vondem")]
        vondem1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vonder")]
        vonder1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von einem")]
        voneinem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("von mast")]
        vonmast,
        
        /// <remarks/>
        vor,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vor dem")]
        vordem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vor den")]
        vorden,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vor der")]
        vorder,
        
        /// <remarks/>
        vorm,
        
        /// <remarks/>
        vorn,
        
        /// <remarks/>
        y,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("y del")]
        ydel,
        
        /// <remarks/>
        zu,
        
        /// <remarks/>
        zum,
        
        /// <remarks/>
        zur,
    }
}
