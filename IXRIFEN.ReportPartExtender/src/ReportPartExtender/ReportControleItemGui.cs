/*
 * Adds to ReportControleItem a field for the grid row it is applied to; the row starts as null,
 * and every constructor argument goes to the base.
 */
using IXRIFEN.Report.Helper;

namespace IXRIFEN.ReportPartExtender
{
    public class ReportControleItemGui : ReportControleItem
    {
        public System.Windows.Forms.DataGridViewRow ApplayedToRow;
        public ReportControleItemGui(DataReadHelper dataReadHelper, BELLERIA.JSON.JsonableElement Data_Root, BELLERIA.JSON.JsonableElement j_elem_one_control) : base(dataReadHelper, Data_Root, j_elem_one_control)
        {
            ApplayedToRow = null;
        }
    }
}
