/*
 * Declares a row cache addressed by row type name and row GUID, with an enable flag and add and
 * remove operations.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IRowCache
    {
        bool RowCacheEnabled { get; set; }

        IRow RowCacheGetRow(string RowTypeName, Guid RowID);

        IRow RowCacheAddRow(IRow Row);

        bool RowCacheRemoveRow(IRow Row);
    }
}
