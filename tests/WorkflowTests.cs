/*
 * Drives MyWorkflow end to end through the same runtime, exchange and DocumentService wiring the
 * host uses. xUnit builds a new class instance for each test, so each test gets its own runtime,
 * Document and instance id. Submit starts the workflow with fixed page fields, and Assign raises
 * the assign event for whoever the workflow picked. The tests then approve or reject and check
 * where the Document ends up and which end event fired.
 */
namespace MIBERA.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using MIBERA.Workflow.DocumentBase;
    using Xunit;

    public class WorkflowTests
    {
        private WorkflowRuntime runtime = new WorkflowRuntime();

        private DocumentService documentService = new DocumentService();

        private Document document = new Document();

        private Guid instanceId = Guid.NewGuid();

        private WorkflowCompletedEventArgs completed;

        private WorkflowTerminatedEventArgs terminated;

        public WorkflowTests()
        {
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            this.runtime.AddService(exchange);
            exchange.AddService(this.documentService);
            // Each end event is kept so a test can check which one fired; null means it has not
            // fired.
            this.runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e) { this.completed = e; };
            this.runtime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e) { this.terminated = e; };
        }

        private void Submit()
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            fields["Initiator"] = "jdoe";
            fields["Document"] = this.document;
            fields["WFInstanceID"] = this.instanceId;
            fields["wfTextBoxOnly12429"] = "Cement";
            this.runtime.CreateWorkflow(typeof(MyWorkflow), fields, this.instanceId).Start();
        }

        private void Assign()
        {
            DocumentEventArgs e = new DocumentEventArgs(this.instanceId, this.document);
            // The employee is whoever the submit step assigned the document to.
            e.EmployeeName = this.document.AssignedTo;
            this.documentService.AssignDocument(e);
        }

        [Fact]
        public void SubmitAssignApproveCompletesWithTheDocumentBackWithTheInitiator()
        {
            this.Submit();
            // Start has already run the workflow up to its first wait, and by then the document
            // has been assigned.
            Assert.Equal("SEMPLOYEE", this.document.AssignedTo);
            this.Assign();
            // After assign the workflow still waits for approve or reject, so it has not
            // completed.
            Assert.Null(this.completed);
            this.documentService.ApproveDocument(new DocumentEventArgs(this.instanceId, this.document));
            Assert.Equal("jdoe", this.document.AssignedTo);
            Assert.Null(this.terminated);
            Assert.Equal("Cement", this.completed.OutputParameters["wfTextBoxOnly12429"]);
            Assert.Equal("", this.completed.OutputParameters["chkDelete"]);
            Assert.Equal(this.instanceId, this.completed.OutputParameters["WFInstanceID"]);
        }

        [Fact]
        public void RejectTerminatesWithTheDocumentBackWithTheInitiator()
        {
            this.Submit();
            this.Assign();
            this.documentService.RejectDocument(new DocumentEventArgs(this.instanceId, this.document));
            Assert.Equal("jdoe", this.document.AssignedTo);
            Assert.NotNull(this.terminated);
            Assert.Null(this.completed);
        }

        [Fact]
        public void ApproveBeforeAssignIsRefusedAndTheAssignIsStillTaken()
        {
            this.Submit();
            DocumentEventArgs approve = new DocumentEventArgs(this.instanceId, this.document);
            // Approve before assign is refused because the instance is not yet waiting for it, and
            // the document stays where submit put it.
            Assert.Throws<EventDeliveryFailedException>(delegate { this.documentService.ApproveDocument(approve); });
            Assert.Equal("SEMPLOYEE", this.document.AssignedTo);
            this.Assign();
            // The same arguments object is accepted once the workflow waits for approve.
            this.documentService.ApproveDocument(approve);
            Assert.NotNull(this.completed);
        }
    }
}
