using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// The shell's list of open document windows, by title: a window is registered with Open, follows its
	/// title with Rename (the old title is in its Tag) and leaves the list when it closes.
	/// </summary>
	public class UIOperations
	{
		private static readonly Dictionary<string, Form> oOpenForms = new Dictionary<string, Form>();

		/// <summary>Closes the window registered under the title, if any.</summary>
		public void DisposeExistingForm(string sTitle)
		{
			Form oForm;
			if (oOpenForms.TryGetValue(sTitle, out oForm))
			{
				oOpenForms.Remove(sTitle);
				if (!oForm.IsDisposed)
				{
					oForm.Close();
					oForm.Dispose();
				}
			}
		}

		/// <summary>Moves the form's entry from its old title (its Tag) to the new title.</summary>
		public static void Rename(string sNewTitle, Form oForm)
		{
			string sOldTitle = Convert.ToString(oForm.Tag);
			Form oRegistered;
			if (oOpenForms.TryGetValue(sOldTitle, out oRegistered) && oRegistered == oForm)
			{
				oOpenForms.Remove(sOldTitle);
				oOpenForms[sNewTitle] = oForm;
			}
		}

		/// <summary>Registers the form under the title until it closes.</summary>
		public static void Open(string sTitle, Form oForm)
		{
			if (!oOpenForms.ContainsValue(oForm))
				oForm.FormClosed += delegate { RemoveForm(oForm); };
			RemoveForm(oForm);
			oOpenForms[sTitle] = oForm;
		}

		private static void RemoveForm(Form oForm)
		{
			foreach (KeyValuePair<string, Form> oEntry in new List<KeyValuePair<string, Form>>(oOpenForms))
			{
				if (oEntry.Value == oForm)
					oOpenForms.Remove(oEntry.Key);
			}
		}

		/// <summary>Sets the caption held in the message catalogue under "prefix.ControlName" on each control (and "prefix" on the root).</summary>
		internal static void ApplyCaptions(Control oRoot, string sPrefix)
		{
			string sCaption = WMsg.MsgManager.FindCaption(sPrefix);
			if (sCaption != null)
				oRoot.Text = sCaption;
			ApplyChildCaptions(oRoot, sPrefix);
		}

		private static void ApplyChildCaptions(Control oParent, string sPrefix)
		{
			foreach (Control oControl in oParent.Controls)
			{
				string sCaption = string.IsNullOrEmpty(oControl.Name) ? null : WMsg.MsgManager.FindCaption(sPrefix + "." + oControl.Name);
				if (sCaption != null)
					oControl.Text = sCaption;
				ApplyChildCaptions(oControl, sPrefix);
			}
		}
	}

	/// <summary>Gives a form's standard controls the system's themed look.</summary>
	public static class WidowsXP
	{
		public static void XPVisualize(Form oForm)
		{
			Visualize(oForm);
		}

		private static void Visualize(Control oParent)
		{
			foreach (Control oControl in oParent.Controls)
			{
				if (oControl is ButtonBase)
					((ButtonBase)oControl).FlatStyle = FlatStyle.System;
				else if (oControl is GroupBox)
					((GroupBox)oControl).FlatStyle = FlatStyle.System;
				Visualize(oControl);
			}
		}
	}

	/// <summary>The shell's UI customisation: captions of the message catalogue keyed "FormName.ControlName".</summary>
	public class CGuiApi
	{
		/// <summary>1, or -1 with sMsg when there is no form.</summary>
		public int CustomiseUI(string sAssemblyName, ref Form oForm, ref string sMsg)
		{
			if (oForm == null)
			{
				sMsg = "No form to customise in " + sAssemblyName + ".";
				return -1;
			}
			UIOperations.ApplyCaptions(oForm, oForm.Name);
			return 1;
		}
	}

	/// <summary>
	/// The hook through which third-party integrations attach to a module's forms. No integration is
	/// installed in this program, so a form is accepted as it is.
	/// </summary>
	public class CWEIManager
	{
		private Tools oTools;

		public CWEIManager(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>1, or -1 with sMsg when the object is not a form.</summary>
		public int Initialise(string sModuleName, string sFormName, ref object oForm, ref string sMsg)
		{
			if (!(oForm is Form))
			{
				sMsg = sFormName + " of " + sModuleName + " is not a form.";
				return -1;
			}
			return 1;
		}
	}
}
