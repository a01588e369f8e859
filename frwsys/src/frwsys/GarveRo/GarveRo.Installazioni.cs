/*
 * Sends installation-management requests to a remote SOAP service, either blocking until the reply
 * arrives or in the background. Most operations have a blocking method that passes its arguments
 * to Invoke and casts the first returned value. They also have two Async overloads that pass the
 * same arguments to InvokeAsync with a completion delegate cached per instance. When a background
 * reply arrives, the matching On...OperationCompleted method wraps the raw outcome in a typed
 * event-args object and raises that operation's Completed event if it has subscribers. Paired
 * ...Specified booleans travel beside value-type arguments and decide whether those values are
 * sent at all.
 */
namespace frwsys.GarveRo {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GarveRo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload with no caller state. It forwards null as userState, so the
        /// completion event's UserState is null and overlapping moves cannot be told apart by
        /// state.
        /// </summary>
        public void SpostaInstallazioneAsync(string _codiceInstallazione, string serverdestinazione) {
            this.SpostaInstallazioneAsync(_codiceInstallazione, serverdestinazione, null);
        }
        
        /// <summary>
        /// Starts the move request in the background and returns at once; the outcome arrives only
        /// through SpostaInstallazioneCompleted. userState comes back unchanged in the event args
        /// and is also the value CancelAsync takes to abandon this call.
        /// </summary>
        public void SpostaInstallazioneAsync(string _codiceInstallazione, string serverdestinazione, object userState) {
            // The callback delegate is built on first use and kept in a field of this instance, so
            // later calls reuse the same delegate instead of allocating one per request.
            if ((this.SpostaInstallazioneOperationCompleted == null)) {
                this.SpostaInstallazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSpostaInstallazioneOperationCompleted);
            }
            // The operation name selects the method metadata that shapes the SOAP message, and the
            // two values are bound to parameters by position. Swapping them would send the
            // installation code under the server element and the server under the code element.
            this.InvokeAsync("SpostaInstallazione", new object[] {
                        _codiceInstallazione,
                        serverdestinazione}, this.SpostaInstallazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes. It is posted through the synchronization context
        /// captured when the call started, so in a UI application it runs on the thread that
        /// started the call.
        /// </summary>
        private void OnSpostaInstallazioneOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice;
            // subscribing after the reply has arrived does not replay it.
            if ((this.SpostaInstallazioneCompleted != null)) {
                // The cast holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. On failure
                // or cancellation Results carries no reply, so handlers should check Error and
                // Cancelled before reading the result.
                this.SpostaInstallazioneCompleted(this, new SpostaInstallazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the scheduled move task. Literal use with Wrapped style means the
        /// request body is one element named after the operation in the tempuri.org namespace,
        /// holding one child per sent parameter in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/SpostaInstallazioneTask", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultSpostaInstallazione SpostaInstallazioneTask([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive installazionelive, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Server serverdestinazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> scheduledTick, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool scheduledTickSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserDataInfo userinfo, bool doRollback, [System.Xml.Serialization.XmlIgnoreAttribute()] bool doRollbackSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ritardoRimozione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool ritardoRimozioneSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father) {
            // Each ...Specified flag is marked XmlIgnore, so it is never written as an element of
            // its own; under the XmlSerializer Specified convention it decides whether its partner
            // value goes out. For example, doRollback = true with doRollbackSpecified = false
            // sends no doRollback element, so the server receives no value for it.
            object[] results = this.Invoke("SpostaInstallazioneTask", new object[] {
                        installazionelive,
                        serverdestinazione,
                        scheduledTick,
                        scheduledTickSpecified,
                        userinfo,
                        doRollback,
                        doRollbackSpecified,
                        ritardoRimozione,
                        ritardoRimozioneSpecified,
                        father});
            // The wrapped response holds a single return value, so the reply sits at index 0. The
            // return is marked IsNullable, so a nil reply from the server casts to null here.
            return ((ResultSpostaInstallazione)(results[0]));
        }
        
        /// <summary>
        /// Background variant with no userState; the eleven-parameter overload below does the work.
        /// </summary>
        public void SpostaInstallazioneTaskAsync(InstallazioneLive installazionelive, Server serverdestinazione, System.Nullable<long> scheduledTick, bool scheduledTickSpecified, UserDataInfo userinfo, bool doRollback, bool doRollbackSpecified, System.Nullable<int> ritardoRimozione, bool ritardoRimozioneSpecified, TaskFather father) {
            this.SpostaInstallazioneTaskAsync(installazionelive, serverdestinazione, scheduledTick, scheduledTickSpecified, userinfo, doRollback, doRollbackSpecified, ritardoRimozione, ritardoRimozioneSpecified, father, null);
        }
        
        /// <summary>
        /// Takes the blocking method's arguments plus userState, because InvokeAsync reuses the
        /// message description of SpostaInstallazioneTask. Adding or reordering a parameter here
        /// without doing the same in the blocking method would misalign the values sent.
        /// </summary>
        public void SpostaInstallazioneTaskAsync(InstallazioneLive installazionelive, Server serverdestinazione, System.Nullable<long> scheduledTick, bool scheduledTickSpecified, UserDataInfo userinfo, bool doRollback, bool doRollbackSpecified, System.Nullable<int> ritardoRimozione, bool ritardoRimozioneSpecified, TaskFather father, object userState) {
            // One delegate per operation per proxy instance, created only when the first
            // asynchronous call of this kind is made.
            if ((this.SpostaInstallazioneTaskOperationCompleted == null)) {
                this.SpostaInstallazioneTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSpostaInstallazioneTaskOperationCompleted);
            }
            // Returns immediately. Errors from the remote call are not thrown here; they arrive
            // later as Error in SpostaInstallazioneTaskCompleted.
            this.InvokeAsync("SpostaInstallazioneTask", new object[] {
                        installazionelive,
                        serverdestinazione,
                        scheduledTick,
                        scheduledTickSpecified,
                        userinfo,
                        doRollback,
                        doRollbackSpecified,
                        ritardoRimozione,
                        ritardoRimozioneSpecified,
                        father}, this.SpostaInstallazioneTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the task move. It only bridges the untyped outcome to the typed
        /// event and does no retry or error handling of its own.
        /// </summary>
        private void OnSpostaInstallazioneTaskOperationCompleted(object arg) {
            if ((this.SpostaInstallazioneTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the raw Results array. As in the blocking method, the
                // ResultSpostaInstallazione reply is the element at index 0.
                this.SpostaInstallazioneTaskCompleted(this, new SpostaInstallazioneTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that rolls back a move task at a given step. Here the Specified flag pairs
        /// with a plain int: with step = 3 and stepSpecified = false the request carries no step
        /// element, so the 3 never reaches the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/RollbackSpostaInstallazioneTask", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione RollbackSpostaInstallazioneTask(int step, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive installazionelive, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserDataInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> scheduledTick, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool scheduledTickSpecified) {
            // Seven values go out in parameter order: step and its flag, the installation, the
            // requester, the parent task, then the schedule tick and its flag. Invoke throws
            // rather than returning when the server reports a SOAP fault or the transport fails.
            object[] results = this.Invoke("RollbackSpostaInstallazioneTask", new object[] {
                        step,
                        stepSpecified,
                        installazionelive,
                        richiedente,
                        father,
                        scheduledTick,
                        scheduledTickSpecified});
            // A nil reply yields null, so callers should test the ResultOperazione before reading
            // its members.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Starts the rollback with a null userState; see the next overload.
        /// </summary>
        public void RollbackSpostaInstallazioneTaskAsync(int step, bool stepSpecified, InstallazioneLive installazionelive, UserDataInfo richiedente, TaskFather father, System.Nullable<long> scheduledTick, bool scheduledTickSpecified) {
            this.RollbackSpostaInstallazioneTaskAsync(step, stepSpecified, installazionelive, richiedente, father, scheduledTick, scheduledTickSpecified, null);
        }
        
        /// <summary>
        /// Background rollback. It uses the same Url and credentials as the blocking form because
        /// both go through this proxy instance.
        /// </summary>
        public void RollbackSpostaInstallazioneTaskAsync(int step, bool stepSpecified, InstallazioneLive installazionelive, UserDataInfo richiedente, TaskFather father, System.Nullable<long> scheduledTick, bool scheduledTickSpecified, object userState) {
            if ((this.RollbackSpostaInstallazioneTaskOperationCompleted == null)) {
                this.RollbackSpostaInstallazioneTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRollbackSpostaInstallazioneTaskOperationCompleted);
            }
            // The array order must equal the parameter list of the blocking
            // RollbackSpostaInstallazioneTask, whose attributes define the request.
            this.InvokeAsync("RollbackSpostaInstallazioneTask", new object[] {
                        step,
                        stepSpecified,
                        installazionelive,
                        richiedente,
                        father,
                        scheduledTick,
                        scheduledTickSpecified}, this.RollbackSpostaInstallazioneTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RollbackSpostaInstallazioneTaskCompleted only when at least one handler is
        /// attached.
        /// </summary>
        private void OnRollbackSpostaInstallazioneTaskOperationCompleted(object arg) {
            if ((this.RollbackSpostaInstallazioneTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args take the reply array, the error, the cancel flag and the
                // userState given to the Async call, in that order.
                this.RollbackSpostaInstallazioneTaskCompleted(this, new RollbackSpostaInstallazioneTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking kit request for the installation named by the string _idInstallazione.
        /// _tipoKitSpecified must be true for the kit type to be sent: with _tipoKit = 2 and the
        /// flag false, only the id goes out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/RichiediRestitutionKit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultRichiestaRestitutionKit RichiediRestitutionKit([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string _idInstallazione, int _tipoKit, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _tipoKitSpecified) {
            // The three-element array mirrors the parameter list; the serializer uses the flag
            // slot to decide whether to send _tipoKit and never sends the flag itself as an
            // element.
            object[] results = this.Invoke("RichiediRestitutionKit", new object[] {
                        _idInstallazione,
                        _tipoKit,
                        _tipoKitSpecified});
            // A nil reply casts to null rather than to an empty result.
            return ((ResultRichiestaRestitutionKit)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the asynchronous kit request.
        /// </summary>
        public void RichiediRestitutionKitAsync(string _idInstallazione, int _tipoKit, bool _tipoKitSpecified) {
            this.RichiediRestitutionKitAsync(_idInstallazione, _tipoKit, _tipoKitSpecified, null);
        }
        
        /// <summary>
        /// Background kit request. The reply is delivered only through
        /// RichiediRestitutionKitCompleted, so subscribe before calling; the event can fire at any
        /// point after this method returns.
        /// </summary>
        public void RichiediRestitutionKitAsync(string _idInstallazione, int _tipoKit, bool _tipoKitSpecified, object userState) {
            if ((this.RichiediRestitutionKitOperationCompleted == null)) {
                this.RichiediRestitutionKitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRichiediRestitutionKitOperationCompleted);
            }
            // Starts the request and returns without waiting for the server.
            this.InvokeAsync("RichiediRestitutionKit", new object[] {
                        _idInstallazione,
                        _tipoKit,
                        _tipoKitSpecified}, this.RichiediRestitutionKitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion into the typed RichiediRestitutionKitCompleted event.
        /// </summary>
        private void OnRichiediRestitutionKitOperationCompleted(object arg) {
            if ((this.RichiediRestitutionKitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RichiediRestitutionKitCompleted(this, new RichiediRestitutionKitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends a command string for the installation's service. Nothing here
        /// checks _comando, so the server alone decides which commands it accepts. Unlike the move
        /// and rollback tasks, the requester here is a UserInfo rather than a UserDataInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/GestioneServizio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione GestioneServizio([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string _comando, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> scheduledTick, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool scheduledTickSpecified) {
            // scheduledTick goes out only when scheduledTickSpecified is true; with the flag true
            // and a null tick, the element is sent as nil because it is marked IsNullable.
            object[] results = this.Invoke("GestioneServizio", new object[] {
                        _installazione,
                        _comando,
                        richiedente,
                        father,
                        scheduledTick,
                        scheduledTickSpecified});
            // Returns the server's ResultOperazione, or null for a nil reply.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background service command.
        /// </summary>
        public void GestioneServizioAsync(InstallazioneLive _installazione, string _comando, UserInfo richiedente, TaskFather father, System.Nullable<long> scheduledTick, bool scheduledTickSpecified) {
            this.GestioneServizioAsync(_installazione, _comando, richiedente, father, scheduledTick, scheduledTickSpecified, null);
        }
        
        /// <summary>
        /// Background form of GestioneServizio. userState comes back in GestioneServizioCompleted
        /// and can be passed to CancelAsync to abandon this call.
        /// </summary>
        public void GestioneServizioAsync(InstallazioneLive _installazione, string _comando, UserInfo richiedente, TaskFather father, System.Nullable<long> scheduledTick, bool scheduledTickSpecified, object userState) {
            if ((this.GestioneServizioOperationCompleted == null)) {
                this.GestioneServizioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGestioneServizioOperationCompleted);
            }
            // The six values keep the blocking method's order, including the tick and its flag at
            // the end.
            this.InvokeAsync("GestioneServizio", new object[] {
                        _installazione,
                        _comando,
                        richiedente,
                        father,
                        scheduledTick,
                        scheduledTickSpecified}, this.GestioneServizioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GestioneServizioCompleted when a handler is attached.
        /// </summary>
        private void OnGestioneServizioOperationCompleted(object arg) {
            if ((this.GestioneServizioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GestioneServizioCompleted(this, new GestioneServizioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking check call taking the installation, requester, parent task and destination
        /// server. Every parameter is a reference type, so no Specified flags are needed and any of
        /// them may be sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/CtrlVersioneSuProcessi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione CtrlVersioneSuProcessi([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Server serverdestinazione) {
            // Values must stay in this order, because the wrapped request lists its child elements
            // in the method's parameter order.
            object[] results = this.Invoke("CtrlVersioneSuProcessi", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione});
            // Returns the single ResultOperazione from the reply.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background version check.
        /// </summary>
        public void CtrlVersioneSuProcessiAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione) {
            this.CtrlVersioneSuProcessiAsync(_installazione, richiedente, father, serverdestinazione, null);
        }
        
        /// <summary>
        /// Starts the check in the background and returns at once. A server fault reaches
        /// CtrlVersioneSuProcessiCompleted as Error instead of being thrown.
        /// </summary>
        public void CtrlVersioneSuProcessiAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione, object userState) {
            if ((this.CtrlVersioneSuProcessiOperationCompleted == null)) {
                this.CtrlVersioneSuProcessiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCtrlVersioneSuProcessiOperationCompleted);
            }
            this.InvokeAsync("CtrlVersioneSuProcessi", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione}, this.CtrlVersioneSuProcessiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion for CtrlVersioneSuProcessiCompleted.
        /// </summary>
        private void OnCtrlVersioneSuProcessiOperationCompleted(object arg) {
            if ((this.CtrlVersioneSuProcessiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CtrlVersioneSuProcessiCompleted(this, new CtrlVersioneSuProcessiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking user check for an installation. It takes the same four parameters as
        /// CtrlVersioneSuProcessi and differs only in operation name and action URI, so edits to
        /// one must not be copied into the other by mistake.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/CtrlUtenteInstallazione", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione CtrlUtenteInstallazione([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Server serverdestinazione) {
            // Same argument layout as the version check: installation, requester, parent task,
            // destination server.
            object[] results = this.Invoke("CtrlUtenteInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione});
            // The single wrapped reply is cast to ResultOperazione.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background user check.
        /// </summary>
        public void CtrlUtenteInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione) {
            this.CtrlUtenteInstallazioneAsync(_installazione, richiedente, father, serverdestinazione, null);
        }
        
        /// <summary>
        /// Background user check; its outcome is raised through CtrlUtenteInstallazioneCompleted.
        /// </summary>
        public void CtrlUtenteInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione, object userState) {
            if ((this.CtrlUtenteInstallazioneOperationCompleted == null)) {
                this.CtrlUtenteInstallazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCtrlUtenteInstallazioneOperationCompleted);
            }
            this.InvokeAsync("CtrlUtenteInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione}, this.CtrlUtenteInstallazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CtrlUtenteInstallazioneCompleted when subscribed; otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnCtrlUtenteInstallazioneOperationCompleted(object arg) {
            if ((this.CtrlUtenteInstallazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CtrlUtenteInstallazioneCompleted(this, new CtrlUtenteInstallazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking folder-move call with the same parameter set as the two check operations, bound
        /// to its own action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/SpostaCartellaInstallazione", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione SpostaCartellaInstallazione([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Server serverdestinazione) {
            // The name string is the key Invoke uses to find this method's SOAP metadata. Renaming
            // the method without changing the string, or the reverse, breaks the call.
            object[] results = this.Invoke("SpostaCartellaInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione});
            // Returns the reply's ResultOperazione, or null if the server sent nil.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background folder move.
        /// </summary>
        public void SpostaCartellaInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione) {
            this.SpostaCartellaInstallazioneAsync(_installazione, richiedente, father, serverdestinazione, null);
        }
        
        /// <summary>
        /// Starts the folder move in the background; the cached delegate routes its completion to
        /// the callback below.
        /// </summary>
        public void SpostaCartellaInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, Server serverdestinazione, object userState) {
            if ((this.SpostaCartellaInstallazioneOperationCompleted == null)) {
                this.SpostaCartellaInstallazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSpostaCartellaInstallazioneOperationCompleted);
            }
            this.InvokeAsync("SpostaCartellaInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father,
                        serverdestinazione}, this.SpostaCartellaInstallazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the completion into SpostaCartellaInstallazioneCompleted for any subscribers.
        /// </summary>
        private void OnSpostaCartellaInstallazioneOperationCompleted(object arg) {
            if ((this.SpostaCartellaInstallazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SpostaCartellaInstallazioneCompleted(this, new SpostaCartellaInstallazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking update call carrying the installation object itself. The whole
        /// InstallazioneLive is serialized into the request, so every serializable member it holds
        /// is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/UpdateDatiInstallazione", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione UpdateDatiInstallazione([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father) {
            // Three reference-type arguments and no flags; each may be sent as nil.
            object[] results = this.Invoke("UpdateDatiInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father});
            // The single return value is cast to ResultOperazione.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background data update.
        /// </summary>
        public void UpdateDatiInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father) {
            this.UpdateDatiInstallazioneAsync(_installazione, richiedente, father, null);
        }
        
        /// <summary>
        /// Background data update; its result arrives through UpdateDatiInstallazioneCompleted.
        /// </summary>
        public void UpdateDatiInstallazioneAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, object userState) {
            if ((this.UpdateDatiInstallazioneOperationCompleted == null)) {
                this.UpdateDatiInstallazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDatiInstallazioneOperationCompleted);
            }
            this.InvokeAsync("UpdateDatiInstallazione", new object[] {
                        _installazione,
                        richiedente,
                        father}, this.UpdateDatiInstallazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the raw completion to UpdateDatiInstallazioneCompleted.
        /// </summary>
        private void OnUpdateDatiInstallazioneOperationCompleted(object arg) {
            if ((this.UpdateDatiInstallazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDatiInstallazioneCompleted(this, new UpdateDatiInstallazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with the same three parameters as UpdateDatiInstallazione under a
        /// different operation name and action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/InstallaServizioLive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultOperazione InstallaServizioLive([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InstallazioneLive _installazione, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UserInfo richiedente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] TaskFather father) {
            // The argument order matches the parameter list: installation, requester, parent task.
            object[] results = this.Invoke("InstallaServizioLive", new object[] {
                        _installazione,
                        richiedente,
                        father});
            // Returns the reply's ResultOperazione, or null for nil.
            return ((ResultOperazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background service install.
        /// </summary>
        public void InstallaServizioLiveAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father) {
            this.InstallaServizioLiveAsync(_installazione, richiedente, father, null);
        }
        
        /// <summary>
        /// Background service install; exceptions surface as Error in InstallaServizioLiveCompleted
        /// rather than here.
        /// </summary>
        public void InstallaServizioLiveAsync(InstallazioneLive _installazione, UserInfo richiedente, TaskFather father, object userState) {
            if ((this.InstallaServizioLiveOperationCompleted == null)) {
                this.InstallaServizioLiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInstallaServizioLiveOperationCompleted);
            }
            this.InvokeAsync("InstallaServizioLive", new object[] {
                        _installazione,
                        richiedente,
                        father}, this.InstallaServizioLiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InstallaServizioLiveCompleted only when a handler is attached.
        /// </summary>
        private void OnInstallaServizioLiveOperationCompleted(object arg) {
            if ((this.InstallaServizioLiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InstallaServizioLiveCompleted(this, new InstallaServizioLiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking request to change an installation's product. Both _now and _orario are value
        /// types with Specified flags: with _now = true, _nowSpecified = true and _orarioSpecified
        /// = false, only the code and the now flag are sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/RichiediCambioProdotto", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ResultRichiediCambioProdotto RichiediCambioProdotto([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string _codiceInstallazione, bool _now, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _nowSpecified, System.DateTime _orario, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _orarioSpecified) {
            // The serializer writes _orario in XML date-time form, and its Kind decides whether a
            // zone suffix is written. Local, UTC and unspecified values can therefore reach the
            // server differently.
            object[] results = this.Invoke("RichiediCambioProdotto", new object[] {
                        _codiceInstallazione,
                        _now,
                        _nowSpecified,
                        _orario,
                        _orarioSpecified});
            // Casts the single wrapped reply to ResultRichiediCambioProdotto.
            return ((ResultRichiediCambioProdotto)(results[0]));
        }

        /// <summary>
        /// Null-state form of the background product change.
        /// </summary>
        public void RichiediCambioProdottoAsync(string _codiceInstallazione, bool _now, bool _nowSpecified, System.DateTime _orario, bool _orarioSpecified) {
            this.RichiediCambioProdottoAsync(_codiceInstallazione, _now, _nowSpecified, _orario, _orarioSpecified, null);
        }

        /// <summary>
        /// Background product change; keeps the same five arguments in the same order as the
        /// blocking call.
        /// </summary>
        public void RichiediCambioProdottoAsync(string _codiceInstallazione, bool _now, bool _nowSpecified, System.DateTime _orario, bool _orarioSpecified, object userState) {
            if ((this.RichiediCambioProdottoOperationCompleted == null)) {
                this.RichiediCambioProdottoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRichiediCambioProdottoOperationCompleted);
            }
            this.InvokeAsync("RichiediCambioProdotto", new object[] {
                        _codiceInstallazione,
                        _now,
                        _nowSpecified,
                        _orario,
                        _orarioSpecified}, this.RichiediCambioProdottoOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the completion to RichiediCambioProdottoCompleted when subscribed.
        /// </summary>
        private void OnRichiediCambioProdottoOperationCompleted(object arg) {
            if ((this.RichiediCambioProdottoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RichiediCambioProdottoCompleted(this, new RichiediCambioProdottoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same scheduling arguments as RichiediCambioProdotto, plus the new domain string sent
        /// last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/RichiediCambioDominio", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ResultRichiediCambioDominio RichiediCambioDominio([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string _codiceInstallazione, bool _now, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _nowSpecified, System.DateTime _orario, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _orarioSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string nuovoDominioInstallazione) {
            // nuovoDominioInstallazione is the sixth value, matching its position in the parameter
            // list; a null here is sent as nil.
            object[] results = this.Invoke("RichiediCambioDominio", new object[] {
                        _codiceInstallazione,
                        _now,
                        _nowSpecified,
                        _orario,
                        _orarioSpecified,
                        nuovoDominioInstallazione});
            // Returns the ResultRichiediCambioDominio from index 0 of the reply.
            return ((ResultRichiediCambioDominio)(results[0]));
        }

        /// <summary>
        /// Null-state form of the background domain change.
        /// </summary>
        public void RichiediCambioDominioAsync(string _codiceInstallazione, bool _now, bool _nowSpecified, System.DateTime _orario, bool _orarioSpecified, string nuovoDominioInstallazione) {
            this.RichiediCambioDominioAsync(_codiceInstallazione, _now, _nowSpecified, _orario, _orarioSpecified, nuovoDominioInstallazione, null);
        }

        /// <summary>
        /// Background domain change; the userState passed here is returned in
        /// RichiediCambioDominioCompleted.
        /// </summary>
        public void RichiediCambioDominioAsync(string _codiceInstallazione, bool _now, bool _nowSpecified, System.DateTime _orario, bool _orarioSpecified, string nuovoDominioInstallazione, object userState) {
            if ((this.RichiediCambioDominioOperationCompleted == null)) {
                this.RichiediCambioDominioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRichiediCambioDominioOperationCompleted);
            }
            this.InvokeAsync("RichiediCambioDominio", new object[] {
                        _codiceInstallazione,
                        _now,
                        _nowSpecified,
                        _orario,
                        _orarioSpecified,
                        nuovoDominioInstallazione}, this.RichiediCambioDominioOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the completion into RichiediCambioDominioCompleted for any subscribers.
        /// </summary>
        private void OnRichiediCambioDominioOperationCompleted(object arg) {
            if ((this.RichiediCambioDominioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RichiediCambioDominioCompleted(this, new RichiediCambioDominioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking status query keyed by a numeric installation id, whereas RichiediRestitutionKit
        /// takes the id as a string. _idInstallazioneSpecified must be true: with id 42 and the
        /// flag false, the request carries no id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGarveRo/GetStatusInstallazione", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResultGetStatusInstallazione GetStatusInstallazione(int _idInstallazione, [System.Xml.Serialization.XmlIgnoreAttribute()] bool _idInstallazioneSpecified) {
            // Two values, the id and its flag; the flag only controls whether the id is sent.
            object[] results = this.Invoke("GetStatusInstallazione", new object[] {
                        _idInstallazione,
                        _idInstallazioneSpecified});
            // Casts the single reply to ResultGetStatusInstallazione; nil becomes null.
            return ((ResultGetStatusInstallazione)(results[0]));
        }
        
        /// <summary>
        /// Null-state form of the background status query.
        /// </summary>
        public void GetStatusInstallazioneAsync(int _idInstallazione, bool _idInstallazioneSpecified) {
            this.GetStatusInstallazioneAsync(_idInstallazione, _idInstallazioneSpecified, null);
        }
        
        /// <summary>
        /// Background status query; the result arrives through GetStatusInstallazioneCompleted.
        /// </summary>
        public void GetStatusInstallazioneAsync(int _idInstallazione, bool _idInstallazioneSpecified, object userState) {
            if ((this.GetStatusInstallazioneOperationCompleted == null)) {
                this.GetStatusInstallazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusInstallazioneOperationCompleted);
            }
            this.InvokeAsync("GetStatusInstallazione", new object[] {
                        _idInstallazione,
                        _idInstallazioneSpecified}, this.GetStatusInstallazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStatusInstallazioneCompleted with the wrapped outcome when subscribed.
        /// </summary>
        private void OnGetStatusInstallazioneOperationCompleted(object arg) {
            if ((this.GetStatusInstallazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusInstallazioneCompleted(this, new GetStatusInstallazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
