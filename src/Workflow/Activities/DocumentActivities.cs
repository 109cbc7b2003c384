/*
 * Activities that wait for one IDocumentService event and, when it arrives, copy its
 * DocumentEventArgs onto their own properties. The assign variant also keeps the employee name,
 * comments and attachments. Each cast to DocumentEventArgs throws InvalidCastException if the
 * event carries other arguments.
 */
namespace MIBERA.Workflow.Activities
{
    using System;
    using System.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;

    /// <summary>
    /// Waits for one event of IDocumentService and takes the Document from the event, not from
    /// the workflow.
    /// </summary>
    public class DocumentActivity : HandleExternalEventActivity
    {
        public IDocument Document { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            this.Document = ((DocumentEventArgs)e).Document;
        }
    }

    public class AssignDocumentActivity : DocumentActivity
    {
        public string EmployeeName { get; set; }

        public string sComments { get; set; }

        public string sAttachments { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            // Sets Document first, so all four properties come from the same event.
            base.OnInvoked(e);
            DocumentEventArgs args = (DocumentEventArgs)e;
            this.EmployeeName = args.EmployeeName;
            this.sComments = args.Comments;
            this.sAttachments = args.Attachments;
        }
    }

    public class ApproveDocumentActivity : DocumentActivity
    {
        public string ActionTitle { get; set; }
    }

    public class RejectDocumentActivity : DocumentActivity
    {
        public string ActionTitle { get; set; }
    }
}
