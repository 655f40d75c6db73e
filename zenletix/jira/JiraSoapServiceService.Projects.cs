/*
 * Exposes the operations of a SOAP RPC service (project roles, notification and permission
 * schemes, projects, versions, custom fields, comments, filters and issues) as typed methods on a
 * SoapHttpClientProtocol subclass. Each blocking method packs its arguments into an object array,
 * passes it with its own method name to Invoke, and, if the operation returns something, casts the
 * first result element to the declared type. The Async overloads start the same operation with
 * InvokeAsync and hand it a SendOrPostCallback that is created on first use and kept in a
 * per-operation field for every later call. When a call completes, that callback unpacks the
 * InvokeCompletedEventArgs and calls the per-operation handler only if one is attached. Void
 * operations report through AsyncCompletedEventArgs; operations that return data pass the raw
 * Results array into an operation-specific args object.
 */
namespace zenletix.jira {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// RPC-style SOAP call with an empty SOAPAction; the namespaces here decide how the request
        /// element is qualified and where the response element is looked up, so changing them
        /// changes the wire format the server must accept.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
		public void addDefaultActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
			// Invoke finds this method by the exact name string and reads its attributes, so
			// renaming the C# method without updating the string breaks the call. The array order
			// must match the parameter order (in0..in3), because elements are serialized by
			// position. The service returns no value here, and a SOAP fault surfaces as an
			// exception thrown from Invoke.
			object[] results = this.Invoke("addDefaultActorsToProjectRole", new object[] {
			                                                              	in0,
			                                                              	in1,
			                                                              	in2,
			                                                              	in3
			                                                              });
        }
        
        /// <summary>
        /// Fire-and-forget variant: it forwards with a null userState, so the caller cannot tell
        /// this call's completion apart from other concurrent calls of the same operation.
        /// </summary>
        public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            this.addDefaultActorsToProjectRoleAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// userState travels with the request and comes back unchanged in the completion args; it
        /// is also the key that CancelAsync uses to find a pending call.
        /// </summary>
        public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
            // The callback delegate is built once and then reused, so repeated async calls share
            // one delegate instance instead of allocating a new one each time.
            if ((this.addDefaultActorsToProjectRoleOperationCompleted == null)) {
                this.addDefaultActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddDefaultActorsToProjectRoleOperationCompleted);
            }
            // Returns at once; the request runs in the background, and the stored callback is
            // later posted through the synchronization context captured when the call started,
            // which on a UI thread means the handler runs on that thread.
            this.InvokeAsync("addDefaultActorsToProjectRole", new object[] {
            	in0,
            	in1,
            	in2,
            	in3
            }, this.addDefaultActorsToProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the async call above; arg is always the InvokeCompletedEventArgs
        /// that InvokeAsync builds.
        /// </summary>
        private void OnaddDefaultActorsToProjectRoleOperationCompleted(object arg) {
            // With no handler attached the completion is dropped, so any error or cancellation
            // from the background call goes unreported.
            if ((this.addDefaultActorsToProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation has no result to pass on, so only the error, cancellation flag
                // and the caller's userState are forwarded, wrapped in the plain
                // AsyncCompletedEventArgs.
                this.addDefaultActorsToProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same call shape as the add operation above, with the same four positional arguments;
        /// only the remote operation name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
		public void removeDefaultActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
			// The name string and the argument order both have to stay in step with this method's
			// signature, because Invoke binds them by name and by position.
			object[] results = this.Invoke("removeDefaultActorsFromProjectRole", new object[] {
			                                                                   	in0,
			                                                                   	in1,
			                                                                   	in2,
			                                                                   	in3
			                                                                   });
        }
        
        /// <summary>
        /// Forwards with a null userState, like the other short async overloads.
        /// </summary>
        public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            this.removeDefaultActorsFromProjectRoleAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the callback, then queues the request; the method returns
        /// before the server answers.
        /// </summary>
        public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
            if ((this.removeDefaultActorsFromProjectRoleOperationCompleted == null)) {
                this.removeDefaultActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDefaultActorsFromProjectRoleOperationCompleted);
            }
            this.InvokeAsync("removeDefaultActorsFromProjectRole", new object[] {
            	in0,
            	in1,
            	in2,
            	in3
            }, this.removeDefaultActorsFromProjectRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion is only forwarded when a handler is attached.
        /// </summary>
        private void OnremoveDefaultActorsFromProjectRoleOperationCompleted(object arg) {
            if ((this.removeDefaultActorsFromProjectRoleCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and userState are forwarded, since the
                // operation returns nothing.
                this.removeDefaultActorsFromProjectRoleCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute names the response element (getAssociatedNotificationSchemesReturn)
        /// that the serializer reads into results[0]; if the server's element name differs,
        /// deserialization does not map it to this return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedNotificationSchemesReturn")]
        public RemoteScheme[] getAssociatedNotificationSchemes(string in0, RemoteProjectRole in1) {
            // Two positional arguments: a string and a RemoteProjectRole serialized as an
            // RPC-encoded struct.
            object[] results = this.Invoke("getAssociatedNotificationSchemes", new object[] {
            	in0,
            	in1
            });
            // results[0] holds the deserialized return element. A nil response yields null from
            // the cast, so callers should check for null as well as for an empty array.
            return ((RemoteScheme[])(results[0]));
        }
        
        /// <summary>
        /// Short overload; completion arrives with a null UserState.
        /// </summary>
        public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1) {
            this.getAssociatedNotificationSchemesAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Same lazy-callback pattern as the other async methods; the operation name string must
        /// match the synchronous method so InvokeAsync can reuse its serialization metadata.
        /// </summary>
        public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
            if ((this.getAssociatedNotificationSchemesOperationCompleted == null)) {
                this.getAssociatedNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedNotificationSchemesOperationCompleted);
            }
            this.InvokeAsync("getAssociatedNotificationSchemes", new object[] {
            	in0,
            	in1
            }, this.getAssociatedNotificationSchemesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted context once the notification-scheme call finishes.
        /// </summary>
        private void OngetAssociatedNotificationSchemesOperationCompleted(object arg) {
            if ((this.getAssociatedNotificationSchemesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands over the raw Results array; the typed args object is what turns it back
                // into the scheme array for the handler.
                this.getAssociatedNotificationSchemesCompletedHandler(this, new getAssociatedNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature as the notification-scheme lookup; only the operation and return element
        /// names differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedPermissionSchemesReturn")]
        public RemoteScheme[] getAssociatedPermissionSchemes(string in0, RemoteProjectRole in1) {
            object[] results = this.Invoke("getAssociatedPermissionSchemes", new object[] {
            	in0,
            	in1
            });
            // A null return from the server becomes a null array here rather than an exception.
            return ((RemoteScheme[])(results[0]));
        }
        
        public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1) {
            this.getAssociatedPermissionSchemesAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then starts the call in the background.
        /// </summary>
        public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
            if ((this.getAssociatedPermissionSchemesOperationCompleted == null)) {
                this.getAssociatedPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedPermissionSchemesOperationCompleted);
            }
            this.InvokeAsync("getAssociatedPermissionSchemes", new object[] {
            	in0,
            	in1
            }, this.getAssociatedPermissionSchemesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion of the permission-scheme lookup only when a handler is attached.
        /// </summary>
        private void OngetAssociatedPermissionSchemesOperationCompleted(object arg) {
            if ((this.getAssociatedPermissionSchemesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed through unchanged for the typed args to
                // interpret.
                this.getAssociatedPermissionSchemesCompletedHandler(this, new getAssociatedPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void RPC call with two string arguments; an exception from Invoke is the only sign of
        /// failure, since nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
		public void deleteProject(string in0, string in1) {
			// The argument order in0, in1 must match the parameter order, because serialization is
			// positional.
			object[] results = this.Invoke("deleteProject", new object[] {
			                                                	in0,
			                                                	in1
			                                                });
        }
        
        /// <summary>
        /// Completion will carry a null UserState.
        /// </summary>
        public void deleteProjectAsync(string in0, string in1) {
            this.deleteProjectAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the delete in the background; the result is known only once the callback runs.
        /// </summary>
        public void deleteProjectAsync(string in0, string in1, object userState) {
            if ((this.deleteProjectOperationCompleted == null)) {
                this.deleteProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectOperationCompleted);
            }
            this.InvokeAsync("deleteProject", new object[] {
            	in0,
            	in1
            }, this.deleteProjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no handler attached, a failed asynchronous delete goes unreported.
        /// </summary>
        private void OndeleteProjectOperationCompleted(object arg) {
            if ((this.deleteProjectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result to carry, so the plain AsyncCompletedEventArgs is used.
                this.deleteProjectCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// in1 is a long and is serialized as a 64-bit integer in the RPC body, unlike the string
        /// identifiers the other calls take.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectByIdReturn")]
        public RemoteProject getProjectById(string in0, long in1) {
            // The long is boxed into the object array; Invoke serializes it using the declared
            // parameter type.
            object[] results = this.Invoke("getProjectById", new object[] {
            	in0,
            	in1
            });
            // A nil response gives null rather than throwing.
            return ((RemoteProject)(results[0]));
        }
        
        public void getProjectByIdAsync(string in0, long in1) {
            this.getProjectByIdAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Caches the callback, then queues the lookup.
        /// </summary>
        public void getProjectByIdAsync(string in0, long in1, object userState) {
            if ((this.getProjectByIdOperationCompleted == null)) {
                this.getProjectByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectByIdOperationCompleted);
            }
            this.InvokeAsync("getProjectById", new object[] {
            	in0,
            	in1
            }, this.getProjectByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion of the project lookup to the handler if one is attached.
        /// </summary>
        private void OngetProjectByIdOperationCompleted(object arg) {
            if ((this.getProjectByIdCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args are built from the raw Results array; reading the result there
                // after an error is up to that type.
                this.getProjectByIdCompletedHandler(this, new getProjectByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array-returning lookup; the return element name must match what the server sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getVersionsReturn")]
        public RemoteVersion[] getVersions(string in0, string in1) {
            object[] results = this.Invoke("getVersions", new object[] {
            	in0,
            	in1
            });
            // Cast of the first result element; a nil response becomes a null array.
            return ((RemoteVersion[])(results[0]));
        }
        
        public void getVersionsAsync(string in0, string in1) {
            this.getVersionsAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Same lazy callback and background start as the other async methods.
        /// </summary>
        public void getVersionsAsync(string in0, string in1, object userState) {
            if ((this.getVersionsOperationCompleted == null)) {
                this.getVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVersionsOperationCompleted);
            }
            this.InvokeAsync("getVersions", new object[] {
            	in0,
            	in1
            }, this.getVersionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the version list.
        /// </summary>
        private void OngetVersionsOperationCompleted(object arg) {
            if ((this.getVersionsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results, error, cancellation flag and userState through.
                this.getVersionsCompletedHandler(this, new getVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the string argument in0.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCustomFieldsReturn")]
        public RemoteField[] getCustomFields(string in0) {
            // A one-element argument array still has to match the single declared parameter.
            object[] results = this.Invoke("getCustomFields", new object[] {
            	in0
            });
            // A nil response becomes null, so callers need a null check as well as an empty-array
            // check.
            return ((RemoteField[])(results[0]));
        }
        
        public void getCustomFieldsAsync(string in0) {
            this.getCustomFieldsAsync(in0, null);
        }
        
        /// <summary>
        /// Single-argument async start with the shared cached callback.
        /// </summary>
        public void getCustomFieldsAsync(string in0, object userState) {
            if ((this.getCustomFieldsOperationCompleted == null)) {
                this.getCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomFieldsOperationCompleted);
            }
            this.InvokeAsync("getCustomFields", new object[] {
            	in0
            }, this.getCustomFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards custom-field completion only when a handler is attached.
        /// </summary>
        private void OngetCustomFieldsOperationCompleted(object arg) {
            if ((this.getCustomFieldsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCustomFieldsCompletedHandler(this, new getCustomFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two string arguments; returns a comment array read from the getCommentsReturn element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCommentsReturn")]
        public RemoteComment[] getComments(string in0, string in1) {
            object[] results = this.Invoke("getComments", new object[] {
            	in0,
            	in1
            });
            // Casts the first result element; a null result stays null.
            return ((RemoteComment[])(results[0]));
        }
        
        public void getCommentsAsync(string in0, string in1) {
            this.getCommentsAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Queues the call with the cached callback.
        /// </summary>
        public void getCommentsAsync(string in0, string in1, object userState) {
            if ((this.getCommentsOperationCompleted == null)) {
                this.getCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentsOperationCompleted);
            }
            this.InvokeAsync("getComments", new object[] {
            	in0,
            	in1
            }, this.getCommentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the comment list.
        /// </summary>
        private void OngetCommentsOperationCompleted(object arg) {
            if ((this.getCommentsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCommentsCompletedHandler(this, new getCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument call returning a filter array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFavouriteFiltersReturn")]
        public RemoteFilter[] getFavouriteFilters(string in0) {
            object[] results = this.Invoke("getFavouriteFilters", new object[] {
            	in0
            });
            // A nil response gives a null array.
            return ((RemoteFilter[])(results[0]));
        }
        
        public void getFavouriteFiltersAsync(string in0) {
            this.getFavouriteFiltersAsync(in0, null);
        }
        
        /// <summary>
        /// Lazy callback creation, then background start.
        /// </summary>
        public void getFavouriteFiltersAsync(string in0, object userState) {
            if ((this.getFavouriteFiltersOperationCompleted == null)) {
                this.getFavouriteFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFavouriteFiltersOperationCompleted);
            }
            this.InvokeAsync("getFavouriteFilters", new object[] {
            	in0
            }, this.getFavouriteFiltersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for the filter list goes only to an attached handler.
        /// </summary>
        private void OngetFavouriteFiltersOperationCompleted(object arg) {
            if ((this.getFavouriteFiltersCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFavouriteFiltersCompletedHandler(this, new getFavouriteFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void call whose third argument is a RemoteVersion object serialized as an RPC-encoded
        /// struct.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
		public void releaseVersion(string in0, string in1, RemoteVersion in2) {
			// Three positional arguments, whose order must follow the signature.
			object[] results = this.Invoke("releaseVersion", new object[] {
			                                                 	in0,
			                                                 	in1,
			                                                 	in2
			                                                 });
        }
        
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2) {
            this.releaseVersionAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Starts the call asynchronously with the caller's userState.
        /// </summary>
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            if ((this.releaseVersionOperationCompleted == null)) {
                this.releaseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseVersionOperationCompleted);
            }
            this.InvokeAsync("releaseVersion", new object[] {
            	in0,
            	in1,
            	in2
            }, this.releaseVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// A void result, so completion is reported through AsyncCompletedEventArgs.
        /// </summary>
        private void OnreleaseVersionOperationCompleted(object arg) {
            if ((this.releaseVersionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.releaseVersionCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void call whose fourth argument is a bool, serialized as a boolean in the RPC body.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
		public void archiveVersion(string in0, string in1, string in2, bool in3) {
			// The bool is boxed into the array and serialized using its declared parameter type.
			object[] results = this.Invoke("archiveVersion", new object[] {
			                                                 	in0,
			                                                 	in1,
			                                                 	in2,
			                                                 	in3
			                                                 });
        }
        
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3) {
            this.archiveVersionAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then queues the call.
        /// </summary>
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3, object userState) {
            if ((this.archiveVersionOperationCompleted == null)) {
                this.archiveVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnarchiveVersionOperationCompleted);
            }
            this.InvokeAsync("archiveVersion", new object[] {
            	in0,
            	in1,
            	in2,
            	in3
            }, this.archiveVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, errors from the async call are not observed.
        /// </summary>
        private void OnarchiveVersionOperationCompleted(object arg) {
            if ((this.archiveVersionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.archiveVersionCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an array of RemoteFieldValue and returns the RemoteIssue read from
        /// updateIssueReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateIssueReturn")]
        public RemoteIssue updateIssue(string in0, string in1, RemoteFieldValue[] in2) {
            // in2 is serialized as an RPC-encoded array of structs; a null array is passed to the
            // serializer as null.
            object[] results = this.Invoke("updateIssue", new object[] {
            	in0,
            	in1,
            	in2
            });
            // results[0] is the issue from the response; a nil element gives null.
            return ((RemoteIssue)(results[0]));
        }
        
        public void updateIssueAsync(string in0, string in1, RemoteFieldValue[] in2) {
            this.updateIssueAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Same cached-callback pattern; userState identifies this call in its completion.
        /// </summary>
        public void updateIssueAsync(string in0, string in1, RemoteFieldValue[] in2, object userState) {
            if ((this.updateIssueOperationCompleted == null)) {
                this.updateIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateIssueOperationCompleted);
            }
            this.InvokeAsync("updateIssue", new object[] {
            	in0,
            	in1,
            	in2
            }, this.updateIssueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the issue update.
        /// </summary>
        private void OnupdateIssueOperationCompleted(object arg) {
            if ((this.updateIssueCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raw results are handed to the typed args, which expose the returned issue.
                this.updateIssueCompletedHandler(this, new updateIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two string arguments; returns a field array from getFieldsForEditReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForEditReturn")]
        public RemoteField[] getFieldsForEdit(string in0, string in1) {
            object[] results = this.Invoke("getFieldsForEdit", new object[] {
            	in0,
            	in1
            });
            // A nil response becomes null.
            return ((RemoteField[])(results[0]));
        }
        
        public void getFieldsForEditAsync(string in0, string in1) {
            this.getFieldsForEditAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the field lookup in the background.
        /// </summary>
        public void getFieldsForEditAsync(string in0, string in1, object userState) {
            if ((this.getFieldsForEditOperationCompleted == null)) {
                this.getFieldsForEditOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForEditOperationCompleted);
            }
            this.InvokeAsync("getFieldsForEdit", new object[] {
            	in0,
            	in1
            }, this.getFieldsForEditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion of the field lookup only to an attached handler.
        /// </summary>
        private void OngetFieldsForEditOperationCompleted(object arg) {
            if ((this.getFieldsForEditCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFieldsForEditCompletedHandler(this, new getFieldsForEditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two string arguments; returns an issue-type array from getIssueTypesForProjectReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://studio.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueTypesForProjectReturn")]
        public RemoteIssueType[] getIssueTypesForProject(string in0, string in1) {
            object[] results = this.Invoke("getIssueTypesForProject", new object[] {
            	in0,
            	in1
            });
            // Cast of the first result element; a null result stays null.
            return ((RemoteIssueType[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that takes one.
        /// </summary>
        public void getIssueTypesForProjectAsync(string in0, string in1) {
            this.getIssueTypesForProjectAsync(in0, in1, null);
        }
    }
}
