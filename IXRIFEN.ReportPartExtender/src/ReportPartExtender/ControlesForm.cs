/*
 * Shows one report's formula controls as a docked panel. It parses them from JSON, keeps those
 * matching ControlesType and DRAROLIOCode, runs each check, and marks it pass, fail or no data in
 * its own grid. Affected cells can also be painted in the report table grids registered in
 * tables_grids. The check button loads once and then enables Refresh, which re-runs every control.
 * While the toggle is on, selecting a row re-runs that one control and highlights its cells.
 * LastRCI records which control's highlight must be reset before the next one. Export writes the
 * results to an .xls file.
 */
using IXRIFEN.BLL.GridHelpers;
using BELLERIA.BLL.Objects.RALDEVIK;
using IXRIFEN.GUI.Helper.Common;
using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.ControleProcessor;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;


namespace IXRIFEN.ReportPartExtender
{
  public partial class ControlesForm : DockContent
  {

    /// <summary>
    /// The setter also sets the panel caption: 1 gives the federal caption, and any other value
    /// gives the regional one.
    /// </summary>
    public int ControlesType
    {
      get { return controlesType_; }
      set
      {
        controlesType_ = value;
        if (controlesType_ == 1) this.Text = "Федеральные контроли";
        else this.Text = "Региональные контроли";
      }
    }
    /// <summary>
    /// Passed with each control to StaticHelpers.IsThisControleForDRAROLIOCode to decide whether
    /// that control is shown.
    /// </summary>
    public string DRAROLIOCode { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to 1. The export also casts it to the controls-type enum.
    /// </summary>
    private int controlesType_ = 1;
    /// <summary>
    /// Handed to every ReportControleItemGui as a JsonableElement, so it is the data the checks
    /// read.
    /// </summary>
    public BELLERIA.JSON.IFDJsonable json_data = null;
    /// <summary>
    /// Parsed from row_ on first load when it is null, then cached.
    /// </summary>
    public BELLERIA.JSON.IFDJsonable json_controles = null;
    public DataReadHelper DataReadHelper = null;

    /// <summary>
    /// Must be set when json_controles is null, because LoadControles reads JSONControles from it.
    /// </summary>
    public RALDEVIK_DATA row_ = null;
    public RALDEVIK_INFO info_row_ = null;
    public GridCollor GridCollors = new GridCollor();
    public GridNotes GridNotes = new GridNotes();
    public GridNormColor GridNormColors = new GridNormColor();
    public int Month = -1;
    public int Quarter = -1;
    public int Year = -1;

    public string ReportCode = string.Empty;

    /// <summary>
    /// Control whose cells are currently highlighted. Its cells are reset to default colors before
    /// another control is highlighted.
    /// </summary>
    protected ReportControleItemGui LastRCI = null;

    /// <summary>
    /// Keys must equal the table codes in a control's AffectedCells. Tables missing here are
    /// skipped silently.
    /// </summary>
    public Dictionary<string, DataGridView> tables_grids = new Dictionary<string, DataGridView>();
    /// <summary>
    /// Same objects as the row Tags, in the order the rows were added.
    /// </summary>
    public List<ReportControleItemGui> ResultedControles = new List<ReportControleItemGui>();
    /// <summary>
    /// Keeps SelectionChanged and Enter from running checks before any rows exist.
    /// </summary>
    public bool ControlesLoaded = false;

    public ControlesForm()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        // Outside design mode, the designer images are replaced with icons and tooltips are
        // attached.
        buttonCheck.Image = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.CellRuleControlEdit_ico.ToBitmap();
        buttonRefresh.Image = IXRIFEN.Resources.FD.GUI.Defaults.Resource.RefreshIcon_ico.ToBitmap();
        checkBoxColorOne.Image = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPReAddressExcel.ToBitmap();
        buttonExcelExport.BackgroundImage = IXRIFEN.Resources.FD.GUI.Defaults.Resource.excelexporticon_ico.ToBitmap();
        buttonExcelExport.BackgroundImageLayout = ImageLayout.Zoom;


        toolTip1.SetToolTip(buttonCheck, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipLoadControles);
        toolTip1.SetToolTip(buttonRefresh, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipRefreshControles);
        toolTip1.SetToolTip(checkBoxColorOne, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipShowControlesInTables);
        toolTip1.SetToolTip(buttonExcelExport, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipExcelExport);

        CloseButtonVisible = false;
      }
      
    }

    /// <summary>
    /// Adds the grid columns, then one row per matching control, running each control once. It
    /// colors the rows afterwards.
    /// </summary>
    private void LoadControles()
    {

      if (json_controles == null)
      {

        // Elements are keyed by their "Code" property.
        json_controles = BELLERIA.JSON.JSONHelper.ParseJSON(row_.JSONControles, "Code");
      }
      // On a failed parse, it returns before adding columns. The caller still enables Refresh,
      // which then finds no rows.
      if (json_controles == null) return;

      Cursor tmp = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;


      // Columns are created here, so a second call would duplicate them. buttonCheck disables
      // itself to prevent that.
      dataGridViewControles.Columns.Add("isOK", "Пройден");
      dataGridViewControles.Columns[0].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleCenter;
      dataGridViewControles.Columns[0].Width = 100;
      dataGridViewControles.Columns.Add("controle", "Контроль");

      // Leaves 160 pixels for the status column and margin. For example, a client width of 766
      // gives 606, and any width below 360 hits the 200 floor.
      int ctr_width = dataGridViewControles.ClientSize.Width - 10 - 150;
      if (ctr_width < 200) ctr_width = 200;
      dataGridViewControles.Columns[1].Width = ctr_width;


      foreach (BELLERIA.JSON.JsonableElement q in
                    (json_controles as BELLERIA.JSON.JsonableElement)
                    .CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"]
                    .Items)
      {
        BELLERIA.JSON.JsonableElement c = q;

        // The unboxing cast needs Value to hold a boxed int; any other boxed type throws
        // InvalidCastException.
        if (ControlesType == (int)c.PropertiesDictionary["Type"].Value)
        {
          bool act = StaticHelpers.IsThisControleForDRAROLIOCode(DRAROLIOCode, c);
          if (act)
          {
            ReportControleItemGui rci = new ReportControleItemGui(DataReadHelper, json_data as BELLERIA.JSON.JsonableElement, c);

            // The row and the control are linked both ways, through ApplayedToRow and Tag, so
            // handlers can go from either side to the other.
            DataGridViewRow dgvr = dataGridViewControles.Rows[dataGridViewControles.Rows.Add()];
            rci.ApplayedToRow = dgvr;
            dgvr.Cells[1].Value = rci.Comment;
            dgvr.Tag = rci;

            // The return value is not used. SetControlesColor reads LastCheckStatus instead.
            ReportControleItem.controleResult controleresult = rci.IsControleOK();
            ResultedControles.Add(rci);
          }
        }
      }

      SetControlesColor(ResultedControles);
      ControlesLoaded = true;
      Cursor.Current = tmp;
    }

    /// <summary>
    /// Makes three passes so that shared table cells end in the strongest color. No-data and 999
    /// come first, then success, then failure, so red overwrites green and green overwrites aqua.
    /// Table cells are painted only while the toggle is off. NONINIT matches no pass, so those rows
    /// keep their current style.
    /// </summary>
    private void SetControlesColor(List<ReportControleItemGui> resultedControles)
    {
      foreach (ReportControleItemGui i in resultedControles)
      {
        if (i.LastCheckStatus == ReportControleItem.controleResult.NoData
            || ((int)i.LastCheckStatus) == 999)
        {
          setDGVRData(i, i.ApplayedToRow, i.LastCheckStatus, !checkBoxColorOne.Checked);
        }
      }

      foreach (ReportControleItemGui i in resultedControles)
      {
        if (i.LastCheckStatus == ReportControleItem.controleResult.Succed
            ||
            i.LastCheckStatus == ReportControleItem.controleResult.OK)
        {
          setDGVRData(i, i.ApplayedToRow, i.LastCheckStatus, !checkBoxColorOne.Checked);
        }
      }
      foreach (ReportControleItemGui i in resultedControles)
      {
        if (i.LastCheckStatus == ReportControleItem.controleResult.Failed)
        {
          setDGVRData(i, i.ApplayedToRow, i.LastCheckStatus, !checkBoxColorOne.Checked);
        }
      }


    }

    private void ClearControlesColor(List<ReportControleItemGui> resultedControles)
    {
      foreach (ReportControleItemGui i in resultedControles)
      {
        ColorCells(i, Color.Green, true);
      }
    }

    /// <summary>
    /// Sets the row's status mark in column 0 and its color in column 1. When color_greed is true,
    /// it also paints the control's affected table cells. Statuses without a case leave the row
    /// unchanged.
    /// </summary>
    private void setDGVRData(ReportControleItem rci, DataGridViewRow dgrv, ReportControleItem.controleResult res, bool color_greed = false)
    {
      switch (res)
      {
        case ReportControleItem.controleResult.Failed:
          dgrv.Cells[1].Style.BackColor = Color.Red;
          dgrv.Cells[0].Value = "X";
          if(color_greed) ColorCells(rci, Color.Red, false);
          break;
        case ReportControleItem.controleResult.NoData:
        case ReportControleItem.controleResult.NONINIT:
          dgrv.Cells[1].Style.BackColor = Color.LightYellow;
          if(color_greed) ColorCells(rci, Color.Aqua, false);
          dgrv.Cells[0].Value = "";
          break;
        case ReportControleItem.controleResult.OK:
        case ReportControleItem.controleResult.Succed:
          dgrv.Cells[1].Style.BackColor = Color.Green;
          if(color_greed) ColorCells(rci, Color.Green, false);
          dgrv.Cells[0].Value = "V";
          break;

      }

    }

    /// <summary>
    /// Visits every cell of each affected table grid. A cell matches when its JCellTag key
    /// "RowCode:HeaderCode" is in the control's set for that table; for example, row 010 and header
    /// 3 give "010:3". With clear set, the color argument is ignored and the cell returns to its
    /// tag's DefaultCellColor, or else to its column's default back color.
    /// </summary>
    protected void ColorCells(ReportControleItem rci, Color color, bool clear)
    {
      foreach (string tablecode in rci.AffectedCells.Keys)
      {
        if (tables_grids.ContainsKey(tablecode))
        {
          DataGridView dgv = tables_grids[tablecode];

          foreach (DataGridViewRow dgvr in dgv.Rows)
          {
            foreach (DataGridViewCell dgvc in dgvr.Cells)
            {
              if (dgvc.Tag != null && dgvc.Tag is JCellTag)
              {
                if (rci.AffectedCells[tablecode].ContainsKey((dgvc.Tag as JCellTag).RowCode + ":" + (dgvc.Tag as JCellTag).HeaderCode))
                {
                  if (clear)
                  {
                    if ((dgvc.Tag as JCellTag).DefaultCellColor.HasValue &&
                        (dgvc.Tag as JCellTag).DefaultCellColor.HasValue)
                    {
                      dgvc.Style.BackColor = (dgvc.Tag as JCellTag).DefaultCellColor.Value;
                    }
                    else
                      dgvc.Style.BackColor = dgv.Columns[dgvc.ColumnIndex].DefaultCellStyle.BackColor;
                  }
                  else
                    dgvc.Style.BackColor = color;
                }
              }

            }
          }
        }
      }
    }

    private void buttonCheck_Click(object sender, EventArgs e)
    {
      // Loading runs once per form; after that, only Refresh re-runs the checks.
      buttonCheck.Enabled = false;
      LoadControles();
      buttonRefresh.Enabled = true;

    }

    /// <summary>
    /// Resets the last highlight and re-runs every control. It notes whether any status changed,
    /// recolors the rows and restores the selection highlight. When a status changed, it re-sorts
    /// the grid so the rows return to sorted order.
    /// </summary>
    private void buttonRefresh_Click(object sender, EventArgs e)
    {
      Cursor tmp = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      bool full_reload = false;

      if (LastRCI != null)
      {
        ColorCells(LastRCI, Color.LightGray, true);
        LastRCI = null;
      }


      foreach (DataGridViewRow dgvr in dataGridViewControles.Rows)
      {
        // Rows are only created by LoadControles, which always sets the Tag.
        ReportControleItem rci = dgvr.Tag as ReportControleItem;
        ReportControleItem.controleResult pr = rci.LastCheckStatus;
        ReportControleItem.controleResult cr = rci.IsControleOK();
        if (pr != cr)
        {
          full_reload = true;
        }
      }

      SetControlesColor(ResultedControles);
      if (checkBoxColorOne.Checked)
        dataGridViewControles_SelectionChanged(this, new EventArgs());

      if (full_reload)
      {
        dataGridViewSortRefresh(dataGridViewControles);
      }

      Cursor.Current = tmp;


    }

    /// <summary>
    /// Re-checks the row of the first selected cell. It always highlights that control's cells,
    /// whatever the toggle state.
    /// </summary>
    private void checkAgainToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (dataGridViewControles.SelectedCells.Count > 0)
      {
        DataGridViewRow dgvr = dataGridViewControles.SelectedCells[0].OwningRow;
        ReportControleItemGui rci = dgvr.Tag as ReportControleItemGui;
        checkOneRule(rci, dgvr, true);
        LastRCI = rci;

      }
    }
    /// <summary>
    /// Resets the previous highlight, re-runs the control and restyles its row. When dgvr is null,
    /// it falls back to the row stored on the control. It leaves LastRCI null, so callers assign it
    /// afterwards.
    /// </summary>
    private void checkOneRule(ReportControleItemGui rci, DataGridViewRow dgvr, bool ColorGrid)
    {
      if (LastRCI != null)
      {
        ColorCells(LastRCI, Color.LightGray, true);
      }
      LastRCI = null;
      if(dgvr == null) dgvr = rci.ApplayedToRow;
      if (dgvr == null) return;

      ReportControleItem.controleResult pres = rci.LastCheckStatus;
      ReportControleItem.controleResult cres = rci.IsControleOK();
      setDGVRData(rci, dgvr, cres, ColorGrid);
    }

    /// <summary>
    /// With the toggle on, every selection change re-runs the selected control, which can be slow
    /// for heavy checks.
    /// </summary>
    private void dataGridViewControles_SelectionChanged(object sender, EventArgs e)
    {
      if (ControlesLoaded && checkBoxColorOne.Checked)
      {
        if (dataGridViewControles.SelectedCells != null
            && dataGridViewControles.SelectedCells.Count != 0)
        {

          DataGridViewRow dgvr = dataGridViewControles.SelectedCells[0].OwningRow;
          ReportControleItemGui rci = dgvr.Tag as ReportControleItemGui;
          checkOneRule(rci, dgvr, true);
          LastRCI = rci;
        }
      }
    }

    private void dataGridViewControles_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    private void dataGridViewControles_Enter(object sender, EventArgs e)
    {
      // Re-entering the grid restores the highlight for the current selection.
      dataGridViewControles_SelectionChanged(sender, e);
    }
    /// <summary>
    /// Remembers the sorted column and direction, refreshes the grid, then sorts the same way
    /// again. An unsorted grid is only refreshed.
    /// </summary>
    private void dataGridViewSortRefresh(DataGridView dgv)
    {
      int coll = -1;

      SortOrder so = SortOrder.None;

      if (dgv.SortedColumn == null)
      {
        coll = -1;
      }
      else
      {
        coll = dgv.SortedColumn.Index;
        so = dgv.SortOrder;
      }

      dgv.Refresh();

      if (coll != -1)
      {
        switch (so)
        {
          case SortOrder.Ascending:
            dgv.Sort(dgv.Columns[coll], ListSortDirection.Ascending);
            break;

          case SortOrder.Descending:
            dgv.Sort(dgv.Columns[coll], ListSortDirection.Descending);
            break;
          case SortOrder.None:
            break;
        }

      }
    }

    private void buttonExcelExport_Click(object sender, EventArgs e)
    {
      // With no results there is nothing to write, so no dialog is shown.
      if(ResultedControles == null || ResultedControles.Count == 0) return;

      SaveFileDialog dialog = new SaveFileDialog();
      dialog.DefaultExt = "xls";
      dialog.Filter = "Excel files (*.xls)|*.xls";
      dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
      if(dialog.ShowDialog() == DialogResult.OK)
      {
        Cursor tmp = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        ReportControlesResultUnloader ut = new ReportControlesResultUnloader();
        // The progress form is initialized with the unloader before the export starts.
        FormInformerClientMRPP fcm = new FormInformerClientMRPP();

        fcm.Init(ut, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS);
        fcm.Show();

        // List<T> is invariant, so the GUI items are copied into a list of the base type.
        List<ReportControleItem> rcis = new List<ReportControleItem>();
        foreach(ReportControleItemGui rci in ResultedControles)
        {
          rcis.Add(rci);
        }


          ut.UnloadControlesItem2Excel(info_row_,
                                       rcis,
                                       dialog.FileName,
                                       (BELLERIA.BLL.Objects.BRARELOR.enumIXRIFEN_CONTROLES_TYPE)controlesType_);

        fcm.Close();
        // Shell execution opens the new file in whatever application is associated with .xls.
        Process.Start(new ProcessStartInfo(dialog.FileName) { UseShellExecute = true});
        Cursor.Current = tmp;
      }
    }
  }
}
