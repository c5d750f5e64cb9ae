/*
 * Calls a remote tester service over SOAP. Each method packs its arguments, in their declared
 * order, into an object array for the inherited Invoke, then casts the reply array back by
 * position. GetUnitInfo also returns a message through its ref argument, and SaveResult sends an
 * XML string for a station.
 */
namespace FFWebService.aurnt501 {
    
    /// <summary>
    ///   The web reference to the FlexFlow tester web service (FFTesterWS.asmx), SOAP 1.1 document/literal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="FFTesterWSSoap", Namespace="http://tempuri.org/")]
    public partial class FFTesterWS : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public FFTesterWS() {
            // Each new instance takes its endpoint from the application settings; setting Url
            // afterwards points that one instance at another server.
            this.Url = global::FFWebService.My.MySettings.Default.FFWebService_aurnt501_FFTesterWS;
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUnitInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetUnitInfo(string serialN, ref string validationMsg, string station, string user) {
            object[] results = this.Invoke("GetUnitInfo", new object[] {
                        serialN,
                        validationMsg,
                        station,
                        user});
            // Invoke puts the return value at index 0 and any ref or out values after it, so index
            // 1 holds the validationMsg from the reply.
            validationMsg = ((string)(results[1]));
            return ((long)(results[0]));
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveResult", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveResult(string xmlString, string station) {
            object[] results = this.Invoke("SaveResult", new object[] {
                        xmlString,
                        station});
            return ((long)(results[0]));
        }
    }
}
