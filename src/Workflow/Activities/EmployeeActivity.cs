/*
 * Finds the root workflow, reads its Document dependency property and sets that document's
 * AssignedTo to UserName, then closes at once without waiting for anything.
 */
namespace MIBERA.Workflow.Activities
{
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    /// <summary>
    /// Hands the workflow's Document to one employee.
    /// </summary>
    public class EmployeeActivity : Activity
    {
        public string EmployeeName { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity root = SquentialWF.GetRoot(this);
            // A value that is not an IDocument makes the cast throw; a null value fails on the
            // next line instead.
            IDocument document = (IDocument)root.GetValue(DependencyProperty.FromName("Document", root.GetType()));
            document.AssignedTo = this.UserName;
            return ActivityExecutionStatus.Closed;
        }
    }
}
