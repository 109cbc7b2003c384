namespace MIBERA.Workflow.Activities
{
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    /// <summary>
    /// The base of every workflow that the form designer generates.
    /// </summary>
    public class SquentialWF : SequentialWorkflowActivity
    {
        public Category Category { get; set; }

        /// <summary>
        /// The workflow that holds the activity, whose dependency properties hold the page's
        /// fields, the Initiator and the Document.
        /// </summary>
        internal static Activity GetRoot(Activity activity)
        {
            Activity root = activity;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }
    }
}
