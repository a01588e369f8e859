namespace frwsys.GarveRo {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultAnniDRAP {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private int[] listaAnniDRAPField;
        
        private string messaggioField;
        
        /// <remarks/>
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("int", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public int[] ListaAnniDRAP {
            get {
                return this.listaAnniDRAPField;
            }
            set {
                this.listaAnniDRAPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Messaggio {
            get {
                return this.messaggioField;
            }
            set {
                this.messaggioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ServerMx {
        
        private string adminServerField;
        
        private int iDServerField;
        
        private bool iDServerFieldSpecified;
        
        private int idDataCenterField;
        
        private bool idDataCenterFieldSpecified;
        
        private string nomeServerField;
        
        private string pwdServerField;
        
        private string usoField;
        
        private string wsHostPrivField;
        
        private string wsHostPubbField;
        
        private string wsPortaPrivField;
        
        private string wsPortaPubbField;
        
        private string wsProtocolloPrivField;
        
        private string wsProtocolloPubbField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdminServer {
            get {
                return this.adminServerField;
            }
            set {
                this.adminServerField = value;
            }
        }
        
        /// <remarks/>
        public int IDServer {
            get {
                return this.iDServerField;
            }
            set {
                this.iDServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDServerSpecified {
            get {
                return this.iDServerFieldSpecified;
            }
            set {
                this.iDServerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IdDataCenter {
            get {
                return this.idDataCenterField;
            }
            set {
                this.idDataCenterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDataCenterSpecified {
            get {
                return this.idDataCenterFieldSpecified;
            }
            set {
                this.idDataCenterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeServer {
            get {
                return this.nomeServerField;
            }
            set {
                this.nomeServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PwdServer {
            get {
                return this.pwdServerField;
            }
            set {
                this.pwdServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Uso {
            get {
                return this.usoField;
            }
            set {
                this.usoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsHostPriv {
            get {
                return this.wsHostPrivField;
            }
            set {
                this.wsHostPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsHostPubb {
            get {
                return this.wsHostPubbField;
            }
            set {
                this.wsHostPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsPortaPriv {
            get {
                return this.wsPortaPrivField;
            }
            set {
                this.wsPortaPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsPortaPubb {
            get {
                return this.wsPortaPubbField;
            }
            set {
                this.wsPortaPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsProtocolloPriv {
            get {
                return this.wsProtocolloPrivField;
            }
            set {
                this.wsProtocolloPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsProtocolloPubb {
            get {
                return this.wsProtocolloPubbField;
            }
            set {
                this.wsProtocolloPubbField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultGetServerMx {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        private ServerMx serverMxField;
        
        /// <remarks/>
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ServerMx ServerMx {
            get {
                return this.serverMxField;
            }
            set {
                this.serverMxField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultMxServerIni {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        private MxServerIniMx mxServerIniMxField;
        
        /// <remarks/>
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MxServerIniMx mxServerIniMx {
            get {
                return this.mxServerIniMxField;
            }
            set {
                this.mxServerIniMxField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class MxServerIniMx {
        
        private string descServiceField;
        
        private string dirCertField;
        
        private bool encryptedField;
        
        private bool encryptedFieldSpecified;
        
        private int iDInstField;
        
        private bool iDInstFieldSpecified;
        
        private string iPAddressPrivField;
        
        private string iPAddressPubbField;
        
        private int idServerField;
        
        private bool idServerFieldSpecified;
        
        private string logDirField;
        
        private int logLevelField;
        
        private bool logLevelFieldSpecified;
        
        private string loginField;
        
        private int maxConnField;
        
        private bool maxConnFieldSpecified;
        
        private int portaAmmField;
        
        private bool portaAmmFieldSpecified;
        
        private int portaPrivField;
        
        private bool portaPrivFieldSpecified;
        
        private int portaPubbField;
        
        private bool portaPubbFieldSpecified;
        
        private string serviceIDField;
        
        private string userDomainField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DescService {
            get {
                return this.descServiceField;
            }
            set {
                this.descServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirCert {
            get {
                return this.dirCertField;
            }
            set {
                this.dirCertField = value;
            }
        }
        
        /// <remarks/>
        public bool Encrypted {
            get {
                return this.encryptedField;
            }
            set {
                this.encryptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptedSpecified {
            get {
                return this.encryptedFieldSpecified;
            }
            set {
                this.encryptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IDInst {
            get {
                return this.iDInstField;
            }
            set {
                this.iDInstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDInstSpecified {
            get {
                return this.iDInstFieldSpecified;
            }
            set {
                this.iDInstFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPAddressPriv {
            get {
                return this.iPAddressPrivField;
            }
            set {
                this.iPAddressPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPAddressPubb {
            get {
                return this.iPAddressPubbField;
            }
            set {
                this.iPAddressPubbField = value;
            }
        }
        
        /// <remarks/>
        public int IdServer {
            get {
                return this.idServerField;
            }
            set {
                this.idServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdServerSpecified {
            get {
                return this.idServerFieldSpecified;
            }
            set {
                this.idServerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LogDir {
            get {
                return this.logDirField;
            }
            set {
                this.logDirField = value;
            }
        }
        
        /// <remarks/>
        public int LogLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LogLevelSpecified {
            get {
                return this.logLevelFieldSpecified;
            }
            set {
                this.logLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        /// <remarks/>
        public int MaxConn {
            get {
                return this.maxConnField;
            }
            set {
                this.maxConnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxConnSpecified {
            get {
                return this.maxConnFieldSpecified;
            }
            set {
                this.maxConnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int PortaAmm {
            get {
                return this.portaAmmField;
            }
            set {
                this.portaAmmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaAmmSpecified {
            get {
                return this.portaAmmFieldSpecified;
            }
            set {
                this.portaAmmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int PortaPriv {
            get {
                return this.portaPrivField;
            }
            set {
                this.portaPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaPrivSpecified {
            get {
                return this.portaPrivFieldSpecified;
            }
            set {
                this.portaPrivFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int PortaPubb {
            get {
                return this.portaPubbField;
            }
            set {
                this.portaPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaPubbSpecified {
            get {
                return this.portaPubbFieldSpecified;
            }
            set {
                this.portaPubbFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserDomain {
            get {
                return this.userDomainField;
            }
            set {
                this.userDomainField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class DataCenterMx {
        
        private string descrizioneField;
        
        private string emailAddrDestField;
        
        private string emailAddrMittField;
        
        private string nomeField;
        
        private string nomeServerPrivField;
        
        private string nomeServerPubbField;
        
        private int portaServerPrivField;
        
        private bool portaServerPrivFieldSpecified;
        
        private int portaServerPubbField;
        
        private bool portaServerPubbFieldSpecified;
        
        private string protocolloServerPrivField;
        
        private string protocolloServerPubbField;
        
        private string sMTPPwdField;
        
        private string sMTPServerField;
        
        private string sMTPUserField;
        
        private string testoFissoEmaiBackupField;
        
        private int timeOutTokenField;
        
        private bool timeOutTokenFieldSpecified;
        
        private string wsHostPrivField;
        
        private string wsHostPubbField;
        
        private int wsPortaPrivField;
        
        private bool wsPortaPrivFieldSpecified;
        
        private int wsPortaPubbField;
        
        private bool wsPortaPubbFieldSpecified;
        
        private string wsProtocolloPrivField;
        
        private string wsProtocolloPubbField;
        
        private string urlpassmobileField;
        
        private string urlpredeskField;
        
        private string urlwebdeskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmailAddrDest {
            get {
                return this.emailAddrDestField;
            }
            set {
                this.emailAddrDestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmailAddrMitt {
            get {
                return this.emailAddrMittField;
            }
            set {
                this.emailAddrMittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeServerPriv {
            get {
                return this.nomeServerPrivField;
            }
            set {
                this.nomeServerPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeServerPubb {
            get {
                return this.nomeServerPubbField;
            }
            set {
                this.nomeServerPubbField = value;
            }
        }
        
        /// <remarks/>
        public int PortaServerPriv {
            get {
                return this.portaServerPrivField;
            }
            set {
                this.portaServerPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaServerPrivSpecified {
            get {
                return this.portaServerPrivFieldSpecified;
            }
            set {
                this.portaServerPrivFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int PortaServerPubb {
            get {
                return this.portaServerPubbField;
            }
            set {
                this.portaServerPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaServerPubbSpecified {
            get {
                return this.portaServerPubbFieldSpecified;
            }
            set {
                this.portaServerPubbFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProtocolloServerPriv {
            get {
                return this.protocolloServerPrivField;
            }
            set {
                this.protocolloServerPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProtocolloServerPubb {
            get {
                return this.protocolloServerPubbField;
            }
            set {
                this.protocolloServerPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SMTPPwd {
            get {
                return this.sMTPPwdField;
            }
            set {
                this.sMTPPwdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SMTPServer {
            get {
                return this.sMTPServerField;
            }
            set {
                this.sMTPServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SMTPUser {
            get {
                return this.sMTPUserField;
            }
            set {
                this.sMTPUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TestoFissoEmaiBackup {
            get {
                return this.testoFissoEmaiBackupField;
            }
            set {
                this.testoFissoEmaiBackupField = value;
            }
        }
        
        /// <remarks/>
        public int TimeOutToken {
            get {
                return this.timeOutTokenField;
            }
            set {
                this.timeOutTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeOutTokenSpecified {
            get {
                return this.timeOutTokenFieldSpecified;
            }
            set {
                this.timeOutTokenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsHostPriv {
            get {
                return this.wsHostPrivField;
            }
            set {
                this.wsHostPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsHostPubb {
            get {
                return this.wsHostPubbField;
            }
            set {
                this.wsHostPubbField = value;
            }
        }
        
        /// <remarks/>
        public int WsPortaPriv {
            get {
                return this.wsPortaPrivField;
            }
            set {
                this.wsPortaPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WsPortaPrivSpecified {
            get {
                return this.wsPortaPrivFieldSpecified;
            }
            set {
                this.wsPortaPrivFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int WsPortaPubb {
            get {
                return this.wsPortaPubbField;
            }
            set {
                this.wsPortaPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WsPortaPubbSpecified {
            get {
                return this.wsPortaPubbFieldSpecified;
            }
            set {
                this.wsPortaPubbFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsProtocolloPriv {
            get {
                return this.wsProtocolloPrivField;
            }
            set {
                this.wsProtocolloPrivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WsProtocolloPubb {
            get {
                return this.wsProtocolloPubbField;
            }
            set {
                this.wsProtocolloPubbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string urlpassmobile {
            get {
                return this.urlpassmobileField;
            }
            set {
                this.urlpassmobileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string urlpredesk {
            get {
                return this.urlpredeskField;
            }
            set {
                this.urlpredeskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string urlwebdesk {
            get {
                return this.urlwebdeskField;
            }
            set {
                this.urlwebdeskField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ClienteMx {
        
        private string cAPField;
        
        private string cittaField;
        
        private string contattoField;
        
        private string dominioClienteField;
        
        private string emailField;
        
        private string faxField;
        
        private int gGDataScadenzaAutomaticaField;
        
        private bool gGDataScadenzaAutomaticaFieldSpecified;
        
        private int gGPreavvisoModificaPWDField;
        
        private bool gGPreavvisoModificaPWDFieldSpecified;
        
        private int gGValiditaPWDField;
        
        private bool gGValiditaPWDFieldSpecified;
        
        private string gruppoSOField;
        
        private int iDClienteField;
        
        private bool iDClienteFieldSpecified;
        
        private string indirizzoField;
        
        private string ragSocField;
        
        private string telefonoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CAP {
            get {
                return this.cAPField;
            }
            set {
                this.cAPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Citta {
            get {
                return this.cittaField;
            }
            set {
                this.cittaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Contatto {
            get {
                return this.contattoField;
            }
            set {
                this.contattoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DominioCliente {
            get {
                return this.dominioClienteField;
            }
            set {
                this.dominioClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public int GGDataScadenzaAutomatica {
            get {
                return this.gGDataScadenzaAutomaticaField;
            }
            set {
                this.gGDataScadenzaAutomaticaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GGDataScadenzaAutomaticaSpecified {
            get {
                return this.gGDataScadenzaAutomaticaFieldSpecified;
            }
            set {
                this.gGDataScadenzaAutomaticaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int GGPreavvisoModificaPWD {
            get {
                return this.gGPreavvisoModificaPWDField;
            }
            set {
                this.gGPreavvisoModificaPWDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GGPreavvisoModificaPWDSpecified {
            get {
                return this.gGPreavvisoModificaPWDFieldSpecified;
            }
            set {
                this.gGPreavvisoModificaPWDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int GGValiditaPWD {
            get {
                return this.gGValiditaPWDField;
            }
            set {
                this.gGValiditaPWDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GGValiditaPWDSpecified {
            get {
                return this.gGValiditaPWDFieldSpecified;
            }
            set {
                this.gGValiditaPWDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GruppoSO {
            get {
                return this.gruppoSOField;
            }
            set {
                this.gruppoSOField = value;
            }
        }
        
        /// <remarks/>
        public int IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDClienteSpecified {
            get {
                return this.iDClienteFieldSpecified;
            }
            set {
                this.iDClienteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Indirizzo {
            get {
                return this.indirizzoField;
            }
            set {
                this.indirizzoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RagSoc {
            get {
                return this.ragSocField;
            }
            set {
                this.ragSocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Telefono {
            get {
                return this.telefonoField;
            }
            set {
                this.telefonoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultParametriMx {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        private ClienteMx clienteMxField;
        
        private ConfInstIniMx confInstIniMxField;
        
        private DataCenterMx dataCenterMxField;
        
        private InstallazioneMX installazioneMXField;
        
        private MxServerIniMx mxServerIniMxField;
        
        private VersioneMx versioneMxField;
        
        /// <remarks/>
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ClienteMx clienteMx {
            get {
                return this.clienteMxField;
            }
            set {
                this.clienteMxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ConfInstIniMx confInstIniMx {
            get {
                return this.confInstIniMxField;
            }
            set {
                this.confInstIniMxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DataCenterMx dataCenterMx {
            get {
                return this.dataCenterMxField;
            }
            set {
                this.dataCenterMxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InstallazioneMX installazioneMX {
            get {
                return this.installazioneMXField;
            }
            set {
                this.installazioneMXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MxServerIniMx mxServerIniMx {
            get {
                return this.mxServerIniMxField;
            }
            set {
                this.mxServerIniMxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VersioneMx versioneMx {
            get {
                return this.versioneMxField;
            }
            set {
                this.versioneMxField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/GarveRoSharedClasses.Models")]
    public partial class UtentiConLoginFallite {
        
        private System.Nullable<int> iDUserMexalField;
        
        private bool iDUserMexalFieldSpecified;
        
        private int tentativiErratiField;
        
        private bool tentativiErratiFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDUserMexal {
            get {
                return this.iDUserMexalField;
            }
            set {
                this.iDUserMexalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDUserMexalSpecified {
            get {
                return this.iDUserMexalFieldSpecified;
            }
            set {
                this.iDUserMexalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int TentativiErrati {
            get {
                return this.tentativiErratiField;
            }
            set {
                this.tentativiErratiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TentativiErratiSpecified {
            get {
                return this.tentativiErratiFieldSpecified;
            }
            set {
                this.tentativiErratiFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/GarveRoSharedClasses.Models")]
    public partial class UtentiMx {
        
        private string hash1Field;
        
        private string hash2Field;
        
        private int iDUserMexalField;
        
        private bool iDUserMexalFieldSpecified;
        
        private string passwdField;
        
        private string scadenzaPasswordField;
        
        private string scadenzaUtenteField;
        
        private int sospesoField;
        
        private bool sospesoFieldSpecified;
        
        private string tipoField;
        
        private string userNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Hash1 {
            get {
                return this.hash1Field;
            }
            set {
                this.hash1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Hash2 {
            get {
                return this.hash2Field;
            }
            set {
                this.hash2Field = value;
            }
        }
        
        /// <remarks/>
        public int IDUserMexal {
            get {
                return this.iDUserMexalField;
            }
            set {
                this.iDUserMexalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDUserMexalSpecified {
            get {
                return this.iDUserMexalFieldSpecified;
            }
            set {
                this.iDUserMexalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Passwd {
            get {
                return this.passwdField;
            }
            set {
                this.passwdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScadenzaPassword {
            get {
                return this.scadenzaPasswordField;
            }
            set {
                this.scadenzaPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScadenzaUtente {
            get {
                return this.scadenzaUtenteField;
            }
            set {
                this.scadenzaUtenteField = value;
            }
        }
        
        /// <remarks/>
        public int Sospeso {
            get {
                return this.sospesoField;
            }
            set {
                this.sospesoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SospesoSpecified {
            get {
                return this.sospesoFieldSpecified;
            }
            set {
                this.sospesoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
}
