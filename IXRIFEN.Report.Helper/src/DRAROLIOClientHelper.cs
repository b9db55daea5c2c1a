/*
 * Reports whether the QUAVEVIA_TREE view has any row whose DocumentID equals the given ID, using
 * one equality filter passed to the document manager.
 */
using System.Data;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.QUAVEVIA;


namespace IXRIFEN.Report.Helper
{
    public static class DRAROLIOClientHelper
    {
        /// <summary>
        /// True when the organisation tree has at least one row with this DocumentID.
        /// </summary>
        public static bool IsDRAROLIOHasSubDRAROLIO(IDocumentManager manager, System.Guid DRAROLIO_ID)
        {
            bool _result = false;
            IFDFilter filterDRAROLIOTree = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, DRAROLIO_ID);
            System.Data.DataView _ddvNode = manager.RowDefView("QUAVEVIA_TREE", filterDRAROLIOTree);
            // A null view counts as no rows, so the result is false. The view is disposed only
            // when rows were found.
            if (_ddvNode != null && _ddvNode.Count > 0)
            {
                _result = true;
                _ddvNode.Dispose();
            }
            _ddvNode = null;
            return _result;
        }
    }
}
