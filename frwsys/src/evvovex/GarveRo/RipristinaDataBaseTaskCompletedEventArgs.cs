using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace evvovex.GarveRo {
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RipristinaDataBaseTaskCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RipristinaDataBaseTaskCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ResultOperazioneFile Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultOperazioneFile)(this.results[0]));
            }
        }
    }
}
