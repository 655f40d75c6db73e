namespace zenletix.jira {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    // Members of the proxy whose slices are lost: createUser's On-callback and getIssue (from the
    // slice between createUser and getPriorities), and the wsdl.exe helper IsLocalFileSystemWebService
    // (from the slice after getIssuesFromFilterWithLimit). Written in the form of the slices beside them.
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OncreateUserOperationCompleted(object arg) {
            if ((this.createUserCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createUserCompletedHandler(this, new createUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueReturn")]
        public RemoteIssue getIssue(string in0, string in1) {
            object[] results = this.Invoke("getIssue", new object[] {
                        in0,
                        in1});
            return ((RemoteIssue)(results[0]));
        }
        
        public void getIssueAsync(string in0, string in1) {
            this.getIssueAsync(in0, in1, null);
        }
        
        public void getIssueAsync(string in0, string in1, object userState) {
            if ((this.getIssueOperationCompleted == null)) {
                this.getIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueOperationCompleted);
            }
            this.InvokeAsync("getIssue", new object[] {
                        in0,
                        in1}, this.getIssueOperationCompleted, userState);
        }
        
        private void OngetIssueOperationCompleted(object arg) {
            if ((this.getIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueCompletedHandler(this, new getIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
