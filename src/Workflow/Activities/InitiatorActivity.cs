/*
 * Walks Parent links to the root workflow and reads both its Document and Initiator dependency
 * properties. It assigns the one to the other and closes without waiting.
 */
namespace MIBERA.Workflow.Activities
{
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    /// <summary>
    /// Hands the workflow's Document back to the workflow's Initiator.
    /// </summary>
    public class InitiatorActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity root = SquentialWF.GetRoot(this);
            IDocument document = (IDocument)root.GetValue(DependencyProperty.FromName("Document", root.GetType()));
            // The cast throws InvalidCastException if Initiator holds anything other than a string
            // or null.
            document.AssignedTo = (string)root.GetValue(DependencyProperty.FromName("Initiator", root.GetType()));
            return ActivityExecutionStatus.Closed;
        }
    }
}
