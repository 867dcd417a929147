using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WMsg
{
	/// <summary>
	/// The message catalogue: texts of messages and captions by key, read once from WMsg\Messages.xml beside
	/// the program. A key the catalogue does not hold comes back as the key itself.
	/// </summary>
	public static class MsgManager
	{
		private static Dictionary<string, string> oMessages;
		private static Dictionary<string, string> oCaptions;
		private static readonly object oLock = new object();

		public static string GetMessage(string sKey)
		{
			return Lookup(true, sKey);
		}

		public static string GetCaptions(string sKey)
		{
			return Lookup(false, sKey);
		}

		/// <summary>The caption held under the key, or null when the catalogue has none.</summary>
		internal static string FindCaption(string sKey)
		{
			Load();
			string sText;
			return sKey != null && oCaptions.TryGetValue(sKey, out sText) ? sText : null;
		}

		private static string Lookup(bool bMessage, string sKey)
		{
			Load();
			string sText;
			if (sKey != null && (bMessage ? oMessages : oCaptions).TryGetValue(sKey, out sText))
				return sText;
			return sKey;
		}

		private static void Load()
		{
			lock (oLock)
			{
				if (oMessages != null)
					return;
				Dictionary<string, string> oMsgs = new Dictionary<string, string>();
				Dictionary<string, string> oCaps = new Dictionary<string, string>();
				string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WMsg", "Messages.xml");
				if (!File.Exists(sFile))
					sFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MsgManager).Assembly.CodeBase).LocalPath), "WMsg", "Messages.xml");
				if (File.Exists(sFile))
				{
					XmlDocument oDoc = new XmlDocument();
					oDoc.Load(sFile);
					foreach (XmlElement oEntry in oDoc.DocumentElement.SelectNodes("Message|Caption"))
					{
						(oEntry.Name == "Message" ? oMsgs : oCaps)[oEntry.GetAttribute("key")] = oEntry.InnerText;
					}
				}
				oCaptions = oCaps;
				oMessages = oMsgs;
			}
		}
	}
}
