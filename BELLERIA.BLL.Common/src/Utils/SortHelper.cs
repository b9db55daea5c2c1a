/*
 * Picks a default sort column for a row collection by checking its template row for one of several
 * sequence or number field names. The collection's Sort is set to the first name found.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Common.Utils
{
    /// <summary>
    /// 排序帮助
    /// </summary>
    public static class SortHelper
    {
        /// <summary>
        /// 按Sequence或TheSequence排序，如果找不到就按TheNumber排序
        /// </summary>
        public static void DefaultCollectionSort(IRowCollection row_collection)
        {
            row_collection.Load();

            IRow templateRow = row_collection.TemplateRow;

            // Names are tried in a fixed order and the first one present wins. TheNumber is tested
            // before the lower-case thesequence, so a template with both fields sorts by
            // TheNumber. If none is present, Sort is left unchanged.
            if (templateRow.FieldKeys.Contains("Sequence"))
            {
                row_collection.Sort = "Sequence";
                return;
            }

            if (templateRow.FieldKeys.Contains("sequence"))
            {
                row_collection.Sort = "sequence";
                return;
            }

            if (templateRow.FieldKeys.Contains("TheSequence"))
            {
                row_collection.Sort = "TheSequence";
                return;
            }

            if (templateRow.FieldKeys.Contains("TheNumber"))
            {
                row_collection.Sort = "TheNumber";
                return;
            }

            if (templateRow.FieldKeys.Contains("thesequence"))
            {
                row_collection.Sort = "thesequence";
                return;
            }

            if (templateRow.FieldKeys.Contains("thenumber"))
            {
                row_collection.Sort = "thenumber";
            }
        }
    }
}
