/*
 * For PRIVONEX documents only, lets the user pick an Excel file and one of the document's report
 * table rows, then opens a settings form given the report info, that table and the file name. A
 * missing document, another document type or a cancelled picker ends the action early, and
 * cancelling the settings form closes the document.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using IXRIFEN.Excel;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.StatReportCheckDataLoader
{
    public class GUIDocumentCheckData : GUIDocumentActionBase
	{
		public GUIDocumentCheckData()
		{
			Name_ = Resources.IXRIFEN.StatReportCheckDataLoader.Resource.Name;
			Caption_ = Resources.IXRIFEN.StatReportCheckDataLoader.Resource.Caption;
		}
		public override Image GetIcon()
        {
            return Resources.IXRIFEN.ICONS.Resource.MRSControlDataLoader.ToBitmap();
        }

        public override void RunAction()
		{
			
			CloseEvent_ = false;
			if (document_ == null)
				return;
			if(document_.TypeName != "PRIVONEX")
				return;
			OpenFileDialog openFD = new OpenFileDialog();
			openFD.DefaultExt = "xls";
			openFD.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
			openFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			if (openFD.ShowDialog() != DialogResult.OK)
				return;

			// The cast relies on the TypeName check above, which allows only PRIVONEX
			// documents.
			BELLERIA.BLL.Objects.PRIVONEX.Document STAT = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
			BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX RptInfo = STAT.PRIVONEXCollection[0, true];
			LORRANIA_REPORT_TABLE RptTable = null;
			// Only report table rows whose DocumentID equals this document's are offered, and a
			// cancelled pick returns null.
			IRowInfo NodeSource = guimanager_.ShowRowReferenceDialog("PRIVONEX", "LORRANIA_REPORT_TABLE", FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, STAT.DocumentID));
			if (NodeSource == null)
				return;
			// Unfiltered rows are searched so the chosen ID is found in any piece; if nothing
			// matches, RptTable stays null and is passed to the form that way.
			foreach (RALDEVIK_PIECE piece in STAT.RALDEVIK_PIECECollection.UnfilteredRows)
			{
				foreach (LORRANIA_REPORT_TABLE tab in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
					if (tab.ID == NodeSource.ID)
					{
						RptTable = tab;
						break;
					}
				// The inner break leaves only the inner loop, so this check stops the outer one.
				if (RptTable != null)
					break;
			}
			int Year = -1;
			int Quarter = -1;
			int Month = -1;
			FormCheckReportSettings frm = new FormCheckReportSettings();
			frm.guimanager_ = GUIManager;
			frm.manager_ = manager_;
			frm.rpt_info = RptInfo;
			frm.rpt_table = RptTable;
			frm.FileName = openFD.FileName;
			if (frm.ShowDialog() != DialogResult.OK)
			{
				// Clearing document_ makes any later run of this action return at the null check.
				manager_.DocumentClose(STAT);
                document_ = null;
			}
			else
			{
				Year = frm.Year;
				Month = frm.Month;
				Quarter = frm.Quarter;
			}
		}
	}
}
