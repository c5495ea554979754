namespace VelvoRix.Android.Provisioning {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.benefitsportal.example/")]
    public class SessionCredentialsMobile {
        
        private string userNameField;
        
        private string passwordField;
        
        private string envField;
        
        private string preferredCultureField;
        
        private int screenXField;
        
        private int screenYField;
        
        private KeyValuePairOfInt32String[] securityAnswersField;
        
        private System.Guid tenant_RecordIDField;
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string Env {
            get {
                return this.envField;
            }
            set {
                this.envField = value;
            }
        }
        
        public string PreferredCulture {
            get {
                return this.preferredCultureField;
            }
            set {
                this.preferredCultureField = value;
            }
        }
        
        public int ScreenX {
            get {
                return this.screenXField;
            }
            set {
                this.screenXField = value;
            }
        }
        
        public int ScreenY {
            get {
                return this.screenYField;
            }
            set {
                this.screenYField = value;
            }
        }
        
        public KeyValuePairOfInt32String[] SecurityAnswers {
            get {
                return this.securityAnswersField;
            }
            set {
                this.securityAnswersField = value;
            }
        }
        
        public System.Guid Tenant_RecordID {
            get {
                return this.tenant_RecordIDField;
            }
            set {
                this.tenant_RecordIDField = value;
            }
        }
    }
}
