#pragma warning disable 1591

namespace zenletix.jira
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// RPC style writes each argument as an element named after its C# parameter, so renaming
        /// in0 or in1 changes the message on the wire. Requests and responses are bound to two
        /// different XML namespaces, and both must match the service. The return attribute names
        /// the response element the result is read from.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueCountForFilterReturn")]
        public long getIssueCountForFilter(string in0, string in1) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the C# method name. It serializes the array in order and blocks until the
            // reply arrives. On a SOAP fault or transport failure it throws instead of returning.
            object[] results = this.Invoke("getIssueCountForFilter", new object[] {
                        in0,
                        in1});
            // The reply holds the return value at index 0, followed by any out values, and this
            // operation has none. The cast unboxes, so the element must be a boxed long.
            return ((long)(results[0]));
        }
        
        /// <summary>
        /// Passing null as the state means the completion arrives with a null UserState, so a
        /// caller with several of these calls running at once cannot tell their results apart.
        /// </summary>
        public void getIssueCountForFilterAsync(string in0, string in1) {
            this.getIssueCountForFilterAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Returns without waiting for the reply. The result or error is delivered later through
        /// the completion handler, never returned, and a failure does not throw here.
        /// </summary>
        public void getIssueCountForFilterAsync(string in0, string in1, object userState) {
            // The callback is built on the first asynchronous call and reused by every later one,
            // because it always targets the same instance method.
            if ((this.getIssueCountForFilterOperationCompleted == null)) {
                this.getIssueCountForFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueCountForFilterOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, it posts the cached callback
            // through the synchronization context captured at this call, so on a UI thread the
            // handler runs back on that thread.
            this.InvokeAsync("getIssueCountForFilter", new object[] {
                        in0,
                        in1}, this.getIssueCountForFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync posts the finished exchange. arg is the InvokeCompletedEventArgs
        /// that InvokeAsync supplies, which is why it is cast without a check.
        /// </summary>
        private void OngetIssueCountForFilterOperationCompleted(object arg) {
            // With no handler set, the outcome, including any error or cancellation, is not passed
            // on to anyone.
            if ((this.getIssueCountForFilterCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed to this operation's own
                // event-args type, and the sender is this client instance.
                this.getIssueCountForFilterCompletedHandler(this, new getIssueCountForFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The binding is the same as the count operation. Only the return element name differs,
        /// and the reply is read as an array of RemoteIssue.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchReturn")]
        public RemoteIssue[] getIssuesFromTextSearch(string in0, string in1) {
            // The two string arguments are sent in the same order as the parameters, and the reply
            // is a single array rather than a scalar.
            object[] results = this.Invoke("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1});
            // This is a reference cast of the first result element, not an unboxing. The array
            // holds whatever RemoteIssue objects the deserializer built from the reply.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// This overload only adds a null state and forwards to the overload below, so both share
        /// one callback field and one completion path.
        /// </summary>
        public void getIssuesFromTextSearchAsync(string in0, string in1) {
            this.getIssuesFromTextSearchAsync(in0, in1, null);
        }
        
        public void getIssuesFromTextSearchAsync(string in0, string in1, object userState) {
            // The null check keeps one delegate per client instance instead of allocating a new
            // one on every call.
            if ((this.getIssuesFromTextSearchOperationCompleted == null)) {
                this.getIssuesFromTextSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchOperationCompleted);
            }
            // The operation name here must match the one in the blocking method, since both
            // resolve the same SOAP metadata.
            this.InvokeAsync("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1}, this.getIssuesFromTextSearchOperationCompleted, userState);
        }
        
        private void OngetIssuesFromTextSearchOperationCompleted(object arg) {
            // Only the handler is checked for null. Error and Cancelled are passed through
            // unchanged for the handler to inspect.
            if ((this.getIssuesFromTextSearchCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromTextSearchCompletedHandler(this, new getIssuesFromTextSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation mixes types: a string array and an int are encoded as a SOAP array and an
        /// integer element beside the two plain strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchWithProjectReturn")]
        public RemoteIssue[] getIssuesFromTextSearchWithProject(string in0, string[] in1, string in2, int in3) {
            // Invoke matches the array by position to the parameter list, so the order in0, in1,
            // in2, in3 must not change even though the types differ.
            object[] results = this.Invoke("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The return value sits first in the results, as in the other search operations, and
            // is cast to RemoteIssue[].
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// The four arguments are forwarded as they are, with a null state added.
        /// </summary>
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3) {
            this.getIssuesFromTextSearchWithProjectAsync(in0, in1, in2, in3, null);
        }
        
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3, object userState) {
            // This operation has its own callback field, separate from the other operations, so
            // completions of different operations never share a delegate.
            if ((this.getIssuesFromTextSearchWithProjectOperationCompleted == null)) {
                this.getIssuesFromTextSearchWithProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchWithProjectOperationCompleted);
            }
            // The int is boxed into the object array. The string array is passed by reference and
            // serialized when the request is written, not copied at this point.
            this.InvokeAsync("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromTextSearchWithProjectOperationCompleted, userState);
        }
        
        private void OngetIssuesFromTextSearchWithProjectOperationCompleted(object arg) {
            // When a handler is set, it receives the unpacked results together with any error.
            if ((this.getIssuesFromTextSearchWithProjectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The cast on the previous line assumes the object InvokeAsync posted. The typed
                // args are built from its four properties in a fixed order.
                this.getIssuesFromTextSearchWithProjectCompletedHandler(this, new getIssuesFromTextSearchWithProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameters are two strings followed by an int, each bound by its parameter name
        /// under RPC encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromJqlSearchReturn")]
        public RemoteIssue[] getIssuesFromJqlSearch(string in0, string in1, int in2) {
            // Three arguments are sent in declared order. The int travels as an encoded integer
            // element next to the two strings.
            object[] results = this.Invoke("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2});
            // The reply is read from index 0 and cast to RemoteIssue[].
            return ((RemoteIssue[])(results[0]));
        }
        
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2) {
            // A null state is supplied here, so completions started through this overload carry no
            // caller token.
            this.getIssuesFromJqlSearchAsync(in0, in1, in2, null);
        }
        
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2, object userState) {
            // The callback is created lazily on first use, in the same way as for the other
            // operations.
            if ((this.getIssuesFromJqlSearchOperationCompleted == null)) {
                this.getIssuesFromJqlSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromJqlSearchOperationCompleted);
            }
            // The array handed to InvokeAsync must keep the same order as the one in the blocking
            // call.
            this.InvokeAsync("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2}, this.getIssuesFromJqlSearchOperationCompleted, userState);
        }
        
        private void OngetIssuesFromJqlSearchOperationCompleted(object arg) {
            // If no handler is set at completion time, the result is lost even though the request
            // was sent.
            if ((this.getIssuesFromJqlSearchCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromJqlSearchCompletedHandler(this, new getIssuesFromJqlSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// There is no return attribute because the operation returns nothing, and no response
        /// element is read for a value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteUser(string in0, string in1) {
            // The result array from Invoke is discarded. Success is known only from the fact that
            // no exception was thrown.
            this.Invoke("deleteUser", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteUserAsync(string in0, string in1) {
            // This overload forwards with a null state, so completions from it cannot be told
            // apart by UserState.
            this.deleteUserAsync(in0, in1, null);
        }
        
        public void deleteUserAsync(string in0, string in1, object userState) {
            if ((this.deleteUserOperationCompleted == null)) {
                this.deleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteUserOperationCompleted);
            }
            // Two strings are sent with the cached callback. Nothing is unpacked from the reply
            // later.
            this.InvokeAsync("deleteUser", new object[] {
                        in0,
                        in1}, this.deleteUserOperationCompleted, userState);
        }
        
        private void OndeleteUserOperationCompleted(object arg) {
            if ((this.deleteUserCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs is used because there is no result to carry,
                // only Error, Cancelled and UserState.
                this.deleteUserCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns nothing and takes three string parameters, each written under its
        /// own parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteGroup(string in0, string in1, string in2) {
            // Any reply content is ignored, and a fault surfaces as an exception from Invoke.
            this.Invoke("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void deleteGroupAsync(string in0, string in1, string in2) {
            this.deleteGroupAsync(in0, in1, in2, null);
        }
        
        public void deleteGroupAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteGroupOperationCompleted == null)) {
                this.deleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteGroupOperationCompleted);
            }
            // All three strings are sent in parameter order along with the delete callback.
            this.InvokeAsync("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteGroupOperationCompleted, userState);
        }
        
        private void OndeleteGroupOperationCompleted(object arg) {
            if ((this.deleteGroupCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other void operations, the handler receives only the error,
                // cancellation flag and caller state.
                this.deleteGroupCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes one parameter and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void refreshCustomFields(string in0) {
            // A single-element array still has to be built, because Invoke always takes the
            // arguments as an array.
            this.Invoke("refreshCustomFields", new object[] {
                        in0});
        }
        
        public void refreshCustomFieldsAsync(string in0) {
            this.refreshCustomFieldsAsync(in0, null);
        }
        
        public void refreshCustomFieldsAsync(string in0, object userState) {
            if ((this.refreshCustomFieldsOperationCompleted == null)) {
                this.refreshCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrefreshCustomFieldsOperationCompleted);
            }
            // The one argument and the lazily created callback are passed, and the call returns
            // immediately.
            this.InvokeAsync("refreshCustomFields", new object[] {
                        in0}, this.refreshCustomFieldsOperationCompleted, userState);
        }
        
        private void OnrefreshCustomFieldsOperationCompleted(object arg) {
            if ((this.refreshCustomFieldsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion carries no results, so Error must be checked to learn whether the
                // call worked.
                this.refreshCustomFieldsCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single string parameter yields an array of RemoteFilter read from the named return
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSavedFiltersReturn")]
        public RemoteFilter[] getSavedFilters(string in0) {
            // The one argument is wrapped in an array, and the call blocks until the reply is
            // back.
            object[] results = this.Invoke("getSavedFilters", new object[] {
                        in0});
            // The first result element is cast to RemoteFilter[].
            return ((RemoteFilter[])(results[0]));
        }
        
        public void getSavedFiltersAsync(string in0) {
            this.getSavedFiltersAsync(in0, null);
        }
        
        public void getSavedFiltersAsync(string in0, object userState) {
            if ((this.getSavedFiltersOperationCompleted == null)) {
                this.getSavedFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSavedFiltersOperationCompleted);
            }
            // The cached callback is reused across calls, so many getSavedFilters requests can
            // share one delegate.
            this.InvokeAsync("getSavedFilters", new object[] {
                        in0}, this.getSavedFiltersOperationCompleted, userState);
        }
        
        private void OngetSavedFiltersOperationCompleted(object arg) {
            if ((this.getSavedFiltersCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results are wrapped in this operation's own args type before the handler is
                // called.
                this.getSavedFiltersCompletedHandler(this, new getSavedFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The four parameters are two strings and two string arrays. The reply is a boolean read
        /// from the named return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addBase64EncodedAttachmentsToIssueReturn")]
        public bool addBase64EncodedAttachmentsToIssue(string in0, string in1, string[] in2, string[] in3) {
            // Both arrays are placed in the object array in parameter order and serialized as
            // SOAP-encoded string arrays.
            object[] results = this.Invoke("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The first element is unboxed to bool, so the reply must carry a boolean value.
            return ((bool)(results[0]));
        }
        
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3) {
            this.addBase64EncodedAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }
        
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3, object userState) {
            if ((this.addBase64EncodedAttachmentsToIssueOperationCompleted == null)) {
                this.addBase64EncodedAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddBase64EncodedAttachmentsToIssueOperationCompleted);
            }
            // Both arrays are sent by reference and serialized during the exchange. Changing them
            // before completion may change what is sent.
            this.InvokeAsync("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addBase64EncodedAttachmentsToIssueOperationCompleted, userState);
        }
        
        private void OnaddBase64EncodedAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addBase64EncodedAttachmentsToIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean result reaches the handler only through the typed args, together
                // with any error.
                this.addBase64EncodedAttachmentsToIssueCompletedHandler(this, new addBase64EncodedAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A RemoteProject argument is SOAP-encoded as a structure from its serializable members.
        /// The reply is a RemoteProject read from the named return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectFromObjectReturn")]
        public RemoteProject createProjectFromObject(string in0, RemoteProject in1) {
            // The object in in1 goes into the request, but Invoke returns a value built from the
            // response XML.
            object[] results = this.Invoke("createProjectFromObject", new object[] {
                        in0,
                        in1});
            // The returned RemoteProject comes from deserialization, so it is a different instance
            // from in1.
            return ((RemoteProject)(results[0]));
        }
        
        public void createProjectFromObjectAsync(string in0, RemoteProject in1) {
            this.createProjectFromObjectAsync(in0, in1, null);
        }
        
        public void createProjectFromObjectAsync(string in0, RemoteProject in1, object userState) {
            if ((this.createProjectFromObjectOperationCompleted == null)) {
                this.createProjectFromObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectFromObjectOperationCompleted);
            }
            // Both arguments are packed in order with the cached callback.
            this.InvokeAsync("createProjectFromObject", new object[] {
                        in0,
                        in1}, this.createProjectFromObjectOperationCompleted, userState);
        }
        
        private void OncreateProjectFromObjectOperationCompleted(object arg) {
            if ((this.createProjectFromObjectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The deserialized project is passed on only when a handler is set.
                this.createProjectFromObjectCompletedHandler(this, new createProjectFromObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One string parameter, with the reply read as an array of RemoteScheme.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecuritySchemesReturn")]
        public RemoteScheme[] getSecuritySchemes(string in0) {
            object[] results = this.Invoke("getSecuritySchemes", new object[] {
                        in0});
            // Index 0 holds the array and is cast to RemoteScheme[].
            return ((RemoteScheme[])(results[0]));
        }
        
        public void getSecuritySchemesAsync(string in0) {
            this.getSecuritySchemesAsync(in0, null);
        }
        
        public void getSecuritySchemesAsync(string in0, object userState) {
            if ((this.getSecuritySchemesOperationCompleted == null)) {
                this.getSecuritySchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecuritySchemesOperationCompleted);
            }
            // The request is started without blocking, and the outcome arrives in the completion
            // method below.
            this.InvokeAsync("getSecuritySchemes", new object[] {
                        in0}, this.getSecuritySchemesOperationCompleted, userState);
        }
        
        private void OngetSecuritySchemesOperationCompleted(object arg) {
            if ((this.getSecuritySchemesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecuritySchemesCompletedHandler(this, new getSecuritySchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings and a RemoteVersion are encoded in order. The reply is a RemoteVersion from
        /// the named return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addVersionReturn")]
        public RemoteVersion addVersion(string in0, string in1, RemoteVersion in2) {
            // The RemoteVersion argument is serialized as an encoded structure after the two
            // strings.
            object[] results = this.Invoke("addVersion", new object[] {
                        in0,
                        in1,
                        in2});
            // The returned version is built from the reply, not from in2.
            return ((RemoteVersion)(results[0]));
        }
        
        public void addVersionAsync(string in0, string in1, RemoteVersion in2) {
            this.addVersionAsync(in0, in1, in2, null);
        }
        
        public void addVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            if ((this.addVersionOperationCompleted == null)) {
                this.addVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddVersionOperationCompleted);
            }
            // The three arguments are sent with the cached callback, and the call returns
            // immediately.
            this.InvokeAsync("addVersion", new object[] {
                        in0,
                        in1,
                        in2}, this.addVersionOperationCompleted, userState);
        }
        
        private void OnaddVersionOperationCompleted(object arg) {
            if ((this.addVersionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The result reaches the handler through its typed args, and a failed call sets
                // Error instead.
                this.addVersionCompletedHandler(this, new addVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two string parameters, with the reply read as an array of RemoteIssue.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterReturn")]
        public RemoteIssue[] getIssuesFromFilter(string in0, string in1) {
            // The call blocks until the reply arrives and throws on a SOAP fault.
            object[] results = this.Invoke("getIssuesFromFilter", new object[] {
                        in0,
                        in1});
            // The first result element is cast to RemoteIssue[].
            return ((RemoteIssue[])(results[0]));
        }
        
        public void getIssuesFromFilterAsync(string in0, string in1) {
            this.getIssuesFromFilterAsync(in0, in1, null);
        }
        
        public void getIssuesFromFilterAsync(string in0, string in1, object userState) {
            if ((this.getIssuesFromFilterOperationCompleted == null)) {
                this.getIssuesFromFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterOperationCompleted);
            }
            // The callback field for this operation is separate from the one used by the variant
            // with limits below.
            this.InvokeAsync("getIssuesFromFilter", new object[] {
                        in0,
                        in1}, this.getIssuesFromFilterOperationCompleted, userState);
        }
        
        private void OngetIssuesFromFilterOperationCompleted(object arg) {
            if ((this.getIssuesFromFilterCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromFilterCompletedHandler(this, new getIssuesFromFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings are followed by two ints, all RPC-encoded under their parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterWithLimitReturn")]
        public RemoteIssue[] getIssuesFromFilterWithLimit(string in0, string in1, int in2, int in3) {
            // Both ints are boxed into the array after the strings, and their order must follow
            // the parameter list.
            object[] results = this.Invoke("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The reply array is read from index 0 and cast to RemoteIssue[].
            return ((RemoteIssue[])(results[0]));
        }
        
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3) {
            this.getIssuesFromFilterWithLimitAsync(in0, in1, in2, in3, null);
        }
        
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3, object userState) {
            if ((this.getIssuesFromFilterWithLimitOperationCompleted == null)) {
                this.getIssuesFromFilterWithLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterWithLimitOperationCompleted);
            }
            // Four arguments are sent in parameter order along with the cached callback.
            this.InvokeAsync("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromFilterWithLimitOperationCompleted, userState);
        }
        
        private void OngetIssuesFromFilterWithLimitOperationCompleted(object arg) {
            if ((this.getIssuesFromFilterWithLimitCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This is the last completion path: the handler gets typed args built from the
                // reply, or the error if the call failed.
                this.getIssuesFromFilterWithLimitCompletedHandler(this, new getIssuesFromFilterWithLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
