// Stands in for Windows Workflow Foundation 3 (System.Workflow.Activities), which is not
// available here: only the members that this project calls, running the activity tree for real.
namespace System.Workflow.Activities
{
    using System;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    public class SequenceActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (Activity activity in this.Activities)
            {
                if (activity.Run(executionContext) == ActivityExecutionStatus.Executing)
                {
                    return ActivityExecutionStatus.Executing;
                }
            }
            return ActivityExecutionStatus.Closed;
        }
    }

    public class EventDrivenActivity : SequenceActivity
    {
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
        public SequentialWorkflowActivity()
        {
            this.CanModifyActivities = false;
        }
    }

    /// <summary>
    /// Waits on the first activity of each EventDrivenActivity branch; the branch whose event
    /// arrives first runs on, and the others stop waiting.
    /// </summary>
    public class ListenActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (EventDrivenActivity branch in this.Activities)
            {
                if (((HandleExternalEventActivity)branch.Activities[0]).Received != null)
                {
                    return branch.Run(executionContext);
                }
            }
            foreach (EventDrivenActivity branch in this.Activities)
            {
                branch.Activities[0].Run(executionContext);
            }
            return ActivityExecutionStatus.Executing;
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        internal EventArgs Received;

        public Type InterfaceType { get; set; }

        public string EventName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (this.Received == null)
            {
                executionContext.Waiting.Add(this);
                return ActivityExecutionStatus.Executing;
            }
            // Only OnInvoked runs when the event arrives. The library's activity also raises its
            // Invoked event and applies its ParameterBindings, and this stub has neither.
            this.OnInvoked(this.Received);
            return ActivityExecutionStatus.Closed;
        }

        protected virtual void OnInvoked(EventArgs e)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId)
        {
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; private set; }
    }

    public class EventDeliveryFailedException : Exception
    {
        public EventDeliveryFailedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Hands the events of the registered services to the workflow instances that wait for them.
    /// </summary>
    public class ExternalDataExchangeService
    {
        internal WorkflowRuntime Runtime;

        public void AddService(object service)
        {
            foreach (Type interfaceType in service.GetType().GetInterfaces())
            {
                if (!interfaceType.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                {
                    continue;
                }
                foreach (EventInfo eventInfo in interfaceType.GetEvents())
                {
                    EventHandler<ExternalDataEventArgs> handler = delegate(object sender, ExternalDataEventArgs e)
                    {
                        this.Runtime.Deliver(interfaceType, eventInfo.Name, e);
                    };
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method));
                }
            }
        }
    }
}

namespace System.Workflow.Activities.Rules
{
}
