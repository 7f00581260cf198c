/*
 * Sends a license activation request to a remote SOAP web service and returns the service's string
 * reply. The client class sends licenseXml, keys and profileHash in one wrapped, document-literal
 * Activate call, either blocking or through a Begin/End pair. The culture header travels in both
 * directions: the caller sets a culture name before the call, and the service may return a
 * different one.
 */
namespace Elrora.Licensing.ExternalActivationServer {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Elrora.Licensing Activation ServerSoap", Namespace="http://www.elrora.com/licensing/activation")]
    public class ElroraLicensingActivationServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Set this before calling Activate to send a culture. Because the header direction is
        /// InOut, the SOAP runtime may overwrite it with the header from the response.
        /// </summary>
        public LicenseCultureSoapHeader LicenseCultureSoapHeaderValue;
        
        public ElroraLicensingActivationServer() {
            // This is the default endpoint. Callers can assign Url to point at another server
            // before invoking.
            this.Url = "http://activation.example/service/activationserver.asmx";
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elrora.com/licensing/activation/Activate", RequestNamespace="http://www.elrora.com/licensing/activation", ResponseNamespace="http://www.elrora.com/licensing/activation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Activate(string licenseXml, string keys, string profileHash) {
            // Invoke serializes the arguments in this order, so the order must match the service's
            // Activate parameters.
            object[] results = this.Invoke("Activate", new object[] {
                        licenseXml,
                        keys,
                        profileHash});
            // The single result is the Activate response value, cast to string.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginActivate(string licenseXml, string keys, string profileHash, System.AsyncCallback callback, object asyncState) {
            // Returns at once; pass the returned IAsyncResult to EndActivate to collect the reply.
            return this.BeginInvoke("Activate", new object[] {
                        licenseXml,
                        keys,
                        profileHash}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginActivate completes, and throws any failure from
        /// that call.
        /// </summary>
        public string EndActivate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elrora.com/licensing/activation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elrora.com/licensing/activation", IsNullable=false)]
    public class LicenseCultureSoapHeader : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Serialized as an element in the activation namespace inside the SOAP header.
        /// </summary>
        public string CultureName;
    }
}
