/*
 * Text box column that makes FDGridCell its cell template, so its cells use the group-row editor
 * offset.
 */
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public class FDGridColumn :
        DataGridViewTextBoxColumn
    {
        //#####################################################################
        //##                  constructors

        public FDGridColumn()
            : base()
        {
            CellTemplate = new FDGridCell();
        }
    }
}
