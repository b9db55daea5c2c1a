/*
 * Finds the check record for a report. It filters the QUAVEVIA_RPTCHECK rows by parent ID, report
 * code and summary flag, then opens the document of the first matching row. It returns that
 * document's first record, or null when no row matches or DocumentById returns null.
 */
using System;
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Common;


namespace IXRIFEN.Report.Helper
{
    public static class RaldeVikCheckDataHelper
    {

        public static QUAVEVIA_RPTCHECK GetReportCheckData(Guid MCFID, string ReportCode, IDocumentManager Manager, bool IsSummary, bool ReadOnly)
        {
            QUAVEVIA_RPTCHECK _rawed = null;
            FDFilter localFilter = (FDFilter)FilterHelper.CreateSimpleFilter("DRAROLIORef_ID", FDFilter_operand.equal, MCFID);
            localFilter.AddFilter("Code", FDFilter_operand.equal, ReportCode);
            // For summaries any nonzero IsSummary_ID matches; otherwise only zero does.
            if (IsSummary) localFilter.AddFilter("IsSummary_ID", FDFilter_operand.not_equal, 0);
            else localFilter.AddFilter("IsSummary_ID", FDFilter_operand.equal, 0);
            System.Data.DataView reportCheckDataView = Manager.RowDefView("QUAVEVIA_RPTCHECK", localFilter);
            if (reportCheckDataView != null && reportCheckDataView.Count > 0)
            {
                BELLERIA.BLL.Document.IDocumentInfo _info = PropertiesHelper.DocumentInfoFromRowView(reportCheckDataView[0]);
                Document _lDoc = (Document)Manager.DocumentById(_info, ReadOnly);
                if (_lDoc != null)
                {
                    _rawed = _lDoc.QUAVEVIA_RPTCHECKCollection[0, true];
                }
            }
            return _rawed;
        }
    }
}
