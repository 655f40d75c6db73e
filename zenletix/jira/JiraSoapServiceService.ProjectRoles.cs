/*
 * Gives the program typed calls to a remote SOAP RPC service: reading lookup lists (resolutions,
 * issue types, statuses) and reading, creating, editing and deleting project roles and the actors
 * assigned to them. Each operation has a blocking method and a pair of Async overloads. The
 * blocking method packs its arguments, in declaration order, into an object array for Invoke and
 * casts slot 0 of the reply. The Async overload lazily creates a SendOrPostCallback, stores it in
 * that operation's own field, reuses it and starts the call with InvokeAsync. When the call ends,
 * the matching On...OperationCompleted method unpacks InvokeCompletedEventArgs and passes the
 * outcome to that operation's completion handler member, if one is set.
 */
namespace zenletix.jira {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void getPrioritiesAsync(string in0, object userState) {
            // The callback delegate is created only on the first async call of this operation on
            // this instance and then reused. InvokeAsync needs it to route the finished call back
            // to OngetPrioritiesOperationCompleted.
            if ((this.getPrioritiesOperationCompleted == null)) {
                this.getPrioritiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPrioritiesOperationCompleted);
            }
            // InvokeAsync returns at once without waiting for the reply. userState rides along
            // with the call and comes back in the completion arguments, so one handler can tell
            // several overlapping getPriorities calls apart.
            this.InvokeAsync("getPriorities", new object[] {
                        in0}, this.getPrioritiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a call started above ends. InvokeAsync posts it through the AsyncOperation it
        /// created for that call, so under a UI SynchronizationContext it runs on the thread that
        /// started the call.
        /// </summary>
        private void OngetPrioritiesOperationCompleted(object arg) {
            // With no handler attached, the outcome, including any Error, is discarded without
            // notice.
            if ((this.getPrioritiesCompletedHandler != null)) {
                // arg is the InvokeCompletedEventArgs that InvokeAsync hands to the callback; any
                // other type would make this cast throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied in that order into the
                // operation-specific event args. When Error is set, Results carries no usable
                // reply.
                this.getPrioritiesCompletedHandler(this, new getPrioritiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionsReturn")]
        public RemoteResolution[] getResolutions(string in0) {
            // Invoke serializes the array as a SOAP RPC request and blocks until the reply
            // arrives. It returns the reply values with the return value in slot 0. A SOAP fault
            // sent by the server is thrown here as a SoapException.
            object[] results = this.Invoke("getResolutions", new object[] {
                        in0});
            // The cast yields null if the reply carried no array. It throws InvalidCastException
            // if slot 0 holds some other type.
            return ((RemoteResolution[])(results[0]));
        }
        
        /// <remarks/>
        public void getResolutionsAsync(string in0) {
            // Passes null as userState, so completions of overlapping calls made through this
            // overload cannot be told apart by token.
            this.getResolutionsAsync(in0, null);
        }
        
        /// <remarks/>
        public void getResolutionsAsync(string in0, object userState) {
            // Each operation keeps its own callback field, so a getResolutions completion can only
            // reach OngetResolutionsOperationCompleted and never another operation's handler.
            if ((this.getResolutionsOperationCompleted == null)) {
                this.getResolutionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionsOperationCompleted);
            }
            // The operation name string must match the one used by the blocking getResolutions.
            // Both calls are resolved through the same SoapRpcMethodAttribute metadata.
            this.InvokeAsync("getResolutions", new object[] {
                        in0}, this.getResolutionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same unpacking as the other completion methods, producing
        /// getResolutionsCompletedEventArgs for the caller.
        /// </summary>
        private void OngetResolutionsOperationCompleted(object arg) {
            // Checking the handler before the cast means a call started with no subscriber costs
            // nothing beyond the network round trip.
            if ((this.getResolutionsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getResolutionsCompletedHandler(this, new getResolutionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueTypesReturn")]
        public RemoteIssueType[] getIssueTypes(string in0) {
            // Sends a single string argument; the reply element named getIssueTypesReturn is
            // mapped to slot 0.
            object[] results = this.Invoke("getIssueTypes", new object[] {
                        in0});
            // The array arrives already deserialized into RemoteIssueType instances; no further
            // conversion happens here.
            return ((RemoteIssueType[])(results[0]));
        }
        
        /// <remarks/>
        public void getIssueTypesAsync(string in0) {
            // Forwards to the full overload with a null token.
            this.getIssueTypesAsync(in0, null);
        }
        
        /// <remarks/>
        public void getIssueTypesAsync(string in0, object userState) {
            // Lazily builds the delegate once; later calls on the same instance skip this branch.
            if ((this.getIssueTypesOperationCompleted == null)) {
                this.getIssueTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesOperationCompleted);
            }
            // The argument array must keep the same order and length as the blocking call's, since
            // the RPC request is built from it.
            this.InvokeAsync("getIssueTypes", new object[] {
                        in0}, this.getIssueTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for getIssueTypes calls started above.
        /// </summary>
        private void OngetIssueTypesOperationCompleted(object arg) {
            if ((this.getIssueTypesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw result array into getIssueTypesCompletedEventArgs for the attached
                // handler.
                this.getIssueTypesCompletedHandler(this, new getIssueTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getStatusesReturn")]
        public RemoteStatus[] getStatuses(string in0) {
            // Same request shape as getIssueTypes: one string, with the return value read from the
            // getStatusesReturn element.
            object[] results = this.Invoke("getStatuses", new object[] {
                        in0});
            // A null reply value gives a null array, not an empty one, so callers should check for
            // both.
            return ((RemoteStatus[])(results[0]));
        }
        
        /// <remarks/>
        public void getStatusesAsync(string in0) {
            // Starts the call with no user token.
            this.getStatusesAsync(in0, null);
        }
        
        /// <remarks/>
        public void getStatusesAsync(string in0, object userState) {
            // Lazily creates the status callback delegate on first use.
            if ((this.getStatusesOperationCompleted == null)) {
                this.getStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusesOperationCompleted);
            }
            // Non-blocking; the reply is delivered only through OngetStatusesOperationCompleted.
            this.InvokeAsync("getStatuses", new object[] {
                        in0}, this.getStatusesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends a getStatuses call; any exception raised during the call arrives as
        /// invokeArgs.Error rather than being thrown.
        /// </summary>
        private void OngetStatusesOperationCompleted(object arg) {
            if ((this.getStatusesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the sender as this proxy instance so a handler shared by several proxies
                // can tell which one finished.
                this.getStatusesCompletedHandler(this, new getStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRolesReturn")]
        public RemoteProjectRole[] getProjectRoles(string in0) {
            // Returns every project role the server reports for the given string argument; the
            // request carries no filter.
            object[] results = this.Invoke("getProjectRoles", new object[] {
                        in0});
            // Slot 0 is cast to RemoteProjectRole[]; an empty reply list stays an empty array.
            return ((RemoteProjectRole[])(results[0]));
        }
        
        /// <remarks/>
        public void getProjectRolesAsync(string in0) {
            // Shorthand overload with a null userState.
            this.getProjectRolesAsync(in0, null);
        }
        
        /// <remarks/>
        public void getProjectRolesAsync(string in0, object userState) {
            // One callback delegate per instance for this operation, created on demand.
            if ((this.getProjectRolesOperationCompleted == null)) {
                this.getProjectRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRolesOperationCompleted);
            }
            // Queues the request and returns immediately.
            this.InvokeAsync("getProjectRoles", new object[] {
                        in0}, this.getProjectRolesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished getProjectRoles call.
        /// </summary>
        private void OngetProjectRolesOperationCompleted(object arg) {
            if ((this.getProjectRolesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome as getProjectRolesCompletedEventArgs.
                this.getProjectRolesCompletedHandler(this, new getProjectRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleReturn")]
        public RemoteProjectRole getProjectRole(string in0, long in1) {
            // The long in1 is boxed into the object array. Its position after in0 decides which
            // RPC parameter it fills, so the two elements must not be reordered.
            object[] results = this.Invoke("getProjectRole", new object[] {
                        in0,
                        in1});
            // Returns a single role, not an array. The cast yields null if the reply value is nil.
            return ((RemoteProjectRole)(results[0]));
        }
        
        /// <remarks/>
        public void getProjectRoleAsync(string in0, long in1) {
            // Supplies null as userState and otherwise passes both arguments through in order.
            this.getProjectRoleAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getProjectRoleAsync(string in0, long in1, object userState) {
            // Lazily creates the single-role completion delegate.
            if ((this.getProjectRoleOperationCompleted == null)) {
                this.getProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleOperationCompleted);
            }
            // Same two-element argument array as the blocking call, sent without waiting.
            this.InvokeAsync("getProjectRole", new object[] {
                        in0,
                        in1}, this.getProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for single-role lookups.
        /// </summary>
        private void OngetProjectRoleOperationCompleted(object arg) {
            if ((this.getProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getProjectRoleCompletedEventArgs from the raw results so the handler
                // receives the deserialized role.
                this.getProjectRoleCompletedHandler(this, new getProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleActorsReturn")]
        public RemoteProjectRoleActors getProjectRoleActors(string in0, RemoteProjectRole in1, RemoteProject in2) {
            // Sends a role object and a project object. Both are serialized with SOAP encoding as
            // the second and third RPC parameters.
            object[] results = this.Invoke("getProjectRoleActors", new object[] {
                        in0,
                        in1,
                        in2});
            // The reply type is RemoteProjectRoleActors, the project-scoped form, unlike the
            // RemoteRoleActors returned by getDefaultRoleActors.
            return ((RemoteProjectRoleActors)(results[0]));
        }
        
        /// <remarks/>
        public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2) {
            // Passes the three arguments through with a null token.
            this.getProjectRoleActorsAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2, object userState) {
            // Lazily sets up the callback for this three-argument operation.
            if ((this.getProjectRoleActorsOperationCompleted == null)) {
                this.getProjectRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleActorsOperationCompleted);
            }
            // Element order in0, in1, in2 must match the blocking call's.
            this.InvokeAsync("getProjectRoleActors", new object[] {
                        in0,
                        in1,
                        in2}, this.getProjectRoleActorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends a getProjectRoleActors call.
        /// </summary>
        private void OngetProjectRoleActorsOperationCompleted(object arg) {
            if ((this.getProjectRoleActorsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the outcome to the handler as getProjectRoleActorsCompletedEventArgs.
                this.getProjectRoleActorsCompletedHandler(this, new getProjectRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultRoleActorsReturn")]
        public RemoteRoleActors getDefaultRoleActors(string in0, RemoteProjectRole in1) {
            // Takes only a role, with no project, and asks for the role's default actors.
            object[] results = this.Invoke("getDefaultRoleActors", new object[] {
                        in0,
                        in1});
            // Cast to RemoteRoleActors; this type differs from the project-scoped
            // RemoteProjectRoleActors.
            return ((RemoteRoleActors)(results[0]));
        }
        
        /// <remarks/>
        public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1) {
            // Null-token shorthand.
            this.getDefaultRoleActorsAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1, object userState) {
            // Creates the callback delegate for default-actor lookups on first use.
            if ((this.getDefaultRoleActorsOperationCompleted == null)) {
                this.getDefaultRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDefaultRoleActorsOperationCompleted);
            }
            // Starts the two-argument request asynchronously.
            this.InvokeAsync("getDefaultRoleActors", new object[] {
                        in0,
                        in1}, this.getDefaultRoleActorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for default-actor lookups.
        /// </summary>
        private void OngetDefaultRoleActorsOperationCompleted(object arg) {
            if ((this.getDefaultRoleActorsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps results into getDefaultRoleActorsCompletedEventArgs for the attached
                // handler.
                this.getDefaultRoleActorsCompletedHandler(this, new getDefaultRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeAllRoleActorsByNameAndType(string in0, string in1, string in2) {
            // A void operation: the array returned by Invoke is ignored, so success is signalled
            // only by the absence of an exception. All three parameters are plain strings, in the
            // order given.
            this.Invoke("removeAllRoleActorsByNameAndType", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2) {
            // Forwards the three strings with a null token.
            this.removeAllRoleActorsByNameAndTypeAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2, object userState) {
            // Lazily creates the delegate for this void operation.
            if ((this.removeAllRoleActorsByNameAndTypeOperationCompleted == null)) {
                this.removeAllRoleActorsByNameAndTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveAllRoleActorsByNameAndTypeOperationCompleted);
            }
            // Fire-and-forget from the caller's view until the completion handler runs.
            this.InvokeAsync("removeAllRoleActorsByNameAndType", new object[] {
                        in0,
                        in1,
                        in2}, this.removeAllRoleActorsByNameAndTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for a void operation, so there is no result to unpack.
        /// </summary>
        private void OnremoveAllRoleActorsByNameAndTypeOperationCompleted(object arg) {
            if ((this.removeAllRoleActorsByNameAndTypeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs, which carries only Error, Cancelled and
                // UserState. A handler learns whether the removal succeeded, not what it changed.
                this.removeAllRoleActorsByNameAndTypeCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteProjectRole(string in0, RemoteProjectRole in1, bool in2) {
            // The bool in2 is boxed as the third RPC parameter. The server's reply carries no
            // value and is discarded.
            this.Invoke("deleteProjectRole", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2) {
            // Null-token shorthand for the three-argument delete.
            this.deleteProjectRoleAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2, object userState) {
            // Creates the delete callback delegate once per instance.
            if ((this.deleteProjectRoleOperationCompleted == null)) {
                this.deleteProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectRoleOperationCompleted);
            }
            // Sends the delete without blocking; failure is reported only through the handler's
            // Error.
            this.InvokeAsync("deleteProjectRole", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends a deleteProjectRole call.
        /// </summary>
        private void OndeleteProjectRoleOperationCompleted(object arg) {
            if ((this.deleteProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports the outcome with AsyncCompletedEventArgs, as no value comes back.
                this.deleteProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateProjectRole(string in0, RemoteProjectRole in1) {
            // Sends the role object as given; the call returns nothing, so the caller's instance
            // is not refreshed from the server.
            this.Invoke("updateProjectRole", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void updateProjectRoleAsync(string in0, RemoteProjectRole in1) {
            // Null-token shorthand for the update.
            this.updateProjectRoleAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void updateProjectRoleAsync(string in0, RemoteProjectRole in1, object userState) {
            // Lazily creates the update callback.
            if ((this.updateProjectRoleOperationCompleted == null)) {
                this.updateProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateProjectRoleOperationCompleted);
            }
            // Queues the update request and returns immediately.
            this.InvokeAsync("updateProjectRole", new object[] {
                        in0,
                        in1}, this.updateProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for updates.
        /// </summary>
        private void OnupdateProjectRoleOperationCompleted(object arg) {
            if ((this.updateProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes only error, cancellation and token, since the operation has no return
                // value.
                this.updateProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectRoleReturn")]
        public RemoteProjectRole createProjectRole(string in0, RemoteProjectRole in1) {
            // Sends the role to create. The server's reply fills slot 0.
            object[] results = this.Invoke("createProjectRole", new object[] {
                        in0,
                        in1});
            // The returned role is deserialized from the reply, so it is a different instance from
            // in1. Any values the server assigned appear only on the returned object.
            return ((RemoteProjectRole)(results[0]));
        }
        
        /// <remarks/>
        public void createProjectRoleAsync(string in0, RemoteProjectRole in1) {
            // Null-token shorthand for create.
            this.createProjectRoleAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void createProjectRoleAsync(string in0, RemoteProjectRole in1, object userState) {
            // Creates the callback delegate for role creation on first use.
            if ((this.createProjectRoleOperationCompleted == null)) {
                this.createProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectRoleOperationCompleted);
            }
            // Sends the create request without blocking.
            this.InvokeAsync("createProjectRole", new object[] {
                        in0,
                        in1}, this.createProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends a createProjectRole call.
        /// </summary>
        private void OncreateProjectRoleOperationCompleted(object arg) {
            if ((this.createProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the created role into createProjectRoleCompletedEventArgs.
                this.createProjectRoleCompletedHandler(this, new createProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("isProjectRoleNameUniqueReturn")]
        public bool isProjectRoleNameUnique(string in0, string in1) {
            // Sends two strings; the reply element isProjectRoleNameUniqueReturn lands in slot 0.
            object[] results = this.Invoke("isProjectRoleNameUnique", new object[] {
                        in0,
                        in1});
            // The unboxing cast requires slot 0 to hold a boxed bool. A null there throws
            // NullReferenceException, and any other type throws InvalidCastException.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isProjectRoleNameUniqueAsync(string in0, string in1) {
            // Null-token shorthand for the uniqueness check.
            this.isProjectRoleNameUniqueAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void isProjectRoleNameUniqueAsync(string in0, string in1, object userState) {
            // Lazily creates the callback for the uniqueness check.
            if ((this.isProjectRoleNameUniqueOperationCompleted == null)) {
                this.isProjectRoleNameUniqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisProjectRoleNameUniqueOperationCompleted);
            }
            // Runs the check asynchronously with both strings in order.
            this.InvokeAsync("isProjectRoleNameUnique", new object[] {
                        in0,
                        in1}, this.isProjectRoleNameUniqueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the uniqueness check.
        /// </summary>
        private void OnisProjectRoleNameUniqueOperationCompleted(object arg) {
            if ((this.isProjectRoleNameUniqueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean answer travels inside Results to
                // isProjectRoleNameUniqueCompletedEventArgs.
                this.isProjectRoleNameUniqueCompletedHandler(this, new isProjectRoleNameUniqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Five parameters in fixed order. The string array in1 is sent as a single
            // array-valued parameter, not spread across elements.
            this.Invoke("addActorsToProjectRole", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
        }
        
        /// <remarks/>
        public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Forwards all five arguments with a null token.
            this.addActorsToProjectRoleAsync(in0, in1, in2, in3, in4, null);
        }
        
        /// <remarks/>
        public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
            // Lazily creates the callback for adding actors.
            if ((this.addActorsToProjectRoleOperationCompleted == null)) {
                this.addActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddActorsToProjectRoleOperationCompleted);
            }
            // The five-element array must mirror the blocking call's order exactly.
            this.InvokeAsync("addActorsToProjectRole", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.addActorsToProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends an addActorsToProjectRole call.
        /// </summary>
        private void OnaddActorsToProjectRoleOperationCompleted(object arg) {
            if ((this.addActorsToProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is returned, so only error, cancellation and token reach the handler.
                this.addActorsToProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Same five-parameter shape as addActorsToProjectRole, but invoking the remove
            // operation. The reply carries no value.
            this.Invoke("removeActorsFromProjectRole", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
        }
        
        /// <remarks/>
        public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Null-token shorthand for removing actors.
            this.removeActorsFromProjectRoleAsync(in0, in1, in2, in3, in4, null);
        }
        
        /// <remarks/>
        public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
            // Creates the removal callback delegate once per instance.
            if ((this.removeActorsFromProjectRoleOperationCompleted == null)) {
                this.removeActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveActorsFromProjectRoleOperationCompleted);
            }
            // Sends the removal request without waiting for the reply.
            this.InvokeAsync("removeActorsFromProjectRole", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.removeActorsFromProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for removing actors, the last operation handled here.
        /// </summary>
        private void OnremoveActorsFromProjectRoleOperationCompleted(object arg) {
            if ((this.removeActorsFromProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports the outcome through plain AsyncCompletedEventArgs, as the operation
                // returns nothing.
                this.removeActorsFromProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
