namespace MIBERA.Workflow.Activities
{
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;

    public enum ParameterType
    {
        InOut
    }

    public class Parameter
    {
        public string Name { get; set; }

        public ParameterType Type { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Imports the fields of the submitted page into the workflow's properties of the same name.
    /// </summary>
    public class ImportPageActivity : Activity
    {
        public string ActionButton { get; set; }

        public string FilePath { get; set; }

        public List<Parameter> DynamicProperties { get; set; }

        /// <summary>
        /// A field that the page posted keeps its value; one that it left out gets the
        /// parameter's Value.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity root = SquentialWF.GetRoot(this);
            foreach (Parameter parameter in this.DynamicProperties)
            {
                DependencyProperty property = DependencyProperty.FromName(parameter.Name, root.GetType());
                if (root.GetValue(property) == null)
                {
                    root.SetValue(property, parameter.Value);
                }
            }
            return ActivityExecutionStatus.Closed;
        }
    }
}
