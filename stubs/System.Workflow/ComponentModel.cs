// Stands in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel), which is not
// available here: only the members that this project calls, running the activity tree for real.
namespace System.Workflow.ComponentModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Workflow.Activities;

    public sealed class DependencyProperty
    {
        private static Dictionary<Tuple<Type, string>, DependencyProperty> registered = new Dictionary<Tuple<Type, string>, DependencyProperty>();

        internal Type PropertyType;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty property = new DependencyProperty();
            property.PropertyType = propertyType;
            // Add throws ArgumentException when the name is already registered on this owner type.
            DependencyProperty.registered.Add(Tuple.Create(ownerType, name), property);
            return property;
        }

        public static DependencyProperty FromName(string propertyName, Type ownerType)
        {
            DependencyProperty property;
            for (Type type = ownerType; type != null; type = type.BaseType)
            {
                if (DependencyProperty.registered.TryGetValue(Tuple.Create(type, propertyName), out property))
                {
                    return property;
                }
            }
            return null;
        }
    }

    public class DependencyObject
    {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            if (this.values.TryGetValue(dependencyProperty, out value))
            {
                return value;
            }
            return dependencyProperty.PropertyType.IsValueType ? Activator.CreateInstance(dependencyProperty.PropertyType) : null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }
    }

    /// <summary>
    /// Only two of the library's six states are here. Initialized, Canceling, Compensating and
    /// Faulting are missing, so nothing in this stub cancels, compensates or handles faults.
    /// </summary>
    public enum ActivityExecutionStatus
    {
        Executing,
        Closed
    }

    /// <summary>
    /// The state of one running instance: the activities that wait for an event, and whether a
    /// TerminateActivity has run.
    /// </summary>
    public sealed class ActivityExecutionContext
    {
        internal List<HandleExternalEventActivity> Waiting = new List<HandleExternalEventActivity>();

        internal bool Terminated;
    }

    public class Activity : DependencyObject
    {
        private bool closed;

        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        protected virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Executes the activity until it closes; once closed, running it again does nothing, so
        /// the engine resumes an instance by running its root again.
        /// </summary>
        internal ActivityExecutionStatus Run(ActivityExecutionContext executionContext)
        {
            if (!this.closed)
            {
                this.closed = this.Execute(executionContext) == ActivityExecutionStatus.Closed;
            }
            return this.closed ? ActivityExecutionStatus.Closed : ActivityExecutionStatus.Executing;
        }
    }

    public class CompositeActivity : Activity
    {
        internal bool canModifyActivities = true;

        public CompositeActivity()
        {
            this.Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; private set; }

        protected bool CanModifyActivities
        {
            get
            {
                return this.canModifyActivities;
            }
            set
            {
                this.canModifyActivities = value;
            }
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            for (CompositeActivity composite = this.owner; composite != null; composite = composite.Parent)
            {
                if (!composite.canModifyActivities)
                {
                    throw new InvalidOperationException("Activities of " + composite.Name + " can't be modified now.");
                }
            }
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public sealed class TerminateActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            executionContext.Terminated = true;
            return ActivityExecutionStatus.Executing;
        }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        /// <summary>
        /// Both arguments are dropped; the library's attribute keeps them as its FileName and
        /// MD5Digest properties.
        /// </summary>
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
}

namespace System.Workflow.ComponentModel.Design
{
}
