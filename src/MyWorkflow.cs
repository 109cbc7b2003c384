/*
 * Defines a sequential workflow that takes a web form's field values, hands a document to one
 * preset employee, then waits for either an approve or a reject event. The form fields are held in
 * nine string properties backed by dependency properties, and the import activity gets one InOut
 * parameter for each, with the same name. InitializeComponent, called from the constructor, builds
 * the activity tree: import, employee, assign, then a listen. In the listen, the approve branch
 * ends normally and the reject branch ends by terminating the instance. The order in which
 * children are added is the order in which they run.
 */
namespace MIBERA
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using MIBERA.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;


    /// <summary>
    /// Workflow class derived from SquentialWF; the attribute records a markup source and a
    /// checksum of it as metadata, and the class's behaviour comes from the tree built in
    /// InitializeComponent.
    /// </summary>
    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"C:\inetpub\wwwroot\Workflow\Runtime\CurrentWorkflows\CinetpubwwwrootWorkflowWebUserFormsRequestforIssueMaterials.aspx.btnSubmit.xoml", "FE7A0EFDD15F341E099B60E98290C008")]
    public class MyWorkflow : MIBERA.Workflow.Activities.SquentialWF
    {
        /// <summary>
        /// Ends the instance as terminated rather than completed; only the reject branch reaches
        /// it, after that branch's initiator activity.
        /// </summary>
        private System.Workflow.ComponentModel.TerminateActivity terminateActivity1;

        /// <summary>
        /// Runs after the reject activity in the second branch; initiatorActivity1 fills the same
        /// place in the approve branch.
        /// </summary>
        private MIBERA.Workflow.Activities.InitiatorActivity initiatorActivity2;

        private MIBERA.Workflow.Activities.RejectDocumentActivity rejectDocumentActivity1;

        private MIBERA.Workflow.Activities.InitiatorActivity initiatorActivity1;

        private MIBERA.Workflow.Activities.ApproveDocumentActivity approveDocumentActivity1;

        /// <summary>
        /// Reject branch of the listen; its first child, the reject activity, is the event that
        /// selects this branch.
        /// </summary>
        private System.Workflow.Activities.EventDrivenActivity eventDrivenActivity2;

        /// <summary>
        /// Approve branch of the listen; the approve activity comes first so its event selects the
        /// branch, and the initiator activity follows.
        /// </summary>
        private System.Workflow.Activities.EventDrivenActivity eventDrivenActivity1;

        /// <summary>
        /// Holds both branches; the first branch whose event arrives runs and the other is
        /// cancelled, so one instance cannot both approve and reject.
        /// </summary>
        private System.Workflow.Activities.ListenActivity listenActivity1;

        /// <summary>
        /// Runs third, so the approve and reject events are only awaited once the assignment step
        /// has finished.
        /// </summary>
        private MIBERA.Workflow.Activities.AssignDocumentActivity assignDocumentActivity1;

        /// <summary>
        /// Runs second; it carries a fixed employee name, user name and email set in
        /// InitializeComponent.
        /// </summary>
        private MIBERA.Workflow.Activities.EmployeeActivity employeeActivity1;

        /// <summary>
        /// Runs first; it is given a form page path, the name of its submit button and one InOut
        /// parameter per form-field property.
        /// </summary>
        private MIBERA.Workflow.Activities.ImportPageActivity importPageActivity1;

        /// <summary>
        /// Each Register call keys a stored value by name on MyWorkflow; the wrapper property of
        /// the same name reads and writes through this key, so the string and the property name
        /// must stay equal.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty WFInstanceIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MyWorkflow));

        public static System.Workflow.ComponentModel.DependencyProperty InitiatorProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Initiator", typeof(string), typeof(MyWorkflow));

        public static System.Workflow.ComponentModel.DependencyProperty DocumentProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MyWorkflow));
        
        /// <summary>
        /// Value and Text pairs for one auto-complete and one drop-down control; each registered
        /// name here equals the Name of one import parameter.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl12432ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl12432Value", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl12432TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl12432Text", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfDropDownList12439ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList12439Value", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfDropDownList12439TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList12439Text", typeof(string), typeof(MyWorkflow));
        
        /// <summary>
        /// Stored as a string like the other fields, not as a bool.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty chkDeleteProperty = System.Workflow.ComponentModel.DependencyProperty.Register("chkDelete", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfTextBoxOnly12442Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly12442", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfTextBoxOnly12438Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly12438", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfTextBoxOnly12434Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly12434", typeof(string), typeof(MyWorkflow));
        
        public static System.Workflow.ComponentModel.DependencyProperty wfTextBoxOnly12429Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly12429", typeof(string), typeof(MyWorkflow));

        /// <summary>
        /// Like every property below, it has no backing field: get and set go through GetValue and
        /// SetValue on the base with the matching static key, so the value lives in the activity's
        /// dependency-property store.
        /// </summary>
        public System.Guid WFInstanceID
        {
            get
            {
                // The cast unboxes the stored object; a stored value of any other type would throw
                // InvalidCastException.
                return ((System.Guid)(base.GetValue(MyWorkflow.WFInstanceIDProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.WFInstanceIDProperty, value);
            }
        }
        
        public string Initiator
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.InitiatorProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.InitiatorProperty, value);
            }
        }
        
        public MIBERA.Workflow.DocumentBase.IDocument Document
        {
            get
            {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(MyWorkflow.DocumentProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.DocumentProperty, value);
            }
        }
        
        public string wfAutoCompleteControl12432Value
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfAutoCompleteControl12432ValueProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfAutoCompleteControl12432ValueProperty, value);
            }
        }
        
        public string wfAutoCompleteControl12432Text
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfAutoCompleteControl12432TextProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfAutoCompleteControl12432TextProperty, value);
            }
        }
        
        public string wfDropDownList12439Value
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfDropDownList12439ValueProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfDropDownList12439ValueProperty, value);
            }
        }
        
        public string wfDropDownList12439Text
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfDropDownList12439TextProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfDropDownList12439TextProperty, value);
            }
        }
        
        public string chkDelete
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.chkDeleteProperty)));
            }
            set
            {
                base.SetValue(MyWorkflow.chkDeleteProperty, value);
            }
        }
        
        public string wfTextBoxOnly12442
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly12442Property)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfTextBoxOnly12442Property, value);
            }
        }
        
        public string wfTextBoxOnly12438
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly12438Property)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfTextBoxOnly12438Property, value);
            }
        }
        
        public string wfTextBoxOnly12434
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly12434Property)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfTextBoxOnly12434Property, value);
            }
        }
        
        public string wfTextBoxOnly12429
        {
            get
            {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly12429Property)));
            }
            set
            {
                base.SetValue(MyWorkflow.wfTextBoxOnly12429Property, value);
            }
        }
        
        /// <summary>
        /// Building the tree in the constructor gives every instance the same activities and
        /// settings.
        /// </summary>
        public MyWorkflow()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Opens the tree for changes by setting CanModifyActivities to true, since children can
        /// only be added while it is true. It then creates each child, sets names and event
        /// bindings, adds the children to their parents and sets the flag back to false. The three
        /// document activities name their event on IDocumentService and leave Document null. The
        /// nine parameters all start as InOut with an empty value and go into the list in the order
        /// 8 to 1, then 9. The import activity receives the list in that order, not in the order of
        /// the variable numbers.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            MIBERA.Workflow.Activities.Parameter parameter1 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter2 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter3 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter4 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter5 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter6 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter7 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter8 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter9 = new MIBERA.Workflow.Activities.Parameter();
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> dynamicProperties1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            this.terminateActivity1 = new System.Workflow.ComponentModel.TerminateActivity();
            this.initiatorActivity2 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.rejectDocumentActivity1 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.initiatorActivity1 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.approveDocumentActivity1 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.listenActivity1 = new System.Workflow.Activities.ListenActivity();
            this.assignDocumentActivity1 = new MIBERA.Workflow.Activities.AssignDocumentActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // terminateActivity1
            this.terminateActivity1.Name = "terminateActivity1";
            // initiatorActivity2
            this.initiatorActivity2.Name = "initiatorActivity2";
            // rejectDocumentActivity1
            this.rejectDocumentActivity1.ActionTitle = "Reject";
            this.rejectDocumentActivity1.Document = null;
            this.rejectDocumentActivity1.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity1.Name = "rejectDocumentActivity1";
            // initiatorActivity1
            this.initiatorActivity1.Name = "initiatorActivity1";
            // approveDocumentActivity1
            this.approveDocumentActivity1.ActionTitle = "Approve";
            this.approveDocumentActivity1.Document = null;
            this.approveDocumentActivity1.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity1.Name = "approveDocumentActivity1";
            // eventDrivenActivity2
            this.eventDrivenActivity2.Activities.Add(this.rejectDocumentActivity1);
            this.eventDrivenActivity2.Activities.Add(this.initiatorActivity2);
            this.eventDrivenActivity2.Activities.Add(this.terminateActivity1);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // eventDrivenActivity1
            this.eventDrivenActivity1.Activities.Add(this.approveDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.initiatorActivity1);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // listenActivity1
            this.listenActivity1.Activities.Add(this.eventDrivenActivity1);
            this.listenActivity1.Activities.Add(this.eventDrivenActivity2);
            this.listenActivity1.Name = "listenActivity1";
            // assignDocumentActivity1
            this.assignDocumentActivity1.Document = null;
            this.assignDocumentActivity1.EmployeeName = null;
            this.assignDocumentActivity1.EventName = "RaiseAssignDocumentWorkflowEvent";
            this.assignDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.assignDocumentActivity1.Name = "assignDocumentActivity1";
            this.assignDocumentActivity1.sAttachments = null;
            this.assignDocumentActivity1.sComments = null;
            // employeeActivity1
            this.employeeActivity1.EmployeeName = "Sample Employee";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "s.employee@company.example";
            this.employeeActivity1.UserName = "SEMPLOYEE";
            // importPageActivity1
            this.importPageActivity1.ActionButton = "btnSubmit";
            parameter8.Name = "wfTextBoxOnly12429";
            parameter8.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter8.Value = "";
            parameter7.Name = "wfTextBoxOnly12434";
            parameter7.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter7.Value = "";
            parameter6.Name = "wfTextBoxOnly12438";
            parameter6.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter6.Value = "";
            parameter5.Name = "wfTextBoxOnly12442";
            parameter5.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter5.Value = "";
            parameter4.Name = "chkDelete";
            parameter4.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter4.Value = "";
            parameter3.Name = "wfDropDownList12439Text";
            parameter3.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter3.Value = "";
            parameter2.Name = "wfDropDownList12439Value";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter2.Value = "";
            parameter1.Name = "wfAutoCompleteControl12432Text";
            parameter1.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter1.Value = "";
            parameter9.Name = "wfAutoCompleteControl12432Value";
            parameter9.Type = MIBERA.Workflow.Activities.ParameterType.InOut;
            parameter9.Value = "";
            dynamicProperties1.Add(parameter8);
            dynamicProperties1.Add(parameter7);
            dynamicProperties1.Add(parameter6);
            dynamicProperties1.Add(parameter5);
            dynamicProperties1.Add(parameter4);
            dynamicProperties1.Add(parameter3);
            dynamicProperties1.Add(parameter2);
            dynamicProperties1.Add(parameter1);
            dynamicProperties1.Add(parameter9);
            this.importPageActivity1.DynamicProperties = dynamicProperties1;
            this.importPageActivity1.FilePath = @"C:\inetpub\wwwroot\Workflow\web\UserForms\RequestforIssueMaterials.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // MyWorkflow
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.employeeActivity1);
            this.Activities.Add(this.assignDocumentActivity1);
            this.Activities.Add(this.listenActivity1);
            this.Category = default(MIBERA.Workflow.DocumentBase.Category);
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;
        }
    }

}
