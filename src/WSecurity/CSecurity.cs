using System;
using System.Data;
using WBizLogic;

namespace WSecurity
{
	/// <summary>
	/// Permission checks against the rights held in SECURITY_RIGHTS. A right is granted to a login
	/// or to a user group (USERS_IN_GROUP), for one object type and either one object (OBJECT_ID)
	/// or every object of that type (OBJECT_ID -1). Callers skip the check for ADMIN.
	/// </summary>
	public class CSecurity
	{
		/// <summary>The kinds of access a right grants; stored as ACCESS_TYPE.</summary>
		public enum SecurityAccess
		{
			LIMITED_ACCESS = 1,
			Allow = 2,
			ReadAndWrite = 3,
			Modify = 4,
			Change = 5,
			Save = 6,
			Update = 7
		}

		private Shared.Tools oTools;

		public CSecurity(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>True when the login holds the access on the object; otherwise false with the reason.</summary>
		public bool SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects eObject, int iObjectId, string sLoginName, SecurityAccess eAccess, ref string sErrMsg)
		{
			return HasRight(Convert.ToInt32(eObject), iObjectId, sLoginName, eAccess, eObject.ToString(), ref sErrMsg);
		}

		/// <summary>The same check for a genealogy level: the object id is the level's GENO_KEY.</summary>
		public bool SM_CheckGenealogySecurity(Shared.NucleusEnumerators.Nucleus_Objects eObject, int iGenoKey, string sLoginName, SecurityAccess eAccess, ref string sErrMsg)
		{
			return HasRight(Convert.ToInt32(eObject), iGenoKey, sLoginName, eAccess, eObject.ToString() + " level", ref sErrMsg);
		}

		private bool HasRight(int iObjectType, int iObjectId, string sLoginName, SecurityAccess eAccess, string sObjectName, ref string sErrMsg)
		{
			try
			{
				object oCount = LibData.Scalar(oTools,
					"SELECT COUNT(*) FROM SECURITY_RIGHTS WHERE OBJECT_TYPE = @OBJECT_TYPE AND (OBJECT_ID = @OBJECT_ID OR OBJECT_ID = -1) " +
					"AND ACCESS_TYPE = @ACCESS_TYPE AND (LOGIN_NAME = @LOGIN_NAME OR GROUP_CODE IN (SELECT GROUP_CODE FROM USERS_IN_GROUP WHERE LOGIN_NAME = @LOGIN_NAME))",
					"@OBJECT_TYPE", iObjectType, "@OBJECT_ID", iObjectId, "@ACCESS_TYPE", (int)eAccess, "@LOGIN_NAME", sLoginName);
				if (LibData.ToInt(oCount) > 0)
					return true;
				sErrMsg = "You do not have the '" + eAccess + "' right on this " + sObjectName + ".";
				return false;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return false;
			}
		}
	}

	/// <summary>The security module's session over the data layer.</summary>
	public class Tools
	{
		private Shared.Tools oTools;

		public Tools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}
	}
}
