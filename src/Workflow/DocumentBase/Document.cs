namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// The document that a workflow routes from user to user.
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// The user name that the document waits on now.
        /// </summary>
        string AssignedTo { get; set; }
    }

    public class Document : IDocument
    {
        public string AssignedTo { get; set; }
    }

    public enum Category
    {
    }
}
