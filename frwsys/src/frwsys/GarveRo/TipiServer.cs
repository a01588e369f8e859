namespace frwsys.GarveRo {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultGetBackupSnapshot {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private int idInstallazioneField;
        
        private bool idInstallazioneFieldSpecified;
        
        private System.DateTime inizioBckField;
        
        private bool inizioBckFieldSpecified;
        
        private string listaUtentiMxField;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        public int IdInstallazione {
            get {
                return this.idInstallazioneField;
            }
            set {
                this.idInstallazioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdInstallazioneSpecified {
            get {
                return this.idInstallazioneFieldSpecified;
            }
            set {
                this.idInstallazioneFieldSpecified = value;
            }
        }
        
        public System.DateTime InizioBck {
            get {
                return this.inizioBckField;
            }
            set {
                this.inizioBckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InizioBckSpecified {
            get {
                return this.inizioBckFieldSpecified;
            }
            set {
                this.inizioBckFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ListaUtentiMx {
            get {
                return this.listaUtentiMxField;
            }
            set {
                this.listaUtentiMxField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultSetBackupSnapshot {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private bool isUpdateField;
        
        private bool isUpdateFieldSpecified;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        public bool IsUpdate {
            get {
                return this.isUpdateField;
            }
            set {
                this.isUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsUpdateSpecified {
            get {
                return this.isUpdateFieldSpecified;
            }
            set {
                this.isUpdateFieldSpecified = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServerInstHorecaInfo {
        private bool? bckBloccatoField;

        private bool bckBloccatoFieldSpecified;

        private bool bloccatoField;
        
        private bool bloccatoFieldSpecified;
        
        private string codiceInstallazioneField;
        
        private string dominioClienteField;
        
        private int iDInstallazioneField;
        
        private bool iDInstallazioneFieldSpecified;
        
        private bool isDimostrativoField;
        
        private bool isDimostrativoFieldSpecified;
        
        private bool isInProvaField;
        
        private bool isInProvaFieldSpecified;
        
        private bool isSmartCloudField;
        
        private bool isSmartCloudFieldSpecified;
        
        private int portaPrivField;
        
        private bool portaPrivFieldSpecified;
        
        private int? portaPubbField;
        
        private bool portaPubbFieldSpecified;
        
        private string prodottoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? BckBloccato {
            get {
                return this.bckBloccatoField;
            }
            set {
                this.bckBloccatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BckBloccatoSpecified {
            get {
                return this.bckBloccatoFieldSpecified;
            }
            set {
                this.bckBloccatoFieldSpecified = value;
            }
        }
        
        public bool Bloccato {
            get {
                return this.bloccatoField;
            }
            set {
                this.bloccatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BloccatoSpecified {
            get {
                return this.bloccatoFieldSpecified;
            }
            set {
                this.bloccatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodiceInstallazione {
            get {
                return this.codiceInstallazioneField;
            }
            set {
                this.codiceInstallazioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DominioCliente {
            get {
                return this.dominioClienteField;
            }
            set {
                this.dominioClienteField = value;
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
        
        public bool IsDimostrativo {
            get {
                return this.isDimostrativoField;
            }
            set {
                this.isDimostrativoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDimostrativoSpecified {
            get {
                return this.isDimostrativoFieldSpecified;
            }
            set {
                this.isDimostrativoFieldSpecified = value;
            }
        }
        
        public bool IsInProva {
            get {
                return this.isInProvaField;
            }
            set {
                this.isInProvaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInProvaSpecified {
            get {
                return this.isInProvaFieldSpecified;
            }
            set {
                this.isInProvaFieldSpecified = value;
            }
        }
        
        public bool IsSmartCloud {
            get {
                return this.isSmartCloudField;
            }
            set {
                this.isSmartCloudField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSmartCloudSpecified {
            get {
                return this.isSmartCloudFieldSpecified;
            }
            set {
                this.isSmartCloudFieldSpecified = value;
            }
        }
        
        public int PortaPriv {
            get {
                return this.portaPrivField;
            }
            set {
                this.portaPrivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaPrivSpecified {
            get {
                return this.portaPrivFieldSpecified;
            }
            set {
                this.portaPrivFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? PortaPubb {
            get {
                return this.portaPubbField;
            }
            set {
                this.portaPubbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaPubbSpecified {
            get {
                return this.portaPubbFieldSpecified;
            }
            set {
                this.portaPubbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Prodotto {
            get {
                return this.prodottoField;
            }
            set {
                this.prodottoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultListaServerInstHoreca {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private ServerInstHorecaInfo[] listaServerInstHorecaField;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ServerInstHorecaInfo[] ListaServerInstHoreca {
            get {
                return this.listaServerInstHorecaField;
            }
            set {
                this.listaServerInstHorecaField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServerInstallazioniInfo {
        private bool? bckBloccatoField;

        private bool bckBloccatoFieldSpecified;

        private bool bloccatoField;
        
        private bool bloccatoFieldSpecified;
        
        private string codiceInstallazioneField;
        
        private string descrizioneField;
        
        private string dominioClienteField;
        
        private string esitoField;
        
        private int iDInstallazioneField;
        
        private bool iDInstallazioneFieldSpecified;
        
        private string inizioField;
        
        private int? portaAmmField;
        
        private bool portaAmmFieldSpecified;
        
        private int portaPrivField;
        
        private bool portaPrivFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? BckBloccato {
            get {
                return this.bckBloccatoField;
            }
            set {
                this.bckBloccatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BckBloccatoSpecified {
            get {
                return this.bckBloccatoFieldSpecified;
            }
            set {
                this.bckBloccatoFieldSpecified = value;
            }
        }
        
        public bool Bloccato {
            get {
                return this.bloccatoField;
            }
            set {
                this.bloccatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BloccatoSpecified {
            get {
                return this.bloccatoFieldSpecified;
            }
            set {
                this.bloccatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodiceInstallazione {
            get {
                return this.codiceInstallazioneField;
            }
            set {
                this.codiceInstallazioneField = value;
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
        public string DominioCliente {
            get {
                return this.dominioClienteField;
            }
            set {
                this.dominioClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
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
        public string Inizio {
            get {
                return this.inizioField;
            }
            set {
                this.inizioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? PortaAmm {
            get {
                return this.portaAmmField;
            }
            set {
                this.portaAmmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaAmmSpecified {
            get {
                return this.portaAmmFieldSpecified;
            }
            set {
                this.portaAmmFieldSpecified = value;
            }
        }
        
        public int PortaPriv {
            get {
                return this.portaPrivField;
            }
            set {
                this.portaPrivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortaPrivSpecified {
            get {
                return this.portaPrivFieldSpecified;
            }
            set {
                this.portaPrivFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultListaServerInstallazione {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private ServerInstallazioniInfo[] listaServerInstallazioneMxField;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ServerInstallazioniInfo[] ListaServerInstallazioneMx {
            get {
                return this.listaServerInstallazioneMxField;
            }
            set {
                this.listaServerInstallazioneMxField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultGetDataCenter {
        
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string messaggioField;
        
        private string nomeField;
        
        private string nomeDatabaseField;
        
        private string serverRDBMSField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Messaggio {
            get {
                return this.messaggioField;
            }
            set {
                this.messaggioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeDatabase {
            get {
                return this.nomeDatabaseField;
            }
            set {
                this.nomeDatabaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServerRDBMS {
            get {
                return this.serverRDBMSField;
            }
            set {
                this.serverRDBMSField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiServer {
        private string backupJobField;

        private int? categProdottoField;
        
        private bool categProdottoFieldSpecified;
        
        private int idDataCenterField;
        
        private bool idDataCenterFieldSpecified;
        
        private int idServerField;
        
        private bool idServerFieldSpecified;
        
        private string nomePrivField;
        
        private string nomeServerField;
        
        private string subnetIDField;
        
        private int? tipoProdottoField;
        
        private bool tipoProdottoFieldSpecified;
        
        private string usoField;
        
        private string volDiscoCField;
        
        private string volDiscoDField;
        
        private string volDiscoVField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BackupJob {
            get {
                return this.backupJobField;
            }
            set {
                this.backupJobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CategProdotto {
            get {
                return this.categProdottoField;
            }
            set {
                this.categProdottoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategProdottoSpecified {
            get {
                return this.categProdottoFieldSpecified;
            }
            set {
                this.categProdottoFieldSpecified = value;
            }
        }
        
        public int IdDataCenter {
            get {
                return this.idDataCenterField;
            }
            set {
                this.idDataCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDataCenterSpecified {
            get {
                return this.idDataCenterFieldSpecified;
            }
            set {
                this.idDataCenterFieldSpecified = value;
            }
        }
        
        public int IdServer {
            get {
                return this.idServerField;
            }
            set {
                this.idServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdServerSpecified {
            get {
                return this.idServerFieldSpecified;
            }
            set {
                this.idServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomePriv {
            get {
                return this.nomePrivField;
            }
            set {
                this.nomePrivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeServer {
            get {
                return this.nomeServerField;
            }
            set {
                this.nomeServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubnetID {
            get {
                return this.subnetIDField;
            }
            set {
                this.subnetIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? TipoProdotto {
            get {
                return this.tipoProdottoField;
            }
            set {
                this.tipoProdottoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoProdottoSpecified {
            get {
                return this.tipoProdottoFieldSpecified;
            }
            set {
                this.tipoProdottoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Uso {
            get {
                return this.usoField;
            }
            set {
                this.usoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VolDiscoC {
            get {
                return this.volDiscoCField;
            }
            set {
                this.volDiscoCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VolDiscoD {
            get {
                return this.volDiscoDField;
            }
            set {
                this.volDiscoDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VolDiscoV {
            get {
                return this.volDiscoVField;
            }
            set {
                this.volDiscoVField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultDatiServer {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        private DatiServer serverField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatiServer Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultListaServer {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string[] listaServerField;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] ListaServer {
            get {
                return this.listaServerField;
            }
            set {
                this.listaServerField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultCryptaStringa {
        private string nuovastringaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nuovastringa {
            get {
                return this.nuovastringaField;
            }
            set {
                this.nuovastringaField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultRemoveRecordPassLocal {
        
        private bool esistoField;
        
        private bool esistoFieldSpecified;
        
        private string messageField;
        
        public bool esisto {
            get {
                return this.esistoField;
            }
            set {
                this.esistoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esistoSpecified {
            get {
                return this.esistoFieldSpecified;
            }
            set {
                this.esistoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultAddRecordPassLocal {
        
        private bool esistoField;
        
        private bool esistoFieldSpecified;
        
        private string messageField;
        
        public bool esisto {
            get {
                return this.esistoField;
            }
            set {
                this.esistoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esistoSpecified {
            get {
                return this.esistoFieldSpecified;
            }
            set {
                this.esistoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultRemoveRuleSG {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultAddRuleSG {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messageField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SGRule {
        private string portRangeField;
        
        private string protocolField;
        
        private string sourceField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PortRange {
            get {
                return this.portRangeField;
            }
            set {
                this.portRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultGetSecurityGroup {
        private string messageField;
        
        private string nomeField;
        
        private int oidPartnerField;
        
        private bool oidPartnerFieldSpecified;
        
        private string sGIdField;
        
        private SGRule[] sGRulesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public int OidPartner {
            get {
                return this.oidPartnerField;
            }
            set {
                this.oidPartnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OidPartnerSpecified {
            get {
                return this.oidPartnerFieldSpecified;
            }
            set {
                this.oidPartnerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SGId {
            get {
                return this.sGIdField;
            }
            set {
                this.sGIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SGRule[] SGRules {
            get {
                return this.sGRulesField;
            }
            set {
                this.sGRulesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Service_DORLETIA")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResultEliminaIstanzaMDSRichiesta {
        private bool esitoField;
        
        private bool esitoFieldSpecified;
        
        private string messaggioField;
        
        public bool Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsitoSpecified {
            get {
                return this.esitoFieldSpecified;
            }
            set {
                this.esitoFieldSpecified = value;
            }
        }
        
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
}
