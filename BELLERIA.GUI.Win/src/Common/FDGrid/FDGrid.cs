/*
 * Extends a DataGridView with grouping, colour rules and a stored layout. Grouping starts from
 * GroupCollection and runs through ApplyGroups. ApplyGroups sorts the bound DataView, or the grid
 * itself when unbound, by the grouping columns. It then walks the rows in order and gives each row
 * whose key differs from the row before it header lines for the changed levels; applyCollapsed
 * then hides rows under collapsed headers. The layout is written through currentSettings and
 * XmlSerializer and read back through applySettings. A layout read before any columns exist waits
 * in pendingSettings_ until OnDataBindingComplete, and applyingGroups_ keeps the sorts that
 * ApplyGroups causes from calling back into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using BELLERIA.Common;
using ResourceNamespace = BELLERIA.Resources.FD.GUI.Win.Common.FDGrid;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    /// <summary>
    /// The grid of journals and row collections: a DataGridView whose rows are FDGridRow, with
    /// grouping by columns (group header lines drawn inside the first row of each group, which a
    /// click on the header collapses or expands), colour rules for cells, and a layout
    /// (columns, groups, colours) kept in the settings file as FDGridInfo XML.
    /// </summary>
    public class FDGrid : LocalizableDataGridViewControlBase
    {
        /// <summary>
        /// Only expand_firstrow makes a left click on a group header line toggle that group; in
        /// normal mode every click goes to the base grid.
        /// </summary>
        public enum FDGRID_MODE
        {
            normal,
            expand_firstrow
        }

        /// <summary>
        /// Raised only by the Refresh menu item, with this grid as sender; the grid reloads nothing
        /// by itself, so the handler has to fetch and bind the data again.
        /// </summary>
        public event EventHandler OnRefresh;

        /// <summary>
        /// Insertion order is the grouping order: the first entry is level 1, the next level 2, and
        /// so on. Keys are column names and values are FDGroup. Entries whose column does not exist
        /// are skipped by ApplyGroups but are still saved by currentSettings.
        /// </summary>
        private ListDictionary groupCollection_ = new ListDictionary();
        /// <summary>
        /// Rules are tried in list order in OnCellFormatting, so a later matching rule overwrites
        /// the back colour set by an earlier one.
        /// </summary>
        private List<ColorCellInfo> colorCells_ = new List<ColorCellInfo>();
        /// <summary>
        /// A layout applied while the grid had no columns. OnDataBindingComplete applies it again,
        /// and it becomes null once applySettings runs with columns present.
        /// </summary>
        private FDGridInfo pendingSettings_ = null;
        private FDGRID_MODE runMode_ = FDGRID_MODE.expand_firstrow;
        private bool showGroupArea_ = false;
        /// <summary>
        /// Re-entry guard for ApplyGroups. Its sorting can raise OnSorted or a new binding-complete
        /// event, and both of those call ApplyGroups again.
        /// </summary>
        private bool applyingGroups_ = false;
        private string settingsFile_ = string.Empty;
        private Panel mainPanel_ = null;
        private FDGridGroupPlace groupPanel_ = null;
        private Dictionary<string, Icon> allIconList_ = null;
        /// <summary>
        /// The header cell pressed while the group area was shown, and where it was pressed. Both
        /// are cleared on the next press, on mouse up and when a drag starts.
        /// </summary>
        private Point dragStart_ = Point.Empty;
        private DataGridViewColumn dragColumn_ = null;

        private ContextMenuStrip contextMenuGrid;
        private ToolStripMenuItem menuItemRefresh;
        private ToolStripMenuItem menuItemSaveLayout;
        private ToolStripMenuItem menuItemSettings;

        public FDGrid()
        {
            // Rows the grid creates are cloned from this template, so they are FDGridRow; the
            // grouping code casts to FDGridRow and skips rows of any other type.
            RowTemplate = new FDGridRow();
            InitializeMenu();
        }

        /// <summary>
        /// The English texts are defaults that doLocalize replaces when the resources give
        /// non-blank text; the images come from AllIconList.
        /// </summary>
        private void InitializeMenu()
        {
            contextMenuGrid = new ContextMenuStrip();
            menuItemRefresh = new ToolStripMenuItem("Refresh", null, menuItemRefresh_Click);
            menuItemSaveLayout = new ToolStripMenuItem("Save layout", null, menuItemSaveLayout_Click);
            menuItemSettings = new ToolStripMenuItem("Settings", null, menuItemSettings_Click);
            contextMenuGrid.Items.AddRange(new ToolStripItem[] { menuItemRefresh, menuItemSaveLayout, menuItemSettings });
            ContextMenuStrip = contextMenuGrid;
        }

        #region Properties

        /// <summary>
        /// Matches the field's initial value. Setting the property repaints the grid.
        /// </summary>
        [DefaultValue(FDGRID_MODE.expand_firstrow)]
        public FDGRID_MODE RunMode
        {
            get { return runMode_; }
            set { runMode_ = value; Invalidate(); }
        }

        /// <summary>
        /// Loads the settings file by itself once the data is bound.
        /// </summary>
        public bool AutoLoadSettings { get; set; }

        /// <summary>
        /// New groups start collapsed.
        /// </summary>
        public bool CollapseByDefault { get; set; }

        public Color GroupRowBackColor { get; set; } = SystemColors.ControlText;
        public Color GroupRowFirstGradient { get; set; } = SystemColors.Control;
        public Color GroupRowSecondGradient { get; set; } = SystemColors.ControlText;
        public LinearGradientMode LinearGradientMode { get; set; } = LinearGradientMode.Horizontal;
        public bool UseLinearGradient { get; set; } = true;

        /// <summary>
        /// Suppresses row painting, for bulk updates.
        /// </summary>
        public bool NoPaint { get; set; }

        /// <summary>
        /// When true and no group strip was given, showing the group area puts a strip of its own
        /// above the grid in the grid's parent.
        /// </summary>
        public bool ReparentNeeds { get; set; } = true;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Panel MainPanel
        {
            get { return mainPanel_; }
            set { mainPanel_ = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FDGridGroupPlace GroupPanel
        {
            get { return groupPanel_; }
            // A new strip is linked back to this grid and is visible only while the group area is
            // on. Assigning null leaves the old strip's link and visibility as they were.
            set
            {
                groupPanel_ = value;
                if (groupPanel_ != null)
                {
                    groupPanel_.FDGrid = this;
                    groupPanel_.Visible = showGroupArea_;
                }
            }
        }

        public bool ShowGroupArea
        {
            get { return showGroupArea_; }
            set
            {
                showGroupArea_ = value;
                // A strip is created only when none was given, ReparentNeeds is set, the grid has
                // a parent and it is not design time. In any other case, turning the area on with
                // no strip shows nothing.
                if (showGroupArea_ && groupPanel_ == null && ReparentNeeds && Parent != null && !DesignMode)
                {
                    FDGridGroupPlace place = new FDGridGroupPlace();
                    place.Dock = DockStyle.Top;
                    place.Height = 50;
                    place.BorderStyle = BorderStyle.FixedSingle;
                    Parent.Controls.Add(place);
                    // Docked controls are laid out from the end of the collection, so the strip
                    // goes behind the grid to take the top edge first.
                    Parent.Controls.SetChildIndex(place, Parent.Controls.Count - 1);
                    GroupPanel = place;
                }
                if (groupPanel_ != null)
                {
                    groupPanel_.Visible = showGroupArea_;
                    // Synchronizing happens only when the strip is shown, so a hidden strip can
                    // hold an older group list until it is shown again.
                    if (showGroupArea_) groupPanel_.SynchronizeGroups(this);
                }
            }
        }

        /// <summary>
        /// Layout file (FDGridInfo XML); empty means the layout is not stored.
        /// </summary>
        public string SettingsFile
        {
            get { return settingsFile_; }
            // Null becomes empty, so the checks elsewhere only need IsNullOrWhiteSpace.
            set { settingsFile_ = value ?? string.Empty; }
        }

        /// <summary>
        /// Icons of the work place; "refreshbutton", "savebutton" and "settingsbutton" go to the menu.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, Icon> AllIconList
        {
            get { return allIconList_; }
            set
            {
                // Setting the list refreshes all three menu images at once. A missing key or a
                // null icon falls back to the IconExManager image.
                allIconList_ = value;
                menuItemRefresh.Image = icon("refreshbutton", IconExManager.Refresh_Image);
                menuItemSaveLayout.Image = icon("savebutton", IconExManager.Save_Image);
                menuItemSettings.Image = icon("settingsbutton", IconExManager.Settings_Image);
            }
        }

        /// <summary>
        /// Each call makes a new bitmap from the icon.
        /// </summary>
        private Image icon(string key, Image fallback)
        {
            if (allIconList_ != null && allIconList_.ContainsKey(key) && allIconList_[key] != null)
                return allIconList_[key].ToBitmap();
            return fallback;
        }

        /// <summary>
        /// Grouping columns in order: column name -> FDGroup. Setting it regroups the rows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListDictionary GroupCollection
        {
            get { return groupCollection_; }
            set
            {
                // Null becomes an empty collection. Unlike AddGroup, this setter does not
                // synchronize the group strip.
                groupCollection_ = value ?? new ListDictionary();
                ApplyGroups();
            }
        }

        #endregion

        #region Groups

        public void AddGroup(string name, SortOrder order)
        {
            // Empty names and columns that are already grouped are ignored. The caption is the
            // column's header text, or the name itself when no such column exists yet. The new
            // group becomes the deepest level, because ListDictionary appends.
            if (string.IsNullOrEmpty(name) || groupCollection_.Contains(name)) return;
            string caption = Columns.Contains(name) ? Columns[name].HeaderText : name;
            groupCollection_.Add(name, new FDGroup(name, order, caption));
            ApplyGroups();
            if (groupPanel_ != null) groupPanel_.SynchronizeGroups(this);
        }

        public void RemoveGroup(string name)
        {
            // Empty or unknown names are ignored. Groups after the removed one move up a level,
            // because levels follow collection order.
            if (string.IsNullOrEmpty(name) || !groupCollection_.Contains(name)) return;
            groupCollection_.Remove(name);
            ApplyGroups();
        }

        /// <summary>
        /// Sorts the rows by the grouping columns and marks the first row of every group with its
        /// group header lines.
        /// </summary>
        public void ApplyGroups()
        {
            // A call made during grouping returns at once, because the sort inside can lead back
            // here.
            if (applyingGroups_) return;
            applyingGroups_ = true;
            try
            {
                List<FDGroup> groups = new List<FDGroup>();
                // Only groups whose column exists are used, in collection order. A group's level
                // is its position in this filtered list plus one.
                foreach (DictionaryEntry d in groupCollection_)
                {
                    FDGroup g = d.Value as FDGroup;
                    if (g != null && Columns.Contains(g.Name)) groups.Add(g);
                }

                if (groups.Count > 0) sortByGroups(groups);

                // Key values of the last data row seen; null until the first data row.
                object[] previous = null;
                foreach (DataGridViewRow viewRow in Rows)
                {
                    FDGridRow row = viewRow as FDGridRow;
                    if (row == null || row.IsNewRow) continue;
                    row.ClearGroups();
                    // Every row is shown again first. Rows are hidden again only by applyCollapsed
                    // when CollapseByDefault is set, so regrouping without it leaves every row
                    // visible.
                    if (!row.Visible) row.Visible = true;
                    if (groups.Count == 0)
                    {
                        // With no groups, every row goes back to the template height, which undoes
                        // any height a header row had.
                        row.Height = RowTemplate.Height;
                        continue;
                    }
                    object[] values = new object[groups.Count];
                    for (int i = 0; i < groups.Count; i++)
                        values[i] = row.Cells[groups[i].Name].Value;
                    // Once one level differs, every deeper level also gets a header. Example with
                    // groups Country and City and rows (DE, Berlin), (DE, Bonn), (FR, Bonn): the
                    // first row gets both headers because previous is null. The second differs
                    // only at level 2, so it gets just the City header. The third differs at level
                    // 1, so it gets both headers, even though its City matches the row before it.
                    bool changed = previous == null;
                    for (int level = 0; level < groups.Count; level++)
                    {
                        if (!changed && !Equals(values[level], previous[level])) changed = true;
                        if (changed)
                        {
                            // Null and DBNull show as empty text, which gives a caption such as
                            // "City: ".
                            string text = values[level] == null || values[level] is DBNull ? string.Empty : Convert.ToString(values[level]);
                            // The expanded flag is the opposite of CollapseByDefault, and the
                            // level is 1-based.
                            row.AddGroup(groups[level].Name, groups[level].GroupCaption + ": " + text, !CollapseByDefault, level + 1);
                        }
                    }
                    if (!row.IsGroupRow) row.Height = RowTemplate.Height;
                    previous = values;
                }
                if (CollapseByDefault) applyCollapsed();
            }
            finally
            {
                applyingGroups_ = false;
            }
            Invalidate();
        }

        private void sortByGroups(List<FDGroup> groups)
        {
            // Bound to a DataTable or DataView, the whole grouping is sorted through the view with
            // a string such as "[Country] ASC, [City] DESC". The brackets let data property names
            // contain spaces. Grouping columns with no matching table column are left out; if none
            // remain, the current sort stays. A source of any other kind is not sorted at all.
            DataView view = dataView();
            if (view != null)
            {
                List<string> parts = new List<string>();
                foreach (FDGroup g in groups)
                {
                    string property = Columns[g.Name].DataPropertyName;
                    if (string.IsNullOrEmpty(property) || !view.Table.Columns.Contains(property)) continue;
                    parts.Add("[" + property + "]" + (g.Order == SortOrder.Descending ? " DESC" : " ASC"));
                }
                if (parts.Count > 0) view.Sort = string.Join(", ", parts);
            }
            else if (DataSource == null)
            {
                FDGroup first = groups[0];
                Sort(Columns[first.Name], first.Order == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
        }

        private DataView dataView()
        {
            object source = DataSource;
            // One BindingSource level is unwrapped. For a DataTable the returned view is the
            // table's DefaultView, so the sort is set on that view.
            if (source is BindingSource) source = ((BindingSource)source).List;
            if (source is DataView) return (DataView)source;
            if (source is DataTable) return ((DataTable)source).DefaultView;
            return null;
        }

        /// <summary>
        /// Hides the rows under every collapsed header, up to the next header of the same or a
        /// higher level.
        /// </summary>
        private void applyCollapsed()
        {
            // Zero means rows are being shown. Any other value is the level of the collapsed
            // header whose rows are being hidden.
            int hideUntilLevel = 0;
            foreach (DataGridViewRow viewRow in Rows)
            {
                FDGridRow row = viewRow as FDGridRow;
                if (row == null || row.IsNewRow) continue;
                if (hideUntilLevel > 0)
                {
                    // A row whose highest header (the smallest level number) is at or above the
                    // collapsed level ends the hidden run. Example: a collapsed level-2 header
                    // hides rows until a row with a level-1 or level-2 header appears; a row with
                    // only a level-3 header stays hidden.
                    int top = topLevel(row);
                    if (top > 0 && top <= hideUntilLevel) hideUntilLevel = 0;
                }
                bool visible = hideUntilLevel == 0;
                if (visible)
                {
                    // The header row itself stays visible. Items are checked in level order, so a
                    // collapsed level 1 also hides its level-2 groups, whatever their own flags
                    // are.
                    foreach (FDGridGroupItem item in row.Groups)
                    {
                        if (!item.Expanded) { hideUntilLevel = item.Level; break; }
                    }
                }
                if (row.Visible != visible)
                {
                    // DataGridView does not let the current row be hidden, so the current cell is
                    // cleared first.
                    if (!visible && CurrentRow == row) CurrentCell = null;
                    row.Visible = visible;
                }
            }
        }

        private static int topLevel(FDGridRow row)
        {
            // Returns the smallest level number on the row, or 0 for a row without headers.
            int level = 0;
            foreach (FDGridGroupItem item in row.Groups)
                if (level == 0 || item.Level < level) level = item.Level;
            return level;
        }

        /// <summary>
        /// A click on a group header line toggles that group.
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (runMode_ == FDGRID_MODE.expand_firstrow && e.RowIndex >= 0 && e.Button == MouseButtons.Left)
            {
                FDGridRow row = Rows[e.RowIndex] as FDGridRow;
                if (row != null && row.IsGroupRow)
                {
                    Rectangle cell = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    Rectangle rowRect = GetRowDisplayRectangle(e.RowIndex, false);
                    // Turns the click into an offset from the top of the row: e.Y is relative to
                    // the cell, so the cell's offset inside the row is added.
                    int y = cell.Y + e.Y - rowRect.Y;
                    // Header lines are taken as one template row high each, stacked from the top
                    // of the row. With a height of 22, a click at offset 30 hits Groups[1]. A
                    // click below the last header line falls through to the base handler.
                    int index = y / RowTemplate.Height;
                    if (index < row.Groups.Count)
                    {
                        FDGridGroupItem item = row.Groups[index];
                        item.Expanded = !item.Expanded;
                        // Toggling only flips the flag; every row's visibility is then worked out
                        // again, because one toggle can show or hide a whole run of rows.
                        applyCollapsed();
                        InvalidateRow(e.RowIndex);
                        // Returning skips the base handler, so CellMouseClick handlers never see a
                        // header toggle.
                        return;
                    }
                }
            }
            base.OnCellMouseClick(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // The file is read only when no layout is waiting, so a layout given earlier through
            // LoadSettings takes priority. With AutoLoadSettings, every later binding reloads the
            // file, and groups and colours go back to what was last saved.
            if (AutoLoadSettings && pendingSettings_ == null && !string.IsNullOrWhiteSpace(settingsFile_) && File.Exists(settingsFile_))
                LoadSettings();
            else if (pendingSettings_ != null)
                applySettings(pendingSettings_);
            // Newly bound rows carry no headers, so grouping is rebuilt. The guard skips this when
            // the binding came from ApplyGroups' own sort.
            if (!applyingGroups_ && groupCollection_.Count > 0) ApplyGroups();
        }

        protected override void OnSorted(EventArgs e)
        {
            base.OnSorted(e);
            // After a user sort the headers are rebuilt. With a bound table, ApplyGroups then sets
            // the grouping sort string on the view, which replaces the sort the user chose.
            if (!applyingGroups_ && groupCollection_.Count > 0) ApplyGroups();
        }

        /// <summary>
        /// Sorts again by the current sort column, e.g. after rows were added.
        /// </summary>
        public void Sort()
        {
            // Re-applying the current column sort goes through OnSorted, which regroups. With no
            // sort column, the rows are only regrouped.
            if (SortedColumn != null && SortOrder != SortOrder.None)
                Sort(SortedColumn, SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            else if (groupCollection_.Count > 0)
                ApplyGroups();
        }

        #endregion

        #region Dragging a column to the group strip

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            dragColumn_ = null;
            // Only a left press on a column header while the group area is shown can start a drag.
            // Any other press clears an earlier candidate.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && showGroupArea_ && e.Button == MouseButtons.Left)
            {
                dragColumn_ = Columns[e.ColumnIndex];
                // The cursor position is taken in grid client coordinates, because e holds
                // cell-relative coordinates and OnMouseMove compares against e.X and e.Y.
                dragStart_ = PointToClient(Cursor.Position);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragColumn_ == null || e.Button != MouseButtons.Left) return;
            Size drag = SystemInformation.DragSize;
            // No drag starts while the mouse stays inside the system drag rectangle around the
            // press point.
            if (Math.Abs(e.X - dragStart_.X) < drag.Width && Math.Abs(e.Y - dragStart_.Y) < drag.Height) return;
            DataGridViewColumn column = dragColumn_;
            // Cleared before the drag, so one press starts at most one drag.
            dragColumn_ = null;
            // Only text box columns are dragged, with the column itself as the drag data. No drag
            // starts while the cursor is already over the strip, whose bounds are compared in
            // parent coordinates.
            if (column is DataGridViewTextBoxColumn && (groupPanel_ == null || !groupPanel_.Bounds.Contains(Parent == null ? Point.Empty : Parent.PointToClient(Cursor.Position))))
                DoDragDrop(column, DragDropEffects.Copy);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared here so that a later move with the button down but no new header press does
            // not start a drag.
            dragColumn_ = null;
            base.OnMouseUp(e);
        }

        #endregion

        #region Colours

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // Nothing happens when there are no rules, or for header cells.
            if (colorCells_.Count == 0 || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewRow row = Rows[e.RowIndex];
            string columnName = Columns[e.ColumnIndex].Name;
            foreach (ColorCellInfo info in colorCells_)
            {
                // Rules that name a missing column are skipped.
                if (string.IsNullOrEmpty(info.Column) || !Columns.Contains(info.Column)) continue;
                // A full-row rule tests the value in its own column but colours every cell of the
                // row. A cell rule colours only its own column.
                if (!info.IsFullRow && info.Column != columnName) continue;
                if (matches(row.Cells[info.Column].Value, info))
                    e.CellStyle.BackColor = info.Color;
            }
        }

        /// <summary>
        /// Numbers and dates are compared as such, everything else as text; like is "contains".
        /// </summary>
        private static bool matches(object value, ColorCellInfo info)
        {
            // Null and DBNull count as empty text.
            string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            string target = info.Value ?? string.Empty;
            // "like" is a case-insensitive substring test, so an empty target matches every value.
            if (info.Operator == FDGridCompareOperators.like)
                return text.IndexOf(target, StringComparison.CurrentCultureIgnoreCase) >= 0;
            int cmp;
            decimal dv, dt;
            DateTime tv, tt;
            // Numbers are tried first, then dates, then text, and each is used only when both
            // sides parse. Example: "9" against "10" compares as numbers, 9 < 10, whereas as text
            // "9" comes after "10". Parsing uses the current culture.
            if (decimal.TryParse(text, out dv) && decimal.TryParse(target, out dt)) cmp = dv.CompareTo(dt);
            else if (DateTime.TryParse(text, out tv) && DateTime.TryParse(target, out tt)) cmp = tv.CompareTo(tt);
            else cmp = string.Compare(text, target, StringComparison.CurrentCultureIgnoreCase);
            switch (info.Operator)
            {
                case FDGridCompareOperators.equal: return cmp == 0;
                case FDGridCompareOperators.not_equal: return cmp != 0;
                case FDGridCompareOperators.less: return cmp < 0;
                case FDGridCompareOperators.greater: return cmp > 0;
                case FDGridCompareOperators.les_or_equal: return cmp <= 0;
                case FDGridCompareOperators.greater_or_equal: return cmp >= 0;
            }
            // An operator not listed here never matches.
            return false;
        }

        #endregion

        #region Settings

        /// <summary>
        /// The current layout as FDGridInfo XML.
        /// </summary>
        public string GetSettings()
        {
            // Errors go to debug output and give an empty string, and SaveSettings then writes
            // that empty string to the file.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FDGridInfo));
                StringWriter writer = new StringWriter();
                serializer.Serialize(writer, currentSettings());
                return writer.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FDGrid.GetSettings: " + ex.Message);
                return string.Empty;
            }
        }

        private FDGridInfo currentSettings()
        {
            // Takes a snapshot of the layout. It includes groups whose column is missing. Index
            // holds the DisplayIndex, and only the current sort column carries a Sort value.
            FDGridInfo info = new FDGridInfo();
            List<FDGroup> groups = new List<FDGroup>();
            foreach (DictionaryEntry d in groupCollection_) groups.Add((FDGroup)d.Value);
            info.Groups = groups.ToArray();
            List<ColumnInfo> columns = new List<ColumnInfo>();
            foreach (DataGridViewColumn column in Columns)
            {
                ColumnInfo ci = new ColumnInfo();
                ci.Name = column.Name;
                ci.Caption = column.HeaderText;
                ci.Visible = column.Visible;
                ci.Width = column.Width;
                ci.Index = column.DisplayIndex;
                ci.Sort = SortedColumn == column ? SortOrder : SortOrder.None;
                columns.Add(ci);
            }
            info.Columns = columns.ToArray();
            info.ColorCells = colorCells_.ToArray();
            info.ShowGroupArea = showGroupArea_;
            return info;
        }

        /// <summary>
        /// Reads the settings file when it exists.
        /// </summary>
        public void LoadSettings()
        {
            // A missing file is ignored without notice, and read errors go only to debug output.
            if (string.IsNullOrWhiteSpace(settingsFile_) || !File.Exists(settingsFile_)) return;
            try
            {
                LoadSettings(File.ReadAllText(settingsFile_));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FDGrid.LoadSettings: " + ex.Message);
            }
        }

        /// <summary>
        /// Applies a layout given as FDGridInfo XML; text that does not read leaves the layout as
        /// it is. Columns that do not exist yet take the layout when the data is bound.
        /// </summary>
        public void LoadSettings(string settings)
        {
            // Blank text is ignored.
            if (string.IsNullOrWhiteSpace(settings)) return;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FDGridInfo));
                FDGridInfo info = (FDGridInfo)serializer.Deserialize(new StringReader(settings));
                if (info != null) applySettings(info);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FDGrid.LoadSettings: " + ex.Message);
            }
        }

        private void applySettings(FDGridInfo info)
        {
            // With no columns, the whole layout is kept until binding completes. Colours, groups
            // and ShowGroupArea are still taken at once, while column settings, the sort and the
            // row grouping wait.
            pendingSettings_ = Columns.Count == 0 ? info : null;
            colorCells_ = info.ColorCells == null ? new List<ColorCellInfo>() : new List<ColorCellInfo>(info.ColorCells);
            if (info.Columns != null && Columns.Count > 0)
            {
                // A copy is sorted in ColumnInfo's own order, so the given array keeps its order.
                // The order matters because setting one DisplayIndex shifts the display indexes of
                // other columns.
                ColumnInfo[] columns = (ColumnInfo[])info.Columns.Clone();
                Array.Sort(columns);
                foreach (ColumnInfo ci in columns)
                {
                    if (string.IsNullOrEmpty(ci.Name) || !Columns.Contains(ci.Name)) continue;
                    DataGridViewColumn column = Columns[ci.Name];
                    column.Visible = ci.Visible;
                    // A width of zero or less keeps the current width, and an index out of range
                    // keeps the current position.
                    if (ci.Width > 0) column.Width = ci.Width;
                    if (ci.Index >= 0 && ci.Index < Columns.Count) column.DisplayIndex = ci.Index;
                }
                // The first column, in that order, that has a sort value is sorted, and only when
                // the grid is bound and the column can be sorted. That sort regroups through
                // OnSorted with the old groups, and the rows are grouped again below with the new
                // ones.
                ColumnInfo sorted = columns.FirstOrDefault(c => c.Sort != SortOrder.None && Columns.Contains(c.Name));
                if (sorted != null && DataSource != null && Columns[sorted.Name].SortMode != DataGridViewColumnSortMode.NotSortable)
                    Sort(Columns[sorted.Name], sorted.Sort == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
            // Nameless and duplicate groups are dropped; the first group with a given name wins.
            ListDictionary groups = new ListDictionary();
            if (info.Groups != null)
                foreach (FDGroup g in info.Groups)
                    if (g != null && !string.IsNullOrEmpty(g.Name) && !groups.Contains(g.Name)) groups.Add(g.Name, g);
            groupCollection_ = groups;
            // The setter also creates, shows or hides the strip, and synchronizes it with the new
            // groups when the area is on.
            ShowGroupArea = info.ShowGroupArea;
            // With no columns yet, row grouping waits for OnDataBindingComplete.
            if (Columns.Count > 0) ApplyGroups();
            Invalidate();
        }

        /// <summary>
        /// Writes the current layout to the settings file.
        /// </summary>
        public void SaveSettings()
        {
            // Without a file name nothing is written. A missing folder is created, and errors go
            // only to debug output.
            if (string.IsNullOrWhiteSpace(settingsFile_)) return;
            try
            {
                string folder = Path.GetDirectoryName(settingsFile_);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
                File.WriteAllText(settingsFile_, GetSettings());
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FDGrid.SaveSettings: " + ex.Message);
            }
        }

        /// <summary>
        /// Drops groups, colours and any layout still waiting for columns.
        /// </summary>
        public void ClearAllSettings()
        {
            // Column layout, sort, ShowGroupArea and the file are left alone. ApplyGroups with an
            // empty collection shows every row again at the template height.
            pendingSettings_ = null;
            colorCells_.Clear();
            groupCollection_ = new ListDictionary();
            ApplyGroups();
            if (groupPanel_ != null) groupPanel_.SynchronizeGroups(this);
        }

        /// <summary>
        /// The colour rules dialog; on OK the rules apply at once and the layout is saved.
        /// </summary>
        public void ShowSettings()
        {
            // The dialog works on a snapshot, so Cancel leaves the grid unchanged. On OK only the
            // colour rules are read back, and saving does nothing when SettingsFile is empty.
            FDGridColorDialog dialog = new FDGridColorDialog();
            dialog.source_grid = this;
            dialog.grid_settings = currentSettings();
            if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
            {
                colorCells_ = dialog.grid_settings.ColorCells == null ? new List<ColorCellInfo>() : new List<ColorCellInfo>(dialog.grid_settings.ColorCells);
                Invalidate();
                SaveSettings();
            }
        }

        #endregion

        #region Menu and localization

        private void menuItemRefresh_Click(object sender, EventArgs e)
        {
            if (OnRefresh != null) OnRefresh(this, new EventArgs());
        }

        private void menuItemSaveLayout_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            ShowSettings();
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only interface localization changes the menu texts. A blank resource keeps the
            // current text, and the group strip is localized as well.
            if (localizeParameters.LocalizeInterface)
            {
                string text = ResourceNamespace.Resource.MENU_REFRESH;
                if (!string.IsNullOrWhiteSpace(text)) menuItemRefresh.Text = text;
                text = ResourceNamespace.Resource.MENU_SAVELAYOUT;
                if (!string.IsNullOrWhiteSpace(text)) menuItemSaveLayout.Text = text;
                text = ResourceNamespace.Resource.MENU_SETTINGS;
                if (!string.IsNullOrWhiteSpace(text)) menuItemSettings.Text = text;
                if (groupPanel_ != null) groupPanel_.Localize(localizeParameters);
            }
        }

        #endregion
    }
}
