/*
 * Hosts a row collection grid that shows only the items bound to one table cell. The grid stays
 * disabled until InitRC filters and binds it.
 */
using System;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;
using BELLERIA.JSON;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.GUI.Action.TablePreview
{
    public partial class RulesList : UserControl
    {
        public IGUIManager GUIManager = null;

        public RulesList()
        {
            InitializeComponent();
            rowCollectionControlRules.Enabled = false;
        }

        public void InitRC(BRARELOR_ITEMCollection coll, string RowCode, string HeaderCode, Guid RowID, Guid HeaderID)
        {
            // Combines the HeaderRef and RowRef equality conditions in one filter group, so only
            // items matching both IDs remain; the filter is set on the passed collection object
            // itself.
            var filter = FilterHelper.CreateSimpleFilter("HeaderRef", FDFilter_operand.equal, HeaderID);
            ((IFDFilterGroup)filter).AddFilter("RowRef", FDFilter_operand.equal, RowID);

            coll.Filter = filter;
        
            // GUIManager must be assigned before InitRC, because it is handed to the grid here.
            rowCollectionControlRules.Init(this.GUIManager, coll, null, true, false);
            rowCollectionControlRules.Enabled = true;
        }

        private void rowCollectionControlRules_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
        }
    }
}
