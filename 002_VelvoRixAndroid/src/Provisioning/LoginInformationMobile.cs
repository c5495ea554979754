namespace VelvoRix.Android.Provisioning {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.benefitsportal.example/")]
    public class LoginInformationMobile : LoginInformation {
        
        private int employeeIDField;
        
        private System.Nullable<System.Guid> employeeEvent_RecordIDField;
        
        private bool showWorkProfileField;
        
        private string environmentTypeField;
        
        private System.Guid tenant_RecordIDField;
        
        private string languageField;
        
        private System.Guid employee_RecordIDField;
        
        public int EmployeeID {
            get {
                return this.employeeIDField;
            }
            set {
                this.employeeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> EmployeeEvent_RecordID {
            get {
                return this.employeeEvent_RecordIDField;
            }
            set {
                this.employeeEvent_RecordIDField = value;
            }
        }
        
        public bool ShowWorkProfile {
            get {
                return this.showWorkProfileField;
            }
            set {
                this.showWorkProfileField = value;
            }
        }
        
        public string EnvironmentType {
            get {
                return this.environmentTypeField;
            }
            set {
                this.environmentTypeField = value;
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
        
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public System.Guid Employee_RecordID {
            get {
                return this.employee_RecordIDField;
            }
            set {
                this.employee_RecordIDField = value;
            }
        }
    }
}
