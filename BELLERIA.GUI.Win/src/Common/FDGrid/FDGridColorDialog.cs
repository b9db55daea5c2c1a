/*
 * Lets the user build colouring rules for another grid: each row picks a source column, a
 * comparison operator, a value and a color, and OK turns the rows into ColorCellInfo entries
 * stored in grid_settings.ColorCells. The caller must set grid_settings, and source_grid for value
 * suggestions, after construction and before the form loads, because Load cancels and closes when
 * grid_settings is null. Load fills the combo columns, hooks the editing events and rebuilds rows
 * from existing rules. Value drop-downs are filled only when a Value cell starts editing, and
 * typed text is added to a cell's own items so free values are accepted. While onLoad_ is set, the
 * edit and click handlers do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
   // Grid with Color-Selection
   public class FDGridColorDialog : LocalizableFormBase
   {
      protected const string OPERATOR_COLUMNNAME = "Operator";
      protected const string COLUMN_COLUMNNAME = "Column";
      protected const string VALUE_COLUMNNAME = "Value";
      protected const string COLOR_COLUMNNAME = "Color";
      protected const string DELETE_COLUMNNAME = "Delete";

      public string[] operator_values = new string[] { "=", "<", ">", "<=", ">=", "!=", "like" };

      public DataGridView source_grid = null;

      public  FDGridInfo grid_settings = null;
      private ColorDialog colorDialog4Grid;
      private DataGridView dataGridViewColorSelect;
      private Button buttonOK;
      private DataGridViewComboBoxColumn Column;
      private DataGridViewComboBoxColumn Operator;
      private DataGridViewComboBoxColumn Value;
      private DataGridViewButtonColumn Color;
      private DataGridViewButtonColumn Delete;
      private IContainer components = null;

      protected Dictionary<string, List<string>> column_distinct_values = new Dictionary<string,List<string>>();
      protected bool onLoad_ = false;
      protected bool close_ = false;

      public FDGridColorDialog()
      {
         InitializeComponent();
         if (grid_settings == null)
            close_ = true;

         Localize(new LocalizeParameters(
                            Application.CurrentCulture
                           , false
                           , true
                           , true
         ));
      }

      /// <summary>
      /// grid_settings is a public field set from outside, so this check only sees the caller's
      /// value once the form is shown.
      /// </summary>
      private void FDGridColorDialog_Load(object sender, EventArgs e)
      {
         if (grid_settings == null)
         {
            DialogResult = DialogResult.Cancel;
            Close();
            return;
         }

         // Loading manual grid settings
         onLoad_ = true;
         (dataGridViewColorSelect.Columns[OPERATOR_COLUMNNAME] as DataGridViewComboBoxColumn).Items.AddRange(operator_values);
         (dataGridViewColorSelect.Columns[OPERATOR_COLUMNNAME] as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;

         (dataGridViewColorSelect.Columns[COLUMN_COLUMNNAME] as DataGridViewComboBoxColumn).Items.AddRange(grid_settings.Columns);
         (dataGridViewColorSelect.Columns[COLUMN_COLUMNNAME] as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
         (dataGridViewColorSelect.Columns[COLUMN_COLUMNNAME] as DataGridViewComboBoxColumn).ValueMember = "Name";
         (dataGridViewColorSelect.Columns[COLUMN_COLUMNNAME] as DataGridViewComboBoxColumn).DisplayMember = "Caption";

         (dataGridViewColorSelect.Columns[VALUE_COLUMNNAME] as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;


         // These handlers are attached only after the combo items exist; without the DataError
         // handler the grid would show its own error dialog for values missing from a combo's
         // items.
         dataGridViewColorSelect.DataError += new DataGridViewDataErrorEventHandler(dataGridViewColorSelect_DataError);
         dataGridViewColorSelect.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewColorSelect_EditingControlShowing);
         dataGridViewColorSelect.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridViewColorSelect_CellValidating);

         // The rows are rebuilt while onLoad_ is still true, so filling cells does not trigger the
         // value lookup or click handling.
         loadDataBack();

         onLoad_ = false;
      }

      /// <summary>
      /// When a Value cell is validated, the text the user typed becomes both a new item of that
      /// cell and its Value. Without this, text that is not in the drop-down list would be rejected
      /// by the combo cell and raise DataError.
      /// </summary>
      private void dataGridViewColorSelect_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
      {
         if (dataGridViewColorSelect.Columns[e.ColumnIndex].Name == VALUE_COLUMNNAME)
         {
            var cell = dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
            var value = e.FormattedValue;
            if (!(dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell).Items.Contains(value))
               (dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell).Items.Add(value);
            dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
         }
      }

      private void dataGridViewColorSelect_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
      {
         // The default combo editor only allows picking from the list; DropDown style lets the
         // user type a free value in the Value column.
         if (dataGridViewColorSelect.CurrentCell.OwningColumn.Name == VALUE_COLUMNNAME)
         {
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
               comboBox.DropDownStyle = ComboBoxStyle.DropDown;
         }
      }

      /// <summary>
      /// Replaces all rows with one row per stored rule; returns without touching the grid when
      /// there are no settings or no rules.
      /// </summary>
      private void loadDataBack()
      {
         if (grid_settings == null || grid_settings.ColorCells == null)
            return;
         dataGridViewColorSelect.Rows.Clear();
         foreach (ColorCellInfo cci in grid_settings.ColorCells)
         {
            int rowIndex = dataGridViewColorSelect.Rows.Add();
            DataGridViewRow row = dataGridViewColorSelect.Rows[rowIndex];
            row.Cells[COLUMN_COLUMNNAME].Value = cci.Column;
            row.Cells[OPERATOR_COLUMNNAME].Value = operator2String(cci.Operator);
            // The color is kept in the cell's Tag, which buttonOK_Click reads back; the cell's
            // style only paints it.
            row.Cells[COLOR_COLUMNNAME].Tag = cci.Color;

            DataGridViewComboBoxCell cell = row.Cells[VALUE_COLUMNNAME] as DataGridViewComboBoxCell;
            // The stored value is added as an item first so the combo cell accepts it as its
            // Value. The cell's Tag stays null, so its first edit loads the full list of distinct
            // values.
            cell.Items.Add(cci.Value);
            cell.Value = cci.Value;

            colorCell(row.Cells[COLOR_COLUMNNAME], cci.Color);
            (row.Cells[DELETE_COLUMNNAME] as DataGridViewButtonCell).Value = "X";
         }

      }

      /// <summary>
      /// Maps an operator enum to the text shown in the Operator column, the reverse of the switch
      /// in buttonOK_Click; any unmatched value shows as "=".
      /// </summary>
      private string operator2String(FDGridCompareOperators fDGridCompareOperators)
      {
         switch (fDGridCompareOperators)
         {
            case FDGridCompareOperators.equal: return "=";
            case FDGridCompareOperators.greater: return ">";
            case FDGridCompareOperators.greater_or_equal: return ">=";
            case FDGridCompareOperators.les_or_equal: return "<=";
            case FDGridCompareOperators.less: return "<";
            case FDGridCompareOperators.like: return "like";
            case FDGridCompareOperators.not_equal: return "!=";
            default: return "=";
         }
      }

      /// <summary>
      /// Grid data errors are swallowed and only written to debug output.
      /// </summary>
      private void dataGridViewColorSelect_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
         Debug.WriteLine("FDGrid: dataGridViewColorSelect_DataError!!!");
      }

      /// <summary>
      /// Before a Value cell is edited, its drop-down items are made to match the column chosen in
      /// the same row. The cell's Tag holds a pair of column name and value list, and the items are
      /// reloaded only when the Tag is missing or names another column. Example: the first edit of
      /// a row with column "City" has no Tag, so the items become the distinct City values and the
      /// Tag becomes ("City", list); after the row switches to "Zip" the key differs and the list
      /// is reloaded.
      /// </summary>
      private void dataGridViewColorSelect_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
      {
         if (onLoad_)
            return;
         if (dataGridViewColorSelect.Columns[e.ColumnIndex].Name == VALUE_COLUMNNAME)
         {
            bool renew_distinct = false;
            // With no column chosen there is nothing to look up, and the current items stay.
            if (dataGridViewColorSelect.Rows[e.RowIndex].Cells[COLUMN_COLUMNNAME].Value == null)
               return;
            string column = dataGridViewColorSelect.Rows[e.RowIndex].Cells[COLUMN_COLUMNNAME].Value.ToString();
            DataGridViewComboBoxCell cell = dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
            // The current value is saved because clearing the items would otherwise leave it
            // invalid; it is put back as an item and reassigned below.
            object value_save = cell.Value;
            if (cell.Tag == null)
               renew_distinct = true;
            else
               if (((KeyValuePair<string, List<string>>)cell.Tag).Key != column)
                  renew_distinct = true;


            if (renew_distinct)
            {
               if (column_distinct_values.ContainsKey(column))
               {
                  KeyValuePair<string, List<string>> kvp = new KeyValuePair<string, List<string>>(column, column_distinct_values[column]);
                  cell.Items.Clear();
                  cell.Items.AddRange(column_distinct_values[column].ToArray());
                  cell.Tag = kvp;
               }
               else
               {
                  KeyValuePair<string, List<string>> kvp = new KeyValuePair<string, List<string>>(column, GetDistinctValuesList(column));
                  cell.Items.Clear();
                  cell.Items.AddRange(kvp.Value.ToArray());
                  cell.Tag = kvp;
               }
               if (value_save != null)
               {
                  if (!cell.Items.Contains(value_save))
                     cell.Items.Add(value_save);
                  cell.Value = value_save;
               }
            }
         }
      }

      /// <summary>
      /// Collects the distinct non-null texts of the named column across every row of source_grid,
      /// in the order first seen. c_name is the ColumnInfo.Name taken from the Column cell, so it
      /// must match a column name in source_grid. Each Contains check scans the list, so the cost
      /// grows with rows times distinct values.
      /// </summary>
      private List<string> GetDistinctValuesList(string c_name)
      {
         List<string> ret = new List<string>();
         foreach (DataGridViewRow row in source_grid.Rows)
         {
            string v = row.Cells[c_name].Value?.ToString();
            if (v == null)
               continue;
            if (!ret.Contains(v))
               ret.Add(v);
         }
         return ret;
      }

      private void dataGridViewColorSelect_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         // Negative indices come from clicks on header cells, which have no rule row.
         if (onLoad_ || e.ColumnIndex < 0 || e.RowIndex < 0)
            return;
         if (dataGridViewColorSelect.Columns[e.ColumnIndex].Name == COLOR_COLUMNNAME)
         {
            // The color is applied only when the dialog is confirmed; Cancel leaves the cell
            // unchanged.
            if (colorDialog4Grid.ShowDialog() == DialogResult.OK)
            {
               dataGridViewColorSelect[e.ColumnIndex, e.RowIndex].Tag = colorDialog4Grid.Color;
               colorCell(dataGridViewColorSelect.Rows[e.RowIndex].Cells[e.ColumnIndex], colorDialog4Grid.Color);
            }
         }
         else if (dataGridViewColorSelect.Columns[e.ColumnIndex].Name == DELETE_COLUMNNAME)
         {
            // The grid's uncommitted new row cannot be removed, so its Delete button does nothing.
            if (!dataGridViewColorSelect.Rows[e.RowIndex].IsNewRow)
               dataGridViewColorSelect.Rows.Remove(dataGridViewColorSelect.Rows[e.RowIndex]);
         }
      }

      /// <summary>
      /// Setting back, fore and both selection colors to the same value shows the cell as a solid
      /// block that keeps its color when selected.
      /// </summary>
      protected void colorCell(DataGridViewCell cell2color, Color color)
      {
         cell2color.Style.BackColor = color;
         cell2color.Style.ForeColor = color;
         cell2color.Style.SelectionBackColor = color;
         cell2color.Style.SelectionForeColor = color;
      }

      /// <summary>
      /// Setting DialogResult closes the modal form after this handler returns. The old rules are
      /// cleared first, so if no row qualifies, ColorCells ends up null rather than an empty array.
      /// </summary>
      private void buttonOK_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         grid_settings.ColorCells = null;
         if (dataGridViewColorSelect.RowCount == 0)
            return;
         List<ColorCellInfo> list = new List<ColorCellInfo>();

         foreach (DataGridViewRow row in dataGridViewColorSelect.Rows)
         {
            // Forget about empty rows
            if (row.Cells[COLUMN_COLUMNNAME].Value == null)
               continue;


            // The combo's ValueMember is "Name", so Value is the column name, while FormattedValue
            // is the displayed Caption.
            string cn = row.Cells[COLUMN_COLUMNNAME].Value.ToString();
            string caption = row.Cells[COLUMN_COLUMNNAME].FormattedValue.ToString();
            string op = string.Empty;
            if (row.Cells[OPERATOR_COLUMNNAME].Value != null)
               op = row.Cells[OPERATOR_COLUMNNAME].Value.ToString();
            // A row whose color was never chosen gets the empty Color, ARGB 0.
            Color color = new Color();
            if (row.Cells[COLOR_COLUMNNAME].Tag != null)
               color = (Color)row.Cells[COLOR_COLUMNNAME].Tag;
            string v = row.Cells[VALUE_COLUMNNAME].Value?.ToString();

            // Rows without a column or with a blank value are dropped. Example: a row with column
            // "Status" (caption "State"), operator ">=" and value "5" becomes
            // ColorCellInfo("Status", "5", greater_or_equal, color, true) with Caption "State".
            if (string.IsNullOrWhiteSpace(cn) || string.IsNullOrWhiteSpace(v))
            {
               continue;
            }

            // Any operator text that is missing or unknown, including an empty cell, maps to
            // equal.
            FDGridCompareOperators fdgco = FDGridCompareOperators.equal;
            switch (op)
            {
               case "=":
                  fdgco = FDGridCompareOperators.equal;
                  break;
               case "<":
                  fdgco = FDGridCompareOperators.less;
                  break;
               case ">":
                  fdgco = FDGridCompareOperators.greater;
                  break;

               case "<=":
                  fdgco = FDGridCompareOperators.les_or_equal;
                  break;
               case ">=":
                  fdgco = FDGridCompareOperators.greater_or_equal;
                  break;
               case "!=":
                  fdgco = FDGridCompareOperators.not_equal;
                  break;
               case "like":
                  fdgco = FDGridCompareOperators.like;
                  break;
               default:
                  fdgco = FDGridCompareOperators.equal;
                  break;
            }

            ColorCellInfo cci = new ColorCellInfo(cn, v, fdgco, color, true);
            cci.Caption = caption;
            list.Add(cci);
         }
         if(list.Count > 0)
            grid_settings.ColorCells = list.ToArray();
      }

      /// <summary>
      /// The window title comes from the resource key; if the lookup throws, the title from
      /// InitializeComponent stays. Each grid column is then localized under its column-name
      /// constant.
      /// </summary>
      protected override void doLocalize(LocalizeParameters localizeParameters)
      {
         global::BELLERIA.Common.FDComponentResourceManager resources = new global::BELLERIA.Common.FDComponentResourceManager(global::BELLERIA.Resources.FD.GUI.Win.Common.FDGrid.Resource.ResourceManager);
         if (localizeParameters.LocalizeInterface)
         {
            try
            {
               this.Text = resources.ResourceManager.GetString("FDGridColorDialog.Text");
            }
            catch
            {
            }
            resources.ApplyResources(Column, COLUMN_COLUMNNAME);
            resources.ApplyResources(Operator, OPERATOR_COLUMNNAME);
            resources.ApplyResources(Value, VALUE_COLUMNNAME);
            resources.ApplyResources(Color, COLOR_COLUMNNAME);
            resources.ApplyResources(Delete, DELETE_COLUMNNAME);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout. The column Name values here match the *_COLUMNNAME constants, and the
      /// Columns[...] and Cells[...] lookups elsewhere depend on that.
      /// </summary>
      private void InitializeComponent()
      {
         this.colorDialog4Grid = new ColorDialog();
         this.dataGridViewColorSelect = new DataGridView();
         this.Column = new DataGridViewComboBoxColumn();
         this.Operator = new DataGridViewComboBoxColumn();
         this.Value = new DataGridViewComboBoxColumn();
         this.Color = new DataGridViewButtonColumn();
         this.Delete = new DataGridViewButtonColumn();
         this.buttonOK = new Button();
         ((ISupportInitialize)(this.dataGridViewColorSelect)).BeginInit();
         this.SuspendLayout();
         // 
         // dataGridViewColorSelect
         // 
         this.dataGridViewColorSelect.AllowUserToOrderColumns = true;
         this.dataGridViewColorSelect.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
         this.dataGridViewColorSelect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridViewColorSelect.Columns.AddRange(new DataGridViewColumn[] {
            this.Column,
            this.Operator,
            this.Value,
            this.Color,
            this.Delete});
         this.dataGridViewColorSelect.Location = new Point(13, 13);
         this.dataGridViewColorSelect.Name = "dataGridViewColorSelect";
         this.dataGridViewColorSelect.Size = new Size(802, 179);
         this.dataGridViewColorSelect.TabIndex = 0;
         this.dataGridViewColorSelect.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridViewColorSelect_CellBeginEdit);
         this.dataGridViewColorSelect.CellClick += new DataGridViewCellEventHandler(this.dataGridViewColorSelect_CellClick);
         // 
         // Column
         // 
         this.Column.HeaderText = "Column";
         this.Column.Name = "Column";
         this.Column.Resizable = DataGridViewTriState.True;
         this.Column.SortMode = DataGridViewColumnSortMode.Automatic;
         this.Column.Width = 250;
         // 
         // Operator
         // 
         this.Operator.HeaderText = "Operator";
         this.Operator.Name = "Operator";
         this.Operator.Width = 60;
         // 
         // Value
         // 
         this.Value.HeaderText = "Value";
         this.Value.MaxDropDownItems = 100;
         this.Value.Name = "Value";
         this.Value.Width = 300;
         // 
         // Color
         // 
         this.Color.FlatStyle = FlatStyle.Popup;
         this.Color.HeaderText = "Color";
         this.Color.Name = "Color";
         this.Color.Width = 75;
         // 
         // Delete
         // 
         this.Delete.HeaderText = "";
         this.Delete.Name = "Delete";
         this.Delete.Width = 50;
         // 
         // buttonOK
         // 
         this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.buttonOK.Location = new Point(739, 199);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new Size(75, 23);
         this.buttonOK.TabIndex = 1;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
         // 
         // FDGridColorDialog
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(827, 226);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.dataGridViewColorSelect);
         this.Name = "FDGridColorDialog";
         this.ShowIcon = false;
         this.Text = "FDGridColorDialog";
         this.Load += new EventHandler(this.FDGridColorDialog_Load);
         ((ISupportInitialize)(this.dataGridViewColorSelect)).EndInit();
         this.ResumeLayout(false);
      }
   }
}
