namespace zenletix.jira {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteCustomFieldValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteRoleActor))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteFieldValue))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractRemoteEntity))]
    [System.Web.Services.WebServiceBindingAttribute(Namespace = "https://studio.atlassian.com/rpc/soap/jirasoapservice-v2", Name = "jirasoapservice-v2SoapBinding")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePermissionMapping))]
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private createGroupCompletedEventHandler createGroupCallback;
        private getCommentCompletedEventHandler getCommentCallback;
        private getSecurityLevelCompletedEventHandler getSecurityLevelCallback;
        private getServerInfoCompletedEventHandler getServerInfoCallback;
        private getGroupCompletedEventHandler getGroupCallback;
        private createUserCompletedEventHandler createUserCompletedHandler;
        private getUserCompletedEventHandler getUserCompletedHandler;
        private getComponentsCompletedEventHandler getComponentsCompletedHandler;
        private updateGroupCompletedEventHandler updateGroupCompletedHandler;
        private addUserToGroupCompletedEventHandler addUserToGroupCompletedHandler;
        private removeUserFromGroupCompletedEventHandler removeUserFromGroupCompletedHandler;
        private getIssueCompletedEventHandler getIssueCompletedHandler;
        private createIssueCompletedEventHandler createIssueCompletedHandler;
        private getAvailableActionsCompletedEventHandler getAvailableActionsCompletedHandler;
        private getSubTaskIssueTypesCompletedEventHandler getSubTaskIssueTypesCompletedHandler;
        private getConfigurationCompletedEventHandler getConfigurationCompletedHandler;
        private createProjectCompletedEventHandler createProjectCompletedHandler;
        private updateProjectCompletedEventHandler updateProjectCompletedHandler;
        private getProjectByKeyCompletedEventHandler getProjectByKeyCompletedHandler;
        private removeAllRoleActorsByProjectCompletedEventHandler removeAllRoleActorsByProjectCompletedHandler;
        private getPrioritiesCompletedEventHandler getPrioritiesCompletedHandler;
        private getResolutionsCompletedEventHandler getResolutionsCompletedHandler;
        private getIssueTypesCompletedEventHandler getIssueTypesCompletedHandler;
        private getStatusesCompletedEventHandler getStatusesCompletedHandler;
        private getProjectRolesCompletedEventHandler getProjectRolesCompletedHandler;
        private getProjectRoleCompletedEventHandler getProjectRoleCompletedHandler;
        private getProjectRoleActorsCompletedEventHandler getProjectRoleActorsCompletedHandler;
        private getDefaultRoleActorsCompletedEventHandler getDefaultRoleActorsCompletedHandler;
        private removeAllRoleActorsByNameAndTypeCompletedEventHandler removeAllRoleActorsByNameAndTypeCompletedHandler;
        private deleteProjectRoleCompletedEventHandler deleteProjectRoleCompletedHandler;
        private updateProjectRoleCompletedEventHandler updateProjectRoleCompletedHandler;
        private createProjectRoleCompletedEventHandler createProjectRoleCompletedHandler;
        private isProjectRoleNameUniqueCompletedEventHandler isProjectRoleNameUniqueCompletedHandler;
        private addActorsToProjectRoleCompletedEventHandler addActorsToProjectRoleCompletedHandler;
        private removeActorsFromProjectRoleCompletedEventHandler removeActorsFromProjectRoleCompletedHandler;
        private addDefaultActorsToProjectRoleCompletedEventHandler addDefaultActorsToProjectRoleCompletedHandler;
        private removeDefaultActorsFromProjectRoleCompletedEventHandler removeDefaultActorsFromProjectRoleCompletedHandler;
        private getAssociatedNotificationSchemesCompletedEventHandler getAssociatedNotificationSchemesCompletedHandler;
        private getAssociatedPermissionSchemesCompletedEventHandler getAssociatedPermissionSchemesCompletedHandler;
        private deleteProjectCompletedEventHandler deleteProjectCompletedHandler;
        private getProjectByIdCompletedEventHandler getProjectByIdCompletedHandler;
        private getVersionsCompletedEventHandler getVersionsCompletedHandler;
        private getCustomFieldsCompletedEventHandler getCustomFieldsCompletedHandler;
        private getCommentsCompletedEventHandler getCommentsCompletedHandler;
        private getFavouriteFiltersCompletedEventHandler getFavouriteFiltersCompletedHandler;
        private releaseVersionCompletedEventHandler releaseVersionCompletedHandler;
        private archiveVersionCompletedEventHandler archiveVersionCompletedHandler;
        private updateIssueCompletedEventHandler updateIssueCompletedHandler;
        private getFieldsForEditCompletedEventHandler getFieldsForEditCompletedHandler;
        private getIssueTypesForProjectCompletedEventHandler getIssueTypesForProjectCompletedHandler;
        private getSubTaskIssueTypesForProjectCompletedEventHandler getSubTaskIssueTypesForProjectCompletedHandler;
        private loginCompletedEventHandler loginCompletedHandler;
        private addCommentCompletedEventHandler addCommentCompletedHandler;
        private logoutCompletedEventHandler logoutCompletedHandler;
        private getProjectWithSchemesByIdCompletedEventHandler getProjectWithSchemesByIdCompletedHandler;
        private getSecurityLevelsCompletedEventHandler getSecurityLevelsCompletedHandler;
        private getProjectAvatarsCompletedEventHandler getProjectAvatarsCompletedHandler;
        private setProjectAvatarCompletedEventHandler setProjectAvatarCompletedHandler;
        private getProjectAvatarCompletedEventHandler getProjectAvatarCompletedHandler;
        private deleteProjectAvatarCompletedEventHandler deleteProjectAvatarCompletedHandler;
        private getNotificationSchemesCompletedEventHandler getNotificationSchemesCompletedHandler;
        private getPermissionSchemesCompletedEventHandler getPermissionSchemesCompletedHandler;
        private getAllPermissionsCompletedEventHandler getAllPermissionsCompletedHandler;
        private createPermissionSchemeCompletedEventHandler createPermissionSchemeCompletedHandler;
        private addPermissionToCompletedEventHandler addPermissionToCompletedHandler;
        private deletePermissionFromCompletedEventHandler deletePermissionFromCompletedHandler;
        private deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompletedHandler;
        private createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompletedHandler;
        private addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompletedHandler;
        private getAttachmentsFromIssueCompletedEventHandler getAttachmentsFromIssueCompletedHandler;
        private deleteIssueCompletedEventHandler deleteIssueCompletedHandler;
        private hasPermissionToEditCommentCompletedEventHandler hasPermissionToEditCommentCompletedHandler;
        private editCommentCompletedEventHandler editCommentCompletedHandler;
        private getFieldsForActionCompletedEventHandler getFieldsForActionCompletedHandler;
        private progressWorkflowActionCompletedEventHandler progressWorkflowActionCompletedHandler;
        private getIssueByIdCompletedEventHandler getIssueByIdCompletedHandler;
        private addWorklogWithNewRemainingEstimateCompletedEventHandler addWorklogWithNewRemainingEstimateCompletedHandler;
        private addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler addWorklogAndAutoAdjustRemainingEstimateCompletedHandler;
        private addWorklogAndRetainRemainingEstimateCompletedEventHandler addWorklogAndRetainRemainingEstimateCompletedHandler;
        private deleteWorklogWithNewRemainingEstimateCompletedEventHandler deleteWorklogWithNewRemainingEstimateCompletedHandler;
        private deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler deleteWorklogAndAutoAdjustRemainingEstimateCompletedHandler;
        private deleteWorklogAndRetainRemainingEstimateCompletedEventHandler deleteWorklogAndRetainRemainingEstimateCompletedHandler;
        private updateWorklogWithNewRemainingEstimateCompletedEventHandler updateWorklogWithNewRemainingEstimateCompletedHandler;
        private updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler updateWorklogAndAutoAdjustRemainingEstimateCompletedHandler;
        private updateWorklogAndRetainRemainingEstimateCompletedEventHandler updateWorklogAndRetainRemainingEstimateCompletedHandler;
        private getWorklogsCompletedEventHandler getWorklogsCompletedHandler;
        private hasPermissionToCreateWorklogCompletedEventHandler hasPermissionToCreateWorklogCompletedHandler;
        private hasPermissionToDeleteWorklogCompletedEventHandler hasPermissionToDeleteWorklogCompletedHandler;
        private hasPermissionToUpdateWorklogCompletedEventHandler hasPermissionToUpdateWorklogCompletedHandler;
        private getResolutionDateByKeyCompletedEventHandler getResolutionDateByKeyCompletedHandler;
        private getResolutionDateByIdCompletedEventHandler getResolutionDateByIdCompletedHandler;
        private getIssueCountForFilterCompletedEventHandler getIssueCountForFilterCompletedHandler;
        private getIssuesFromTextSearchCompletedEventHandler getIssuesFromTextSearchCompletedHandler;
        private getIssuesFromTextSearchWithProjectCompletedEventHandler getIssuesFromTextSearchWithProjectCompletedHandler;
        private getIssuesFromJqlSearchCompletedEventHandler getIssuesFromJqlSearchCompletedHandler;
        private deleteUserCompletedEventHandler deleteUserCompletedHandler;
        private deleteGroupCompletedEventHandler deleteGroupCompletedHandler;
        private refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompletedHandler;
        private getSavedFiltersCompletedEventHandler getSavedFiltersCompletedHandler;
        private addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompletedHandler;
        private createProjectFromObjectCompletedEventHandler createProjectFromObjectCompletedHandler;
        private getSecuritySchemesCompletedEventHandler getSecuritySchemesCompletedHandler;
        private addVersionCompletedEventHandler addVersionCompletedHandler;
        private getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompletedHandler;
        private getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompletedHandler;
        private getIssuesFromTextSearchWithLimitCompletedEventHandler getIssuesFromTextSearchWithLimitCompletedHandler;
        private getProjectsNoSchemesCompletedEventHandler getProjectsNoSchemesCompletedHandler;
        private setNewProjectAvatarCompletedEventHandler setNewProjectAvatarCompletedHandler;
        
        private System.Threading.SendOrPostCallback createGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback getServerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getComponentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUserToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeUserFromGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAvailableActionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSubTaskIssueTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeAllRoleActorsByProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPrioritiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRoleActorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDefaultRoleActorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeAllRoleActorsByNameAndTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback isProjectRoleNameUniqueOperationCompleted;
        
        private System.Threading.SendOrPostCallback addActorsToProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeActorsFromProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback addDefaultActorsToProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDefaultActorsFromProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAssociatedNotificationSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAssociatedPermissionSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCommentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFavouriteFiltersOperationCompleted;
        
        private System.Threading.SendOrPostCallback releaseVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback archiveVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldsForEditOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueTypesForProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSubTaskIssueTypesForProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectWithSchemesByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecurityLevelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectAvatarsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotificationSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPermissionSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPermissionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPermissionToOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePermissionFromOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePermissionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueWithSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback addAttachmentsToIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAttachmentsFromIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToEditCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback editCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldsForActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback progressWorkflowActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWorklogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToCreateWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToDeleteWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToUpdateWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionDateByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionDateByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueCountForFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchWithProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromJqlSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback refreshCustomFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSavedFiltersOperationCompleted;
        
        private System.Threading.SendOrPostCallback addBase64EncodedAttachmentsToIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectFromObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecuritySchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback addVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromFilterWithLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchWithLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectsNoSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setNewProjectAvatarOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public JiraSoapServiceService() {
            this.Url = global::zenletix.Properties.Settings.Default.zenletix_jira_JiraSoapServiceService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event createGroupCompletedEventHandler createGroupCompleted {
            add { this.createGroupCallback += value; }
            remove { this.createGroupCallback -= value; }
        }

        public event getCommentCompletedEventHandler getCommentCompleted {
            add { this.getCommentCallback += value; }
            remove { this.getCommentCallback -= value; }
        }

        public event getSecurityLevelCompletedEventHandler getSecurityLevelCompleted {
            add { this.getSecurityLevelCallback += value; }
            remove { this.getSecurityLevelCallback -= value; }
        }

        public event getServerInfoCompletedEventHandler getServerInfoCompleted {
            add { this.getServerInfoCallback += value; }
            remove { this.getServerInfoCallback -= value; }
        }

        public event getGroupCompletedEventHandler getGroupCompleted {
            add { this.getGroupCallback += value; }
            remove { this.getGroupCallback -= value; }
        }

        public event createUserCompletedEventHandler createUserCompleted {
            add { this.createUserCompletedHandler += value; }
            remove { this.createUserCompletedHandler -= value; }
        }

        public event getUserCompletedEventHandler getUserCompleted {
            add { this.getUserCompletedHandler += value; }
            remove { this.getUserCompletedHandler -= value; }
        }

        public event getComponentsCompletedEventHandler getComponentsCompleted {
            add { this.getComponentsCompletedHandler += value; }
            remove { this.getComponentsCompletedHandler -= value; }
        }

        public event updateGroupCompletedEventHandler updateGroupCompleted {
            add { this.updateGroupCompletedHandler += value; }
            remove { this.updateGroupCompletedHandler -= value; }
        }

        public event addUserToGroupCompletedEventHandler addUserToGroupCompleted {
            add { this.addUserToGroupCompletedHandler += value; }
            remove { this.addUserToGroupCompletedHandler -= value; }
        }

        public event removeUserFromGroupCompletedEventHandler removeUserFromGroupCompleted {
            add { this.removeUserFromGroupCompletedHandler += value; }
            remove { this.removeUserFromGroupCompletedHandler -= value; }
        }

        public event getIssueCompletedEventHandler getIssueCompleted {
            add { this.getIssueCompletedHandler += value; }
            remove { this.getIssueCompletedHandler -= value; }
        }

        public event createIssueCompletedEventHandler createIssueCompleted {
            add { this.createIssueCompletedHandler += value; }
            remove { this.createIssueCompletedHandler -= value; }
        }
    }
}
