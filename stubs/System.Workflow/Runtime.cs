// Stands in for Windows Workflow Foundation 3 (System.Workflow.Runtime), which is not available
// here: only the members that this project calls. Everything runs on the caller's thread.
namespace System.Workflow.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public class WorkflowRuntime
    {
        private Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public void AddService(object service)
        {
            // Only an ExternalDataExchangeService is used, and only to link it back to this
            // runtime; any other service is ignored. The library's runtime keeps every added
            // service for GetService, which this stub lacks.
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null)
            {
                exchange.Runtime = this;
            }
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity root = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                PropertyInfo property = workflowType.GetProperty(argument.Key, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                {
                    throw new ArgumentException(workflowType.Name + " has no public property " + argument.Key + ".", "namedArgumentValues");
                }
                property.SetValue(root, argument.Value);
            }
            WorkflowInstance instance = new WorkflowInstance(this, instanceId, root);
            this.instances.Add(instanceId, instance);
            return instance;
        }

        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            WorkflowInstance instance;
            if (this.instances.TryGetValue(e.InstanceId, out instance))
            {
                foreach (HandleExternalEventActivity activity in instance.Context.Waiting)
                {
                    if (activity.InterfaceType == interfaceType && activity.EventName == eventName)
                    {
                        activity.Received = e;
                        instance.Context.Waiting.Clear();
                        this.Run(instance);
                        return;
                    }
                }
            }
            throw new EventDeliveryFailedException("Workflow instance " + e.InstanceId + " is not waiting for " + eventName + ".");
        }

        /// <summary>
        /// Runs the instance until it waits for an event or ends, and raises the event for its end.
        /// </summary>
        internal void Run(WorkflowInstance instance)
        {
            Exception exception = null;
            ActivityExecutionStatus status = ActivityExecutionStatus.Executing;
            try
            {
                status = instance.Root.Run(instance.Context);
            }
            catch (Exception thrown)
            {
                exception = thrown;
            }
            if (exception != null || instance.Context.Terminated)
            {
                this.instances.Remove(instance.InstanceId);
                if (this.WorkflowTerminated != null)
                {
                    // A TerminateActivity gives a null Exception here. In the library it gives a
                    // WorkflowTerminatedException carrying the activity's Error text.
                    this.WorkflowTerminated(this, new WorkflowTerminatedEventArgs(instance, exception));
                }
            }
            else if (status == ActivityExecutionStatus.Closed)
            {
                this.instances.Remove(instance.InstanceId);
                Dictionary<string, object> outputParameters = new Dictionary<string, object>();
                foreach (PropertyInfo property in instance.Root.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    outputParameters[property.Name] = property.GetValue(instance.Root);
                }
                if (this.WorkflowCompleted != null)
                {
                    this.WorkflowCompleted(this, new WorkflowCompletedEventArgs(instance, outputParameters));
                }
            }
        }
    }

    public sealed class WorkflowInstance
    {
        private WorkflowRuntime runtime;

        internal Activity Root;

        internal ActivityExecutionContext Context = new ActivityExecutionContext();

        internal WorkflowInstance(WorkflowRuntime runtime, Guid instanceId, Activity root)
        {
            this.runtime = runtime;
            this.InstanceId = instanceId;
            this.Root = root;
        }

        public Guid InstanceId { get; private set; }

        public void Start()
        {
            this.runtime.Run(this);
        }
    }

    public class WorkflowEventArgs : EventArgs
    {
        internal WorkflowEventArgs(WorkflowInstance instance)
        {
            this.WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; private set; }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance, Dictionary<string, object> outputParameters) : base(instance)
        {
            this.OutputParameters = outputParameters;
        }

        public Dictionary<string, object> OutputParameters { get; private set; }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception) : base(instance)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
