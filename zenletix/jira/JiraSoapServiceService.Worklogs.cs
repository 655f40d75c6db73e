/*
 * Issues worklog and resolution-date calls to a remote SOAP RPC service, as one part of a partial
 * SoapHttpClientProtocol client. Each operation comes as a blocking method, a short Async overload
 * and a full Async overload, plus a private completion callback. The blocking method passes the
 * operation name from StringDecoder.Lookup and the ordered arguments to Invoke, then casts
 * results[0] when there is a return value. The Async overloads create a per-operation
 * SendOrPostCallback field on first use and start InvokeAsync. When the call finishes, that
 * callback wraps the outcome in event args and raises the matching handler field, but only if one
 * is attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace zenletix.jira {
    #pragma warning disable 1591

    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// This overload is the one that actually starts the asynchronous call. Its userState is
        /// handed back untouched as UserState in the completion event, so callers can use it to
        /// tell overlapping calls apart.
        /// </summary>
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            // The callback delegate is created on first use and kept in a field. Later calls on
            // the same client instance reuse that one SendOrPostCallback rather than allocating a
            // new delegate each time.
            if ((this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // Invoke and InvokeAsync match their first argument against this client's own SOAP
            // methods, so the looked-up name has to be the name of the method whose attributes
            // describe this operation. The arguments are bound to its parameters by position, so
            // they stay in in0, in1, in2 order.
            this.InvokeAsync(StringDecoder.Lookup(1450675758), new object[] { in0,
                        in1,
                        in2}, this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync runs this through the callback delegate and passes an
        /// InvokeCompletedEventArgs, which the cast below relies on.
        /// </summary>
        private void OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            // If nothing has subscribed when the call finishes, the result, any error and the
            // cancel flag are discarded without notice. Handlers must therefore be attached before
            // the call completes.
            if ((this.addWorklogAndAutoAdjustRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the typed event args can expose the returned worklog. A
                // SOAP fault or transport failure arrives in Error instead of being thrown on this
                // path.
                this.addWorklogAndAutoAdjustRemainingEstimateCompletedHandler(this, new addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style SOAP: each argument is sent as an element named after its C# parameter, and
        /// the request and response bodies are qualified with the two namespaces given here. The
        /// empty first argument sends an empty SOAPAction value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndRetainRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndRetainRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            // Invoke blocks the calling thread until the response is read. A fault returned by the
            // service is raised here as an exception rather than returned.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675741), new object[] {
                        in0,
                        in1,
                        in2});
            // Invoke puts the return value first in the array, followed by any out parameters.
            // With none here, index 0 is the deserialized element named by the SoapElement
            // attribute above; a null value casts to a null RemoteWorklog without throwing.
            return ((RemoteWorklog)(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState means the completion event cannot tell this call apart from
        /// another null-state call to the same operation.
        /// </summary>
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            this.addWorklogAndRetainRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// This follows the same lazy-callback-then-InvokeAsync pattern as the other operations.
        /// The lookup key matches the blocking method above, so both paths send the same operation
        /// name.
        /// </summary>
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            if ((this.addWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync(StringDecoder.Lookup(1450675741), new object[] { in0,
                        in1,
                        in2}, this.addWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This callback is invoked by InvokeAsync once the add-and-retain request has finished,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnaddWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogAndRetainRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array, from which the returned worklog is
                // read. UserState is the object the caller passed to the Async overload, or null
                // from the short overload.
                this.addWorklogAndRetainRemainingEstimateCompletedHandler(this, new addWorklogAndRetainRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns nothing, so no SoapElement return mapping is declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogWithNewRemainingEstimate(string in0, string in1, string in2) {
            // The array that Invoke returns is ignored because the operation has no return value.
            // A failure still surfaces as an exception thrown from this call.
            this.Invoke(StringDecoder.Lookup(1450675912), new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <summary>
        /// The short form forwards to the four-argument overload with a null userState.
        /// </summary>
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2) {
            this.deleteWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// The three string arguments keep the same order as in the blocking method, because
        /// InvokeAsync binds them by position.
        /// </summary>
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // The key is shared with the blocking delete above, so both paths name the same
            // operation.
            this.InvokeAsync(StringDecoder.Lookup(1450675912), new object[] { in0,
                        in1,
                        in2}, this.deleteWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogWithNewRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operations have no Results to expose, so plain AsyncCompletedEventArgs
                // carries only the error, the cancel flag and the user state.
                this.deleteWorklogWithNewRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes two parameters, so only in0 and in1 are serialized.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndAutoAdjustRemainingEstimate(string in0, string in1) {
            // This blocking call runs with no return value; errors come back only as thrown
            // exceptions.
            this.Invoke(StringDecoder.Lookup(1450675892), new object[] {
                        in0,
                        in1});
        }
        
        /// <summary>
        /// The null userState here is a valid value for InvokeAsync; it just leaves the completion
        /// event without a distinguishing token.
        /// </summary>
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1) {
            this.deleteWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, object userState) {
            // The null check means the callback field is assigned only once per client instance,
            // however many times this operation is started.
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // The two-element argument array must line up with the two parameters of the blocking
            // method this name resolves to.
            this.InvokeAsync(StringDecoder.Lookup(1450675892), new object[] { in0,
                        in1}, this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler gets no result payload, so a subscriber should inspect Error and
                // Cancelled to learn whether the delete happened.
                this.deleteWorklogAndAutoAdjustRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndRetainRemainingEstimate(string in0, string in1) {
            // This synchronous delete behaves like its auto-adjust sibling, differing only in
            // which remote operation the looked-up name selects.
            this.Invoke(StringDecoder.Lookup(1450675558), new object[] {
                        in0,
                        in1});
        }
        
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1) {
            // This overload forwards to the three-argument version with a null user state.
            this.deleteWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1, object userState) {
            // The delegate is created lazily, as for every operation in this client.
            if ((this.deleteWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            // This starts the request and returns at once; the outcome is reported only through
            // the completion handler.
            this.InvokeAsync(StringDecoder.Lookup(1450675558), new object[] { in0,
                        in1}, this.deleteWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndRetainRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs is enough here because the operation returns nothing.
                this.deleteWorklogAndRetainRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogWithNewRemainingEstimate(string in0, RemoteWorklog in1, string in2) {
            // Unlike the delete variants, the second argument is a RemoteWorklog object, which the
            // SOAP serializer encodes as a structured element; the third argument is a string.
            this.Invoke(StringDecoder.Lookup(1450675540), new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <summary>
        /// The short form passes no user state.
        /// </summary>
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2) {
            this.updateWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// The parameter order string, RemoteWorklog, string must be kept, because InvokeAsync
        /// binds the arguments positionally.
        /// </summary>
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2, object userState) {
            if ((this.updateWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // This uses the same lookup key as the blocking update above.
            this.InvokeAsync(StringDecoder.Lookup(1450675540), new object[] { in0,
                        in1,
                        in2}, this.updateWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogWithNewRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancel flag and state are reported, because the update returns
                // no value.
                this.updateWorklogWithNewRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndAutoAdjustRemainingEstimate(string in0, RemoteWorklog in1) {
            // Two arguments are sent: a string followed by the worklog object to store.
            this.Invoke(StringDecoder.Lookup(1450675456), new object[] {
                        in0,
                        in1});
        }
        
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            // This overload forwards to the three-argument version with a null userState.
            this.updateWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            // The callback field for this operation is separate from the other update variants, so
            // each operation keeps its own delegate.
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // The request starts immediately, and completion is delivered later through the
            // callback created above.
            this.InvokeAsync(StringDecoder.Lookup(1450675456), new object[] { in0,
                        in1}, this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers learn of failure only through Error on these args.
                this.updateWorklogAndAutoAdjustRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndRetainRemainingEstimate(string in0, RemoteWorklog in1) {
            // Synchronous update that keeps the remaining estimate variant; it has the same shape
            // as the auto-adjust update, and only the looked-up name differs.
            this.Invoke(StringDecoder.Lookup(1450675698), new object[] {
                        in0,
                        in1});
        }
        
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            // This overload delegates with a null userState.
            this.updateWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            // The lazy creation matches every other operation here, so starting this update
            // repeatedly allocates the delegate only once.
            if ((this.updateWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            // The string and worklog arguments are passed in declaration order.
            this.InvokeAsync(StringDecoder.Lookup(1450675698), new object[] { in0,
                        in1}, this.updateWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndRetainRemainingEstimateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This raises the handler with plain completion args, since no value is returned.
                this.updateWorklogAndRetainRemainingEstimateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The returned array is read from the element named getWorklogsReturn in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getWorklogsReturn")]
        public RemoteWorklog[] getWorklogs(string in0, string in1) {
            // Two string arguments are sent, and the response carries a single array value.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675616), new object[] {
                        in0,
                        in1});
            // Casting to RemoteWorklog[] is a reference conversion, so a null slot yields a null
            // array rather than an exception. Callers should handle both null and an empty array.
            return ((RemoteWorklog[])(results[0]));
        }
        
        public void getWorklogsAsync(string in0, string in1) {
            // The null userState is forwarded to the full overload.
            this.getWorklogsAsync(in0, in1, null);
        }
        
        public void getWorklogsAsync(string in0, string in1, object userState) {
            // The callback for the worklog query is created once and reused.
            if ((this.getWorklogsOperationCompleted == null)) {
                this.getWorklogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWorklogsOperationCompleted);
            }
            // The query runs asynchronously; the array becomes available only in the completion
            // event.
            this.InvokeAsync(StringDecoder.Lookup(1450675616), new object[] { in0,
                        in1}, this.getWorklogsOperationCompleted, userState);
        }
        
        private void OngetWorklogsOperationCompleted(object arg) {
            if ((this.getWorklogsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed getWorklogsCompletedEventArgs receives Results so it can expose the
                // worklog array to the subscriber.
                this.getWorklogsCompletedHandler(this, new getWorklogsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToCreateWorklogReturn")]
        public bool hasPermissionToCreateWorklog(string in0, string in1) {
            // The permission check is a blocking round trip that returns a single boolean.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675634), new object[] {
                        in0,
                        in1});
            // bool is a value type, so this cast unboxes. If results[0] were null, the unboxing
            // would throw a NullReferenceException rather than return false.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToCreateWorklogAsync(string in0, string in1) {
            // This overload uses a null user state.
            this.hasPermissionToCreateWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToCreateWorklogAsync(string in0, string in1, object userState) {
            // The delegate is created on first use of this permission check.
            if ((this.hasPermissionToCreateWorklogOperationCompleted == null)) {
                this.hasPermissionToCreateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToCreateWorklogOperationCompleted);
            }
            // The two string arguments are bound in order to the blocking method that this name
            // resolves to.
            this.InvokeAsync(StringDecoder.Lookup(1450675634), new object[] { in0,
                        in1}, this.hasPermissionToCreateWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToCreateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToCreateWorklogCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap Results so the boolean answer can be read from the event.
                this.hasPermissionToCreateWorklogCompletedHandler(this, new hasPermissionToCreateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToDeleteWorklogReturn")]
        public bool hasPermissionToDeleteWorklog(string in0, string in1) {
            // This is the same boolean round trip as the create check, with only the operation
            // name changed.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675605), new object[] {
                        in0,
                        in1});
            // This unboxes to bool, with the same null behaviour as the create check.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1) {
            // This overload forwards with a null user state.
            this.hasPermissionToDeleteWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToDeleteWorklogOperationCompleted == null)) {
                this.hasPermissionToDeleteWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToDeleteWorklogOperationCompleted);
            }
            // The call is started here and answered through the delete-permission handler.
            this.InvokeAsync(StringDecoder.Lookup(1450675605), new object[] { in0,
                        in1}, this.hasPermissionToDeleteWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToDeleteWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToDeleteWorklogCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The subscriber receives the boolean through the typed event args built from
                // Results.
                this.hasPermissionToDeleteWorklogCompletedHandler(this, new hasPermissionToDeleteWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToUpdateWorklogReturn")]
        public bool hasPermissionToUpdateWorklog(string in0, string in1) {
            // This is the update-permission counterpart of the two checks above.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675320), new object[] {
                        in0,
                        in1});
            // The unboxing cast requires the response to contain a boolean value.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1) {
            // This overload passes a null userState through.
            this.hasPermissionToUpdateWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToUpdateWorklogOperationCompleted == null)) {
                this.hasPermissionToUpdateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToUpdateWorklogOperationCompleted);
            }
            // The request is sent asynchronously; the result arrives in the update-permission
            // handler.
            this.InvokeAsync(StringDecoder.Lookup(1450675320), new object[] { in0,
                        in1}, this.hasPermissionToUpdateWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToUpdateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToUpdateWorklogCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are all forwarded so the subscriber can
                // read the answer or see the failure.
                this.hasPermissionToUpdateWorklogCompletedHandler(this, new hasPermissionToUpdateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByKeyReturn")]
        public System.DateTime getResolutionDateByKey(string in0, string in1) {
            // This blocking call returns a date, looked up by the string key passed as in1.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675291), new object[] {
                        in0,
                        in1});
            // DateTime is a value type, so this is an unboxing cast that requires a non-null value
            // in results[0].
            return ((System.DateTime)(results[0]));
        }
        
        public void getResolutionDateByKeyAsync(string in0, string in1) {
            // This overload forwards with a null user state.
            this.getResolutionDateByKeyAsync(in0, in1, null);
        }
        
        public void getResolutionDateByKeyAsync(string in0, string in1, object userState) {
            if ((this.getResolutionDateByKeyOperationCompleted == null)) {
                this.getResolutionDateByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByKeyOperationCompleted);
            }
            // The two string arguments are passed in the same order as in the blocking method.
            this.InvokeAsync(StringDecoder.Lookup(1450675291), new object[] { in0,
                        in1}, this.getResolutionDateByKeyOperationCompleted, userState);
        }
        
        private void OngetResolutionDateByKeyOperationCompleted(object arg) {
            if ((this.getResolutionDateByKeyCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry Results so the resolved date can be read from the event.
                this.getResolutionDateByKeyCompletedHandler(this, new getResolutionDateByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByIdReturn")]
        public System.DateTime getResolutionDateById(string in0, long in1) {
            // The long is boxed into the argument array and bound positionally to in1.
            object[] results = this.Invoke(StringDecoder.Lookup(1450675256), new object[] {
                        in0,
                        in1});
            // This unboxes the returned DateTime, exactly as in the by-key variant.
            return ((System.DateTime)(results[0]));
        }
        
        public void getResolutionDateByIdAsync(string in0, long in1) {
            // The long argument is passed through unchanged together with a null userState.
            this.getResolutionDateByIdAsync(in0, in1, null);
        }
        
        public void getResolutionDateByIdAsync(string in0, long in1, object userState) {
            if ((this.getResolutionDateByIdOperationCompleted == null)) {
                this.getResolutionDateByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByIdOperationCompleted);
            }
            // The asynchronous request reuses the key of the blocking by-id call.
            this.InvokeAsync(StringDecoder.Lookup(1450675256), new object[] { in0,
                        in1}, this.getResolutionDateByIdOperationCompleted, userState);
        }
        
        private void OngetResolutionDateByIdOperationCompleted(object arg) {
            if ((this.getResolutionDateByIdCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This is the last completion callback in this part of the client; it raises the
                // by-id handler with the date wrapped in typed event args.
                this.getResolutionDateByIdCompletedHandler(this, new getResolutionDateByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
#pragma warning restore 1591
}
