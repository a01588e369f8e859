using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace evvovex.GarveRo {
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RipristinaDBWelcomeCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RipristinaDBWelcomeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ResultRipristinaDBWelcome Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultRipristinaDBWelcome)(this.results[0]));
            }
        }
    }
}
