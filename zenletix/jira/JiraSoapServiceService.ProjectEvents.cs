/*
 * Lets other code subscribe to and unsubscribe from the notification raised when each asynchronous
 * service call on this SOAP client proxy finishes, with one event per operation. Each event has
 * explicit add and remove accessors that replace the delegate held in a matching handler field.
 * That field is the only state the event touches, and it holds the ordered list of everything
 * currently subscribed. Adding joins a handler onto the end of that list, removing takes one
 * matching handler out, and no event changes another event's field.
 */
namespace zenletix.jira {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Subscribers to this event are kept in getProjectByIdCompletedHandler. Delegates are
        /// immutable, so each accessor builds a new delegate and assigns it to the field instead of
        /// editing the existing one.
        /// </summary>
        public event getProjectByIdCompletedEventHandler getProjectByIdCompleted {
            add {
                // Delegate.Combine treats a null operand as empty. When the field is null and
                // value is h, the field becomes just h, and adding a null value leaves the field
                // as it was. The cast is needed because Combine returns the base Delegate type.
                this.getProjectByIdCompletedHandler = ((getProjectByIdCompletedEventHandler)(System.Delegate.Combine(this.getProjectByIdCompletedHandler, value)));
            }
            remove {
                // Delegate.Remove takes out the last occurrence of value. Removing the only
                // subscriber sets the field back to null, and removing a handler that was never
                // added leaves the field unchanged without throwing.
                this.getProjectByIdCompletedHandler = ((getProjectByIdCompletedEventHandler)(System.Delegate.Remove(this.getProjectByIdCompletedHandler, value)));
            }
        }

        public event getVersionsCompletedEventHandler getVersionsCompleted {
            add {
                // Duplicates are kept. Adding the same handler h twice gives the list [h, h], so h
                // runs twice for one completion until it has been removed twice.
                this.getVersionsCompletedHandler = ((getVersionsCompletedEventHandler)(System.Delegate.Combine(this.getVersionsCompletedHandler, value)));
            }
            remove {
                // Matching works from the end of the list, so with [a, b, a] removing a leaves [a,
                // b], not [b, a].
                this.getVersionsCompletedHandler = ((getVersionsCompletedEventHandler)(System.Delegate.Remove(this.getVersionsCompletedHandler, value)));
            }
        }

        public event getCustomFieldsCompletedEventHandler getCustomFieldsCompleted {
            add {
                // When the combined delegate is invoked, handlers run in the order they were
                // added. After adding a and then b, the field holds [a, b], and a runs before b.
                this.getCustomFieldsCompletedHandler = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Combine(this.getCustomFieldsCompletedHandler, value)));
            }
            remove {
                // Any copy of the delegate read before this removal still holds the old list,
                // because Remove builds a new delegate rather than changing the instance others
                // may already have.
                this.getCustomFieldsCompletedHandler = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Remove(this.getCustomFieldsCompletedHandler, value)));
            }
        }

        public event getCommentsCompletedEventHandler getCommentsCompleted {
            add {
                // When value is itself a combined delegate, Combine appends its whole list: [a]
                // plus [b, c] gives [a, b, c].
                this.getCommentsCompletedHandler = ((getCommentsCompletedEventHandler)(System.Delegate.Combine(this.getCommentsCompletedHandler, value)));
            }
            remove {
                // A combined value is removed only where its list appears as one unbroken run. [a,
                // b, c] minus [a, b] gives [c], but [a, c, b] minus [a, b] stays [a, c, b].
                this.getCommentsCompletedHandler = ((getCommentsCompletedEventHandler)(System.Delegate.Remove(this.getCommentsCompletedHandler, value)));
            }
        }

        public event getFavouriteFiltersCompletedEventHandler getFavouriteFiltersCompleted {
            add {
                // The field is read, combined and written back with no lock or interlocked
                // exchange. When add and remove calls run on different threads at once, the result
                // depends on how they interleave.
                this.getFavouriteFiltersCompletedHandler = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Combine(this.getFavouriteFiltersCompletedHandler, value)));
            }
            remove {
                // Removing a handler for favourite filters affects only
                // getFavouriteFiltersCompletedHandler. The same handler subscribed to another
                // event stays attached there.
                this.getFavouriteFiltersCompletedHandler = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Remove(this.getFavouriteFiltersCompletedHandler, value)));
            }
        }

        public event releaseVersionCompletedEventHandler releaseVersionCompleted {
            add {
                // Because every event has its own field, one method can subscribe to both
                // releaseVersionCompleted and archiveVersionCompleted, and each subscription is
                // counted separately.
                this.releaseVersionCompletedHandler = ((releaseVersionCompletedEventHandler)(System.Delegate.Combine(this.releaseVersionCompletedHandler, value)));
            }
            remove {
                // Handlers are matched by target and method, so a new delegate created from the
                // same instance method on the same object removes the one added earlier.
                this.releaseVersionCompletedHandler = ((releaseVersionCompletedEventHandler)(System.Delegate.Remove(this.releaseVersionCompletedHandler, value)));
            }
        }

        public event archiveVersionCompletedEventHandler archiveVersionCompleted {
            add {
                this.archiveVersionCompletedHandler = ((archiveVersionCompletedEventHandler)(System.Delegate.Combine(this.archiveVersionCompletedHandler, value)));
            }
            remove {
                this.archiveVersionCompletedHandler = ((archiveVersionCompletedEventHandler)(System.Delegate.Remove(this.archiveVersionCompletedHandler, value)));
            }
        }

        public event updateIssueCompletedEventHandler updateIssueCompleted {
            add {
                // A subscriber added here is called for every completed update issue call made
                // through this proxy, not only the next one, until it is removed.
                this.updateIssueCompletedHandler = ((updateIssueCompletedEventHandler)(System.Delegate.Combine(this.updateIssueCompletedHandler, value)));
            }
            remove {
                // If value was never added, Remove returns the field unchanged, so this assignment
                // writes back the same delegate.
                this.updateIssueCompletedHandler = ((updateIssueCompletedEventHandler)(System.Delegate.Remove(this.updateIssueCompletedHandler, value)));
            }
        }

        public event getFieldsForEditCompletedEventHandler getFieldsForEditCompleted {
            add {
                this.getFieldsForEditCompletedHandler = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Combine(this.getFieldsForEditCompletedHandler, value)));
            }
            remove {
                this.getFieldsForEditCompletedHandler = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Remove(this.getFieldsForEditCompletedHandler, value)));
            }
        }

        public event getIssueTypesForProjectCompletedEventHandler getIssueTypesForProjectCompleted {
            add {
                // The stored delegate holds a reference to each handler's target object. A
                // subscribed form or object therefore cannot be collected while this proxy is
                // reachable unless it unsubscribes.
                this.getIssueTypesForProjectCompletedHandler = ((getIssueTypesForProjectCompletedEventHandler)(System.Delegate.Combine(this.getIssueTypesForProjectCompletedHandler, value)));
            }
            remove {
                this.getIssueTypesForProjectCompletedHandler = ((getIssueTypesForProjectCompletedEventHandler)(System.Delegate.Remove(this.getIssueTypesForProjectCompletedHandler, value)));
            }
        }

        public event getSubTaskIssueTypesForProjectCompletedEventHandler getSubTaskIssueTypesForProjectCompleted {
            add {
                // The subtask and issue type events keep separate lists. Subscribing to one does
                // not deliver the other's results.
                this.getSubTaskIssueTypesForProjectCompletedHandler = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Combine(this.getSubTaskIssueTypesForProjectCompletedHandler, value)));
            }
            remove {
                this.getSubTaskIssueTypesForProjectCompletedHandler = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Remove(this.getSubTaskIssueTypesForProjectCompletedHandler, value)));
            }
        }

        public event loginCompletedEventHandler loginCompleted {
            add {
                // Login subscribers accumulate on the proxy in the same way as the others. If the
                // same code path subscribes on each login attempt, the handler runs once more per
                // attempt.
                this.loginCompletedHandler = ((loginCompletedEventHandler)(System.Delegate.Combine(this.loginCompletedHandler, value)));
            }
            remove {
                // To stop a handler added before each login attempt from being called repeatedly,
                // remove it with a delegate for the same target and method. After its last copy is
                // removed, the field returns to null.
                this.loginCompletedHandler = ((loginCompletedEventHandler)(System.Delegate.Remove(this.loginCompletedHandler, value)));
            }
        }

        public event addCommentCompletedEventHandler addCommentCompleted {
            add {
                this.addCommentCompletedHandler = ((addCommentCompletedEventHandler)(System.Delegate.Combine(this.addCommentCompletedHandler, value)));
            }
            remove {
                this.addCommentCompletedHandler = ((addCommentCompletedEventHandler)(System.Delegate.Remove(this.addCommentCompletedHandler, value)));
            }
        }

        public event logoutCompletedEventHandler logoutCompleted {
            add {
                // Subscribing to logout does not clear or touch loginCompletedHandler. Each
                // event's list is changed only through its own accessors.
                this.logoutCompletedHandler = ((logoutCompletedEventHandler)(System.Delegate.Combine(this.logoutCompletedHandler, value)));
            }
            remove {
                this.logoutCompletedHandler = ((logoutCompletedEventHandler)(System.Delegate.Remove(this.logoutCompletedHandler, value)));
            }
        }

        public event getProjectWithSchemesByIdCompletedEventHandler getProjectWithSchemesByIdCompleted {
            add {
                // The schemes variant keeps its subscribers apart from
                // getProjectByIdCompletedHandler, so the two project lookups notify different
                // handler lists.
                this.getProjectWithSchemesByIdCompletedHandler = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Combine(this.getProjectWithSchemesByIdCompletedHandler, value)));
            }
            remove {
                this.getProjectWithSchemesByIdCompletedHandler = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Remove(this.getProjectWithSchemesByIdCompletedHandler, value)));
            }
        }

        public event getSecurityLevelsCompletedEventHandler getSecurityLevelsCompleted {
            add {
                this.getSecurityLevelsCompletedHandler = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Combine(this.getSecurityLevelsCompletedHandler, value)));
            }
            remove {
                this.getSecurityLevelsCompletedHandler = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Remove(this.getSecurityLevelsCompletedHandler, value)));
            }
        }

        public event getProjectAvatarsCompletedEventHandler getProjectAvatarsCompleted {
            add {
                // Adding a handler with a different target or method never replaces an existing
                // subscriber. The list grows from [a] to [a, b].
                this.getProjectAvatarsCompletedHandler = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Combine(this.getProjectAvatarsCompletedHandler, value)));
            }
            remove {
                this.getProjectAvatarsCompletedHandler = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Remove(this.getProjectAvatarsCompletedHandler, value)));
            }
        }

        public event setProjectAvatarCompletedEventHandler setProjectAvatarCompleted {
            add {
                // The avatar events each keep their own field, so subscribing to the set, get and
                // delete notifications means three separate additions.
                this.setProjectAvatarCompletedHandler = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.setProjectAvatarCompletedHandler, value)));
            }
            remove {
                this.setProjectAvatarCompletedHandler = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.setProjectAvatarCompletedHandler, value)));
            }
        }

        public event getProjectAvatarCompletedEventHandler getProjectAvatarCompleted {
            add {
                this.getProjectAvatarCompletedHandler = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.getProjectAvatarCompletedHandler, value)));
            }
            remove {
                this.getProjectAvatarCompletedHandler = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.getProjectAvatarCompletedHandler, value)));
            }
        }

        public event deleteProjectAvatarCompletedEventHandler deleteProjectAvatarCompleted {
            add {
                this.deleteProjectAvatarCompletedHandler = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.deleteProjectAvatarCompletedHandler, value)));
            }
            remove {
                // With [a, b, a, b], removing b leaves [a, b, a]. The earlier b stays subscribed.
                this.deleteProjectAvatarCompletedHandler = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.deleteProjectAvatarCompletedHandler, value)));
            }
        }

        public event getNotificationSchemesCompletedEventHandler getNotificationSchemesCompleted {
            add {
                this.getNotificationSchemesCompletedHandler = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Combine(this.getNotificationSchemesCompletedHandler, value)));
            }
            remove {
                this.getNotificationSchemesCompletedHandler = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Remove(this.getNotificationSchemesCompletedHandler, value)));
            }
        }

        public event getPermissionSchemesCompletedEventHandler getPermissionSchemesCompleted {
            add {
                // Permission scheme and notification scheme completions go to separate fields, so
                // one handler that serves both must be added to each event.
                this.getPermissionSchemesCompletedHandler = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Combine(this.getPermissionSchemesCompletedHandler, value)));
            }
            remove {
                this.getPermissionSchemesCompletedHandler = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Remove(this.getPermissionSchemesCompletedHandler, value)));
            }
        }

        public event getAllPermissionsCompletedEventHandler getAllPermissionsCompleted {
            add {
                this.getAllPermissionsCompletedHandler = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Combine(this.getAllPermissionsCompletedHandler, value)));
            }
            remove {
                this.getAllPermissionsCompletedHandler = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Remove(this.getAllPermissionsCompletedHandler, value)));
            }
        }

        public event createPermissionSchemeCompletedEventHandler createPermissionSchemeCompleted {
            add {
                // Combine never removes anything, so subscribing twice during scheme creation
                // setup leaves two entries that must both be removed.
                this.createPermissionSchemeCompletedHandler = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.createPermissionSchemeCompletedHandler, value)));
            }
            remove {
                this.createPermissionSchemeCompletedHandler = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.createPermissionSchemeCompletedHandler, value)));
            }
        }

        public event addPermissionToCompletedEventHandler addPermissionToCompleted {
            add {
                this.addPermissionToCompletedHandler = ((addPermissionToCompletedEventHandler)(System.Delegate.Combine(this.addPermissionToCompletedHandler, value)));
            }
            remove {
                this.addPermissionToCompletedHandler = ((addPermissionToCompletedEventHandler)(System.Delegate.Remove(this.addPermissionToCompletedHandler, value)));
            }
        }

        public event deletePermissionFromCompletedEventHandler deletePermissionFromCompleted {
            add {
                this.deletePermissionFromCompletedHandler = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Combine(this.deletePermissionFromCompletedHandler, value)));
            }
            remove {
                this.deletePermissionFromCompletedHandler = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Remove(this.deletePermissionFromCompletedHandler, value)));
            }
        }

        public event deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompleted {
            add {
                this.deletePermissionSchemeCompletedHandler = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.deletePermissionSchemeCompletedHandler, value)));
            }
            remove {
                this.deletePermissionSchemeCompletedHandler = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.deletePermissionSchemeCompletedHandler, value)));
            }
        }

        public event createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompleted {
            add {
                this.createIssueWithSecurityLevelCompletedHandler = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Combine(this.createIssueWithSecurityLevelCompletedHandler, value)));
            }
            remove {
                this.createIssueWithSecurityLevelCompletedHandler = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Remove(this.createIssueWithSecurityLevelCompletedHandler, value)));
            }
        }
    }
}
