namespace VelvoRix.Android.Provisioning {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LoginInformationMobile))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.benefitsportal.example/")]
    public class LoginInformation {
        
        private bool attemptsExceededField;
        
        private bool loadChallengeField;

        private bool lastTryField;

        private string messageField;

        private bool successField;

        public bool AttemptsExceeded {
            get {
                return this.attemptsExceededField;
            }
            set {
                this.attemptsExceededField = value;
            }
        }

        public bool LoadChallenge {
            get {
                return this.loadChallengeField;
            }
            set {
                this.loadChallengeField = value;
            }
        }
        
        public bool LastTry {
            get {
                return this.lastTryField;
            }
            set {
                this.lastTryField = value;
            }
        }

        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
}
