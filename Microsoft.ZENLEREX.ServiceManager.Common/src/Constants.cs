/*
 * Holds the string names used to look up Service Manager elements: enumeration values, console
 * tasks, type projections, classes, management packs, relationships and images, plus the property
 * names read or set on instances. Each nested static class groups one kind of name, so callers
 * write, for example, Constants.Classes.Incident. Every member is a const string, so its value is
 * copied into each assembly that uses it when that assembly is compiled. Changing a value here
 * takes effect in those assemblies only after they are rebuilt.
 */
namespace Microsoft.ZENLEREX.ServiceManager.Common
{
    public static class Constants
    {
        /// <summary>
        /// Activity status names. The same eight strings also exist as the ActivityStatusEnum
        /// members of Enums. The two sets are separate constants, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public static class ActivityStatusEnum
        {
            /// <summary>
            /// Each value carries the enumeration's own ActivityStatusEnum. prefix rather than a
            /// bare state word.
            /// </summary>
            public const string Ready = "ActivityStatusEnum.Ready";
            public const string Active = "ActivityStatusEnum.Active";
            public const string OnHold = "ActivityStatusEnum.OnHold";
            public const string Completed = "ActivityStatusEnum.Completed";
            public const string Failed = "ActivityStatusEnum.Failed";
            public const string Cancelled = "ActivityStatusEnum.Cancelled";
            public const string Rerun = "ActivityStatusEnum.Rerun";
            public const string Skipped = "ActivityStatusEnum.Skipped";
        }

        #region Console Task
        /// <summary>
        /// Console task identifiers. The first five are fully qualified names under the UI Console
        /// or UI Authoring namespaces, and the last five are bare names with no namespace prefix.
        /// </summary>
        public static class ConsoleTasks
        {
            public const string CreateGridView = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.Task.CreateGridView";
            public const string CreateFolder = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.Task.CreateFolder";
            /// <summary>
            /// The member is named ConsoleRefresh, but its value ends in Task.Refresh.
            /// </summary>
            public const string ConsoleRefresh = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.Task.Refresh";

            /// <summary>
            /// These values end in upper-case CI and WI while the member names use Ci and Wi; the
            /// string casing is what counts in any comparison.
            /// </summary>
            public const string GenericEditCi = "Microsoft.EnterpriseManagement.ServiceManager.UI.Authoring.GenericEditCI";
            public const string GenericEditWi = "Microsoft.EnterpriseManagement.ServiceManager.UI.Authoring.GenericEditWI";
            public const string CreateTask = "CreateTask";

            /// <summary>
            /// The four activity task names pair up: complete or fail for a manual activity, and
            /// approve or reject for a review activity.
            /// </summary>
            public const string CompleteManualActivity = "CompleteManualActivity";
            public const string FailManualActivity = "FailManualActivity";
            public const string ApproveReviewActivity = "ApproveReviewActivity";
            public const string RejectReviewActivity = "RejectReviewActivity";
        }
        #endregion

        /// <summary>
        /// Mixes enumeration values with console and authoring identifiers. Only the Enums region
        /// holds enumeration names; ViewTasks and CreateTypeCategory sit in their own regions.
        /// </summary>
        public static class Enums
        {
            #region Enums
            public const string ConsoleTasks = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.ConsoleTasks";
            public const string FolderTasks = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.FolderTasks";
            /// <summary>
            /// Object status value under System.ConfigItem.ObjectStatusEnum.
            /// </summary>
            public const string PendingDelete = "System.ConfigItem.ObjectStatusEnum.PendingDelete";
            /// <summary>
            /// Service request status values. These spell Canceled with one l, while the activity
            /// status names use Cancelled. Each string must match its own enumeration exactly.
            /// </summary>
            public const string ServiceRequestStatusEnumNew = "ServiceRequestStatusEnum.New";
            public const string ServiceRequestStatusEnumFailed = "ServiceRequestStatusEnum.Failed";
            public const string ServiceRequestStatusEnumCompleted = "ServiceRequestStatusEnum.Completed";
            public const string ServiceRequestStatusEnumCanceled = "ServiceRequestStatusEnum.Canceled";
            public const string ServiceRequestStatusEnumClosed = "ServiceRequestStatusEnum.Closed";
            public const string ServiceRequestStatusEnumSubmitted = "ServiceRequestStatusEnum.Submitted";
            public const string ServiceRequestStatusEnumInProgress = "ServiceRequestStatusEnum.InProgress";
            public const string ServiceRequestStatusEnumOnHold = "ServiceRequestStatusEnum.OnHold";
            /// <summary>
            /// Only High and Medium are defined here for priority and for urgency.
            /// </summary>
            public const string ServiceRequestPriorityEnumHigh = "ServiceRequestPriorityEnum.High";
            public const string ServiceRequestPriorityEnumMedium = "ServiceRequestPriorityEnum.Medium";
            public const string ServiceRequestUrgencyEnumHigh = "ServiceRequestUrgencyEnum.High";
            public const string ServiceRequestUrgencyEnumMedium = "ServiceRequestUrgencyEnum.Medium";
            /// <summary>
            /// Same strings as the nested ActivityStatusEnum class, repeated under prefixed member
            /// names.
            /// </summary>
            public const string ActivityStatusEnumReady = "ActivityStatusEnum.Ready";
            public const string ActivityStatusEnumActive = "ActivityStatusEnum.Active";
            public const string ActivityStatusEnumOnHold = "ActivityStatusEnum.OnHold";
            public const string ActivityStatusEnumCompleted = "ActivityStatusEnum.Completed";
            public const string ActivityStatusEnumFailed = "ActivityStatusEnum.Failed";
            public const string ActivityStatusEnumCancelled = "ActivityStatusEnum.Cancelled";
            public const string ActivityStatusEnumRerun = "ActivityStatusEnum.Rerun";
            public const string ActivityStatusEnumSkipped = "ActivityStatusEnum.Skipped";
            /// <summary>
            /// Runbook status value. Its dotted Runbook.Status form differs from the Enum-suffixed
            /// names above.
            /// </summary>
            public const string RunbookStatusActive = "Runbook.Status.Active";
            #endregion

            #region ViewTasks
            public const string ViewTasks = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.ViewTasks";
            #endregion

            #region LoadView
            public const string CreateTypeCategory = "Microsoft.EnterpriseManagement.ServiceManager.UI.Authoring.CreateTypeCategory";
            #endregion
        }

        #region TypeProjections
        /// <summary>
        /// Type projection names. TypeProjections.ServiceRequest names a projection and holds a
        /// different string from Classes.ServiceRequest, which names the class itself.
        /// </summary>
        public static class TypeProjections
        {
            public const string SystemUser = "System.User.Projection";
            public const string ServiceRequest = "System.WorkItem.ServiceRequestProjection";
            public const string ReviewerProjection = "System.ReviewerProjection";
        }

        #endregion

        #region Class

        /// <summary>
        /// Class names as they appear in management packs. The packs are listed separately in MPs,
        /// and nothing here links a class to its pack.
        /// </summary>
        public static class Classes
        {
            public const string SystemSoftwareItem = "System.SoftwareItem";
            public const string SystemSoftwareUpdate = "System.SoftwareUpdate";
            public const string SystemComputerHardware = "System.ComputerHardware";
            public const string SystemConfigItem = "System.ConfigItem";
            public const string WindowsComputer = "Microsoft.Windows.Computer";
            public const string DomainUser = "System.Domain.User";
            /// <summary>
            /// Activity classes: manual and review activities, the reviewer, and the container,
            /// parallel, sequential and dependent kinds.
            /// </summary>
            public const string ManualActivity = "System.WorkItem.Activity.ManualActivity";
            public const string ReviewActivity = "System.WorkItem.Activity.ReviewActivity";
            public const string Reviewer = "System.Reviewer";
            public const string ContainerActivity = "System.WorkItem.Activity.ContainerActivity";
            public const string ParallelActivity = "System.WorkItem.Activity.ParallelActivity";
            public const string SequentialActivity = "System.WorkItem.Activity.SequentialActivity";
            public const string DependentActivity = "System.WorkItem.Activity.DependentActivity";
            public const string ChangeRequest = "System.WorkItem.ChangeRequest";
            public const string Incident = "System.WorkItem.Incident";
            public const string Problem = "System.WorkItem.Problem";
            public const string ServiceRequest = "System.WorkItem.ServiceRequest";
            public const string SystemKnowledgeArticle = "System.Knowledge.Article";
            public const string InstanceGroup = "Microsoft.SystemCenter.InstanceGroup";
            public const string ConfigItemGroup = "Microsoft.SystemCenter.ConfigItemGroup";
            public const string ADUser = "Microsoft.AD.User";
            /// <summary>
            /// Orchestrator classes for a runbook, its parameters and the automation activity.
            /// RunbookAutomationActivity below lists that activity's RunbookId property.
            /// </summary>
            public const string RunbookItem = "Microsoft.SystemCenter.Orchestrator.RunbookItem";
            public const string RunbookParameter = "Microsoft.SystemCenter.Orchestrator.RunbookParameter";
            public const string RunbookAutomationActivity = "Microsoft.SystemCenter.Orchestrator.RunbookAutomationActivity";
        }
        #endregion

        #region Management Pack Reference

        /// <summary>
        /// Management pack names. Several names are close but distinct and must not be confused.
        /// ServiceManager.ConfigurationManagement.Library differs from
        /// ServiceManager.ConfigurationManagement.Configuration.
        /// System.WorkItem.ServiceRequest.Library differs from
        /// ServiceManager.ServiceRequest.Library. Choose by value, not by member name.
        /// </summary>
        public static class MPs
        {
            public const string SmConfigurationManagement = "ServiceManager.ConfigurationManagement.Library";
            public const string SystemSoftwareLibrary = "System.Software.Library";
            public const string SystemHardwareLibrary = "System.Hardware.Library";
            public const string SystemLibrary = "System.Library";
            public const string WorkItemServiceRequestLibrary = "System.WorkItem.ServiceRequest.Library";
            public const string WindowsLibrary = "Microsoft.Windows.Library";
            public const string ServiceManagerUiConsole = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console";
            public const string ServiceManagerUiAuthoring = "Microsoft.EnterpriseManagement.ServiceManager.UI.Authoring";
            public const string WorkItemActivityLibrary = "System.WorkItem.Activity.Library";
            public const string ServiceManagerConfigMgmt = "ServiceManager.ConfigurationManagement.Configuration";
            public const string ServiceManagerWorkItemLibrary = "ServiceManager.WorkItem.Library";
            public const string ServiceManagerActivityLibrary = "ServiceManager.ActivityManagement.Library";
            public const string SystemCenterConfigMgr = "Microsoft.SystemCenter.ConfigurationManager";
            public const string SystemChangeRequestLibrary = "System.WorkItem.ChangeRequest.Library";
            public const string SystemIncidentLibrary = "System.WorkItem.Incident.Library";
            public const string SystemProblemLibrary = "System.WorkItem.Problem.Library";
            public const string SystemCenterServiceDesignerLibrary = "Microsoft.SystemCenter.ServiceDesigner.Library";
            public const string SystemKnowledgeLibrary = "System.Knowledge.Library";
            public const string InstanceGroupLibrary = "Microsoft.SystemCenter.InstanceGroup.Library";
            public const string ServiceRequestLibrary = "ServiceManager.ServiceRequest.Library";
            public const string WorkItemLibrary = "System.WorkItem.Library";
            /// <summary>
            /// The Orchestrator pack name is also the prefix of the runbook class and relationship
            /// names.
            /// </summary>
            public const string Orchestrator = "Microsoft.SystemCenter.Orchestrator";
        }
        #endregion

        #region Common Property
        /// <summary>
        /// Property names that are not tied to a single class.
        /// </summary>
        public static class CommonProperty
        {
            public const string Id = "Id";
            public const string Domain = "Domain";
            public const string UserName = "UserName";
            public const string DisplayName = "DisplayName";
            public const string UpdateType = "UpdateType";
            public const string UpdateDate = "UpdateDate";
            public const string ObjectStatus = "ObjectStatus";
            public const string ItemSource = "ItemSource";
            public const string Source = "Source";
            public const string Target = "Target";
        }
        #endregion

        #region Relationships

        /// <summary>
        /// Relationship type names. SystemWorkItemContainsActivity and WorkItemContainsActivity
        /// hold the same string, so either one resolves to the same relationship.
        /// </summary>
        public static class Relationships
        {
            public const string SystemWorkItemContainsActivity = "System.WorkItemContainsActivity";
            public const string ComputerPrimaryUser = "System.ComputerPrimaryUser";
            public const string InstanceGroupContainsEntities = "Microsoft.SystemCenter.InstanceGroupContainsEntities";
            public const string DeployedComputerRunsWindowsComputer = "Microsoft.SystemCenter.ConfigurationManager.DeployedComputerRunsWindowsComputer";
            public const string WorkItemContainsActivity = "System.WorkItemContainsActivity";
            /// <summary>
            /// Holds the same string as Classes.ReviewActivity.
            /// </summary>
            public const string ReviewActivity = "System.WorkItem.Activity.ReviewActivity";
            /// <summary>
            /// These two relationships chain together: a review activity links to its reviewers,
            /// and each reviewer links to a user.
            /// </summary>
            public const string ReviewActivityHasReviewer = "System.ReviewActivityHasReviewer";
            public const string ReviewerIsUser = "System.ReviewerIsUser";
            public const string WorkItemCreatedByUser = "System.WorkItemCreatedByUser";
            public const string RunbookHasParameter = "Microsoft.SystemCenter.Orchestrator.RunbookHasParameter";
            public const string ActivityFollowedByActivity = "System.ActivityFollowedByActivity";
        }
        #endregion

        #region Images

        /// <summary>
        /// Image identifiers in the UI Console namespace.
        /// </summary>
        public static class Images
        {
            public const string ConsoleFolder = "Microsoft.EnterpriseManagement.ServiceManager.UI.Console.Image.Folder";
        }
        #endregion

        #region ReviewActivity

        /// <summary>
        /// Property names on review activities. This Reviewer is a property name, separate from the
        /// Reviewer class and from the nested Reviewer constants class.
        /// </summary>
        public static class ReviewActivity
        {
            public const string LineManagerShouldReview = "LineManagerShouldReview";
            public const string Reviewer = "Reviewer";

        }
        #endregion

        #region Reviewer

        /// <summary>
        /// Property names read or set on reviewer objects.
        /// </summary>
        public static class Reviewer
        {
            public const string Comments = "Comments";
            public const string Veto = "Veto";
            public const string MustVote = "MustVote";
            public const string User = "User";

        }
        #endregion

        #region Work Item Activity

        /// <summary>
        /// Property names on activities. SequenceId and ChildId are distinct properties.
        /// </summary>
        public static class WorkItemActivity
        {
            public const string SequenceId = "SequenceId";
            public const string ChildId = "ChildId";
            public const string Title = "Title";
            public const string Skip = "Skip";
            /// <summary>
            /// The string Status also appears in ServiceRequest and Runbook with the same value.
            /// </summary>
            public const string Status = "Status";
        }
        #endregion

        #region Service Request
        /// <summary>
        /// Property names on service requests.
        /// </summary>
        public static class ServiceRequest
        {
            public const string Notes = "Notes";
            public const string Status = "Status";
            public const string Priority = "Priority";
            public const string Urgency = "Urgency";
            public const string Activity = "Activity";
        }
        #endregion

        #region Runbook

        /// <summary>
        /// Property names on runbook items.
        /// </summary>
        public static class Runbook
        {
            public const string Name = "Name";
            public const string FolderId = "FolderId";
            public const string FolderPath = "FolderPath";
            public const string Status = "Status";
        }
        #endregion

        #region Runbook Automation Activity

        /// <summary>
        /// Property names on runbook automation activities.
        /// </summary>
        public static class RunbookAutomationActivity
        {
            public const string RunbookId = "RunbookId";
            public const string TemplateId = "TemplateId";
            public const string IsReadyForAutomation = "IsReadyForAutomation";
            public const string PropertyMapping = "PropertyMapping";

        }
        #endregion

        #region RunbookParameter

        /// <summary>
        /// Property names on runbook parameters. Id and Name repeat strings that are also defined
        /// in CommonProperty and Runbook.
        /// </summary>
        public static class RunbookParameter
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Type = "Type";
            public const string Direction = "Direction";
        }
        #endregion

        #region WorkItem
        /// <summary>
        /// Property names shared by work items.
        /// </summary>
        public static class WorkItem
        {
            public const string Title = "Title";
            public const string Description = "Description";
            public const string UserInput = "UserInput";

        }
        #endregion
    }
}
