/*
 * Text cell whose editing control, on an expanded group row, is pushed down past a band of
 * GroupCount template-height rows and shortened by the same amount. The owning row must be an
 * FDGridRow, since the casts throw otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public class FDGridCell :
        DataGridViewTextBoxCell
    {
        //#####################################################################
        //##                  constructors

        public FDGridCell()
            : base()
        { }

        //#####################################################################
        //##                  public & protected voids

        public override void PositionEditingControl(
            bool setLocation,
            bool setSize,
            Rectangle cellBounds,
            Rectangle cellClip,
            DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded,
            bool singleHorizontalBorderAdded,
            bool isFirstDisplayedColumn,
            bool isFirstDisplayedRow)
        {
            // Only a group row with AllExpanded set gets the offset; every other row places the
            // editor at the normal cell bounds.
            if (((FDGridRow)OwningRow).IsGroupRow == true &&
               ((FDGridRow)OwningRow).AllExpanded == true)
            {
                // For example, GroupCount 3 and a template height of 22 give 66, so the editor
                // starts 66 pixels lower and is 66 pixels shorter.
                int yadd = ((FDGridRow)OwningRow).GroupCount * DataGridView.RowTemplate.Height;
                cellBounds.Y += yadd;
                cellClip.Y += yadd;
                cellBounds.Height -= yadd;
                cellClip.Height -= yadd;
            }

            base.PositionEditingControl(
                setLocation,
                setSize,
                cellBounds,
                cellClip,
                cellStyle,
                singleVerticalBorderAdded,
                singleHorizontalBorderAdded,
                isFirstDisplayedColumn,
                isFirstDisplayedRow);
        }
    }
}
