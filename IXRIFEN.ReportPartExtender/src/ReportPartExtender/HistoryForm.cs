/*
 * Shows the change history of one report cell in a dockable panel and can export that history to a
 * spreadsheet. The host calls InitCell with the cell and the report context, and these are kept in
 * fields. The refresh button reuses them to rebuild the history through OnceCellHistory. Refresh
 * stores both a text form and a structured form on the cell, so the export button can reuse the
 * structured entries. Export runs a refresh itself when nothing is cached, then writes a header
 * row, one row per entry and a closing total row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using BELLERIA.BLL.Objects.RALDEVIK;
using IXRIFEN.Report.Helper;
using BELLERIA.JSON;
using IXRIFEN.BLL.GridHelpers;

namespace IXRIFEN.ReportPartExtender
{
    public class HistoryForm : DockContent
    {
        private System.Windows.Forms.TextBox textBoxHistory;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonExcelExport;

        /// <summary>
        /// Set by InitCell, and both button handlers do nothing while it is null. Refresh writes
        /// its results into this cell's LastHistory and LastHistoryEx.
        /// </summary>
        public JCellTag ActiveCell = null;

        /// <summary>
        /// Context captured by InitCell and passed unchanged to OnceCellHistory on every refresh,
        /// so InitCell must run before the buttons can produce anything.
        /// </summary>
        private DataReadHelper DataReadHelper = null;
        private Document Report = null;
        private JsonableElement JSON_Data = null;
        private JsonableElement JSON_Struct = null;
        private JsonableElement JSON_Rules = null;
        private JsonableElement JSON_Methodic = null;
        private String ReportCode = String.Empty;

        private System.ComponentModel.IContainer components = null;

        public HistoryForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = IXRIFEN.Resources.FD.GUI.Defaults.Resource.RefreshIcon_ico;
                buttonRefresh.BackgroundImage = (Bitmap)IXRIFEN.Resources.FD.GUI.Defaults.Resource.RefreshIcon_ico.ToBitmap();
                buttonExcelExport.BackgroundImage = (Bitmap)IXRIFEN.Resources.FD.GUI.Defaults.Resource.excelexporticon_ico.ToBitmap();
            }
        }
        public void InitCell(JCellTag cell, Document report, DataReadHelper dataReadHelper,
            JsonableElement inJSON_Data, JsonableElement inJSON_Struct, JsonableElement inJSON_Rules, JsonableElement inJSON_Methodic, String reportCode)
        {
            ReportCode = reportCode;
            JSON_Data = inJSON_Data;
            JSON_Struct = inJSON_Struct;
            JSON_Rules = inJSON_Rules;
            JSON_Methodic = inJSON_Methodic;

            DataReadHelper = dataReadHelper;
            ActiveCell = cell;
            this.Report = report;

            // A missing or whitespace-only cached history leaves the box hidden rather than
            // showing an empty area; the text is copied in either case.
            if (!String.IsNullOrWhiteSpace(cell.LastHistory))
            {
                textBoxHistory.Text = cell.LastHistory;
                textBoxHistory.Visible = true;
            }
            else
            {
                textBoxHistory.Text = cell.LastHistory;
                textBoxHistory.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the history for the active cell from its piece, table, row and header codes
        /// plus the report code stored by InitCell.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (ActiveCell != null)
            {
                IXRIFENCellItem item = new IXRIFENCellItem();
                item.ReportCode = ReportCode;
                item.PieceCode = ActiveCell.PieceCode;
                item.TableCode = ActiveCell.TableCode;
                item.RowCode = ActiveCell.RowCode;
                item.HeaderCode = ActiveCell.HeaderCode;

                var loh = OnceCellHistory.GetCellHistoryEx(Report, DataReadHelper,  JSON_Data,  JSON_Struct,  JSON_Rules,  JSON_Methodic, item);

                // When no history comes back, the box is shown empty but the cell's cached values
                // are left untouched, so an earlier LastHistoryEx can still be exported.
                if (loh == null)
                {
                    textBoxHistory.Text = String.Empty;
                    textBoxHistory.Visible = true;
                }
                else
                {
                    // Caches both forms on the cell: the string for display, including when this
                    // cell is passed to InitCell again, and the structured tuple for export.
                    var sh = OnceCellHistory.CellHistoryExToString(Report, loh,  JSON_Methodic);
                    ActiveCell.LastHistory = sh;
                    ActiveCell.LastHistoryEx = loh;
                    textBoxHistory.Text = sh;
                    textBoxHistory.Visible = true;
                }
            }
        }

        private void buttonExcelExport_Click(object sender, EventArgs e)
        {
            if (ActiveCell == null) return;
            // With nothing cached, a refresh runs first; if there are still no entries, the export
            // stops before any dialog appears.
            if (ActiveCell.LastHistoryEx == null) buttonRefresh_Click(this, EventArgs.Empty);
            if (ActiveCell.LastHistoryEx == null || ActiveCell.LastHistoryEx.Item2 == null || ActiveCell.LastHistoryEx.Item2.Count == 0) return;

            String fileName = String.Empty;
            // Any exception while asking for a file name shows the shared Excel error and aborts,
            // while cancelling the dialog simply returns.
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "xls";
                sfd.Filter = "Excel files (*.xls)|*.xls";
                if (sfd.ShowDialog() != DialogResult.OK) return;
                fileName = sfd.FileName;
                sfd.Dispose();
                sfd = null;

            }
            catch
            {
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError);
                return;
            }

            NPOI.SS.UserModel.ICellStyle tableHeaderStyle = null;
            NPOI.SS.UserModel.ICellStyle cellStyleDBSubType1 = null;
            NPOI.SS.UserModel.ICellStyle cellStyleDBSubType2 = null;
            NPOI.SS.UserModel.ICellStyle cellStyleDBSubType3 = null;
            NPOI.SS.UserModel.ICellStyle cellStyleDBSubType4 = null;

            NPOI.SS.UserModel.IWorkbook wb = null;
            try
            {
                // The workbook is obtained for the chosen file name, and a failure here aborts
                // with the same message.
                wb = NPOIExcelXLSXHelper.GetWorkBook(fileName);
            }
            catch
            {
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError);
                return;
            }
            NPOI.SS.UserModel.ISheet sheet1 = NPOIExcelXLSXHelper.GetNewWorkSheet(wb);
            sheet1.PrintSetup.PaperSize = (Int16)NPOI.SS.UserModel.PaperSize.A4;
            sheet1.FitToPage = false;

            cellStyleDBSubType3 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true);
            cellStyleDBSubType3.WrapText = false;
            cellStyleDBSubType3.ShrinkToFit = false;
            cellStyleDBSubType3.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;


            // Header style wraps text and centers it both ways, for the two column titles written
            // in the first row.
            tableHeaderStyle = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true, true);
            tableHeaderStyle.WrapText = true;
            tableHeaderStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            tableHeaderStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;


            // Style used for every entry row and for the total row.
            cellStyleDBSubType4 = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true, true);
            cellStyleDBSubType4.WrapText = false;
            cellStyleDBSubType4.ShrinkToFit = false; ;



            NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, 1, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.DATA_DRAROLIO, tableHeaderStyle);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, 1, 2, IXRIFEN.Resources.IXRIFEN.Strings.Resource.DATA_VALUE, tableHeaderStyle);



            // Entries start below the header row. Each entry's Item1 goes to the first column and
            // its nullable Item2 to the second, written as a null string when absent. With three
            // entries, rows 2 to 4 are filled and listIndex ends at 5, the total row.
            Int32 listIndex = 2;
            foreach (var h in ActiveCell.LastHistoryEx.Item2)
            {
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, listIndex, 1, h.Item1, cellStyleDBSubType4);
                if (h.Item2.HasValue)
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, listIndex, 2, h.Item2.Value, cellStyleDBSubType4);
                }
                else
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, listIndex, 2, (String)null, cellStyleDBSubType4);

                }
                listIndex++;
            }

                    // The total label is the resource format filled with an empty argument. Its
                    // value cell is written only when Item1 of the cached history holds a value.
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, listIndex, 1, String.Format(IXRIFEN.Resources.IXRIFEN.Strings.Resource.IXRIFEN_SUBREPORT_FULL_SUM, String.Empty), cellStyleDBSubType4);

            if (ActiveCell.LastHistoryEx.Item1.HasValue)
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet1, listIndex, 2, ActiveCell.LastHistoryEx.Item1.Value, cellStyleDBSubType4);
                }
        

            // AutoSizeColumn takes zero-based indexes, so these size the two columns that were
            // written.
            sheet1.AutoSizeColumn(0);
            sheet1.AutoSizeColumn(1);

            try
            {
                // After saving, the file is opened through the shell with its default program; a
                // failure in either step shows the error message.
                NPOIExcelXLSXHelper.SaveWorkBook(wb, fileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError);
            }
        }

        /// <summary>
        /// Releases designer components before the base docking content is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The disabled multiline text box fills the space below the top panel and starts hidden;
        /// InitCell or a refresh decides whether it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryForm));
            this.textBoxHistory = new System.Windows.Forms.TextBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonExcelExport = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxHistory
            // 
            this.textBoxHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHistory.Enabled = false;
            this.textBoxHistory.Location = new System.Drawing.Point(0, 52);
            this.textBoxHistory.Multiline = true;
            this.textBoxHistory.Name = "textBoxHistory";
            this.textBoxHistory.Size = new System.Drawing.Size(301, 184);
            this.textBoxHistory.TabIndex = 0;
            this.textBoxHistory.Visible = false;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.BackgroundImage")));
            this.buttonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRefresh.Location = new System.Drawing.Point(0, 0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(244, 53);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonExcelExport);
            this.panelTop.Controls.Add(this.buttonRefresh);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(301, 52);
            this.panelTop.TabIndex = 4;
            // 
            // buttonExcelExport
            // 
            this.buttonExcelExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExcelExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonExcelExport.BackgroundImage")));
            this.buttonExcelExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonExcelExport.Location = new System.Drawing.Point(243, 0);
            this.buttonExcelExport.Name = "buttonExcelExport";
            this.buttonExcelExport.Size = new System.Drawing.Size(55, 53);
            this.buttonExcelExport.TabIndex = 4;
            this.buttonExcelExport.UseVisualStyleBackColor = true;
            this.buttonExcelExport.Click += new System.EventHandler(this.buttonExcelExport_Click);
            // 
            // HistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 236);
            this.Controls.Add(this.textBoxHistory);
            this.Controls.Add(this.panelTop);
            this.Name = "HistoryForm";
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
