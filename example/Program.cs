/*
 * Wires a WorkflowRuntime to a DocumentService through an ExternalDataExchangeService and drives
 * one instance from the command line, passing any extra name=value arguments to the workflow as
 * named arguments. Each event carries the id the instance was created with and the same Document
 * object, so the host prints the assignee straight from that object.
 */
namespace MIBERA.Example
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using MIBERA.Workflow.DocumentBase;

    /// <summary>
    /// Does the host's part for one submitted page: starts MyWorkflow, assigns the document to
    /// the employee it was handed to, then approves or rejects it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With fewer than three arguments, or a first argument other than approve or reject,
            // it prints the usage and exits with 1.
            if (args.Length < 3 || (args[0] != "approve" && args[0] != "reject"))
            {
                Console.WriteLine("usage: approve|reject <comments> <attachments> [name=value ...]");
                return 1;
            }
            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            // Registering the exchange with the runtime is what lets the events raised by
            // DocumentService reach this runtime's workflow instances.
            runtime.AddService(exchange);
            DocumentService documentService = new DocumentService();
            exchange.AddService(documentService);
            runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e)
            {
                Console.WriteLine("Completed");
                foreach (KeyValuePair<string, object> parameter in e.OutputParameters)
                {
                    Console.WriteLine(parameter.Key + " = " + parameter.Value);
                }
            };
            runtime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e)
            {
                Console.WriteLine(e.Exception == null ? "Terminated" : "Terminated: " + e.Exception.Message);
            };

            Guid instanceId = Guid.NewGuid();
            Document document = new Document();
            Dictionary<string, object> fields = new Dictionary<string, object>();
            fields["Document"] = document;
            fields["WFInstanceID"] = instanceId;
            // Each extra argument is split at its first equals sign, so a=b=c sets a to b=c. A
            // repeated name keeps its last value. An argument with no equals sign makes
            // Substring(0, -1) throw ArgumentOutOfRangeException.
            for (int i = 3; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                fields[args[i].Substring(0, equals)] = args[i].Substring(equals + 1);
            }
            // The assignee is printed right after Start returns, so this relies on Start having
            // run the workflow up to its first wait.
            runtime.CreateWorkflow(typeof(MyWorkflow), fields, instanceId).Start();
            Console.WriteLine("Assigned to " + document.AssignedTo);

            DocumentEventArgs assign = new DocumentEventArgs(instanceId, document);
            assign.EmployeeName = document.AssignedTo;
            assign.Comments = args[1];
            assign.Attachments = args[2];
            documentService.AssignDocument(assign);
            if (args[0] == "approve")
            {
                documentService.ApproveDocument(new DocumentEventArgs(instanceId, document));
            }
            else
            {
                documentService.RejectDocument(new DocumentEventArgs(instanceId, document));
            }
            Console.WriteLine("Document is with " + document.AssignedTo);
            return 0;
        }
    }
}
