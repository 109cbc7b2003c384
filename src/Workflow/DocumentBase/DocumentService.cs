/*
 * Declares the three events a workflow can wait on through external data exchange, plus the
 * host-side service that raises them. Each public method raises its event with a null sender and
 * the caller's arguments. With no subscriber it does nothing, and anything a subscriber throws
 * comes back to the caller.
 */
namespace MIBERA.Workflow.DocumentBase
{
    using System;
    using System.Workflow.Activities;

    /// <summary>
    /// The attribute marks this interface as one whose events the exchange service subscribes to.
    /// Activities find an event by this interface type and the event's name.
    /// </summary>
    [ExternalDataExchange]
    public interface IDocumentService
    {
        event EventHandler<DocumentEventArgs> RaiseAssignDocumentWorkflowEvent;

        event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;
    }

    [Serializable]
    public class DocumentEventArgs : ExternalDataEventArgs
    {
        /// <summary>
        /// The instance id picks the workflow instance the event goes to. EmployeeName, Comments
        /// and Attachments stay null unless set, and AssignDocumentActivity copies them.
        /// </summary>
        public DocumentEventArgs(Guid instanceId, IDocument document) : base(instanceId)
        {
            this.Document = document;
        }

        public IDocument Document { get; private set; }

        public string EmployeeName { get; set; }

        public string Comments { get; set; }

        public string Attachments { get; set; }
    }

    /// <summary>
    /// Registered with the ExternalDataExchangeService; the host calls it when a user assigns,
    /// approves or rejects a document.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        public event EventHandler<DocumentEventArgs> RaiseAssignDocumentWorkflowEvent;

        public event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        public event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;

        public void AssignDocument(DocumentEventArgs e)
        {
            DocumentService.Raise(this.RaiseAssignDocumentWorkflowEvent, e);
        }

        public void ApproveDocument(DocumentEventArgs e)
        {
            DocumentService.Raise(this.RaiseApproveDocumentWorkflowEvent, e);
        }

        public void RejectDocument(DocumentEventArgs e)
        {
            DocumentService.Raise(this.RaiseRejectDocumentWorkflowEvent, e);
        }

        private static void Raise(EventHandler<DocumentEventArgs> handler, DocumentEventArgs e)
        {
            if (handler != null)
            {
                handler(null, e);
            }
        }
    }
}
