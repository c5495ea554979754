namespace VelvoRix.Android.Provisioning {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.benefitsportal.example/")]
    public class CustomResourceStringType {
        
        private string resourceStringKeyField;
        
        private string resourceStringValueField;
        
        public string ResourceStringKey {
            get {
                return this.resourceStringKeyField;
            }
            set {
                this.resourceStringKeyField = value;
            }
        }
        
        public string ResourceStringValue {
            get {
                return this.resourceStringValueField;
            }
            set {
                this.resourceStringValueField = value;
            }
        }
    }
}
