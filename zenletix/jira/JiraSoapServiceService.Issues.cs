#pragma warning disable 1591

namespace zenletix.jira {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The empty first argument sends an empty SOAPAction header, and RPC style wraps in0 to
        /// in3 in a request element named after the method in the request namespace. The return
        /// attribute names the reply element that carries the scheme, so it has to agree with what
        /// the service sends back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addPermissionToReturn")]
        public RemotePermissionScheme addPermissionTo(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Invoke blocks the calling thread until the reply arrives; a SOAP fault or transport
            // failure surfaces as an exception here, so the return line is never reached in that
            // case. The array order must match the parameter order, because RPC style binds by
            // position to in0, in1, in2 and in3.
            object[] results = this.Invoke("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The return value sits at index 0 of results, and this operation has no out or ref
            // parameters after it. If the reply holds nil, the cast yields null rather than
            // throwing.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event carries no tag to tell this call apart
        /// from others of the same operation.
        /// </summary>
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            this.addPermissionToAsync(in0, in1, in2, in3, null);
        }
        
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            // The callback delegate is built on first use and kept in the field, so later calls
            // reuse one instance instead of allocating a new delegate each time.
            if ((this.addPermissionToOperationCompleted == null)) {
                this.addPermissionToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPermissionToOperationCompleted);
            }
            // InvokeAsync returns at once. The base class captures the caller's synchronization
            // context when the call starts and posts the callback through it, so a UI caller
            // receives completion on its own thread. Starting a second call with the same non-null
            // userState while the first is still pending is rejected by the base class.
            this.InvokeAsync("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addPermissionToOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished addPermissionTo call, whether it succeeded, failed or was
        /// cancelled. With no handler attached, the outcome, including any error, is dropped
        /// without notice.
        /// </summary>
        private void OnaddPermissionToOperationCompleted(object arg) {
            if ((this.addPermissionToCompletedHandler != null)) {
                // The base class posts an InvokeCompletedEventArgs as the callback argument, so
                // this cast matches what InvokeAsync delivers. Results holds the same array the
                // synchronous path reads index 0 from, and Error holds the exception when the call
                // failed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args take the whole Results array, so the handler reads the returned
                // scheme from them. Error, Cancelled and UserState are passed through unchanged.
                this.addPermissionToCompletedHandler(this, new addPermissionToCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shares its parameter list and return type with addPermissionTo; only the operation name
        /// and the return element differ. A mix-up between the two would compile and invoke the
        /// other operation on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("deletePermissionFromReturn")]
        public RemotePermissionScheme deletePermissionFrom(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // in1 is only serialized into the request. Whatever the server hands back arrives as a
            // separate object in results[0] and is not written into in1.
            object[] results = this.Invoke("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // A reply value of another type would make this cast throw InvalidCastException, while
            // a nil value gives null.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Forwards with a null userState, like the other short overloads here.
            this.deletePermissionFromAsync(in0, in1, in2, in3, null);
        }
        
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            if ((this.deletePermissionFromOperationCompleted == null)) {
                this.deletePermissionFromOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionFromOperationCompleted);
            }
            // Every pending deletePermissionFrom call shares the same callback delegate. Which
            // call finished can be told only from the userState echoed back in the event args.
            this.InvokeAsync("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.deletePermissionFromOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands completion to deletePermissionFromCompletedHandler through a typed args object
        /// built on the Results array.
        /// </summary>
        private void OndeletePermissionFromOperationCompleted(object arg) {
            if ((this.deletePermissionFromCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deletePermissionFromCompletedHandler(this, new deletePermissionFromCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No return attribute is needed because the operation returns nothing. The call still
        /// waits for the reply, so a fault can be raised.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deletePermissionScheme(string in0, string in1) {
            // The results array is ignored. An exception from Invoke is the only sign to the
            // caller that the deletion did not succeed.
            this.Invoke("deletePermissionScheme", new object[] {
                        in0,
                        in1});
        }
        
        public void deletePermissionSchemeAsync(string in0, string in1) {
            this.deletePermissionSchemeAsync(in0, in1, null);
        }
        
        public void deletePermissionSchemeAsync(string in0, string in1, object userState) {
            // Lazily creates the delegate on the first asynchronous deletePermissionScheme call.
            if ((this.deletePermissionSchemeOperationCompleted == null)) {
                this.deletePermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionSchemeOperationCompleted);
            }
            this.InvokeAsync("deletePermissionScheme", new object[] {
                        in0,
                        in1}, this.deletePermissionSchemeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when deletePermissionSchemeAsync started.
        /// </summary>
        private void OndeletePermissionSchemeOperationCompleted(object arg) {
            if ((this.deletePermissionSchemeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to carry, plain AsyncCompletedEventArgs is used. Handlers should
                // check Error and Cancelled before treating the scheme as deleted.
                this.deletePermissionSchemeCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// in2 is a long, so it is serialized as a 64-bit integer element next to the string and
        /// the RemoteIssue.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueWithSecurityLevelReturn")]
        public RemoteIssue createIssueWithSecurityLevel(string in0, RemoteIssue in1, long in2) {
            // in1 travels as an encoded RemoteIssue; the issue the server reports back arrives
            // separately in results[0].
            object[] results = this.Invoke("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2});
            // A nil reply gives null here, so callers should check the result before using its
            // members.
            return ((RemoteIssue)(results[0]));
        }
        
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2) {
            // Forwards with a null userState.
            this.createIssueWithSecurityLevelAsync(in0, in1, in2, null);
        }
        
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2, object userState) {
            if ((this.createIssueWithSecurityLevelOperationCompleted == null)) {
                this.createIssueWithSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueWithSecurityLevelOperationCompleted);
            }
            // The three arguments are captured in the array when the call starts. Changing in1
            // afterwards could only matter if serialization happens later on another thread, so
            // keep it unchanged until completion.
            this.InvokeAsync("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2}, this.createIssueWithSecurityLevelOperationCompleted, userState);
        }
        
        private void OncreateIssueWithSecurityLevelOperationCompleted(object arg) {
            if ((this.createIssueWithSecurityLevelCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the created issue to the handler through
                // createIssueWithSecurityLevelCompletedEventArgs.
                this.createIssueWithSecurityLevelCompletedHandler(this, new createIssueWithSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// in3 is sbyte[], not byte[]. Bytes read as byte[] must be reinterpreted before the call:
        /// a byte of 200 becomes -56 (200 - 256), while values 0 to 127 stay the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addAttachmentsToIssueReturn")]
        public bool addAttachmentsToIssue(string in0, string in1, string[] in2, sbyte[] in3) {
            // in2 and in3 are sent as two encoded arrays in the same request. Any pairing between
            // their elements is left to the server.
            object[] results = this.Invoke("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Unboxing results[0] to bool needs an actual value. A nil reply leaves null there,
            // and the unbox throws NullReferenceException.
            return ((bool)(results[0]));
        }
        
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3) {
            // Forwards with a null userState.
            this.addAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }
        
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3, object userState) {
            if ((this.addAttachmentsToIssueOperationCompleted == null)) {
                this.addAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddAttachmentsToIssueOperationCompleted);
            }
            // The whole sbyte[] in3 is held in the argument array until the asynchronous request
            // has been written, so large payloads stay in memory for that time.
            this.InvokeAsync("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addAttachmentsToIssueOperationCompleted, userState);
        }
        
        private void OnaddAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addAttachmentsToIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler reads the bool outcome from addAttachmentsToIssueCompletedEventArgs,
                // not from a return value.
                this.addAttachmentsToIssueCompletedHandler(this, new addAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAttachmentsFromIssueReturn")]
        public RemoteAttachment[] getAttachmentsFromIssue(string in0, string in1) {
            // Takes in0 and in1 as plain strings, in that order.
            object[] results = this.Invoke("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1});
            // The cast yields null when the reply array is nil, so code that loops over the result
            // should handle null as well as an empty array.
            return ((RemoteAttachment[])(results[0]));
        }
        
        public void getAttachmentsFromIssueAsync(string in0, string in1) {
            this.getAttachmentsFromIssueAsync(in0, in1, null);
        }
        
        public void getAttachmentsFromIssueAsync(string in0, string in1, object userState) {
            if ((this.getAttachmentsFromIssueOperationCompleted == null)) {
                this.getAttachmentsFromIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentsFromIssueOperationCompleted);
            }
            // Reuses getAttachmentsFromIssueOperationCompleted for every pending call of this
            // operation.
            this.InvokeAsync("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1}, this.getAttachmentsFromIssueOperationCompleted, userState);
        }
        
        private void OngetAttachmentsFromIssueOperationCompleted(object arg) {
            if ((this.getAttachmentsFromIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the handler can reach the RemoteAttachment array.
                this.getAttachmentsFromIssueCompletedHandler(this, new getAttachmentsFromIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing. Failure is reported only by the exception Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteIssue(string in0, string in1) {
            // Ignores the reply body. Reaching the end of the method only means no fault or
            // transport error was raised.
            this.Invoke("deleteIssue", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteIssueAsync(string in0, string in1) {
            this.deleteIssueAsync(in0, in1, null);
        }
        
        public void deleteIssueAsync(string in0, string in1, object userState) {
            if ((this.deleteIssueOperationCompleted == null)) {
                this.deleteIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteIssueOperationCompleted);
            }
            // Completion arrives through OndeleteIssueOperationCompleted, which has no result to
            // hand over.
            this.InvokeAsync("deleteIssue", new object[] {
                        in0,
                        in1}, this.deleteIssueOperationCompleted, userState);
        }
        
        private void OndeleteIssueOperationCompleted(object arg) {
            if ((this.deleteIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and userState reach the handler.
                this.deleteIssueCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks the server rather than deciding locally; the whole RemoteComment in1 is serialized
        /// and sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToEditCommentReturn")]
        public bool hasPermissionToEditComment(string in0, RemoteComment in1) {
            object[] results = this.Invoke("hasPermissionToEditComment", new object[] {
                        in0,
                        in1});
            // As with addAttachmentsToIssue, a nil reply would make this unbox throw rather than
            // return false.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1) {
            // Forwards with a null userState.
            this.hasPermissionToEditCommentAsync(in0, in1, null);
        }
        
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1, object userState) {
            if ((this.hasPermissionToEditCommentOperationCompleted == null)) {
                this.hasPermissionToEditCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToEditCommentOperationCompleted);
            }
            // Starts the permission check without blocking. The answer is available only once
            // hasPermissionToEditCommentCompletedHandler fires.
            this.InvokeAsync("hasPermissionToEditComment", new object[] {
                        in0,
                        in1}, this.hasPermissionToEditCommentOperationCompleted, userState);
        }
        
        private void OnhasPermissionToEditCommentOperationCompleted(object arg) {
            if ((this.hasPermissionToEditCommentCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the bool answer through hasPermissionToEditCommentCompletedEventArgs.
                this.hasPermissionToEditCommentCompletedHandler(this, new hasPermissionToEditCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the edited comment in full and reads back the comment the server reports.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("editCommentReturn")]
        public RemoteComment editComment(string in0, RemoteComment in1) {
            object[] results = this.Invoke("editComment", new object[] {
                        in0,
                        in1});
            // The returned comment is a new object built from the reply, separate from in1.
            // Callers that keep in1 will not see any changes the server made.
            return ((RemoteComment)(results[0]));
        }
        
        public void editCommentAsync(string in0, RemoteComment in1) {
            this.editCommentAsync(in0, in1, null);
        }
        
        public void editCommentAsync(string in0, RemoteComment in1, object userState) {
            if ((this.editCommentOperationCompleted == null)) {
                this.editCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OneditCommentOperationCompleted);
            }
            // Shares editCommentOperationCompleted across every pending edit.
            this.InvokeAsync("editComment", new object[] {
                        in0,
                        in1}, this.editCommentOperationCompleted, userState);
        }
        
        private void OneditCommentOperationCompleted(object arg) {
            if ((this.editCommentCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the returned RemoteComment through editCommentCompletedEventArgs.
                this.editCommentCompletedHandler(this, new editCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes three strings, in0, in1 and in2, and returns an array of RemoteField.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForActionReturn")]
        public RemoteField[] getFieldsForAction(string in0, string in1, string in2) {
            // Argument order matters: swapping in1 and in2 still compiles, because both are
            // strings, but sends different values to the server.
            object[] results = this.Invoke("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2});
            // May yield null for a nil reply, so check for it before iterating.
            return ((RemoteField[])(results[0]));
        }
        
        public void getFieldsForActionAsync(string in0, string in1, string in2) {
            this.getFieldsForActionAsync(in0, in1, in2, null);
        }
        
        public void getFieldsForActionAsync(string in0, string in1, string in2, object userState) {
            if ((this.getFieldsForActionOperationCompleted == null)) {
                this.getFieldsForActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForActionOperationCompleted);
            }
            // Starts the field lookup asynchronously with all three strings captured in the
            // argument array.
            this.InvokeAsync("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2}, this.getFieldsForActionOperationCompleted, userState);
        }
        
        private void OngetFieldsForActionOperationCompleted(object arg) {
            if ((this.getFieldsForActionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the RemoteField array through getFieldsForActionCompletedEventArgs.
                this.getFieldsForActionCompletedHandler(this, new getFieldsForActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Combines three strings with a RemoteFieldValue array in in3, and returns the issue as
        /// the server reports it after the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("progressWorkflowActionReturn")]
        public RemoteIssue progressWorkflowAction(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            // in3 is sent as an encoded array of RemoteFieldValue in the fourth position.
            object[] results = this.Invoke("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The issue comes back as a new object read from the reply.
            return ((RemoteIssue)(results[0]));
        }
        
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            this.progressWorkflowActionAsync(in0, in1, in2, in3, null);
        }
        
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3, object userState) {
            if ((this.progressWorkflowActionOperationCompleted == null)) {
                this.progressWorkflowActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprogressWorkflowActionOperationCompleted);
            }
            // in3 is held by reference in the argument array until the request is written, so
            // changing its elements before completion could change what is sent.
            this.InvokeAsync("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.progressWorkflowActionOperationCompleted, userState);
        }
        
        private void OnprogressWorkflowActionOperationCompleted(object arg) {
            if ((this.progressWorkflowActionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the resulting issue through progressWorkflowActionCompletedEventArgs.
                this.progressWorkflowActionCompletedHandler(this, new progressWorkflowActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes in0 and in1 as strings and returns a single RemoteIssue.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueByIdReturn")]
        public RemoteIssue getIssueById(string in0, string in1) {
            object[] results = this.Invoke("getIssueById", new object[] {
                        in0,
                        in1});
            // A nil reply gives null, so callers should not assume an issue was found.
            return ((RemoteIssue)(results[0]));
        }
        
        public void getIssueByIdAsync(string in0, string in1) {
            this.getIssueByIdAsync(in0, in1, null);
        }
        
        public void getIssueByIdAsync(string in0, string in1, object userState) {
            if ((this.getIssueByIdOperationCompleted == null)) {
                this.getIssueByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueByIdOperationCompleted);
            }
            // Starts the lookup asynchronously. The issue reaches the handler through
            // getIssueByIdCompletedEventArgs.
            this.InvokeAsync("getIssueById", new object[] {
                        in0,
                        in1}, this.getIssueByIdOperationCompleted, userState);
        }
        
        private void OngetIssueByIdOperationCompleted(object arg) {
            if ((this.getIssueByIdCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueByIdCompletedHandler(this, new getIssueByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike addWorklogAndAutoAdjustRemainingEstimate, it takes a fourth string, in3, sent
        /// after the RemoteWorklog.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogWithNewRemainingEstimateReturn")]
        public RemoteWorklog addWorklogWithNewRemainingEstimate(string in0, string in1, RemoteWorklog in2, string in3) {
            // Four arguments go out in order: two strings, the worklog, then in3.
            object[] results = this.Invoke("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The worklog returned is built from the reply, not the in2 instance passed in.
            return ((RemoteWorklog)(results[0]));
        }
        
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3) {
            this.addWorklogWithNewRemainingEstimateAsync(in0, in1, in2, in3, null);
        }
        
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3, object userState) {
            if ((this.addWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.addWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // Captures all four arguments for the asynchronous request.
            this.InvokeAsync("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogWithNewRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes the returned worklog through
                // addWorklogWithNewRemainingEstimateCompletedEventArgs.
                this.addWorklogWithNewRemainingEstimateCompletedHandler(this, new addWorklogWithNewRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same as addWorklogWithNewRemainingEstimate but without in3, so only two strings and the
        /// worklog are sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndAutoAdjustRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndAutoAdjustRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            // The three arguments are sent in declared order, in0, in1, then the worklog in2.
            object[] results = this.Invoke("addWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
            // A nil reply gives null rather than throwing.
            return ((RemoteWorklog)(results[0]));
        }
        
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            // Forwards with a null userState, so its completion cannot be matched to a particular
            // call by state.
            this.addWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, in2, null);
        }
    }
}

#pragma warning restore 1591
