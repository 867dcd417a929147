using System;
using WBizLogic;

namespace FileManager
{
	/// <summary>The file servers documents are replicated to (FILE_SERVERS).</summary>
	public class FileManager
	{
		private Shared.Tools oTools;

		public FileManager(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>True when at least one file server is ready to take replicas.</summary>
		public bool IsReplicationReadyServersExists()
		{
			return LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) FROM FILE_SERVERS WHERE IS_REPLICATION_READY = 1")) > 0;
		}
	}
}
