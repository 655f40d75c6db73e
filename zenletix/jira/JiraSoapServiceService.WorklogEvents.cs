/*
 * Exposes public events on the SOAP client class. Each event's add and remove accessors only store
 * or drop a subscriber in the matching delegate field whose name ends in Handler, with no other
 * logic. The class derives from SoapHttpClientProtocol, so its instances are HTTP SOAP clients,
 * but these accessors never touch the network. Subscribing and unsubscribing follow ordinary
 * delegate combination and removal rules, so the order of += and -= calls decides the resulting
 * invocation list.
 */
namespace zenletix.jira {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    internal partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompleted {
            // Handlers accumulate in subscription order; subscribing the same method twice puts it
            // twice in addAttachmentsToIssueCompletedHandler's invocation list, so it runs twice
            // per invocation.
            add { addAttachmentsToIssueCompletedHandler += value; }
            // Removal takes out only the last matching occurrence, so with two subscriptions of
            // one method a single -= leaves one copy in place.
            remove { addAttachmentsToIssueCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getAttachmentsFromIssueCompletedEventHandler getAttachmentsFromIssueCompleted {
            // Adding null leaves getAttachmentsFromIssueCompletedHandler unchanged, because
            // combining a delegate with null yields the other operand.
            add { getAttachmentsFromIssueCompletedHandler += value; }
            // Removing a handler that was never added does not throw; the field simply keeps its
            // current value.
            remove { getAttachmentsFromIssueCompletedHandler -= value; }
        }

        /// <remarks/>
        public event deleteIssueCompletedEventHandler deleteIssueCompleted {
            // Delegates are immutable, so each += assigns a new combined instance to
            // deleteIssueCompletedHandler; any copy of the field taken earlier keeps the old
            // invocation list.
            add { deleteIssueCompletedHandler += value; }
            // After the final subscriber is removed the field becomes null rather than an empty
            // delegate, so anything reading it sees null.
            remove { deleteIssueCompletedHandler -= value; }
        }

        /// <remarks/>
        public event hasPermissionToEditCommentCompletedEventHandler hasPermissionToEditCommentCompleted {
            add { hasPermissionToEditCommentCompletedHandler += value; }
            remove { hasPermissionToEditCommentCompletedHandler -= value; }
        }

        /// <remarks/>
        public event editCommentCompletedEventHandler editCommentCompleted {
            add { editCommentCompletedHandler += value; }
            remove { editCommentCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getFieldsForActionCompletedEventHandler getFieldsForActionCompleted {
            add { getFieldsForActionCompletedHandler += value; }
            remove { getFieldsForActionCompletedHandler -= value; }
        }

        /// <remarks/>
        public event progressWorkflowActionCompletedEventHandler progressWorkflowActionCompleted {
            add { progressWorkflowActionCompletedHandler += value; }
            remove { progressWorkflowActionCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getIssueByIdCompletedEventHandler getIssueByIdCompleted {
            add { getIssueByIdCompletedHandler += value; }
            remove { getIssueByIdCompletedHandler -= value; }
        }

        /// <remarks/>
        public event addWorklogWithNewRemainingEstimateCompletedEventHandler addWorklogWithNewRemainingEstimateCompleted {
            // The three addWorklog events differ only in the field they target; a handler attached
            // here is not attached to the AutoAdjust or Retain variants and must be subscribed to
            // each separately.
            add { addWorklogWithNewRemainingEstimateCompletedHandler += value; }
            remove { addWorklogWithNewRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler addWorklogAndAutoAdjustRemainingEstimateCompleted {
            add { addWorklogAndAutoAdjustRemainingEstimateCompletedHandler += value; }
            remove { addWorklogAndAutoAdjustRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event addWorklogAndRetainRemainingEstimateCompletedEventHandler addWorklogAndRetainRemainingEstimateCompleted {
            add { addWorklogAndRetainRemainingEstimateCompletedHandler += value; }
            remove { addWorklogAndRetainRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event deleteWorklogWithNewRemainingEstimateCompletedEventHandler deleteWorklogWithNewRemainingEstimateCompleted {
            // Same pattern as the add variants: each delete event keeps its own independent
            // subscriber list in its own field.
            add { deleteWorklogWithNewRemainingEstimateCompletedHandler += value; }
            remove { deleteWorklogWithNewRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler deleteWorklogAndAutoAdjustRemainingEstimateCompleted {
            add { deleteWorklogAndAutoAdjustRemainingEstimateCompletedHandler += value; }
            remove { deleteWorklogAndAutoAdjustRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event deleteWorklogAndRetainRemainingEstimateCompletedEventHandler deleteWorklogAndRetainRemainingEstimateCompleted {
            add { deleteWorklogAndRetainRemainingEstimateCompletedHandler += value; }
            remove { deleteWorklogAndRetainRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event updateWorklogWithNewRemainingEstimateCompletedEventHandler updateWorklogWithNewRemainingEstimateCompleted {
            // Subscribing to the update event with a new remaining estimate has no effect on the
            // other two update events' lists.
            add { updateWorklogWithNewRemainingEstimateCompletedHandler += value; }
            remove { updateWorklogWithNewRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler updateWorklogAndAutoAdjustRemainingEstimateCompleted {
            add { updateWorklogAndAutoAdjustRemainingEstimateCompletedHandler += value; }
            remove { updateWorklogAndAutoAdjustRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event updateWorklogAndRetainRemainingEstimateCompletedEventHandler updateWorklogAndRetainRemainingEstimateCompleted {
            add { updateWorklogAndRetainRemainingEstimateCompletedHandler += value; }
            remove { updateWorklogAndRetainRemainingEstimateCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getWorklogsCompletedEventHandler getWorklogsCompleted {
            // Example: attaching handlers A, B, A gives the list A, B, A; one removal of A then
            // yields A, B, because the last A is the one taken out.
            add { getWorklogsCompletedHandler += value; }
            remove { getWorklogsCompletedHandler -= value; }
        }

        /// <remarks/>
        public event hasPermissionToCreateWorklogCompletedEventHandler hasPermissionToCreateWorklogCompleted {
            // Each hasPermission event has its own field, so handlers for create, delete and
            // update permission checks never share a list.
            add { hasPermissionToCreateWorklogCompletedHandler += value; }
            remove { hasPermissionToCreateWorklogCompletedHandler -= value; }
        }

        /// <remarks/>
        public event hasPermissionToDeleteWorklogCompletedEventHandler hasPermissionToDeleteWorklogCompleted {
            add { hasPermissionToDeleteWorklogCompletedHandler += value; }
            remove { hasPermissionToDeleteWorklogCompletedHandler -= value; }
        }

        /// <remarks/>
        public event hasPermissionToUpdateWorklogCompletedEventHandler hasPermissionToUpdateWorklogCompleted {
            add { hasPermissionToUpdateWorklogCompletedHandler += value; }
            remove { hasPermissionToUpdateWorklogCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getResolutionDateByKeyCompletedEventHandler getResolutionDateByKeyCompleted {
            add { getResolutionDateByKeyCompletedHandler += value; }
            remove { getResolutionDateByKeyCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getResolutionDateByIdCompletedEventHandler getResolutionDateByIdCompleted {
            add { getResolutionDateByIdCompletedHandler += value; }
            remove { getResolutionDateByIdCompletedHandler -= value; }
        }

        /// <remarks/>
        public event getIssueCountForFilterCompletedEventHandler getIssueCountForFilterCompleted {
            // Removing a combined delegate such as A+B removes that exact contiguous sequence only
            // if it appears; with the list A, B, C, removing A+C leaves the list unchanged.
            add { getIssueCountForFilterCompletedHandler += value; }
            remove { getIssueCountForFilterCompletedHandler -= value; }
        }
    }
}
