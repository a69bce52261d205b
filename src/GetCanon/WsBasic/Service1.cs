/*
 * Client proxy for a SOAP web service with two operations: reading the latest version number as a
 * double and submitting an error string. Each operation has a blocking method and a Begin/End
 * pair. All of them go through SoapHttpClientProtocol's Invoke, BeginInvoke and EndInvoke, which
 * send an arguments array and return a results array whose first element is the return value. The
 * GetWebRequest override adjusts every outgoing HTTP request so its connection is not kept open
 * for reuse.
 */
namespace LorreNix.GetCanon.WsBasic {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Service1() {
            // Default endpoint; callers can set Url to another address before invoking an
            // operation.
            this.Url = "http://www.updates-host.example/GetCanon_WS/Basic.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLatestVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetLatestVersion() {
            // The operation takes no arguments, so an empty array is sent; results[0] holds the
            // boxed double, and the cast throws InvalidCastException if the response yields
            // another type.
            object[] results = this.Invoke("GetLatestVersion", new object[0]);
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLatestVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLatestVersion", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public double EndGetLatestVersion(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by BeginGetLatestVersion completes and
            // rethrows any failure that call produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SubmitError", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitError(string s) {
            // No return value is read, but a SOAP fault still surfaces as an exception from
            // Invoke.
            this.Invoke("SubmitError", new object[] {
                        s});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitError(string s, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitError", new object[] {
                        s}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSubmitError(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // this routine is for http keepalive = false
        protected override System.Net.WebRequest GetWebRequest(Uri uri) {
            // The as-cast yields null for non-HTTP requests, which are returned unchanged.
            System.Net.WebRequest webRequest = base.GetWebRequest(uri);
            System.Net.HttpWebRequest httpRequest = webRequest as System.Net.HttpWebRequest;
            if (httpRequest != null) {
                // Setting the MaxIdleTime too low, can have a negative impact on performance
                // by forcing framework to create a new ServicePoint (TCP Connection) with each request
                // This should really only be set if you’re an ASP.NET Consumer.
                httpRequest.ServicePoint.MaxIdleTime = 3000; //in milliseconds; 3 seconds in this ex.
                // With KeepAlive off, the request asks the server to close the connection after
                // the response.
                httpRequest.KeepAlive = false;
            }
            return webRequest;
        }
    }
}
