/*
 * Wraps remote SOAP operations as client methods. Each operation has a blocking method that calls
 * Invoke and casts the first result, async overloads that pass the same arguments to InvokeAsync,
 * and a private completion method that hands the finished call to a handler field. Both paths pass
 * the operation name as a string, and the base protocol uses that string to find the attributed
 * method and its serialization metadata, so the string and the method name must stay identical.
 * Each operation creates its SendOrPostCallback field on first async use and reuses it. A
 * completion reaches callers only if the matching handler field is non-null.
 */
namespace zenletix.jira {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts getIssueTypesForProject without blocking. The two strings are packed in parameter
        /// order because RPC encoding maps the array to parameters by position. The userState
        /// travels with the call and comes back in the completion arguments; CancelAsync also uses
        /// it to find this call.
        /// </summary>
        public void getIssueTypesForProjectAsync(string in0, string in1, object userState) {
            // The callback is built once per client instance and kept in a field, so later async
            // calls reuse the same delegate instead of allocating a new one.
            if ((this.getIssueTypesForProjectOperationCompleted == null)) {
                this.getIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesForProjectOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply arrives or the call fails, the base
            // class posts the callback with an InvokeCompletedEventArgs through the
            // synchronization context that was current when the call started, such as a UI thread.
            this.InvokeAsync("getIssueTypesForProject", new object[] {
                        in0,
                        in1}, this.getIssueTypesForProjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call of this operation. The unchecked cast relies on the
        /// base class always handing its own InvokeCompletedEventArgs to the callback.
        /// </summary>
        private void OngetIssueTypesForProjectOperationCompleted(object arg) {
            // With no handler attached, the outcome, including any Error, is discarded without
            // notice. A caller that needs failures must attach a handler before starting the call.
            if ((this.getIssueTypesForProjectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed into the operation-specific
                // event arguments so the handler gets a typed wrapper. When Error is set, the
                // results should not be relied on.
                this.getIssueTypesForProjectCompletedHandler(this, new zenletix.jira.getIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style SOAP with an empty action string. The request element is written in one
        /// namespace and the reply is read from a different one, so both values must match what the
        /// server sends for the reply to be recognized.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSubTaskIssueTypesForProjectReturn")]
        public RemoteIssueType[] getSubTaskIssueTypesForProject(string in0, string in1) {
            // Invoke blocks until the reply arrives. The element named by the return attribute is
            // deserialized into results[0]. A SOAP fault from the server surfaces as an exception
            // thrown from this call.
            object[] results = this.Invoke("getSubTaskIssueTypesForProject", new object[] {
                        in0,
                        in1});
            // Explicit cast: a null result stays null, while a value of another type throws
            // InvalidCastException here rather than later in the caller.
            return ((RemoteIssueType[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState. Handlers then see a null UserState and cannot tell
        /// concurrent calls started this way apart.
        /// </summary>
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1) {
            this.getSubTaskIssueTypesForProjectAsync(in0, in1, null);
        }
        
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1, object userState) {
            // This field is tied only to OngetSubTaskIssueTypesForProjectOperationCompleted, so
            // every operation keeps its own completion route and handler.
            if ((this.getSubTaskIssueTypesForProjectOperationCompleted == null)) {
                this.getSubTaskIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSubTaskIssueTypesForProjectOperationCompleted);
            }
            // The name string must be exactly the synchronous method's name; InvokeAsync looks up
            // the same metadata that Invoke uses.
            this.InvokeAsync("getSubTaskIssueTypesForProject", new object[] {
                        in0,
                        in1}, this.getSubTaskIssueTypesForProjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Cancelled is true when the call was stopped through CancelAsync with its userState. In
        /// that case Error and the results carry no reply.
        /// </summary>
        private void OngetSubTaskIssueTypesForProjectOperationCompleted(object arg) {
            if ((this.getSubTaskIssueTypesForProjectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and faulted calls reach the handler through the same path as
                // successful ones, so the handler has to check Error and Cancelled itself.
                this.getSubTaskIssueTypesForProjectCompletedHandler(this, new zenletix.jira.getSubTaskIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply element for this operation is loginReturn, and its string content becomes the
        /// return value of login.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("loginReturn")]
        public string login(string in0, string in1) {
            // Both strings go to the encoder exactly as given. Nothing here checks for null or
            // empty values, so how those are handled is left to serialization and the server.
            object[] results = this.Invoke("login", new object[] {
                        in0,
                        in1});
            // A null string in the reply passes through the cast unchanged, so callers receive
            // null rather than an exception.
            return ((string)(results[0]));
        }
        
        public void loginAsync(string in0, string in1) {
            this.loginAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Async form of login. The result reaches the handler as a loginCompletedEventArgs, not as
        /// a return value, so code that needs the string must wait for that event.
        /// </summary>
        public void loginAsync(string in0, string in1, object userState) {
            if ((this.loginOperationCompleted == null)) {
                this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
            }
            // Several login calls may be outstanding at once; only the userState distinguishes
            // their completions.
            this.InvokeAsync("login", new object[] {
                        in0,
                        in1}, this.loginOperationCompleted, userState);
        }
        
        private void OnloginOperationCompleted(object arg) {
            if ((this.loginCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string result is delivered inside the typed arguments built from
                // invokeArgs.Results, alongside any Error.
                this.loginCompletedHandler(this, new zenletix.jira.loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has no return attribute because the operation returns nothing; the results array from
        /// Invoke is not read.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addComment(string in0, string in1, RemoteComment in2) {
            // The RemoteComment object is serialized by the SOAP encoder along with the two
            // strings. A server fault still throws here even though no value comes back.
            this.Invoke("addComment", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void addCommentAsync(string in0, string in1, RemoteComment in2) {
            // Forwards with a null userState, matching the other parameterless overloads.
            this.addCommentAsync(in0, in1, in2, null);
        }
        
        public void addCommentAsync(string in0, string in1, RemoteComment in2, object userState) {
            if ((this.addCommentOperationCompleted == null)) {
                this.addCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCommentOperationCompleted);
            }
            // Three arguments in order in0, in1, in2; reordering them would send values under the
            // wrong parameter positions.
            this.InvokeAsync("addComment", new object[] {
                        in0,
                        in1,
                        in2}, this.addCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for a void operation. Plain AsyncCompletedEventArgs carries Error, Cancelled
        /// and UserState but no results, because none exist.
        /// </summary>
        private void OnaddCommentOperationCompleted(object arg) {
            if ((this.addCommentCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is deliberately not passed on, since the operation declares
                // no return value.
                this.addCommentCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("logoutReturn")]
        public bool logout(string in0) {
            object[] results = this.Invoke("logout", new object[] {
                        in0});
            // Unboxing to bool: if the reply yields null instead of a boolean, this line throws
            // NullReferenceException rather than returning false.
            return ((bool)(results[0]));
        }
        
        public void logoutAsync(string in0) {
            this.logoutAsync(in0, null);
        }
        
        public void logoutAsync(string in0, object userState) {
            if ((this.logoutOperationCompleted == null)) {
                this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
            }
            // The argument array has a single element; its length must match the one parameter
            // declared on logout.
            this.InvokeAsync("logout", new object[] {
                        in0}, this.logoutOperationCompleted, userState);
        }
        
        private void OnlogoutOperationCompleted(object arg) {
            if ((this.logoutCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean result is carried inside logoutCompletedEventArgs. A failed call
                // gives Error instead of a false value, so false and failure stay distinct.
                this.logoutCompletedHandler(this, new zenletix.jira.logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectWithSchemesByIdReturn")]
        public RemoteProject getProjectWithSchemesById(string in0, long in1) {
            // The long in1 is boxed into the object array; the declared parameter type guides how
            // the encoder writes it, so changing the signature changes the wire type.
            object[] results = this.Invoke("getProjectWithSchemesById", new object[] {
                        in0,
                        in1});
            // Returns a single RemoteProject, or null if the reply held none; a wrong type throws
            // InvalidCastException.
            return ((RemoteProject)(results[0]));
        }
        
        public void getProjectWithSchemesByIdAsync(string in0, long in1) {
            this.getProjectWithSchemesByIdAsync(in0, in1, null);
        }
        
        public void getProjectWithSchemesByIdAsync(string in0, long in1, object userState) {
            if ((this.getProjectWithSchemesByIdOperationCompleted == null)) {
                this.getProjectWithSchemesByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectWithSchemesByIdOperationCompleted);
            }
            // Same two arguments as the blocking form, with the long boxed the same way.
            this.InvokeAsync("getProjectWithSchemesById", new object[] {
                        in0,
                        in1}, this.getProjectWithSchemesByIdOperationCompleted, userState);
        }
        
        private void OngetProjectWithSchemesByIdOperationCompleted(object arg) {
            if ((this.getProjectWithSchemesByIdCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The project reaches the handler through
                // getProjectWithSchemesByIdCompletedEventArgs built from the raw results.
                this.getProjectWithSchemesByIdCompletedHandler(this, new zenletix.jira.getProjectWithSchemesByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelsReturn")]
        public RemoteSecurityLevel[] getSecurityLevels(string in0, string in1) {
            // Returns an array of security levels. An empty reply array and a null result are
            // different cases for the caller to handle.
            object[] results = this.Invoke("getSecurityLevels", new object[] {
                        in0,
                        in1});
            return ((RemoteSecurityLevel[])(results[0]));
        }
        
        public void getSecurityLevelsAsync(string in0, string in1) {
            this.getSecurityLevelsAsync(in0, in1, null);
        }
        
        public void getSecurityLevelsAsync(string in0, string in1, object userState) {
            if ((this.getSecurityLevelsOperationCompleted == null)) {
                this.getSecurityLevelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelsOperationCompleted);
            }
            // Async form of getSecurityLevels; the completion is routed through its own callback
            // field, created on first use.
            this.InvokeAsync("getSecurityLevels", new object[] {
                        in0,
                        in1}, this.getSecurityLevelsOperationCompleted, userState);
        }
        
        private void OngetSecurityLevelsOperationCompleted(object arg) {
            if ((this.getSecurityLevelsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecurityLevelsCompletedHandler(this, new zenletix.jira.getSecurityLevelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarsReturn")]
        public RemoteAvatar[] getProjectAvatars(string in0, string in1, bool in2) {
            // The bool in2 is boxed alongside the two strings, and positions in0, in1, in2 must
            // stay in that order.
            object[] results = this.Invoke("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2});
            // Casts to a RemoteAvatar array; a null result passes through as null.
            return ((RemoteAvatar[])(results[0]));
        }
        
        public void getProjectAvatarsAsync(string in0, string in1, bool in2) {
            this.getProjectAvatarsAsync(in0, in1, in2, null);
        }
        
        public void getProjectAvatarsAsync(string in0, string in1, bool in2, object userState) {
            if ((this.getProjectAvatarsOperationCompleted == null)) {
                this.getProjectAvatarsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarsOperationCompleted);
            }
            // The three arguments mirror the blocking getProjectAvatars exactly, including the
            // boolean.
            this.InvokeAsync("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2}, this.getProjectAvatarsOperationCompleted, userState);
        }
        
        private void OngetProjectAvatarsOperationCompleted(object arg) {
            if ((this.getProjectAvatarsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectAvatarsCompletedHandler(this, new zenletix.jira.getProjectAvatarsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation taking two strings and a long; success is signalled only by Invoke
        /// returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void setProjectAvatar(string in0, string in1, long in2) {
            // The results array is ignored. Any fault throws from Invoke, so a caller learns of
            // failure only through that exception.
            this.Invoke("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void setProjectAvatarAsync(string in0, string in1, long in2) {
            this.setProjectAvatarAsync(in0, in1, in2, null);
        }
        
        public void setProjectAvatarAsync(string in0, string in1, long in2, object userState) {
            if ((this.setProjectAvatarOperationCompleted == null)) {
                this.setProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetProjectAvatarOperationCompleted);
            }
            this.InvokeAsync("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2}, this.setProjectAvatarOperationCompleted, userState);
        }
        
        private void OnsetProjectAvatarOperationCompleted(object arg) {
            if ((this.setProjectAvatarCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion again: handlers receive plain AsyncCompletedEventArgs with no
                // results.
                this.setProjectAvatarCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarReturn")]
        public RemoteAvatar getProjectAvatar(string in0, string in1) {
            // Returns a single RemoteAvatar read from the getProjectAvatarReturn element.
            object[] results = this.Invoke("getProjectAvatar", new object[] {
                        in0,
                        in1});
            return ((RemoteAvatar)(results[0]));
        }
        
        public void getProjectAvatarAsync(string in0, string in1) {
            this.getProjectAvatarAsync(in0, in1, null);
        }
        
        public void getProjectAvatarAsync(string in0, string in1, object userState) {
            if ((this.getProjectAvatarOperationCompleted == null)) {
                this.getProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarOperationCompleted);
            }
            // Uses its own callback field, distinct from the one for getProjectAvatars, so
            // completions of the two operations never cross.
            this.InvokeAsync("getProjectAvatar", new object[] {
                        in0,
                        in1}, this.getProjectAvatarOperationCompleted, userState);
        }
        
        private void OngetProjectAvatarOperationCompleted(object arg) {
            if ((this.getProjectAvatarCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectAvatarCompletedHandler(this, new zenletix.jira.getProjectAvatarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteProjectAvatar(string in0, long in1) {
            // Void call with a string and a long. As with the other void operations, there is no
            // result to check beyond the absence of an exception.
            this.Invoke("deleteProjectAvatar", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteProjectAvatarAsync(string in0, long in1) {
            this.deleteProjectAvatarAsync(in0, in1, null);
        }
        
        public void deleteProjectAvatarAsync(string in0, long in1, object userState) {
            if ((this.deleteProjectAvatarOperationCompleted == null)) {
                this.deleteProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectAvatarOperationCompleted);
            }
            this.InvokeAsync("deleteProjectAvatar", new object[] {
                        in0,
                        in1}, this.deleteProjectAvatarOperationCompleted, userState);
        }
        
        private void OndeleteProjectAvatarOperationCompleted(object arg) {
            if ((this.deleteProjectAvatarCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion for deleteProjectAvatar reports only Error, Cancelled and UserState.
                this.deleteProjectAvatarCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getNotificationSchemesReturn")]
        public RemoteScheme[] getNotificationSchemes(string in0) {
            // A single string argument; the reply is read as an array of RemoteScheme from the
            // getNotificationSchemesReturn element.
            object[] results = this.Invoke("getNotificationSchemes", new object[] {
                        in0});
            return ((RemoteScheme[])(results[0]));
        }
        
        public void getNotificationSchemesAsync(string in0) {
            this.getNotificationSchemesAsync(in0, null);
        }
        
        public void getNotificationSchemesAsync(string in0, object userState) {
            if ((this.getNotificationSchemesOperationCompleted == null)) {
                this.getNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotificationSchemesOperationCompleted);
            }
            // Single-element argument array, matching the one-parameter signature.
            this.InvokeAsync("getNotificationSchemes", new object[] {
                        in0}, this.getNotificationSchemesOperationCompleted, userState);
        }
        
        private void OngetNotificationSchemesOperationCompleted(object arg) {
            if ((this.getNotificationSchemesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNotificationSchemesCompletedHandler(this, new zenletix.jira.getNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPermissionSchemesReturn")]
        public RemotePermissionScheme[] getPermissionSchemes(string in0) {
            // Same pattern as getNotificationSchemes, but the reply is cast to
            // RemotePermissionScheme[]. A mismatch between the declared return type and what the
            // encoder produces throws InvalidCastException here.
            object[] results = this.Invoke("getPermissionSchemes", new object[] {
                        in0});
            return ((RemotePermissionScheme[])(results[0]));
        }
        
        public void getPermissionSchemesAsync(string in0) {
            this.getPermissionSchemesAsync(in0, null);
        }
        
        public void getPermissionSchemesAsync(string in0, object userState) {
            if ((this.getPermissionSchemesOperationCompleted == null)) {
                this.getPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPermissionSchemesOperationCompleted);
            }
            this.InvokeAsync("getPermissionSchemes", new object[] {
                        in0}, this.getPermissionSchemesOperationCompleted, userState);
        }
        
        private void OngetPermissionSchemesOperationCompleted(object arg) {
            if ((this.getPermissionSchemesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPermissionSchemesCompletedHandler(this, new zenletix.jira.getPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllPermissionsReturn")]
        public RemotePermission[] getAllPermissions(string in0) {
            // Returns every permission the reply lists as a RemotePermission array; an empty array
            // is passed through as is.
            object[] results = this.Invoke("getAllPermissions", new object[] {
                        in0});
            return ((RemotePermission[])(results[0]));
        }
        
        public void getAllPermissionsAsync(string in0) {
            this.getAllPermissionsAsync(in0, null);
        }
        
        public void getAllPermissionsAsync(string in0, object userState) {
            if ((this.getAllPermissionsOperationCompleted == null)) {
                this.getAllPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllPermissionsOperationCompleted);
            }
            this.InvokeAsync("getAllPermissions", new object[] {
                        in0}, this.getAllPermissionsOperationCompleted, userState);
        }
        
        private void OngetAllPermissionsOperationCompleted(object arg) {
            if ((this.getAllPermissionsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array result is delivered inside getAllPermissionsCompletedEventArgs,
                // alongside any Error.
                this.getAllPermissionsCompletedHandler(this, new zenletix.jira.getAllPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createPermissionSchemeReturn")]
        public RemotePermissionScheme createPermissionScheme(string in0, string in1, string in2) {
            // Three strings in order in0, in1, in2. The reply is a single RemotePermissionScheme,
            // unlike the array returned by getPermissionSchemes.
            object[] results = this.Invoke("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2});
            // A null reply becomes a null return, so callers must check before using the created
            // scheme.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        public void createPermissionSchemeAsync(string in0, string in1, string in2) {
            this.createPermissionSchemeAsync(in0, in1, in2, null);
        }
        
        public void createPermissionSchemeAsync(string in0, string in1, string in2, object userState) {
            if ((this.createPermissionSchemeOperationCompleted == null)) {
                this.createPermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePermissionSchemeOperationCompleted);
            }
            // Starts createPermissionScheme asynchronously with the same three strings. Concurrent
            // calls are told apart only by userState.
            this.InvokeAsync("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2}, this.createPermissionSchemeOperationCompleted, userState);
        }
        
        private void OncreatePermissionSchemeOperationCompleted(object arg) {
            if ((this.createPermissionSchemeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The created scheme reaches the handler through
                // createPermissionSchemeCompletedEventArgs, and is dropped if no handler is
                // attached.
                this.createPermissionSchemeCompletedHandler(this, new zenletix.jira.createPermissionSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
