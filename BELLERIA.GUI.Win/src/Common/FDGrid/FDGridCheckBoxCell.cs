/*
 * Check box cell that decides, from where a click lands, whether to hand it to the base cell or
 * toggle the value itself, so a click anywhere in the cell can flip it. On a group row whose
 * groups are all expanded, a top band of Groups.Count row heights stays with the base handling,
 * and editor placement is shifted as in FDGridCell. The owning row must be an FDGridRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public class FDGridCheckBoxCell :
        DataGridViewCheckBoxCell
    {
        public FDGridCheckBoxCell()
            : base()
        { }

        //#####################################################################
        //##                  public & protected voids

        //Techique for 'quick checking'
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            //check if we are in the thick bound
            Point point = DataGridView.PointToClient(Cursor.Position);
            // ContentBounds is relative to the cell, so it is offset by the cell's display
            // rectangle to compare it with the cursor, which is in grid client coordinates.
            Rectangle bound = ContentBounds;
            Rectangle rect = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Rectangle thicBound = new Rectangle();
            thicBound.X = rect.X + bound.X;
            thicBound.Y = rect.Y + bound.Y;
            thicBound.Width = bound.Width;
            thicBound.Height = bound.Height;
            // A click on the check box content goes to the base cell.
            if (thicBound.Contains(point))
            {
                base.OnClick(e);
            }
            else
            {
                //check if we are on gorup row
                //if yes than ignore
                if (((FDGridRow)OwningRow).IsGroupRow == true)
                {
                    var groupCount = 0;
                    bool shouldIgnore = true;
                    var rowHeight = DataGridView.RowTemplate.Height;

                    groupCount = ((FDGridRow)OwningRow).Groups.Count;
                    // One collapsed group is enough to give the whole click to the base cell.
                    foreach (FDGridGroupItem item in ((FDGridRow)OwningRow).Groups)
                    {
                        if (item.Expanded == false)
                        {
                            shouldIgnore = false;
                            break;
                        }
                    }

                    if (shouldIgnore == false)
                    {
                        base.OnClick(e);
                        return;
                    }

                    //cacluate my own
                    int clientY = groupCount * rowHeight;
                    // The cursor's offset from the cell top is compared to the band; with two
                    // groups and a 22 pixel template height, clicks in the top 44 pixels go to the
                    // base cell and lower ones toggle.
                    if ((point.Y - rect.Y) <= clientY)
                    {
                        base.OnClick(e);
                        return;
                    }
                }

                //if not handel me
                if (Value == DBNull.Value || Value == null)
                    Value = true;
                else
                    Value = !(bool)Value;
                // The toggle above treats null or DBNull as unchecked and otherwise casts Value to
                // bool; RefreshEdit then shows the new value in the editing control when the cell
                // is being edited.
                DataGridView.RefreshEdit();
                return;
            }
            base.OnClick(e);
        }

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
            if (((FDGridRow)OwningRow).IsGroupRow == true &&
               ((FDGridRow)OwningRow).AllExpanded == true)
            {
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
