#pragma warning disable 1591

namespace frwsys.GarveRo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGarveRo", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CryptResponseBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CryptRequestBase))]
    public partial class GarveRo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RipristinaDBWelcomeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RipristinaDataBaseTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadDataBaseTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaDataBaseTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CambioRDBMSTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CtrlUtenteRDBMSTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServizioPANOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaIstanzaMDSRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaIstanzaMDSRisultatoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiIstanzaMDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvviaIstanzaMDSRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ArrestaIstanzaMDSRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback StatusIstanzaMDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback BloccaIstanzaMDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SbloccaIstanzaMDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback EliminaIstanzaMDSRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecurityGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRuleSGOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRuleSGOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRecordPassLocalOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCNAMEPassLocalOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRecordPassLocalOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCNAMEPassLocalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertificatoSSLOperationCompleted;
        
        private System.Threading.SendOrPostCallback CryptaStringaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaServerBackupJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingoloServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediRipristinaBackupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstallazioniOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstallazioniHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInfoInstallazioneHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBackupSnapshotServersDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBackupSnapshotInstallazioniDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBackupSnapshotInstallazioniDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstallazioniBackupNonCompletoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback AggiornaServerProcessiOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestSelezionaServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback RicreaAmministratoreOperationCompleted;

        private System.Threading.SendOrPostCallback PDQueryDominioOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestTaskActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestPutPxConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestGetPxConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback PWB_GetDatiInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResultlighthouseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CryptStringsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeCryptStringsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelPleasantObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPleasantObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPleasantObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback YP_GetInstallationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback YP_CompletaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTempUserRemoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTempUserRDBMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupPredeskUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserLoggedInOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadTaskQueueOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResendTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersioneWSOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadSnapFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback OperazioneBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancellaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RimuoviInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDatiInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediDeleteDatiInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDatiInstallazioneRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaNuovaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerificaEmailDominioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfermaVenditaDaProvaTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediConfermaVenditaDaProvaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestSelezionaServerProcessiOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaInstallazioneRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediCreaInstallazioneDaAssegnareOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertDatiInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfermaInstallazioneYPTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback FinalizzaInstallazioneYPTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistraInterventoTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaCartelleInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDatiCCOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetIsPwdCaseSensitiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDatiSicurezzaOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDatiSicurezzaPwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUtentiMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListLoginFalliteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLoginFallitiOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancellaUtenteMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertConfInstIniOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStatoAggInstOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetADPInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNotaMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParametriMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMxServerIniOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerificaCredenzialiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPxConfDatOperationCompleted;
        
        private System.Threading.SendOrPostCallback PutPxConfDatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAnniDRAPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersioniMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersioniAggOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersioniHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataCenterHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiInstHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppAcquistateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUtentiMexalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUtentiHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUtentiHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback BurnTokenHorecaOperationCompleted;
        
        private System.Threading.SendOrPostCallback BurnTokenMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAspTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback SpostaDatiConfOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetCartellaDatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediAllineaDatiYouPassOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllineaDatiYouPassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiInstallazioneYouPassOperationCompleted;
        
        private System.Threading.SendOrPostCallback PassaggioAdHostingOperationCompleted;
        
        private System.Threading.SendOrPostCallback PassaggioALocaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback CtrlRequisitiZipDatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback CtrlDRAPeImportDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstallaLicenzaRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediAssegnaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadCartellaDatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback LeggiCartellaOperationCompleted;
        
        private System.Threading.SendOrPostCallback LeggiCartellaNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadLogStoricizzatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancellaFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConvertiArchivioOperationCompleted;
        
        private System.Threading.SendOrPostCallback BloccaInstallazioneLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback SbloccaInstallazioneLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback BloccaSbloccaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediSpostaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SpostaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SpostaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RollbackSpostaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediRestitutionKitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GestioneServizioOperationCompleted;
        
        private System.Threading.SendOrPostCallback CtrlVersioneSuProcessiOperationCompleted;
        
        private System.Threading.SendOrPostCallback CtrlUtenteInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SpostaCartellaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDatiInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstallaServizioLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediCambioProdottoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediCambioDominioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServizioMxServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttivaMexalDBxPBIOperationCompleted;
        
        private System.Threading.SendOrPostCallback AggiornaWelcomev001OperationCompleted;
        
        private System.Threading.SendOrPostCallback InstallaHotfixOperationCompleted;
        
        private System.Threading.SendOrPostCallback AggiornaMxServerV001OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDirInstallazioniOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIniVersioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback RichiediAggiornamentoInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback AggiornaInstallazioneTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RilascioVersioneMxOperationCompleted;
        
        private System.Threading.SendOrPostCallback RilascioVersioneMxDCOperationCompleted;
        
        private System.Threading.SendOrPostCallback RilascioVersioneWelcomeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AggiornaPBIV001OperationCompleted;
        
        private System.Threading.SendOrPostCallback ServizioWelcomeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerWelcomeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerPasscomOperationCompleted;
        
        private System.Threading.SendOrPostCallback GestioneServizioLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancellaInstallazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback BackUpDataBaseTaskOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public GarveRo() {
            this.Url = global::frwsys.Properties.Settings.Default.ConsoleApp2_GarveRo_GarveRo;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event RipristinaDBWelcomeCompletedEventHandler RipristinaDBWelcomeCompleted;
        
        public event RipristinaDataBaseTaskCompletedEventHandler RipristinaDataBaseTaskCompleted;
        
        public event UploadDataBaseTaskCompletedEventHandler UploadDataBaseTaskCompleted;
        
        public event CreaDataBaseTaskCompletedEventHandler CreaDataBaseTaskCompleted;
        
        public event CambioRDBMSTaskCompletedEventHandler CambioRDBMSTaskCompleted;
        
        public event CtrlUtenteRDBMSTaskCompletedEventHandler CtrlUtenteRDBMSTaskCompleted;
        
        public event ServizioPANCompletedEventHandler ServizioPANCompleted;
        
        public event CreaIstanzaMDSRichiestaCompletedEventHandler CreaIstanzaMDSRichiestaCompleted;
        
        public event CreaIstanzaMDSRisultatoCompletedEventHandler CreaIstanzaMDSRisultatoCompleted;
        
        public event GetDatiIstanzaMDSCompletedEventHandler GetDatiIstanzaMDSCompleted;
        
        public event AvviaIstanzaMDSRichiestaCompletedEventHandler AvviaIstanzaMDSRichiestaCompleted;
        
        public event ArrestaIstanzaMDSRichiestaCompletedEventHandler ArrestaIstanzaMDSRichiestaCompleted;
        
        public event StatusIstanzaMDSCompletedEventHandler StatusIstanzaMDSCompleted;
        
        public event BloccaIstanzaMDSCompletedEventHandler BloccaIstanzaMDSCompleted;
        
        public event SbloccaIstanzaMDSCompletedEventHandler SbloccaIstanzaMDSCompleted;
        
        public event EliminaIstanzaMDSRichiestaCompletedEventHandler EliminaIstanzaMDSRichiestaCompleted;
        
        public event GetSecurityGroupCompletedEventHandler GetSecurityGroupCompleted;
        
        public event AddRuleSGCompletedEventHandler AddRuleSGCompleted;
        
        public event RemoveRuleSGCompletedEventHandler RemoveRuleSGCompleted;
        
        public event AddRecordPassLocalCompletedEventHandler AddRecordPassLocalCompleted;
        
        public event AddCNAMEPassLocalCompletedEventHandler AddCNAMEPassLocalCompleted;
        
        public event RemoveRecordPassLocalCompletedEventHandler RemoveRecordPassLocalCompleted;
        
        public event RemoveCNAMEPassLocalCompletedEventHandler RemoveCNAMEPassLocalCompleted;
        
        public event GetCertificatoSSLCompletedEventHandler GetCertificatoSSLCompleted;
        
        public event CryptaStringaCompletedEventHandler CryptaStringaCompleted;
        
        public event GetListaServerCompletedEventHandler GetListaServerCompleted;
        
        public event GetListaServerBackupJobCompletedEventHandler GetListaServerBackupJobCompleted;
        
        public event GetSingoloServerCompletedEventHandler GetSingoloServerCompleted;
        
        public event GetDataCenterCompletedEventHandler GetDataCenterCompleted;
        
        public event RichiediRipristinaBackupCompletedEventHandler RichiediRipristinaBackupCompleted;
        
        public event GetInstallazioniCompletedEventHandler GetInstallazioniCompleted;
        
        public event GetInstallazioniHorecaCompletedEventHandler GetInstallazioniHorecaCompleted;
        
        public event GetInfoInstallazioneHorecaCompletedEventHandler GetInfoInstallazioneHorecaCompleted;
        
        public event SetBackupSnapshotServersDetailsCompletedEventHandler SetBackupSnapshotServersDetailsCompleted;
        
        public event SetBackupSnapshotInstallazioniDetailsCompletedEventHandler SetBackupSnapshotInstallazioniDetailsCompleted;
        
        public event GetBackupSnapshotInstallazioniDetailsCompletedEventHandler GetBackupSnapshotInstallazioniDetailsCompleted;
        
        public event GetInstallazioniBackupNonCompletoCompletedEventHandler GetInstallazioniBackupNonCompletoCompleted;
        
        public event CreaServerCompletedEventHandler CreaServerCompleted;
        
        public event AggiornaServerProcessiCompletedEventHandler AggiornaServerProcessiCompleted;
        
        public event TestSelezionaServerCompletedEventHandler TestSelezionaServerCompleted;
        
        public event RicreaAmministratoreCompletedEventHandler RicreaAmministratoreCompleted;

        public event PDQueryDominioCompletedEventHandler PDQueryDominioCompleted;
        
        public event TestTaskActionCompletedEventHandler TestTaskActionCompleted;
        
        public event TestPutPxConfigCompletedEventHandler TestPutPxConfigCompleted;
        
        public event TestGetPxConfigCompletedEventHandler TestGetPxConfigCompleted;
        
        public event PWB_GetDatiInstallazioneCompletedEventHandler PWB_GetDatiInstallazioneCompleted;
        
        public event ResultlighthouseCompletedEventHandler ResultlighthouseCompleted;
        
        public event CryptStringsCompletedEventHandler CryptStringsCompleted;
        
        public event DeCryptStringsCompletedEventHandler DeCryptStringsCompleted;
        
        public event DelPleasantObjectCompletedEventHandler DelPleasantObjectCompleted;
        
        public event AddPleasantObjectCompletedEventHandler AddPleasantObjectCompleted;
        
        public event ReadPleasantObjectCompletedEventHandler ReadPleasantObjectCompleted;
        
        public event YP_GetInstallationListCompletedEventHandler YP_GetInstallationListCompleted;
        
        public event YP_CompletaInstallazioneCompletedEventHandler YP_CompletaInstallazioneCompleted;
        
        public event CreateTempUserRemoteCompletedEventHandler CreateTempUserRemoteCompleted;
        
        public event CreateTempUserRDBMSCompletedEventHandler CreateTempUserRDBMSCompleted;
        
        public event LookupPredeskUserCompletedEventHandler LookupPredeskUserCompleted;
        
        public event IsUserLoggedInCompletedEventHandler IsUserLoggedInCompleted;
        
        public event ReadTaskQueueCompletedEventHandler ReadTaskQueueCompleted;
        
        public event ResendTaskCompletedEventHandler ResendTaskCompleted;
        
        public event GetDataCompletedEventHandler GetDataCompleted;
        
        public event GetTimeCompletedEventHandler GetTimeCompleted;
        
        public event GetVersioneWSCompletedEventHandler GetVersioneWSCompleted;
        
        public event ReadSnapFilesCompletedEventHandler ReadSnapFilesCompleted;
        
        public event OperazioneBatchCompletedEventHandler OperazioneBatchCompleted;
        
        public event CancellaInstallazioneTaskCompletedEventHandler CancellaInstallazioneTaskCompleted;
        
        public event RimuoviInstallazioneTaskCompletedEventHandler RimuoviInstallazioneTaskCompleted;
        
        public event DeleteDatiInstallazioneTaskCompletedEventHandler DeleteDatiInstallazioneTaskCompleted;
        
        public event RichiediDeleteDatiInstallazioneCompletedEventHandler RichiediDeleteDatiInstallazioneCompleted;
        
        public event DeleteDatiInstallazioneRichiestaCompletedEventHandler DeleteDatiInstallazioneRichiestaCompleted;
        
        public event CreaNuovaInstallazioneTaskCompletedEventHandler CreaNuovaInstallazioneTaskCompleted;
        
        public event VerificaEmailDominioCompletedEventHandler VerificaEmailDominioCompleted;
        
        public event ConfermaVenditaDaProvaTaskCompletedEventHandler ConfermaVenditaDaProvaTaskCompleted;
        
        public event RichiediConfermaVenditaDaProvaCompletedEventHandler RichiediConfermaVenditaDaProvaCompleted;
        
        public event CreaInstallazioneTaskCompletedEventHandler CreaInstallazioneTaskCompleted;
        
        public event TestSelezionaServerProcessiCompletedEventHandler TestSelezionaServerProcessiCompleted;
        
        public event CreaInstallazioneRichiestaCompletedEventHandler CreaInstallazioneRichiestaCompleted;
        
        public event RichiediCreaInstallazioneDaAssegnareCompletedEventHandler RichiediCreaInstallazioneDaAssegnareCompleted;
        
        public event InsertDatiInstallazioneTaskCompletedEventHandler InsertDatiInstallazioneTaskCompleted;
        
        public event ConfermaInstallazioneYPTaskCompletedEventHandler ConfermaInstallazioneYPTaskCompleted;
        
        public event FinalizzaInstallazioneYPTaskCompletedEventHandler FinalizzaInstallazioneYPTaskCompleted;
        
        public event RegistraInterventoTaskCompletedEventHandler RegistraInterventoTaskCompleted;
        
        public event CreaCartelleInstallazioneTaskCompletedEventHandler CreaCartelleInstallazioneTaskCompleted;
        
        public event SetDatiCCCompletedEventHandler SetDatiCCCompleted;
        
        public event SetIsPwdCaseSensitiveCompletedEventHandler SetIsPwdCaseSensitiveCompleted;
        
        public event SetDatiSicurezzaCompletedEventHandler SetDatiSicurezzaCompleted;
        
        public event SetDatiSicurezzaPwdCompletedEventHandler SetDatiSicurezzaPwdCompleted;
        
        public event SetUtentiMxCompletedEventHandler SetUtentiMxCompleted;
        
        public event GetListLoginFalliteCompletedEventHandler GetListLoginFalliteCompleted;
        
        public event SetLoginFallitiCompletedEventHandler SetLoginFallitiCompleted;
        
        public event CancellaUtenteMxCompletedEventHandler CancellaUtenteMxCompleted;
        
        public event InsertConfInstIniCompletedEventHandler InsertConfInstIniCompleted;
        
        public event SetStatoAggInstCompletedEventHandler SetStatoAggInstCompleted;
        
        public event SetADPInstallazioneCompletedEventHandler SetADPInstallazioneCompleted;
        
        public event SetNotaMxCompletedEventHandler SetNotaMxCompleted;
        
        public event GetParametriMxCompletedEventHandler GetParametriMxCompleted;
        
        public event GetMxServerIniCompletedEventHandler GetMxServerIniCompleted;
        
        public event GetServerMxCompletedEventHandler GetServerMxCompleted;
        
        public event VerificaCredenzialiCompletedEventHandler VerificaCredenzialiCompleted;
        
        public event GetPxConfDatCompletedEventHandler GetPxConfDatCompleted;
        
        public event PutPxConfDatCompletedEventHandler PutPxConfDatCompleted;
        
        public event GetAnniDRAPCompletedEventHandler GetAnniDRAPCompleted;
        
        public event GetVersioniMxCompletedEventHandler GetVersioniMxCompleted;
        
        public event GetVersioniAggCompletedEventHandler GetVersioniAggCompleted;
        
        public event GetVersioniHorecaCompletedEventHandler GetVersioniHorecaCompleted;
        
        public event GetDataCenterHorecaCompletedEventHandler GetDataCenterHorecaCompleted;
        
        public event GetDatiInstHorecaCompletedEventHandler GetDatiInstHorecaCompleted;
        
        public event GetAppAcquistateCompletedEventHandler GetAppAcquistateCompleted;
        
        public event GetUtentiMexalCompletedEventHandler GetUtentiMexalCompleted;
        
        public event GetUtentiHorecaCompletedEventHandler GetUtentiHorecaCompleted;
        
        public event UpdateUtentiHorecaCompletedEventHandler UpdateUtentiHorecaCompleted;
        
        public event BurnTokenHorecaCompletedEventHandler BurnTokenHorecaCompleted;
        
        public event BurnTokenMxCompletedEventHandler BurnTokenMxCompleted;
        
        public event GetAspTokenCompletedEventHandler GetAspTokenCompleted;
        
        public event SpostaDatiConfCompletedEventHandler SpostaDatiConfCompleted;
        
        public event ResetCartellaDatiCompletedEventHandler ResetCartellaDatiCompleted;
        
        public event RichiediAllineaDatiYouPassCompletedEventHandler RichiediAllineaDatiYouPassCompleted;
        
        public event AllineaDatiYouPassCompletedEventHandler AllineaDatiYouPassCompleted;
        
        public event GetDatiInstallazioneYouPassCompletedEventHandler GetDatiInstallazioneYouPassCompleted;
        
        public event PassaggioAdHostingCompletedEventHandler PassaggioAdHostingCompleted;
        
        public event PassaggioALocaleCompletedEventHandler PassaggioALocaleCompleted;
        
        public event CtrlRequisitiZipDatiCompletedEventHandler CtrlRequisitiZipDatiCompleted;
        
        public event CtrlDRAPeImportDBCompletedEventHandler CtrlDRAPeImportDBCompleted;
        
        public event InstallaLicenzaRequestCompletedEventHandler InstallaLicenzaRequestCompleted;
        
        public event RichiediAssegnaInstallazioneCompletedEventHandler RichiediAssegnaInstallazioneCompleted;
        
        public event ReadCartellaDatiCompletedEventHandler ReadCartellaDatiCompleted;
        
        public event LeggiCartellaCompletedEventHandler LeggiCartellaCompleted;
        
        public event LeggiCartellaNewCompletedEventHandler LeggiCartellaNewCompleted;
        
        public event TestTaskCompletedEventHandler TestTaskCompleted;
        
        public event DownloadFilesCompletedEventHandler DownloadFilesCompleted;
        
        public event DownloadLogStoricizzatiCompletedEventHandler DownloadLogStoricizzatiCompleted;
        
        public event CancellaFilesCompletedEventHandler CancellaFilesCompleted;
        
        public event UploadFileCompletedEventHandler UploadFileCompleted;
        
        public event ConvertiArchivioCompletedEventHandler ConvertiArchivioCompleted;
        
        public event BloccaInstallazioneLiveCompletedEventHandler BloccaInstallazioneLiveCompleted;
        
        public event SbloccaInstallazioneLiveCompletedEventHandler SbloccaInstallazioneLiveCompleted;
        
        public event BloccaSbloccaInstallazioneTaskCompletedEventHandler BloccaSbloccaInstallazioneTaskCompleted;
        
        public event RichiediSpostaInstallazioneCompletedEventHandler RichiediSpostaInstallazioneCompleted;
        
        public event SpostaInstallazioneCompletedEventHandler SpostaInstallazioneCompleted;
        
        public event SpostaInstallazioneTaskCompletedEventHandler SpostaInstallazioneTaskCompleted;
        
        public event RollbackSpostaInstallazioneTaskCompletedEventHandler RollbackSpostaInstallazioneTaskCompleted;
        
        public event RichiediRestitutionKitCompletedEventHandler RichiediRestitutionKitCompleted;
        
        public event GestioneServizioCompletedEventHandler GestioneServizioCompleted;
        
        public event CtrlVersioneSuProcessiCompletedEventHandler CtrlVersioneSuProcessiCompleted;
        
        public event CtrlUtenteInstallazioneCompletedEventHandler CtrlUtenteInstallazioneCompleted;
        
        public event SpostaCartellaInstallazioneCompletedEventHandler SpostaCartellaInstallazioneCompleted;
        
        public event UpdateDatiInstallazioneCompletedEventHandler UpdateDatiInstallazioneCompleted;
        
        public event InstallaServizioLiveCompletedEventHandler InstallaServizioLiveCompleted;
        
        public event RichiediCambioProdottoCompletedEventHandler RichiediCambioProdottoCompleted;
        
        public event RichiediCambioDominioCompletedEventHandler RichiediCambioDominioCompleted;
        
        public event GetStatusInstallazioneCompletedEventHandler GetStatusInstallazioneCompleted;
        
        public event ServizioMxServerCompletedEventHandler ServizioMxServerCompleted;
        
        public event AttivaMexalDBxPBICompletedEventHandler AttivaMexalDBxPBICompleted;
        
        public event AggiornaWelcomev001CompletedEventHandler AggiornaWelcomev001Completed;
        
        public event InstallaHotfixCompletedEventHandler InstallaHotfixCompleted;
        
        public event AggiornaMxServerV001CompletedEventHandler AggiornaMxServerV001Completed;
        
        public event GetDirInstallazioniCompletedEventHandler GetDirInstallazioniCompleted;
    }

#pragma warning restore 1591
}
