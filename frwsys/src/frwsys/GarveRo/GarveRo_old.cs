namespace frwsys.GarveRo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultGetAspToken {
        
        private string aziendaField;
        
        private int iDClienteField;
        
        private bool iDClienteFieldSpecified;
        
        private int iDComandoField;
        
        private bool iDComandoFieldSpecified;
        
        private int iDGruppoField;
        
        private bool iDGruppoFieldSpecified;
        
        private int iDInstallazioneField;
        
        private bool iDInstallazioneFieldSpecified;
        
        private string userNameField;
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string logField;
        
        private string tempoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Azienda {
            get {
                return this.aziendaField;
            }
            set {
                this.aziendaField = value;
            }
        }
        
        public int IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDClienteSpecified {
            get {
                return this.iDClienteFieldSpecified;
            }
            set {
                this.iDClienteFieldSpecified = value;
            }
        }
        
        public int IDComando {
            get {
                return this.iDComandoField;
            }
            set {
                this.iDComandoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDComandoSpecified {
            get {
                return this.iDComandoFieldSpecified;
            }
            set {
                this.iDComandoFieldSpecified = value;
            }
        }
        
        public int IDGruppo {
            get {
                return this.iDGruppoField;
            }
            set {
                this.iDGruppoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDGruppoSpecified {
            get {
                return this.iDGruppoFieldSpecified;
            }
            set {
                this.iDGruppoFieldSpecified = value;
            }
        }
        
        public int IDInstallazione {
            get {
                return this.iDInstallazioneField;
            }
            set {
                this.iDInstallazioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDInstallazioneSpecified {
            get {
                return this.iDInstallazioneFieldSpecified;
            }
            set {
                this.iDInstallazioneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public bool esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tempo {
            get {
                return this.tempoField;
            }
            set {
                this.tempoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ResultBurnToken {
        
        private ConfInstIniMx confInstIniMxField;
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private InstallazioneMX installazioneMXField;
        
        private string logField;
        
        private UtenteMexal utenteMxField;
        
        private VersioneMx versioneMxField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ConfInstIniMx confInstIniMx {
            get {
                return this.confInstIniMxField;
            }
            set {
                this.confInstIniMxField = value;
            }
        }
        
        public bool esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InstallazioneMX installazioneMX {
            get {
                return this.installazioneMXField;
            }
            set {
                this.installazioneMXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public UtenteMexal utenteMx {
            get {
                return this.utenteMxField;
            }
            set {
                this.utenteMxField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class ConfInstIniMx {
        
        private int iDInstallazioneField;
        
        private bool iDInstallazioneFieldSpecified;
        
        private string replicaAddrAsincDBField;
        
        private int replicaAsincronoDBField;
        
        private bool replicaAsincronoDBFieldSpecified;
        
        private int replicaMaxElementiBOField;
        
        private bool replicaMaxElementiBOFieldSpecified;
        
        private string replicaODBCDriverField;
        
        private int replicaPortAsincDBField;
        
        private bool replicaPortAsincDBFieldSpecified;
        
        private int replicaPortServerField;
        
        private bool replicaPortServerFieldSpecified;
        
        private string replicaPwdField;
        
        private string replicaServerField;
        
        private string replicaTipoDBField;
        
        private string replicaUtenteField;
        
        public int IDInstallazione {
            get {
                return this.iDInstallazioneField;
            }
            set {
                this.iDInstallazioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDInstallazioneSpecified {
            get {
                return this.iDInstallazioneFieldSpecified;
            }
            set {
                this.iDInstallazioneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaAddrAsincDB {
            get {
                return this.replicaAddrAsincDBField;
            }
            set {
                this.replicaAddrAsincDBField = value;
            }
        }
        
        public int ReplicaAsincronoDB {
            get {
                return this.replicaAsincronoDBField;
            }
            set {
                this.replicaAsincronoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicaAsincronoDBSpecified {
            get {
                return this.replicaAsincronoDBFieldSpecified;
            }
            set {
                this.replicaAsincronoDBFieldSpecified = value;
            }
        }
        
        public int ReplicaMaxElementiBO {
            get {
                return this.replicaMaxElementiBOField;
            }
            set {
                this.replicaMaxElementiBOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicaMaxElementiBOSpecified {
            get {
                return this.replicaMaxElementiBOFieldSpecified;
            }
            set {
                this.replicaMaxElementiBOFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaODBCDriver {
            get {
                return this.replicaODBCDriverField;
            }
            set {
                this.replicaODBCDriverField = value;
            }
        }
        
        public int ReplicaPortAsincDB {
            get {
                return this.replicaPortAsincDBField;
            }
            set {
                this.replicaPortAsincDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicaPortAsincDBSpecified {
            get {
                return this.replicaPortAsincDBFieldSpecified;
            }
            set {
                this.replicaPortAsincDBFieldSpecified = value;
            }
        }
        
        public int ReplicaPortServer {
            get {
                return this.replicaPortServerField;
            }
            set {
                this.replicaPortServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicaPortServerSpecified {
            get {
                return this.replicaPortServerFieldSpecified;
            }
            set {
                this.replicaPortServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaPwd {
            get {
                return this.replicaPwdField;
            }
            set {
                this.replicaPwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaServer {
            get {
                return this.replicaServerField;
            }
            set {
                this.replicaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaTipoDB {
            get {
                return this.replicaTipoDBField;
            }
            set {
                this.replicaTipoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaUtente {
            get {
                return this.replicaUtenteField;
            }
            set {
                this.replicaUtenteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class InstallazioneMX {
        
        private string aDPField;
        
        private string aDPBBODBCDriverField;
        
        private int aDPBBPortaServerField;
        
        private bool aDPBBPortaServerFieldSpecified;
        
        private string aDPBBPwdField;
        
        private string aDPBBServerField;
        
        private string aDPBBTipoDBField;
        
        private string aDPBBUtenteField;
        
        private string aggAbilitatoField;
        
        private string aggInCorsoField;
        
        private string aggInternoField;
        
        private string aziendaCopiaDRField;
        
        private string ccField;
        
        private string codServiceField;
        
        private string dBMirrorODBCDriverField;
        
        private int dBMirrorPortaServerField;
        
        private bool dBMirrorPortaServerFieldSpecified;
        
        private string dBMirrorPwdField;
        
        private string dBMirrorServerField;
        
        private string dBMirrorTipoDBField;
        
        private string dBMirrorUtenteField;
        
        private string descrizioneField;
        
        private string descrizioneExtField;
        
        private string dirBackupField;
        
        private string dirCOPASField;
        
        private string dirDatiField;
        
        private string dirDrapField;
        
        private string dirExportADField;
        
        private string dirPdrField;
        
        private string iDClienteField;
        
        private int iDVersioneField;
        
        private bool iDVersioneFieldSpecified;
        
        private string mxDvODBCDriverField;
        
        private int mxDvPortaServerField;
        
        private bool mxDvPortaServerFieldSpecified;
        
        private string mxDvPwdField;
        
        private string mxDvServerField;
        
        private string mxDvTipoDBField;
        
        private string mxDvUtenteField;
        
        private string nomeAmministratoreField;
        
        private string nomeIntestatatrioLic_1Field;
        
        private string nomeIntestatatrioLic_2Field;
        
        private string nomeIntestatatrioLic_3Field;
        
        private string nomeIntestatatrioLic_4Field;
        
        private int numMaxLoginErratiField;
        
        private bool numMaxLoginErratiFieldSpecified;
        
        private string piCfIntestatarioLic_1Field;
        
        private string piCfIntestatarioLic_2Field;
        
        private string piCfIntestatarioLic_3Field;
        
        private string piCfIntestatarioLic_4Field;
        
        private string quotaDiscoDatiMxDvField;
        
        private string quotaDiscoDatiUtenteField;
        
        private string replicaODBCDriverField;
        
        private string replicaPortaServerField;
        
        private string replicaPwdField;
        
        private string replicaServerField;
        
        private string replicaTipoDBField;
        
        private string replicaUtenteField;
        
        private string statoAggField;
        
        private int tspField;
        
        private bool tspFieldSpecified;
        
        private string contatoridpField;
        
        private bool isPwdCaseSensitiveField;
        
        private bool isPwdCaseSensitiveFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADP {
            get {
                return this.aDPField;
            }
            set {
                this.aDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADPBBODBCDriver {
            get {
                return this.aDPBBODBCDriverField;
            }
            set {
                this.aDPBBODBCDriverField = value;
            }
        }
        
        public int ADPBBPortaServer {
            get {
                return this.aDPBBPortaServerField;
            }
            set {
                this.aDPBBPortaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADPBBPortaServerSpecified {
            get {
                return this.aDPBBPortaServerFieldSpecified;
            }
            set {
                this.aDPBBPortaServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADPBBPwd {
            get {
                return this.aDPBBPwdField;
            }
            set {
                this.aDPBBPwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADPBBServer {
            get {
                return this.aDPBBServerField;
            }
            set {
                this.aDPBBServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADPBBTipoDB {
            get {
                return this.aDPBBTipoDBField;
            }
            set {
                this.aDPBBTipoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADPBBUtente {
            get {
                return this.aDPBBUtenteField;
            }
            set {
                this.aDPBBUtenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AggAbilitato {
            get {
                return this.aggAbilitatoField;
            }
            set {
                this.aggAbilitatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AggInCorso {
            get {
                return this.aggInCorsoField;
            }
            set {
                this.aggInCorsoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AggInterno {
            get {
                return this.aggInternoField;
            }
            set {
                this.aggInternoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AziendaCopiaDR {
            get {
                return this.aziendaCopiaDRField;
            }
            set {
                this.aziendaCopiaDRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CC {
            get {
                return this.ccField;
            }
            set {
                this.ccField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodService {
            get {
                return this.codServiceField;
            }
            set {
                this.codServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DBMirrorODBCDriver {
            get {
                return this.dBMirrorODBCDriverField;
            }
            set {
                this.dBMirrorODBCDriverField = value;
            }
        }
        
        public int DBMirrorPortaServer {
            get {
                return this.dBMirrorPortaServerField;
            }
            set {
                this.dBMirrorPortaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DBMirrorPortaServerSpecified {
            get {
                return this.dBMirrorPortaServerFieldSpecified;
            }
            set {
                this.dBMirrorPortaServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DBMirrorPwd {
            get {
                return this.dBMirrorPwdField;
            }
            set {
                this.dBMirrorPwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DBMirrorServer {
            get {
                return this.dBMirrorServerField;
            }
            set {
                this.dBMirrorServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DBMirrorTipoDB {
            get {
                return this.dBMirrorTipoDBField;
            }
            set {
                this.dBMirrorTipoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DBMirrorUtente {
            get {
                return this.dBMirrorUtenteField;
            }
            set {
                this.dBMirrorUtenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DescrizioneExt {
            get {
                return this.descrizioneExtField;
            }
            set {
                this.descrizioneExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirBackup {
            get {
                return this.dirBackupField;
            }
            set {
                this.dirBackupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirCOPAS {
            get {
                return this.dirCOPASField;
            }
            set {
                this.dirCOPASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirDati {
            get {
                return this.dirDatiField;
            }
            set {
                this.dirDatiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirDrap {
            get {
                return this.dirDrapField;
            }
            set {
                this.dirDrapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirExportAD {
            get {
                return this.dirExportADField;
            }
            set {
                this.dirExportADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirPdr {
            get {
                return this.dirPdrField;
            }
            set {
                this.dirPdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
        
        public int IDVersione {
            get {
                return this.iDVersioneField;
            }
            set {
                this.iDVersioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDVersioneSpecified {
            get {
                return this.iDVersioneFieldSpecified;
            }
            set {
                this.iDVersioneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MxDvODBCDriver {
            get {
                return this.mxDvODBCDriverField;
            }
            set {
                this.mxDvODBCDriverField = value;
            }
        }
        
        public int MxDvPortaServer {
            get {
                return this.mxDvPortaServerField;
            }
            set {
                this.mxDvPortaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MxDvPortaServerSpecified {
            get {
                return this.mxDvPortaServerFieldSpecified;
            }
            set {
                this.mxDvPortaServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MxDvPwd {
            get {
                return this.mxDvPwdField;
            }
            set {
                this.mxDvPwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MxDvServer {
            get {
                return this.mxDvServerField;
            }
            set {
                this.mxDvServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MxDvTipoDB {
            get {
                return this.mxDvTipoDBField;
            }
            set {
                this.mxDvTipoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MxDvUtente {
            get {
                return this.mxDvUtenteField;
            }
            set {
                this.mxDvUtenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeAmministratore {
            get {
                return this.nomeAmministratoreField;
            }
            set {
                this.nomeAmministratoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeIntestatatrioLic_1 {
            get {
                return this.nomeIntestatatrioLic_1Field;
            }
            set {
                this.nomeIntestatatrioLic_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeIntestatatrioLic_2 {
            get {
                return this.nomeIntestatatrioLic_2Field;
            }
            set {
                this.nomeIntestatatrioLic_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeIntestatatrioLic_3 {
            get {
                return this.nomeIntestatatrioLic_3Field;
            }
            set {
                this.nomeIntestatatrioLic_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeIntestatatrioLic_4 {
            get {
                return this.nomeIntestatatrioLic_4Field;
            }
            set {
                this.nomeIntestatatrioLic_4Field = value;
            }
        }
        
        public int NumMaxLoginErrati {
            get {
                return this.numMaxLoginErratiField;
            }
            set {
                this.numMaxLoginErratiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumMaxLoginErratiSpecified {
            get {
                return this.numMaxLoginErratiFieldSpecified;
            }
            set {
                this.numMaxLoginErratiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PiCfIntestatarioLic_1 {
            get {
                return this.piCfIntestatarioLic_1Field;
            }
            set {
                this.piCfIntestatarioLic_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PiCfIntestatarioLic_2 {
            get {
                return this.piCfIntestatarioLic_2Field;
            }
            set {
                this.piCfIntestatarioLic_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PiCfIntestatarioLic_3 {
            get {
                return this.piCfIntestatarioLic_3Field;
            }
            set {
                this.piCfIntestatarioLic_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PiCfIntestatarioLic_4 {
            get {
                return this.piCfIntestatarioLic_4Field;
            }
            set {
                this.piCfIntestatarioLic_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QuotaDiscoDatiMxDv {
            get {
                return this.quotaDiscoDatiMxDvField;
            }
            set {
                this.quotaDiscoDatiMxDvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QuotaDiscoDatiUtente {
            get {
                return this.quotaDiscoDatiUtenteField;
            }
            set {
                this.quotaDiscoDatiUtenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaODBCDriver {
            get {
                return this.replicaODBCDriverField;
            }
            set {
                this.replicaODBCDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaPortaServer {
            get {
                return this.replicaPortaServerField;
            }
            set {
                this.replicaPortaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaPwd {
            get {
                return this.replicaPwdField;
            }
            set {
                this.replicaPwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaServer {
            get {
                return this.replicaServerField;
            }
            set {
                this.replicaServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaTipoDB {
            get {
                return this.replicaTipoDBField;
            }
            set {
                this.replicaTipoDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReplicaUtente {
            get {
                return this.replicaUtenteField;
            }
            set {
                this.replicaUtenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StatoAgg {
            get {
                return this.statoAggField;
            }
            set {
                this.statoAggField = value;
            }
        }
        
        public int Tsp {
            get {
                return this.tspField;
            }
            set {
                this.tspField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TspSpecified {
            get {
                return this.tspFieldSpecified;
            }
            set {
                this.tspFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string contatoridp {
            get {
                return this.contatoridpField;
            }
            set {
                this.contatoridpField = value;
            }
        }
        
        public bool isPwdCaseSensitive {
            get {
                return this.isPwdCaseSensitiveField;
            }
            set {
                this.isPwdCaseSensitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPwdCaseSensitiveSpecified {
            get {
                return this.isPwdCaseSensitiveFieldSpecified;
            }
            set {
                this.isPwdCaseSensitiveFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class UtenteMexal {
        
        private string hash1Field;
        
        private string hash2Field;
        
        private int iDClienteField;
        
        private bool iDClienteFieldSpecified;
        
        private int iDUserField;
        
        private bool iDUserFieldSpecified;
        
        private int iDUserMexalField;
        
        private bool iDUserMexalFieldSpecified;
        
        private bool isSospesoField;
        
        private bool isSospesoFieldSpecified;
        
        private string passwordField;
        
        private int tentativiErratiField;
        
        private bool tentativiErratiFieldSpecified;
        
        private string tipoField;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Hash1 {
            get {
                return this.hash1Field;
            }
            set {
                this.hash1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Hash2 {
            get {
                return this.hash2Field;
            }
            set {
                this.hash2Field = value;
            }
        }
        
        public int IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDClienteSpecified {
            get {
                return this.iDClienteFieldSpecified;
            }
            set {
                this.iDClienteFieldSpecified = value;
            }
        }
        
        public int IDUser {
            get {
                return this.iDUserField;
            }
            set {
                this.iDUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDUserSpecified {
            get {
                return this.iDUserFieldSpecified;
            }
            set {
                this.iDUserFieldSpecified = value;
            }
        }
        
        public int IDUserMexal {
            get {
                return this.iDUserMexalField;
            }
            set {
                this.iDUserMexalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDUserMexalSpecified {
            get {
                return this.iDUserMexalFieldSpecified;
            }
            set {
                this.iDUserMexalFieldSpecified = value;
            }
        }
        
        public bool IsSospeso {
            get {
                return this.isSospesoField;
            }
            set {
                this.isSospesoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSospesoSpecified {
            get {
                return this.isSospesoFieldSpecified;
            }
            set {
                this.isSospesoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public int TentativiErrati {
            get {
                return this.tentativiErratiField;
            }
            set {
                this.tentativiErratiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TentativiErratiSpecified {
            get {
                return this.tentativiErratiFieldSpecified;
            }
            set {
                this.tentativiErratiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    public partial class VersioneMx {
        
        private string codVersioneField;
        
        private string descVersioneField;
        
        private string dirprogField;
        
        private string idversioneField;
        
        private string veradpField;
        
        private string verdrField;
        
        private string vergestField;
        
        private string vermxdeskField;
        
        private string verpasscomField;
        
        private string versioneField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string codVersione {
            get {
                return this.codVersioneField;
            }
            set {
                this.codVersioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string descVersione {
            get {
                return this.descVersioneField;
            }
            set {
                this.descVersioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dirprog {
            get {
                return this.dirprogField;
            }
            set {
                this.dirprogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string idversione {
            get {
                return this.idversioneField;
            }
            set {
                this.idversioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string veradp {
            get {
                return this.veradpField;
            }
            set {
                this.veradpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string verdr {
            get {
                return this.verdrField;
            }
            set {
                this.verdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vergest {
            get {
                return this.vergestField;
            }
            set {
                this.vergestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vermxdesk {
            get {
                return this.vermxdeskField;
            }
            set {
                this.vermxdeskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string verpasscom {
            get {
                return this.verpasscomField;
            }
            set {
                this.verpasscomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string versione {
            get {
                return this.versioneField;
            }
            set {
                this.versioneField = value;
            }
        }
    }
}
