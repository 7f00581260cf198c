/*
 * SOAP client that calls a CheckUpdate web method on a fixed endpoint, either by blocking or
 * through a Begin/End pair; EndCheckUpdate must receive the IAsyncResult returned by
 * BeginCheckUpdate.
 */
namespace EvleRia.com.evleria.www {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="UpdateServerSoap", Namespace="http://updates.example/ExamService/")]
    public class UpdateServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public UpdateServer() {
            // Default endpoint; callers can set Url afterwards to send calls to another server.
            this.Url = "http://updates.example/examservice/updateserver.asmx";
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.example/ExamService/CheckUpdate", RequestNamespace="http://updates.example/ExamService/", ResponseNamespace="http://updates.example/ExamService/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckUpdate(int idExamInfor, string VersionNum, string SerialNumber, string profileHash) {
            // The array holds the arguments in the method's parameter order, as Invoke expects;
            // the call blocks until the reply arrives.
            object[] results = this.Invoke("CheckUpdate", new object[] {
                        idExamInfor,
                        VersionNum,
                        SerialNumber,
                        profileHash});
            // The reply's first element is cast to string, so a non-string value would throw
            // InvalidCastException.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckUpdate(int idExamInfor, string VersionNum, string SerialNumber, string profileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdate", new object[] {
                        idExamInfor,
                        VersionNum,
                        SerialNumber,
                        profileHash}, callback, asyncState);
        }
        
        public string EndCheckUpdate(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call started by BeginCheckUpdate if it has not yet finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
