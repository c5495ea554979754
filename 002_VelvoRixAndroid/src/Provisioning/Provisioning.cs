namespace VelvoRix.Android.Provisioning {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProvisioningSoap", Namespace="http://www.benefitsportal.example/")]
    public partial class Provisioning : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.benefitsportal.example/Login", RequestNamespace="http://www.benefitsportal.example/", ResponseNamespace="http://www.benefitsportal.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginInformationMobile Login(ServiceCredentials serviceCredentials, SessionCredentialsMobile sessionCredentials) {
            object[] results = this.Invoke("Login", new object[] {
                        serviceCredentials,
                        sessionCredentials});
            return ((LoginInformationMobile)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.benefitsportal.example/GetClientUIConfiguration", RequestNamespace="http://www.benefitsportal.example/", ResponseNamespace="http://www.benefitsportal.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ClientUIConfigurationType GetClientUIConfiguration(ServiceCredentials serviceCredentials, string tenantRecordId, string employeeId) {
            object[] results = this.Invoke("GetClientUIConfiguration", new object[] {
                        serviceCredentials,
                        tenantRecordId,
                        employeeId});
            return ((ClientUIConfigurationType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.benefitsportal.example/GetCustomResourceStringList", RequestNamespace="http://www.benefitsportal.example/", ResponseNamespace="http://www.benefitsportal.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomResourceStringType[] GetCustomResourceStringList(ServiceCredentials serviceCredentials, System.Guid employeeRecordId, string language, System.Guid tenantRecordId, string[] keys) {
            object[] results = this.Invoke("GetCustomResourceStringList", new object[] {
                        serviceCredentials,
                        employeeRecordId,
                        language,
                        tenantRecordId,
                        keys});
            return ((CustomResourceStringType[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.benefitsportal.example/GetValidLanguages", RequestNamespace="http://www.benefitsportal.example/", ResponseNamespace="http://www.benefitsportal.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserLanguageType[] GetValidLanguages(ServiceCredentials serviceCredentials, System.Guid employeeRecordId, System.Guid tenantRecordId) {
            object[] results = this.Invoke("GetValidLanguages", new object[] {
                        serviceCredentials,
                        employeeRecordId,
                        tenantRecordId});
            return ((UserLanguageType[])(results[0]));
        }
    }
}
