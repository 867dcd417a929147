using System;
using System.IO;
using System.Xml;

namespace Utility
{
	/// <summary>
	/// Settings kept in an XML file: &lt;Configuration&gt;&lt;SECTION&gt;&lt;KEY&gt;value&lt;/KEY&gt;&lt;/SECTION&gt;&lt;/Configuration&gt;.
	/// 1 = done, -1 = failure with the reason in sErrMsg.
	/// </summary>
	public static class Manager
	{
		/// <summary>The value of key in section (empty when the file, section or key is not there).</summary>
		public static int ReadData(string sKey, string sSection, out string sValue, string sConfigFile, out string sErrMsg)
		{
			sValue = string.Empty;
			sErrMsg = string.Empty;
			try
			{
				if (!File.Exists(sConfigFile))
					return 1;
				XmlDocument oDoc = new XmlDocument();
				oDoc.Load(sConfigFile);
				XmlNode oNode = oDoc.DocumentElement.SelectSingleNode(sSection + "/" + sKey);
				if (oNode != null)
					sValue = oNode.InnerText;
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Stores the value of key in section, creating the file, section and key as needed.</summary>
		public static int WriteData(string sKey, string sSection, string sValue, string sConfigFile, out string sErrMsg)
		{
			sErrMsg = string.Empty;
			try
			{
				XmlDocument oDoc = new XmlDocument();
				if (File.Exists(sConfigFile))
					oDoc.Load(sConfigFile);
				else
					oDoc.AppendChild(oDoc.CreateElement("Configuration"));
				XmlNode oSection = oDoc.DocumentElement.SelectSingleNode(sSection) ?? oDoc.DocumentElement.AppendChild(oDoc.CreateElement(sSection));
				XmlNode oNode = oSection.SelectSingleNode(sKey) ?? oSection.AppendChild(oDoc.CreateElement(sKey));
				oNode.InnerText = sValue;
				oDoc.Save(sConfigFile);
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
