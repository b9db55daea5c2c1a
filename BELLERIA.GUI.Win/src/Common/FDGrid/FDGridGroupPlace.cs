/*
 * Keeps a strip of labels above an FDGrid, with one label for each grouped column. Dropping a
 * column on the strip adds a group to the strip's ordered map and to the grid. Dropping a label
 * into a gap between labels reorders the groups and hands the new order to the grid. Releasing a
 * dragged label outside the strip removes its group. group_list_ holds the groups in display order
 * and group_controls_ holds their labels under the same keys. ddControl and on_down follow a label
 * drag from MouseDown through MouseMove to QueryContinueDrag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

using BELLERIA.Common;
using ResourceNamespace = BELLERIA.Resources.FD.GUI.Win.Common.FDGrid;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public partial class FDGridGroupPlace : LocalizableControlBase
    {
        /// <summary>
        /// Localizes the strip with the application's current culture right after
        /// InitializeComponent, so the info label already exists when its resources are applied.
        /// </summary>
        public FDGridGroupPlace()
        {
            InitializeComponent();
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, true));
        }

        /// <summary>
        /// Groups are added to and removed from this grid. It is set through the property, or set
        /// on first use by SynchronizeGroups or a column drop while it is still null.
        /// </summary>
        private FDGrid fdgrid;
        /// <summary>
        /// Holds the label being dragged. It is set on label MouseDown and cleared on MouseUp, when
        /// a label is dropped on the strip, and after a removal. While it is null, both
        /// QueryContinueDrag handlers cancel the drag.
        /// </summary>
        protected Control ddControl = null;

        /// <summary>
        /// The setter only stores the grid and redraws nothing. Labels follow the grid's groups
        /// only after SynchronizeGroups or a drop.
        /// </summary>
        public FDGrid FDGrid
        {
            get
            {
                return fdgrid;
            }
            set
            {
                fdgrid = value;
            }
        }

        /// <summary>
        /// Maps a column name to its FDGroup. ListDictionary enumerates in insertion order, and
        /// that order sets both the label positions and the order handed to the grid.
        /// </summary>
        private ListDictionary group_list_ = new ListDictionary();        
        /// <summary>
        /// Maps the same keys as group_list_ to the Label created for each group.
        /// </summary>
        private ListDictionary group_controls_ = new ListDictionary();
        /// <summary>
        /// Is true only between MouseDown and MouseUp on a group label, so that a plain mouse move
        /// over a label never starts a drag.
        /// </summary>
        protected bool on_down = false;

        /// <summary>
        /// Chooses the drop effect by payload type: a column being dragged gets Link, a label from
        /// this strip gets Move, and anything else gets None, which refuses the drop.
        /// </summary>
        private void FDGridGroupPlace_DragEnter(object sender, DragEventArgs e)
        {
           if (e.Data.GetDataPresent(typeof(DataGridViewTextBoxColumn)))
           {
               // The format can be reported as present while the data itself is null, and such a
               // drag is refused.
               object data = e.Data.GetData(typeof(DataGridViewTextBoxColumn));
               if(data != null)
                e.Effect = DragDropEffects.Link;
               else
                    e.Effect = DragDropEffects.None;

           }
            else if (e.Data.GetDataPresent(typeof(Label)))
           {
               e.Effect = DragDropEffects.Move;
           }
            else
            {
                e.Effect = DragDropEffects.None;


            }
          
        }

        private void FDGridGroupPlace_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// DrawGroups runs on every paint, so labels are created or repositioned lazily here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawGroups();
            base.OnPaint(e);
        }

        /// <summary>
        /// Creates a label per group the first time its key is seen and reuses it afterwards.
        /// Positions are recomputed on every call. Example: two labels of width 95 land at Left 5,
        /// Top 5 and at Left 110, Top 7.
        /// </summary>
        private void DrawGroups()
        {
            // The "drop columns here" hint is visible only while there are no groups.
            if (group_list_.Count > 0)
                FDGridGroupPace_labelInfo.Visible = false;
            else
                FDGridGroupPace_labelInfo.Visible = true;

            // The variable named left is assigned to each label's Top and grows by delta (2) per
            // label. The variable named top is assigned to Left and grows by that label's width
            // plus 10. A new label starts at width minus 5, so 95 pixels.
            int left = 5;
            int delta = 2;
            int top = 5;
            int width = 100;

            foreach (DictionaryEntry d in group_list_)
            {
                Control c = null;
                // A label that already exists is reused. Its caption is written only when it
                // differs, so repeated paints do not keep resetting Text.
                if (group_controls_.Contains(d.Key))
                {
                    Control control = (Control)group_controls_[d.Key];
                    if (control.Text != ((FDGroup)d.Value).GroupCaption)
                        control.Text = ((FDGroup)d.Value).GroupCaption;
                    control.Top = left;
                    control.Left = top;
                    c = control;
                }
                else
                {
                    Label label = new Label();
                    c = label;

                    label.Name = "label_" + d.Key.ToString();
                    label.Top = left;
                    label.Left = top;
                    // fdgrid must already be set when a new label is created, because its height
                    // comes from the grid's row template.
                    label.Height = fdgrid.RowTemplate.Height;
                    label.Width = width-5;             
                    label.AllowDrop = true;
                    // Handlers are attached only when a label is created. Reused labels keep
                    // theirs, and labels rebuilt after clearRowGroupsControls get new ones.
                    label.DragDrop += new DragEventHandler(gr_label_DragDrop);
                    label.MouseDown+=new MouseEventHandler(gr_label_MouseDown);
                    label.MouseUp+=new MouseEventHandler(gr_label_MouseUp);
                    label.MouseMove+=new MouseEventHandler(gr_label_MouseMove);
                    label.DragLeave += new EventHandler(gr_label_DragLeave);
                    label.QueryContinueDrag += new QueryContinueDragEventHandler(gr_label_QueryContinueDrag);
                    // Tag carries the FDGroup so the drag handlers can recover the group name from
                    // the label.
                    label.Tag = d.Value;
                    label.Text = ((FDGroup)d.Value).GroupCaption;
                    label.TextAlign = ContentAlignment.MiddleCenter;

                    // A caption wider than the default 95 pixels widens the label to its
                    // preferred width plus 10.
                    if (label.PreferredSize.Width > label.Width)
                    {
                        label.Width = label.PreferredSize.Width + 10;
                    }

                    // The label goes into the strip's Controls and into group_controls_ under the
                    // group key. The next pass finds it there and only repositions it.
                    this.Controls.Add(label);
                    group_controls_.Add(d.Key, label);
                }
                left += delta;
                // The advance uses the label's real width, so a label widened for a long caption
                // pushes the labels after it further right.
                top += c.Width + 10;
            }
        }

        #region labelEvents

        /// <summary>
        /// If the mouse is released outside the strip while a label is dragged, that group is
        /// taken out of both maps, out of the strip and out of the grid, and the strip is redrawn.
        /// </summary>
        void gr_label_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            Debug.WriteLine("gr_label_QueryContinueDrag(object " + sender.ToString() + ", QueryContinueDragEventArgs e)");
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // before it is tested against DisplayRectangle.
            Point mp = new Point(MousePosition.X, MousePosition.Y);
            Point p = this.PointToClient(mp);

            // The group is removed only when two things hold: the pointer is outside the strip's
            // display area and no mouse button is pressed. Releasing over the strip lets the
            // normal drop handling run instead.
            if (
                (p.X < this.DisplayRectangle.Left || this.DisplayRectangle.Right < p.X || p.Y < this.DisplayRectangle.Top || this.DisplayRectangle.Bottom < p.Y)
                && Control.MouseButtons == MouseButtons.None
                )
            {

                if ( ddControl != null)
                {
                    e.Action = DragAction.Drop;
                    FDGroup fd_g = (FDGroup)(ddControl.Tag);
                    // A label without an FDGroup in Tag ends the handler with the action still set
                    // to Drop, and nothing is removed.
                    if (fd_g == null) return;
                    // The label is taken out of the map and the strip before ddControl is cleared.
                    // The group is then removed locally and from the grid by name. DrawGroups
                    // closes the gap left among the remaining labels.
                    group_controls_.Remove(fd_g.Name);
                    this.Controls.Remove(ddControl);
                    ddControl = null;
                    group_list_.Remove(fd_g.Name);
                    fdgrid.RemoveGroup(fd_g.Name);
                    fd_g = null;
                    DrawGroups();
                }
                else
                    e.Action = DragAction.Cancel;
            }
            // This check also runs after a removal above has cleared ddControl, so in that case
            // the action ends as Cancel.
            if (ddControl == null)
                e.Action = DragAction.Cancel;
        }

        void gr_label_DragLeave(object sender, EventArgs e)
        {
            Debug.WriteLine("void gr_label_DragLeave(object sender, EventArgs e)");
        }

        /// <summary>
        /// Dragging starts only between MouseDown and MouseUp on a label. DoDragDrop does not
        /// return until the drag ends.
        /// </summary>
        void gr_label_MouseMove(object sender, MouseEventArgs e)
        {
            // The label itself is passed as the drag data. That is why DragEnter and DragDrop
            // recognise a reorder with GetDataPresent(typeof(Label)).
            if (on_down)
            {
                if (ddControl != null)
                {
                    ddControl.DoDragDrop(ddControl, DragDropEffects.Move);
                }
            }
        }

        void gr_label_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any pending drag setup, so later mouse moves over a label start nothing.
            on_down = false;
            ddControl = null;
        }

        /// <summary>
        /// Records the pressed label as the drag source. The base call raises the strip's own
        /// MouseDown.
        /// </summary>
        void gr_label_MouseDown(object sender, MouseEventArgs e)
        {
            // ddControl must be set here, before MouseMove can reach DoDragDrop, because MouseMove
            // only drags a recorded label.
            on_down = true;
            ddControl = (Control)sender;
            Debug.WriteLine("void gr_label_MouseDown(object sender, MouseEventArgs e)");
            base.OnMouseDown(e);
        }

        void gr_label_DragDrop(object sender, DragEventArgs e)
        {
            Debug.WriteLine("gr_label_DragDrop(object sender, DragEventArgs e)");
         }

        #endregion labelEvents

        /// <summary>
        /// Adopts the given grid only when none is set yet. The grid's GroupCollection is copied
        /// only when the counts differ, so a collection with the same count but other keys or
        /// another order is not copied again. Labels are then laid out again.
        /// </summary>
        public void SynchronizeGroups(FDGrid FDGrid)
        {
            if (fdgrid == null)
                fdgrid = FDGrid;

            if (!(group_list_.Count == fdgrid.GroupCollection.Count))
            {
                group_list_.Clear();

                foreach (DictionaryEntry d in fdgrid.GroupCollection)
                {
                    group_list_.Add(d.Key, d.Value);
                }
            }

            DrawGroups();
        }

        /// <summary>
        /// This handler only handles drops on the strip itself. A column drop adds a new group. A
        /// label drop moves an existing group to the gap under the pointer.
        /// </summary>
        private void FDGridGroupPlace_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataGridViewTextBoxColumn)))
            {
                object data = e.Data.GetData(typeof(DataGridViewTextBoxColumn));
                if (data == null)
                    return;
                DataGridViewTextBoxColumn d = ((DataGridViewTextBoxColumn)data);
                // With no grid assigned yet, the grid is taken from the dropped column's
                // DataGridView, which must be an FDGrid.
                if (fdgrid == null)
                    fdgrid = (FDGrid)d.DataGridView;

                // The local list is resynchronised by count before the duplicate check, as in
                // SynchronizeGroups.
                if (!(group_list_.Count == fdgrid.GroupCollection.Count))
                {
                    group_list_.Clear();
                    
                    foreach (DictionaryEntry dd in fdgrid.GroupCollection)
                    {
                        group_list_.Add(dd.Key, dd.Value);
                    }
                }


                // A column that is already grouped is ignored. A new group is keyed by the column
                // name, captioned with HeaderText, and always sorted ascending, both locally and
                // in the grid.
                if (!group_list_.Contains(d.Name))
                {
                    group_list_.Add(d.Name, new FDGroup(d.Name, SortOrder.Ascending, d.HeaderText));
                    fdgrid.AddGroup(d.Name, SortOrder.Ascending);
                    DrawGroups();
                }

            }
            else if (e.Data.GetDataPresent(typeof(Label)))
            {
                // Reorder: the labels are scanned left to right. The drop slot is the gap between
                // the previous label's Right and the next label's Left. Dropping right beside
                // the dragged group's own position changes nothing.
                ddControl = null;

                // The dragged label's Tag holds the FDGroup whose Name is the key to move.
                Label label = (Label)(e.Data.GetData(typeof(Label)));


                // Becomes true when the drop lies beyond the last label's right edge, which means
                // the group is appended.
                bool lastlabelpos = false;


                // Holds the Right of the previous label. It starts at 0, so the first gap runs
                // from the strip's left edge to the first label.
                int beforepos = 0;
                FDGroup last = null;
                // DragEventArgs X and Y are screen coordinates.
                Point p = this.PointToClient(new Point(e.X, e.Y));
                // Ends up as the entry before which the group is inserted, or, if no gap matched,
                // as the last entry in the list.
                DictionaryEntry b = new DictionaryEntry();
                bool pos = false;

                foreach (DictionaryEntry d in group_list_)
                {
                    Control c_tmp = (Control)group_controls_[d.Key];
                    b = d;

                    // A match means the pointer lies in the gap that ends at this label's Left. A
                    // pointer over a label matches no gap.
                    if (beforepos <= p.X && p.X <= c_tmp.Left)
                    {
                        // This is the gap directly before the dragged group's own label, so the
                        // order would not change.
                        if (d.Key.ToString() == ((FDGroup)label.Tag).Name)
                        {
                            return;
                        }
                        // This is the gap directly after the dragged label, because the previous
                        // entry is the dragged group. Example with A, B, C: dragging A into the
                        // gap between B and C gives d = C and last = B. Neither is A, so A is
                        // inserted before C, giving B, A, C.
                        if (last != null)
                            if (d.Key.ToString() == last.Name)
                            {
                                return;
                            }
                        pos = true;
                        break;
                    }

                    beforepos = c_tmp.Right;
                    last = (FDGroup)d.Value;
                }

                // A drop past the right edge of the last label appends the dragged group at the
                // end.
                lastlabelpos = false;
                if (!pos)
                {
                    // If the last group is the one being dragged, a drop past its edge would
                    // change nothing.
                    if (b.Key.ToString() == ((FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag).Name) return;
                    Control cc = (Control)group_controls_[b.Key];
                    // Only a pointer right of the last label appends. Otherwise the pointer is
                    // over a label, pos stays false, and the drop ends with no change.
                    if (p.X > cc.Right)
                    {
                        // последний элемент!
                        pos = true;
                        lastlabelpos = true;
                    }
                }

                if (pos)
                {
                    //vremennie spiski
                    ListDictionary temp_list = new ListDictionary();
                    // Rebuilds the order in a new ListDictionary. The dragged key is skipped
                    // wherever it stood and added exactly once, either before b or at the end.
                    // This matters because ListDictionary.Add throws on a duplicate key.
                    foreach (DictionaryEntry dd in group_list_)
                    {
                        if (!lastlabelpos)
                        {
                            // Object equality on the keys works here because b was taken from this
                            // same group_list_, so its Key is the same reference.
                            if (b.Key == dd.Key && !lastlabelpos)
                            {

                                temp_list.Add(((FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag).Name, (FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag);
                                temp_list.Add(b.Key, b.Value);
                            }
                            else
                            {
                                if (dd.Key.ToString() != ((FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag).Name)
                                {
                                    temp_list.Add(dd.Key, dd.Value);
                                }
                            }
                        }
                        else
                        {
                            if (dd.Key.ToString() != ((FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag).Name)
                            {
                                temp_list.Add(dd.Key, dd.Value);
                            }

                        }
                    }
                    if (lastlabelpos && pos)
                    {
                        // Example of an append with A, B, C and A dragged past C: the copy gives
                        // B, C, then A is added, giving B, C, A.
                        temp_list.Add(((FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag).Name, (FDGroup)((Label)e.Data.GetData(typeof(Label))).Tag);
                    }
                    group_list_.Clear();
                    group_list_ = null;
                    group_list_ = temp_list;
                    // Labels are discarded and recreated so their positions follow the new order.
                    // After that the grid receives the reordered collection.
                    clearRowGroupsControls();
                    DrawGroups();
                    fdgrid.GroupCollection = group_list_;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Neither a column nor a label is accepted, so the drop is refused.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Removes the group labels from the strip and forgets them, so the next DrawGroups builds
        /// fresh ones.
        /// </summary>
        private void clearRowGroupsControls()
        {
            foreach (DictionaryEntry d in group_controls_)
            {
                this.Controls.Remove((Control)d.Value);
            }
            group_controls_.Clear();
        }

        private void FDGridGroupPlace_DragLeave(object sender, EventArgs e)
        {
            Debug.WriteLine("FDGridGroupPlace_DragLeave(object sender, EventArgs e)");
            
            if (ddControl != null)
            {
            }
        }

        /// <summary>
        /// Clears the drag state in the same way as a MouseUp on a label.
        /// </summary>
        private void FDGridGroupPlace_MouseUp(object sender, MouseEventArgs e)
        {
            on_down = false;
            ddControl = null;
        }

        /// <summary>
        /// Cancels any drag it is asked about while no label is recorded as being dragged.
        /// </summary>
        private void FDGridGroupPlace_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            Debug.WriteLine("FDGridGroupPlace_QueryContinueDrag(object " + sender.ToString() + ", QueryContinueDragEventArgs e)");
            if (ddControl == null)
                e.Action = DragAction.Cancel;
        }

        /// <summary>
        /// Applies the resources stored under the info label's name to that label, and only when
        /// interface localization is requested.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            FDComponentResourceManager resources = new FDComponentResourceManager(ResourceNamespace.Resource.ResourceManager);
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(FDGridGroupPace_labelInfo, "FDGridGroupPace_labelInfo");
            }
        }
    }
}
