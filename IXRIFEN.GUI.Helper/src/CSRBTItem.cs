using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// One line of the summary-report choice: the report found (null while only the template is
    /// known), its template and the export definition that asked for it. The list shows the report.
    /// </summary>
    public class CSRBTItem
    {
        public IDocumentInfo Report_Item = null;
        public BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX Template_Info = null;
        public IXRIFEN_EXPORT_REPORTS ExportReportDef = null;

        public CSRBTItem(IDocumentInfo report_item, BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX template_info, IXRIFEN_EXPORT_REPORTS exportReportDef)
        {
            Report_Item = report_item;
            Template_Info = template_info;
            ExportReportDef = exportReportDef;
        }

        public override string ToString()
        {
            if (Report_Item != null)
                return Report_Item.Brief;
            return Template_Info == null ? string.Empty : Template_Info.Name;
        }
    }
}
