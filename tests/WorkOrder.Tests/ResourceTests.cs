/*
 * Builds each listed form with a fresh Tools and checks that its caption ends up non-empty and
 * that no two controls held in its fields overlap within the same parent. Forms supplies the names
 * as theory rows, and Create maps a name to the constructor that form needs, falling back to a
 * parameterless one found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>
	/// Every form reads its captions, layout and typed values from its resx while it is constructed.
	/// </summary>
	public class ResourceTests
	{
		public static IEnumerable<object[]> Forms()
		{
			// Each name becomes a one-element object[] because MemberData feeds theory arguments
			// as arrays.
			return new[] { "Reopen", "frmAddBoard", "frmConfigurePersonalFlder", "frmConfiguremail", "frmCopyOrder",
				"frmDistributionListOrder", "frmDocNumGen", "frmExternalResources", "frmImportArea", "frmImportPlanningTemplates",
				"frmOrder", "frmPartDetails", "frmPersonalFolderView", "frmProjectAreaAndResources", "frmResourcePool",
				"frmRuleOfCredit", "frmRuleProperties", "frmRuleSetMaster", "frmTimeLogActivity", "frmTransDetails", "frmUserGroups" }
				.Select(s => new object[] { s });
		}

		[Theory]
		[MemberData(nameof(Forms))]
		public void FormIsBuiltFromItsResourcesWithNoControlOnAnother(string sForm)
		{
			Tools oTools = Program.CreateTools();
			using (Form oForm = Create(sForm, oTools))
			{
				// The caption is the last thing InitializeComponent sets (some constructors swallow its errors).
				Assert.NotEqual("", oForm.Text);
				// Controls are found only through the form's instance fields, so a control no
				// field refers to is not checked. Children of a TableLayoutPanel or TabControl are
				// left out, since those parents place them themselves (tab pages share one area).
				List<Control> aControls = oForm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
					.Select(f => f.GetValue(oForm) as Control).Where(c => c != null && c.Parent != null && !(c.Parent is TableLayoutPanel) && !(c.Parent is TabControl)).ToList();
				foreach (var oSiblings in aControls.GroupBy(c => c.Parent))
				{
					Control[] aSiblings = oSiblings.ToArray();
					// Each pair of siblings is compared once; bounds (10,10,75,23) and
					// (80,10,75,23) intersect because 10 + 75 = 85 passes 80.
					for (int i = 0; i < aSiblings.Length; i++)
						for (int j = i + 1; j < aSiblings.Length; j++)
							Assert.False(aSiblings[i].Bounds.IntersectsWith(aSiblings[j].Bounds),
								sForm + ": " + aSiblings[i].Name + " " + aSiblings[i].Bounds + " lies on " + aSiblings[j].Name + " " + aSiblings[j].Bounds);
				}
			}
		}

		private static Form Create(string sForm, Tools oTools)
		{
			switch (sForm)
			{
				case "frmCopyOrder": return new frmCopyOrder(ref oTools);
				case "frmDocNumGen": return new frmDocNumGen(0, ref oTools);
				case "frmExternalResources": return new frmExternalResources(ref oTools);
				case "frmImportPlanningTemplates": return new frmImportPlanningTemplates(ref oTools, "");
				case "frmOrder": return new frmOrder(ref oTools);
				case "frmResourcePool": return new frmResourcePool(0, ref oTools);
				case "frmTransDetails": DataSet oDs = new DataSet(); return new frmTransDetails(0, 0, ref oDs, ref oTools);
				case "frmUserGroups": return new frmUserGroups(0, oTools.LoginName, "", ref oTools);
				// Any other name must be a type in frmOrder's assembly under the WorkOrder
				// namespace with a parameterless constructor.
				default: return (Form)Activator.CreateInstance(typeof(frmOrder).Assembly.GetType("WorkOrder." + sForm));
			}
		}
	}
}
