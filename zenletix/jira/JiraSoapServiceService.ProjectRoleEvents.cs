/*
 * Lets callers attach and detach completion handlers on the SOAP client, one public event per
 * remote operation. Each event has explicit add and remove accessors that combine the caller's
 * delegate onto, or strip it from, a handler field of this partial class. Every event writes only
 * its own field, so subscribing to one operation never affects another. The accessors only change
 * which delegates a field holds; they start no call and invoke nothing.
 */
namespace zenletix.jira {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Adding combines value onto the end of the field's invocation list. Adding the same
        /// handler twice puts it in the list twice, so it runs twice. Adding null leaves the field
        /// unchanged.
        /// </summary>
        public event getAvailableActionsCompletedEventHandler getAvailableActionsCompleted {
            add { getAvailableActionsCompletedHandler += value; }
            // Subtraction removes only the last matching occurrence. For example, adding A, B, A
            // and then removing A leaves A, B, so A still runs once, before B. Removing a handler
            // that was never added, or removing from a null field, leaves the field as it was and
            // does not throw.
            remove { getAvailableActionsCompletedHandler -= value; }
        }

        public event getSubTaskIssueTypesCompletedEventHandler getSubTaskIssueTypesCompleted {
            add { getSubTaskIssueTypesCompletedHandler += value; }
            remove { getSubTaskIssueTypesCompletedHandler -= value; }
        }

        /// <summary>
        /// Like every event here, it follows the same add and remove rules as
        /// getAvailableActionsCompleted.
        /// </summary>
        public event getConfigurationCompletedEventHandler getConfigurationCompleted {
            add { getConfigurationCompletedHandler += value; }
            remove { getConfigurationCompletedHandler -= value; }
        }

        public event createProjectCompletedEventHandler createProjectCompleted {
            add { createProjectCompletedHandler += value; }
            remove { createProjectCompletedHandler -= value; }
        }

        public event updateProjectCompletedEventHandler updateProjectCompleted {
            add { updateProjectCompletedHandler += value; }
            remove { updateProjectCompletedHandler -= value; }
        }

        public event getProjectByKeyCompletedEventHandler getProjectByKeyCompleted {
            add { getProjectByKeyCompletedHandler += value; }
            remove { getProjectByKeyCompletedHandler -= value; }
        }

        /// <summary>
        /// This event is kept apart from removeAllRoleActorsByNameAndTypeCompleted through its own
        /// field. A handler attached here hears nothing from the by-name-and-type operation.
        /// </summary>
        public event removeAllRoleActorsByProjectCompletedEventHandler removeAllRoleActorsByProjectCompleted {
            add { removeAllRoleActorsByProjectCompletedHandler += value; }
            remove { removeAllRoleActorsByProjectCompletedHandler -= value; }
        }

        public event getPrioritiesCompletedEventHandler getPrioritiesCompleted {
            add { getPrioritiesCompletedHandler += value; }
            remove { getPrioritiesCompletedHandler -= value; }
        }

        public event getResolutionsCompletedEventHandler getResolutionsCompleted {
            add { getResolutionsCompletedHandler += value; }
            remove { getResolutionsCompletedHandler -= value; }
        }

        public event getIssueTypesCompletedEventHandler getIssueTypesCompleted {
            add { getIssueTypesCompletedHandler += value; }
            remove { getIssueTypesCompletedHandler -= value; }
        }

        public event getStatusesCompletedEventHandler getStatusesCompleted {
            add { getStatusesCompletedHandler += value; }
            remove { getStatusesCompletedHandler -= value; }
        }

        public event getProjectRolesCompletedEventHandler getProjectRolesCompleted {
            add { getProjectRolesCompletedHandler += value; }
            remove { getProjectRolesCompletedHandler -= value; }
        }

        /// <summary>
        /// This event is singular and getProjectRolesCompleted is plural. Each has its own field,
        /// so subscribers must pick the event that matches the call they make.
        /// </summary>
        public event getProjectRoleCompletedEventHandler getProjectRoleCompleted {
            add { getProjectRoleCompletedHandler += value; }
            remove { getProjectRoleCompletedHandler -= value; }
        }

        public event getProjectRoleActorsCompletedEventHandler getProjectRoleActorsCompleted {
            add { getProjectRoleActorsCompletedHandler += value; }
            remove { getProjectRoleActorsCompletedHandler -= value; }
        }

        public event getDefaultRoleActorsCompletedEventHandler getDefaultRoleActorsCompleted {
            add { getDefaultRoleActorsCompletedHandler += value; }
            remove { getDefaultRoleActorsCompletedHandler -= value; }
        }

        /// <summary>
        /// This field is independent of removeAllRoleActorsByProjectCompletedHandler. Detaching a
        /// handler here leaves any copy of it on the by-project event still attached.
        /// </summary>
        public event removeAllRoleActorsByNameAndTypeCompletedEventHandler removeAllRoleActorsByNameAndTypeCompleted {
            add { removeAllRoleActorsByNameAndTypeCompletedHandler += value; }
            remove { removeAllRoleActorsByNameAndTypeCompletedHandler -= value; }
        }

        public event deleteProjectRoleCompletedEventHandler deleteProjectRoleCompleted {
            add { deleteProjectRoleCompletedHandler += value; }
            remove { deleteProjectRoleCompletedHandler -= value; }
        }

        public event updateProjectRoleCompletedEventHandler updateProjectRoleCompleted {
            add { updateProjectRoleCompletedHandler += value; }
            remove { updateProjectRoleCompletedHandler -= value; }
        }

        public event createProjectRoleCompletedEventHandler createProjectRoleCompleted {
            add { createProjectRoleCompletedHandler += value; }
            remove { createProjectRoleCompletedHandler -= value; }
        }

        /// <summary>
        /// This event follows the same combine and remove rules. Its handler type is the one named
        /// for this operation, so only delegates of that type can be added.
        /// </summary>
        public event isProjectRoleNameUniqueCompletedEventHandler isProjectRoleNameUniqueCompleted {
            add { isProjectRoleNameUniqueCompletedHandler += value; }
            remove { isProjectRoleNameUniqueCompletedHandler -= value; }
        }

        public event addActorsToProjectRoleCompletedEventHandler addActorsToProjectRoleCompleted {
            add { addActorsToProjectRoleCompletedHandler += value; }
            remove { addActorsToProjectRoleCompletedHandler -= value; }
        }

        public event removeActorsFromProjectRoleCompletedEventHandler removeActorsFromProjectRoleCompleted {
            add { removeActorsFromProjectRoleCompletedHandler += value; }
            remove { removeActorsFromProjectRoleCompletedHandler -= value; }
        }

        /// <summary>
        /// This event covers default actors and is distinct from addActorsToProjectRoleCompleted.
        /// Each one adds to its own field only.
        /// </summary>
        public event addDefaultActorsToProjectRoleCompletedEventHandler addDefaultActorsToProjectRoleCompleted {
            add { addDefaultActorsToProjectRoleCompletedHandler += value; }
            remove { addDefaultActorsToProjectRoleCompletedHandler -= value; }
        }

        public event removeDefaultActorsFromProjectRoleCompletedEventHandler removeDefaultActorsFromProjectRoleCompleted {
            add { removeDefaultActorsFromProjectRoleCompletedHandler += value; }
            remove { removeDefaultActorsFromProjectRoleCompletedHandler -= value; }
        }

        public event getAssociatedNotificationSchemesCompletedEventHandler getAssociatedNotificationSchemesCompleted {
            add { getAssociatedNotificationSchemesCompletedHandler += value; }
            remove { getAssociatedNotificationSchemesCompletedHandler -= value; }
        }

        public event getAssociatedPermissionSchemesCompletedEventHandler getAssociatedPermissionSchemesCompleted {
            add { getAssociatedPermissionSchemesCompletedHandler += value; }
            remove { getAssociatedPermissionSchemesCompletedHandler -= value; }
        }

        /// <summary>
        /// This is the last event, and it follows the same rule. Detaching must pass the same
        /// delegate that was attached, or the field keeps it.
        /// </summary>
        public event deleteProjectCompletedEventHandler deleteProjectCompleted {
            add { deleteProjectCompletedHandler += value; }
            remove { deleteProjectCompletedHandler -= value; }
        }
    }
}
