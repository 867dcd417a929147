using System;
using System.IO;
using Shared;
using WBizLogic;

namespace WrenchDrive
{
	/// <summary>
	/// The shared drive a project's documents are filed in: a root folder per project
	/// (CONFIG_WRENCH_DRIVE.ROOT_PATH).
	/// </summary>
	public class WrenchDrive
	{
		private Shared.Tools oTools;

		public WrenchDrive(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>Counts the documents already filed under the object's root folder into iCount.</summary>
		public FunctionReturn DocumentAddedToWrenchDrive(int iObjectId, NucleusEnumerators.Nucleus_Objects eObject, ref int iCount)
		{
			FunctionReturn oReturn = new FunctionReturn();
			try
			{
				object oRoot = LibData.Scalar(oTools, "SELECT ROOT_PATH FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID = @ORDER_ID", "@ORDER_ID", iObjectId);
				string sRoot = oRoot == null ? string.Empty : oRoot.ToString().Trim();
				iCount = sRoot.Length > 0 && Directory.Exists(sRoot) ? Directory.GetFiles(sRoot, "*", SearchOption.AllDirectories).Length : 0;
				oReturn.FunctionResult = FunctionReturn.Result.successful;
			}
			catch (Exception ex)
			{
				oReturn.FunctionResult = FunctionReturn.Result.error;
				oReturn.Message = ex.Message;
			}
			return oReturn;
		}
	}
}
