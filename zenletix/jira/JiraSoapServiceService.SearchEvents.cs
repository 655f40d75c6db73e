/*
 * Wraps a remote SOAP RPC service as a typed client built on SoapHttpClientProtocol. Each
 * synchronous method sends its arguments, in declaration order, to Invoke under the operation's
 * name and casts the first element of the reply to the return type. Each async pair goes through
 * InvokeAsync with a SendOrPostCallback that is created on the first call and kept in a field.
 * When the call completes, that callback turns the framework's InvokeCompletedEventArgs into a
 * typed args object and raises a per-operation delegate if one is set. The public events only add
 * and remove handlers on delegate fields of this partial class.
 */
namespace zenletix.jira {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Subscribing and unsubscribing only combine the handler into, or remove it from, the
        /// getIssuesFromTextSearchCompletedHandler field; no code in this file reads that field.
        /// </summary>
        public event getIssuesFromTextSearchCompletedEventHandler getIssuesFromTextSearchCompleted {
            add {
                this.getIssuesFromTextSearchCompletedHandler += value;
            }
            remove {
                this.getIssuesFromTextSearchCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Same pattern as the text-search event: the accessors only edit the
        /// getIssuesFromTextSearchWithProjectCompletedHandler field.
        /// </summary>
        public event getIssuesFromTextSearchWithProjectCompletedEventHandler getIssuesFromTextSearchWithProjectCompleted {
            add {
                this.getIssuesFromTextSearchWithProjectCompletedHandler += value;
            }
            remove {
                this.getIssuesFromTextSearchWithProjectCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getIssuesFromJqlSearchCompletedHandler field; removing a
        /// handler that was never added leaves the field unchanged, as delegate subtraction does.
        /// </summary>
        public event getIssuesFromJqlSearchCompletedEventHandler getIssuesFromJqlSearchCompleted {
            add {
                this.getIssuesFromJqlSearchCompletedHandler += value;
            }
            remove {
                this.getIssuesFromJqlSearchCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the deleteUserCompletedHandler field.
        /// </summary>
        public event deleteUserCompletedEventHandler deleteUserCompleted {
            add {
                this.deleteUserCompletedHandler += value;
            }
            remove {
                this.deleteUserCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the deleteGroupCompletedHandler field.
        /// </summary>
        public event deleteGroupCompletedEventHandler deleteGroupCompleted {
            add {
                this.deleteGroupCompletedHandler += value;
            }
            remove {
                this.deleteGroupCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the refreshCustomFieldsCompletedHandler field.
        /// </summary>
        public event refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompleted {
            add {
                this.refreshCustomFieldsCompletedHandler += value;
            }
            remove {
                this.refreshCustomFieldsCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getSavedFiltersCompletedHandler field.
        /// </summary>
        public event getSavedFiltersCompletedEventHandler getSavedFiltersCompleted {
            add {
                this.getSavedFiltersCompletedHandler += value;
            }
            remove {
                this.getSavedFiltersCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the addBase64EncodedAttachmentsToIssueCompletedHandler field.
        /// </summary>
        public event addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompleted {
            add {
                this.addBase64EncodedAttachmentsToIssueCompletedHandler += value;
            }
            remove {
                this.addBase64EncodedAttachmentsToIssueCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the createProjectFromObjectCompletedHandler field.
        /// </summary>
        public event createProjectFromObjectCompletedEventHandler createProjectFromObjectCompleted {
            add {
                this.createProjectFromObjectCompletedHandler += value;
            }
            remove {
                this.createProjectFromObjectCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getSecuritySchemesCompletedHandler field.
        /// </summary>
        public event getSecuritySchemesCompletedEventHandler getSecuritySchemesCompleted {
            add {
                this.getSecuritySchemesCompletedHandler += value;
            }
            remove {
                this.getSecuritySchemesCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the addVersionCompletedHandler field.
        /// </summary>
        public event addVersionCompletedEventHandler addVersionCompleted {
            add {
                this.addVersionCompletedHandler += value;
            }
            remove {
                this.addVersionCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getIssuesFromFilterCompletedHandler field.
        /// </summary>
        public event getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompleted {
            add {
                this.getIssuesFromFilterCompletedHandler += value;
            }
            remove {
                this.getIssuesFromFilterCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getIssuesFromFilterWithLimitCompletedHandler field.
        /// </summary>
        public event getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompleted {
            add {
                this.getIssuesFromFilterWithLimitCompletedHandler += value;
            }
            remove {
                this.getIssuesFromFilterWithLimitCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getIssuesFromTextSearchWithLimitCompletedHandler field.
        /// </summary>
        public event getIssuesFromTextSearchWithLimitCompletedEventHandler getIssuesFromTextSearchWithLimitCompleted {
            add {
                this.getIssuesFromTextSearchWithLimitCompletedHandler += value;
            }
            remove {
                this.getIssuesFromTextSearchWithLimitCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the getProjectsNoSchemesCompletedHandler field.
        /// </summary>
        public event getProjectsNoSchemesCompletedEventHandler getProjectsNoSchemesCompleted {
            add {
                this.getProjectsNoSchemesCompletedHandler += value;
            }
            remove {
                this.getProjectsNoSchemesCompletedHandler -= value;
            }
        }

        /// <summary>
        /// Accessors forward to the setNewProjectAvatarCompletedHandler field.
        /// </summary>
        public event setNewProjectAvatarCompletedEventHandler setNewProjectAvatarCompleted {
            add {
                this.setNewProjectAvatarCompletedHandler += value;
            }
            remove {
                this.setNewProjectAvatarCompletedHandler -= value;
            }
        }
        
        /// <summary>
        /// The RPC attribute sets the SOAP request and response namespaces. The return attribute
        /// names the reply element that is read back as results[0]. Because Invoke finds this
        /// method by the name string it is given, renaming the method without changing that string
        /// breaks serialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createGroupReturn")]
        public RemoteGroup createGroup(string in0, string in1, RemoteUser in2) {
            // The array's order must match the parameter list, because RPC encoding maps the
            // values to parameters by position. A SOAP fault from the server surfaces here as an
            // exception from Invoke, so nothing is returned.
            object[] results = this.Invoke("createGroup", new object[] {
                        in0,
                        in1,
                        in2});
            // A single return value means the reply array holds one element, so index 0 is the
            // result; the cast throws if the reply deserializes to another type.
            return ((RemoteGroup)(results[0]));
        }

        /// <summary>
        /// Passing null as userState lets this call run alongside others, but it cannot be targeted
        /// later by CancelAsync.
        /// </summary>
        public void createGroupAsync(string in0, string in1, RemoteUser in2) {
            this.createGroupAsync(in0, in1, in2, null);
        }

        /// <summary>
        /// A non-null userState identifies this pending call; reusing one that is still outstanding
        /// makes InvokeAsync throw.
        /// </summary>
        public void createGroupAsync(string in0, string in1, RemoteUser in2, object userState) {
            // The completion delegate is built once and cached, so repeated async calls share one
            // SendOrPostCallback bound to the handler below.
            if ((this.createGroupOperationCompleted == null)) {
                this.createGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateGroupOperationCompleted);
            }
            // InvokeAsync returns at once. It later posts the completion delegate through the
            // synchronization context captured at call time, so the handler runs there rather than
            // on the network thread.
            this.InvokeAsync("createGroup", new object[] {
                        in0,
                        in1,
                        in2}, this.createGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on completion, whether the call succeeded, failed or was cancelled. It raises
        /// createGroupCallback rather than an event declared in this file, and if that delegate is
        /// null the result is dropped.
        /// </summary>
        private void OncreateGroupOperationCompleted(object arg) {
            if ((this.createGroupCallback != null)) {
                // The framework always passes an InvokeCompletedEventArgs here, so this cast holds
                // for callbacks registered through createGroupAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across unchanged; the typed args
                // object decides how Results is exposed to the handler.
                this.createGroupCallback(this, new createGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same RPC pattern as createGroup. in1 is sent as a long, so the encoded argument type
        /// follows the C# parameter type.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCommentReturn")]
        public RemoteComment getComment(string in0, long in1) {
            // Two arguments, in parameter order, go to the remote getComment operation.
            object[] results = this.Invoke("getComment", new object[] {
                        in0,
                        in1});
            return ((RemoteComment)(results[0]));
        }

        public void getCommentAsync(string in0, long in1) {
            this.getCommentAsync(in0, in1, null);
        }

        /// <summary>
        /// Lazy creation of getCommentOperationCompleted follows the same cache-once rule as
        /// createGroupAsync.
        /// </summary>
        public void getCommentAsync(string in0, long in1, object userState) {
            if ((this.getCommentOperationCompleted == null)) {
                this.getCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentOperationCompleted);
            }
            this.InvokeAsync("getComment", new object[] {
                        in0,
                        in1}, this.getCommentOperationCompleted, userState);
        }

        /// <summary>
        /// This handler forwards to getCommentCallback only when it is set, wrapping the outcome in
        /// getCommentCompletedEventArgs.
        /// </summary>
        private void OngetCommentOperationCompleted(object arg) {
            if ((this.getCommentCallback != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCommentCallback(this, new getCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the remote security level for the two string arguments, cast from the first
        /// reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelReturn")]
        public RemoteSecurityLevel getSecurityLevel(string in0, string in1) {
            object[] results = this.Invoke("getSecurityLevel", new object[] {
                        in0,
                        in1});
            return ((RemoteSecurityLevel)(results[0]));
        }

        public void getSecurityLevelAsync(string in0, string in1) {
            this.getSecurityLevelAsync(in0, in1, null);
        }

        public void getSecurityLevelAsync(string in0, string in1, object userState) {
            if ((this.getSecurityLevelOperationCompleted == null)) {
                this.getSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelOperationCompleted);
            }
            this.InvokeAsync("getSecurityLevel", new object[] {
                        in0,
                        in1}, this.getSecurityLevelOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for getSecurityLevelAsync; with no getSecurityLevelCallback assigned,
        /// the completion is silently ignored.
        /// </summary>
        private void OngetSecurityLevelOperationCompleted(object arg) {
            if ((this.getSecurityLevelCallback != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecurityLevelCallback(this, new getSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument operation: the request array holds only in0, and the reply's first
        /// element is cast to RemoteServerInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerInfoReturn")]
        public RemoteServerInfo getServerInfo(string in0) {
            object[] results = this.Invoke("getServerInfo", new object[] {
                        in0});
            return ((RemoteServerInfo)(results[0]));
        }

        public void getServerInfoAsync(string in0) {
            this.getServerInfoAsync(in0, null);
        }

        public void getServerInfoAsync(string in0, object userState) {
            if ((this.getServerInfoOperationCompleted == null)) {
                this.getServerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServerInfoOperationCompleted);
            }
            // The cached getServerInfoOperationCompleted delegate routes completion to
            // OngetServerInfoOperationCompleted below.
            this.InvokeAsync("getServerInfo", new object[] {
                        in0}, this.getServerInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the outcome in getServerInfoCompletedEventArgs and passes it to
        /// getServerInfoCallback when that delegate is set.
        /// </summary>
        private void OngetServerInfoOperationCompleted(object arg) {
            if ((this.getServerInfoCallback != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServerInfoCallback(this, new getServerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches a RemoteGroup with the same two-string call shape as getSecurityLevel.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupReturn")]
        public RemoteGroup getGroup(string in0, string in1) {
            object[] results = this.Invoke("getGroup", new object[] {
                        in0,
                        in1});
            return ((RemoteGroup)(results[0]));
        }

        public void getGroupAsync(string in0, string in1) {
            this.getGroupAsync(in0, in1, null);
        }

        public void getGroupAsync(string in0, string in1, object userState) {
            if ((this.getGroupOperationCompleted == null)) {
                this.getGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupOperationCompleted);
            }
            this.InvokeAsync("getGroup", new object[] {
                        in0,
                        in1}, this.getGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion of getGroupAsync to getGroupCallback, doing nothing when that
        /// delegate is null.
        /// </summary>
        private void OngetGroupOperationCompleted(object arg) {
            if ((this.getGroupCallback != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGroupCallback(this, new getGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five string parameters are sent positionally, so swapping any two of them changes which
        /// remote parameter receives each value without any compile-time error.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createUserReturn")]
        public RemoteUser createUser(string in0, string in1, string in2, string in3, string in4) {
            // The array order in0 to in4 must stay in step with the method signature for the RPC
            // encoding to line up.
            object[] results = this.Invoke("createUser", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
            return ((RemoteUser)(results[0]));
        }

        /// <summary>
        /// Delegates to the userState overload with null, so the call can run concurrently but
        /// cannot be cancelled by state.
        /// </summary>
        public void createUserAsync(string in0, string in1, string in2, string in3, string in4) {
            this.createUserAsync(in0, in1, in2, in3, in4, null);
        }
        
        /// <summary>
        /// Caches createUserOperationCompleted on first use, bound to
        /// OncreateUserOperationCompleted, in the same way as the other async methods.
        /// </summary>
        public void createUserAsync(string in0, string in1, string in2, string in3, string in4, object userState) {
            if ((this.createUserOperationCompleted == null)) {
                this.createUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserOperationCompleted);
            }
            // Starts the createUser request in the background with the same positional arguments
            // as the synchronous call, tagged with userState.
            this.InvokeAsync("createUser", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.createUserOperationCompleted, userState);
        }
    }
}
