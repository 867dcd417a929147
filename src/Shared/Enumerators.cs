namespace Shared
{
	/// <summary>Codes of the larger program's shell that the forms pass to Tools and the other modules.</summary>
	public static class Enumerators
	{
		/// <summary>The form whose captions Tools.Localize applies.</summary>
		public enum FormID
		{
			WorkOrder = 1,
			WorkOrderResourcePool = 2,
			frmDocPrint = 3,
			frmPartDetails = 4,
			frmUserGroups = 5
		}

		/// <summary>Object types (as GENEALOGY.OBJECT: 0 document, 1 task; 5 order).</summary>
		public enum Objects
		{
			Document = 0,
			Task = 1,
			Parts = 2,
			LevelManager = 3,
			WorkOrder = 5
		}

		public static class ControlData
		{
			/// <summary>The database behind Tools.Native (SqlServer here).</summary>
			public enum DatabaseType
			{
				SqlServer = 0,
				DatabaseTypeODBC = 1,
				Oracle = 2,
				OracleNet = 3
			}

			public enum NucleusObjType
			{
				GROUP = 7
			}
		}

		public enum EnumExplorerView
		{
			ContainerView = 1
		}

		public enum RefreshWorkflowEvents
		{
			Roles = 1
		}

		public enum ReturnCode
		{
			Successful = 1,
			Failed = -1
		}
	}

	public enum ReturnCode
	{
		Success = 1,
		Error = -1
	}

	/// <summary>Result values compared with GetData's without a cast.</summary>
	public class ReturnType
	{
		public const int SUCCESS = 1;
		public const int ERROR = -1;
	}

	public class Constants
	{
		public const int SUCCESS = 1;
		public const int FAILURE = -1;
		public const int INT_TRUE = 1;
		public const int INT_FALSE = 0;

		public class ModuleNames
		{
			public const string WorkOrder = "WorkOrder";
		}
	}

	public enum CWGuiApiErrorCodes
	{
		Success = 1
	}

	public class PartMasterEnumerators
	{
		public enum SearchType
		{
			Eng = 1
		}
	}

	public class CommonFunctions
	{
		public enum Calendars
		{
			WorkOrderResourcePool = 1
		}
	}

	/// <summary>Message numbers; a member's name is its key in the message catalogue.</summary>
	public class WMsgEnumerators
	{
		public enum Msgs
		{
			M_965 = 965,
			M_2090 = 2090,
			M_2764 = 2764,
			M_2962 = 2962,
			M_3099 = 3099,
			M_7671 = 7671,
			M_16501 = 16501,
			M_16505 = 16505,
			M_16648 = 16648,
			M_2300017 = 2300017,
			M_2300022 = 2300022,
			M_2300023 = 2300023,
			M_2300026 = 2300026,
			M_2300029 = 2300029,
			M_2300030 = 2300030,
			M_2300031 = 2300031,
			M_2300033 = 2300033,
			M_2300035 = 2300035
		}
	}

	/// <summary>The result of a call that reports success or an error with its message.</summary>
	public class FunctionReturn
	{
		public enum Result
		{
			successful = 1,
			error = -1
		}

		public Result FunctionResult { get; set; }
		public string Message { get; set; }
	}

	// Process ids of the update gateway that the project screens use
	public class ProjectModule
	{
		public enum cModules
		{
			WORK_ORDER = 60
		}
	}

	public enum ProjectUpdates
	{
		REMOVE_DOC_TEMPLATES = 61
	}

	public enum ProjectProcessID
	{
		REMOVE_TEMPLATES_LINK = 1
	}

	public enum ReturnValues
	{
		INT_TRUE = 1
	}

	/// <summary>Kind of list cUtilities.ShowHelpWindow shows (0 the plain error list).</summary>
	public enum enumHelpType
	{
		ReasonForFailures = 1
	}

	/// <summary>The project (0) or enquiry wording of the project-type prompts.</summary>
	public enum enumOperation
	{
		FileTypes = 0
	}
}
