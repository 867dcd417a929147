namespace Shared
{
	/// <summary>
	/// The codes the update gateway and the project module share. A static class (not a namespace) so that
	/// files importing only Shared reach it as NucleusEnumerators.X, and files that import its members use
	/// "using static Shared.NucleusEnumerators;".
	/// Success codes are 1 and failure codes -1, as the callers compare them with GetData's results.
	/// </summary>
	public static class NucleusEnumerators
	{
		public enum ReturnCode_Nucleus
		{
			Undefined = 0,
			NotSet = 0,
			Success = 1,
			Successful = 1,
			Successfull = 1,
			Pass = 1,
			Passed = 1,
			OK = 1,
			Succeded = 1,
			DBCompleteSuccess = 1,
			ReturnCode_Success = 1,
			Warning = 2,
			SuccessfulWithWarning = 2,
			ReturnCode_Partial_Success = 2,
			NoRecordsFound = 3,
			Fail = -1,
			Failed = -1,
			Failure = -1,
			FAIL = -1,
			ERROR = -1,
			Error = -1,
			ReturnCode_Failed = -1,
			INITIAL_ERROR = -1,
			Invalid = -1,
			Exception = -2
		}

		public enum MethodReturnCodes
		{
			Success = 1,
			Failure = -1
		}

		public enum ReturnCodes_E
		{
			DataManager_Full = 1
		}

		/// <summary>Object types of the security checks and custom properties (0 document, 5 order).</summary>
		public enum Nucleus_Objects
		{
			Document = 0,
			PROJECT = 5,
			Project = 5,
			PROJECTS = 5,
			PROJECT_MASTER = 5,
			WorkOrder = 5,
			Nucleus_WorkorderMaster = 5,
			JOB_SCH_ORDER = 6,
			GROUP = 7
		}

		/// <summary>Object types stored in OBJECT_TYPE columns (1 task, as in GENEALOGY.OBJECT; 5 order).</summary>
		public enum ObjectType
		{
			Task = 1,
			PART = 2,
			WBS = 3,
			OJ_Project = 5,
			ProjectEdit = 5
		}

		public static class Project
		{
			/// <summary>The parts of a project that GetProjectDetails and CopyPasteProject read or copy.</summary>
			public enum ProjectProperties
			{
				APPROVAL_STATUS_CODE = 1,
				AREA,
				COPY_FROM_PROJECT,
				DOC_ATT_TYPE,
				DocumentNumberGeneration,
				INTERNAL_STATUS_CODE,
				LCS_SERIES,
				LIST_TRANSMITTAL,
				MB_PROJECT,
				PJT_SETTINGS,
				PJT_VIEW_PROJECT_RESOURCE,
				PROJECT_AREA,
				PROJECT_CUSTOM_PROPERTIES,
				PROJECT_LCS,
				PROJECT_RESOURCE,
				PROJECT_SYSTEM,
				PROJECT_TEMPLATE,
				PROJECT_TYPE,
				PROJECT_TYPE_MASTER,
				Prj_Doc_Num_Templates,
				Prj_Is_Restricted_By_Generator,
				ProjectArea,
				ProjectFlow,
				RESOURCES,
				ROC_ORDER_PROPERTIES,
				RUCToolCreated,
				RULE_OF_CREDIT_MASTER,
				RULE_SET,
				SystemDetails,
				TEMPLATES_SETTINGS,
				TransmittalLatestRevision
			}
		}

		public static class Task
		{
			public enum TaskProperties
			{
			}
		}

		public static class WorkbreakdownStructure
		{
			public enum WBSProperties
			{
				WBSFilters = 1
			}
		}

		public static class Utilities
		{
			/// <summary>What follows a planning-template export; the cache (category 10) holds the member's name.</summary>
			public enum WBS_ExportCopyOption
			{
				ShowCopyComplete = 0,
				OpenFile = 1,
				OpenFolder = 2,
				None = 3
			}
		}

		// Process ids asked of GetSchemaUpdateProject (the literal ids the forms pass are 0, 9, 10, 11, 14, 17, 19, 25, 32)
		public enum ProcessID
		{
			WORK_ORDER_SPECIFICATION = 40,
			DOC_WORK_ORDER = 41
		}

		public enum ProcessId
		{
			ADD_ORDER_PROCESS_VIEW_RESOURCES = 42,
			ADD_ORDER_PROCESS_VIEW_RESOURCE = 43,
			REMOVE_ORDER_PROCESS_VIEW_RESOURCES = 44,
			REMOVE_ORDER_PROCESS_VIEW_RESOURCE = 45,
			UPDATE_XREF_ENABLED_ATTRIBUTE = 46,
			UPDATE_XREF_ENABLED = 47
		}

		public enum ProcessEnum
		{
			PROJECT = 50,
			ORDER_SYSTEM_RESOURCES = 51
		}

		public enum ProcessCodes
		{
			TRANSMITTAL_SCREEN_UPDATE = 52
		}

		public enum ProjectSchemaFlags
		{
			UpdateMain = 53
		}

		public enum COPERTask
		{
			AddRolesToResource = 54,
			RemoveRolesForResource = 55
		}

		public enum ObjectTypes
		{
			RuleSets = 56,
			RuleSetsDetails = 57
		}

		public enum Criteria_Project
		{
			ProjectId = 58,
			NoControl = 59
		}

		// Process ids written into the PROCESS_ID column of input rows
		public enum Project_Edit
		{
			Main = 1
		}

		public enum ObjectProcessVersion
		{
			CreateObject = 1
		}

		public enum TableProcessID
		{
			Update = 1
		}

		public enum MenuProcessId
		{
			REMOVE_ORDER_TYPE = 2
		}

		public enum RuleSetTypes
		{
			Parallel = 1,
			Sequential = 2
		}

		/// <summary>Quantity is 2: the rule dialog and the rule grid take PROGRESS_VALUE_TYPE 2 as a quantity (0-10,000,000).</summary>
		public enum RuleSetProgressValueTypes
		{
			Length = 1,
			Quantity = 2,
			Task = 3,
			Hybrid = 4
		}

		/// <summary>ATTRIBUTE_ID of a rule's attribute rows (1 workflow team, 2 stage, 5 internal status, 7 stage mode, 9 genealogy).</summary>
		public enum RULE_ATTRIBUTES
		{
			REG_REVISION_FOLLOW_ON_WF_TEAM = 1,
			STAGE_NAME = 2,
			REG_INTERNAL_STATUS = 5,
			WF_STAGE_MODE = 7,
			DOCUMENT_ATTACHED = 9
		}

		public enum CpTableType
		{
			OrderItem = 8
		}

		public enum DeltaErrorMessages
		{
			GeneralError = 1
		}

		public enum BOMLinkType
		{
			PART_REFERENCE = 1
		}

		/// <summary>Cache categories (category 10 is the planning-template export option).</summary>
		public enum CacheId
		{
			CAT_ID_BY_ORDER_ID = 11
		}

		/// <summary>PERSONAL_FOLDER.OBJECT_TYPE of a folder of projects (0 and 1 are document and task folders).</summary>
		public enum FolderType
		{
			WorkOrderProjects = 5
		}

		/// <summary>DATA_TYPE of a custom characteristic: 0 whole number, 1 text, 2 decimal, 3 date.</summary>
		public enum LabelValueType
		{
			DateTime = 3
		}

		/// <summary>CONFIG_OBJECT of the rule fields that belong to an integrated module.</summary>
		public enum ModuleItemID
		{
			ModuleParts = 1,
			ModuleBOM = 2
		}
	}
}
