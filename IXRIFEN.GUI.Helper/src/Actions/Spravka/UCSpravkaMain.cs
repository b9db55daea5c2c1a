/*
 * A user control with four choosers that depend on each other in turn. The first picks a table of
 * the report template, the second a single row or header of that table, chosen by radio buttons,
 * and the last a multi-select list of details of the opposite kind. Choosing a row lists headers
 * as details, and choosing a header lists rows. The public fields work both ways: the host sets
 * them before Init and reads them back afterwards, and the event handlers keep them matched to the
 * choosers. The inLoad flag stops the reset logic while Init restores a saved selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IXRIFEN.Report.Helper;

using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;

namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
    public partial class UCSpravkaMain : UserControl
    {
        public IGUIManager GUIManager = null;
        public IDocumentManager Manager = null;

        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;

        public BELLERIA.BLL.Document.IRowInfo SelectedTableInfo = null;
        public BELLERIA.BLL.Document.IRowInfo SelectedRowInfo = null;
        public BELLERIA.BLL.Document.IRowInfo SelectedHeaderInfo = null;
        public List<IRowInfo> Details = null;
        /// <summary>
        /// Records which kind of list the details chooser currently shows: row, header or none.
        /// </summary>
        public init_details initDetails = init_details.none;


        /// <summary>
        /// True only while Init runs, so the table and radio handlers do not discard the values
        /// being restored.
        /// </summary>
        protected bool inLoad = false;

        public UCSpravkaMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the table first, then the row, header and details, because every later chooser
        /// is filtered by SelectedTableInfo.ID.
        /// </summary>
        public void Init()
        {
            inLoad = true;

            //Строки по шаблону
            guiRowChooseTable.Clear();
            guiRowChooseRow.Clear();
            guiRowChooseHeader.Clear();
            guiRowChooseDetails.Clear();
            // Only tables belonging to the current template are offered.
            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, report_template.DocumentID);
            guiRowChooseTable.MultiSelect = false;
            guiRowChooseTable.Init(GUIManager,
                "PRIVONEX", "LORRANIA_REPORT_TABLE", filter);
            guiRowChooseTable.OnSelect += new EventHandler(GuiRowChooseTable_OnSelect);
            guiRowChooseTable.Enabled = true;

            if (SelectedTableInfo != null)
            {
                guiRowChooseTable.SetOneRow(SelectedTableInfo);
                InitRowHeadersByTable();
            }

            if (SelectedRowInfo != null)
            {
                guiRowChooseRow.SetOneRow(SelectedRowInfo);
            }

            if (SelectedHeaderInfo != null)
            {
                guiRowChooseHeader.SetOneRow(SelectedHeaderInfo);
            }

            // An empty or null list restores nothing. If the table is set and initDetails is none,
            // DoInitDetails falls into its header branch, so headers are listed.
            if (Details != null && Details.Count > 0)
            {
                DoInitDetails(initDetails);
                guiRowChooseDetails.SetManyRow(Details);
            }

            inLoad = false;
        }

        /// <summary>
        /// With no table, the kind becomes none and the chooser is left as it was. The value row
        /// lists the table's rows, and any other value, none included, lists its headers.
        /// </summary>
        private void DoInitDetails(init_details type_to_init)
        {
            if (SelectedTableInfo == null)
            {
                initDetails = init_details.none;
            }
            else if (type_to_init == init_details.row)
            {
                IFDFilter filter = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);

                guiRowChooseDetails.MultiSelect = true;
                guiRowChooseDetails.Init(GUIManager,
                    "PRIVONEX", "LORRANIA_REPORT_TABLE_ROW", filter);
                guiRowChooseDetails.OnSelect += new EventHandler(GuiRowChooseDetails_OnSelect);
                guiRowChooseDetails.Enabled = true;
                initDetails = init_details.row;
            }
            else
            {
                IFDFilter filter = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);
                // Details of header kind are limited to headers whose HeaderType_ID equals 0, the
                // same condition the header chooser uses.
                filter.AddFilter("HeaderType_ID", FDFilter_operand.equal, 0);

                guiRowChooseDetails.MultiSelect = true;
                guiRowChooseDetails.Init(GUIManager,
                    "PRIVONEX", "LORRANIA_REPORT_TABLE_HEADER", filter);
                guiRowChooseDetails.OnSelect += new EventHandler(GuiRowChooseDetails_OnSelect);
                guiRowChooseDetails.Enabled = true;
                initDetails = init_details.header;
            }
        }

        /// <summary>
        /// Outside Init, a new table invalidates the row, header and details. Clear empties the
        /// Details list object itself, so every other holder of that reference also sees it empty.
        /// </summary>
        private void GuiRowChooseTable_OnSelect(object sender, EventArgs e)
        {
            if (!inLoad)
            {
                SelectedTableInfo = guiRowChooseTable.SelectedRows[0];

                //обнулить
                guiRowChooseRow.Clear();
                guiRowChooseHeader.Clear();
                guiRowChooseDetails.Clear();
                SelectedRowInfo = null;
                SelectedHeaderInfo = null;
                if (Details != null)
                {
                    Details.Clear();
                    Details = null;
                }
            }
            InitRowHeadersByTable();
        }

        /// <summary>
        /// Both the row chooser and the header chooser are filtered on Row_ParentRowID equal to the
        /// table ID. Only the one that matches the checked radio button is enabled.
        /// </summary>
        private void InitRowHeadersByTable()
        {
            IFDFilter filter = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);
            guiRowChooseRow.MultiSelect = false;
            guiRowChooseRow.Init(GUIManager,
                "PRIVONEX", "LORRANIA_REPORT_TABLE_ROW", filter);
            guiRowChooseRow.OnSelect += new EventHandler(GuiRowChooseRow_OnSelect);
            guiRowChooseRow.Enabled = !radioButtonHeaders.Checked;

            // The filter is copied so that the header condition is not added to the filter the row
            // chooser already holds.
            filter = filter.Copy();
            filter.AddFilter("HeaderType_ID", FDFilter_operand.equal, 0);
            guiRowChooseHeader.MultiSelect = false;
            guiRowChooseHeader.Init(GUIManager,
                "PRIVONEX", "LORRANIA_REPORT_TABLE_HEADER", filter);
            guiRowChooseHeader.OnSelect += new EventHandler(GuiRowChooseHeader_OnSelect);
            guiRowChooseHeader.Enabled = radioButtonHeaders.Checked;
        }

        /// <summary>
        /// A header picks rows as its details, so any earlier detail selection is dropped first.
        /// </summary>
        private void GuiRowChooseHeader_OnSelect(object sender, EventArgs e)
        {
            if (Details != null)
            {
                Details.Clear();
                Details = null;
            }
            this.SelectedHeaderInfo = guiRowChooseHeader.SelectedRows[0];
            DoInitDetails(init_details.row);
        }

        /// <summary>
        /// A row picks headers as its details, the opposite of the header handler.
        /// </summary>
        private void GuiRowChooseRow_OnSelect(object sender, EventArgs e)
        {
            if (Details != null)
            {
                Details.Clear();
                Details = null;
            }
            this.SelectedRowInfo = guiRowChooseRow.SelectedRows[0];
            DoInitDetails(init_details.header);
        }

        /// <summary>
        /// Details is rebuilt from every row currently selected, replacing the earlier contents
        /// instead of adding to them.
        /// </summary>
        private void GuiRowChooseDetails_OnSelect(object sender, EventArgs e)
        {
            if (Details == null)
            {
                Details = new List<IRowInfo>();
            }
            else
            {
                Details.Clear();
            }

            Details.AddRange(guiRowChooseDetails.SelectedRows);
        }

        private void radioButtonHeaders_CheckedChanged(object sender, EventArgs e)
        {
            radioChanged();
        }

        private void radioButtonRows_CheckedChanged(object sender, EventArgs e)
        {
            radioChanged();
        }

        /// <summary>
        /// A switch fires CheckedChanged on both buttons. The details chooser is re-initialised
        /// only when its kind differs. For example, with Headers checked and initDetails equal to
        /// header, it switches to rows, and the second call then only clears and toggles.
        /// </summary>
        private void radioChanged()
        {
            if (inLoad) return;

            if (Details != null)
            {
                Details.Clear();
                Details = null;
            }

            if (radioButtonHeaders.Checked)
            {
                guiRowChooseHeader.Enabled = true;
                guiRowChooseRow.Enabled = false;
                if(initDetails != init_details.row)
                {
                    DoInitDetails(init_details.row);
                }
            }
            else
            {
                guiRowChooseHeader.Enabled = false;
                guiRowChooseRow.Enabled = true;
                if(initDetails != init_details.header)
                {
                    DoInitDetails(init_details.header);
                }
            }
        }
    }

}
