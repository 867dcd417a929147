/*
 * Declares a private enum nested in frmRuleOfCredit that gives the names No and Yes to the values
 * 0 and 1.
 */
using System.Windows.Forms;

using Shared;
using DevExpress.XtraTreeList.Nodes;
using WMsg;
using DevExpress.XtraEditors;
using System.Data.SqlClient;


namespace WorkOrder
{
    public partial class frmRuleOfCredit : Form
    {
        private enum DocumentAttached
        {
            No = 0,
            Yes = 1
        }

    }
}
