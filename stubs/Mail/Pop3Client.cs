// Stands in for the incoming mail server (POP3) that a project's correspondence is fetched from, as a POP3
// client reaches it. The server is a folder (the host name the caller connects to, relative to the program's
// folder): each mailbox is a sub-folder named by its address, each message in it an .eml file, read with MimeKit.
// A mailbox folder may hold a file ".password" with the mailbox's password; without it any password is taken.
// Only the calls the fetch makes: connect, sign in, count, read, mark for deletion, disconnect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using MimeKit;

namespace Mail
{
	public class Pop3Client : IDisposable
	{
		private string sServerFolder;
		private List<string> lstMessages;
		private HashSet<int> oDeleted = new HashSet<int>();

		/// <summary>Reaches the server; an IOException when there is none under that name.</summary>
		public void Connect(string sHost)
		{
			string sFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sHost ?? string.Empty));
			if (string.IsNullOrEmpty(sHost) || !Directory.Exists(sFolder))
				throw new IOException("The mail server '" + sHost + "' cannot be reached.");
			sServerFolder = sFolder;
		}

		/// <summary>Opens the mailbox of the address; the messages are those present now, oldest first.</summary>
		public void Authenticate(string sUserName, string sPassword)
		{
			if (sServerFolder == null)
				throw new InvalidOperationException("The client is not connected.");
			string sMailbox = Path.Combine(sServerFolder, sUserName ?? string.Empty);
			string sPasswordFile = Path.Combine(sMailbox, ".password");
			if (string.IsNullOrEmpty(sUserName) || !Directory.Exists(sMailbox)
				|| (File.Exists(sPasswordFile) && File.ReadAllText(sPasswordFile).Trim() != (sPassword ?? string.Empty)))
				throw new AuthenticationException("The mail server refused the sign-in of '" + sUserName + "'.");
			lstMessages = Directory.GetFiles(sMailbox, "*.eml").OrderBy(File.GetLastWriteTimeUtc).ThenBy(s => s, StringComparer.Ordinal).ToList();
			oDeleted.Clear();
		}

		public int Count
		{
			get { return Mailbox().Count; }
		}

		public MimeMessage GetMessage(int iIndex)
		{
			return MimeMessage.Load(Mailbox()[iIndex]);
		}

		/// <summary>Marks the message; it is removed when the client disconnects with bQuit.</summary>
		public void DeleteMessage(int iIndex)
		{
			if (iIndex < 0 || iIndex >= Mailbox().Count)
				throw new ArgumentOutOfRangeException("iIndex");
			oDeleted.Add(iIndex);
		}

		public void Disconnect(bool bQuit)
		{
			if (bQuit && lstMessages != null)
				foreach (int iIndex in oDeleted)
					File.Delete(lstMessages[iIndex]);
			oDeleted.Clear();
			lstMessages = null;
			sServerFolder = null;
		}

		public void Dispose()
		{
			Disconnect(false);
		}

		private List<string> Mailbox()
		{
			if (lstMessages == null)
				throw new InvalidOperationException("The client is not signed in.");
			return lstMessages;
		}
	}
}
