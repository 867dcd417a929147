/*
 * Declares fields for part of a Windows Forms form: helper objects and one public data table.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WSecurity;
using Shared;
using Utilities;
using Masters;

namespace WorkOrder
{
	public partial class frmTransDetails : Form
	{
		#region Controls
		private IContainer components;
		#endregion

		#region Declarations
		Shared.Tools oTools;
		CSecurity oCSecurity;
		OrderTools oOrder;
		/// <summary>
		/// Public, so code outside the form can set or read this table directly.
		/// </summary>
		public DataTable oDtTransLinkedLCS;
		#endregion	

	}
}
