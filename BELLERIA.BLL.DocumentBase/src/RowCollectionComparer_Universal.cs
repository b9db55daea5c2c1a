/*
 * Sorts rows by one named field: SortField parses a spec such as "Price DESC", looks the field up
 * on a template row and maps its type name to a comparison kind. Compare then uses that kind for
 * each pair of rows. SortField must run first, since Compare reads the field name, kind and
 * direction it stores. A false return means the field is missing or its type has no ordering.
 */
using System;
using System.Collections;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Document
{
    class RowCollectionComparer_Universal : System.Collections.IComparer
    {
        /// <summary>
        /// Field name with any direction word removed; every compared row is looked up by this
        /// name.
        /// </summary>
        private string SortField_;
        /// <summary>
        /// 0 none, 1 integer, 2 text, 3 floating point, 4 date and time.
        /// </summary>
        private int sorttype_ = 0;
        /// <summary>
        /// 1 means descending; it changes only when the spec has exactly two words, so a one-word
        /// spec keeps the previous direction.
        /// </summary>
        private int sortorder_ = 0;
        public bool SortField(string FieldName, Row TemplateRow)
        {
            SortField_ = FieldName.Trim();
            if (SortField_.Length <= 0)
                return false;
            // "Price DESC" gives field "Price" and order 1 (case ignored); "Price ASC" gives order
            // 0.
            string[] ss = SortField_.Split(' ');
            if (ss.Length == 2)
            {
                SortField_ = ss[0];
                if (String.Compare(ss[1], "DESC", true) == 0)
                    sortorder_ = 1;
                else
                    sortorder_ = 0;
            }
            BELLERIA.BLL.Document.IField fld = TemplateRow.FieldByName(SortField_);
            if (fld == null)
                return false;
            // Matching is on the full type name string, so any type not listed falls to the
            // default and cannot be sorted.
            switch (fld.BaseTypeName)
            {
                case "BELLERIA.BLL.Fields.FieldInt":
                case "BELLERIA.BLL.Fields.FieldInterval":
                case "BELLERIA.BLL.Fields.FieldEnum":
                    sorttype_ = 1;
                    return true;
                case "BELLERIA.BLL.Fields.FieldString":
                case "BELLERIA.BLL.Fields.FieldMemo":
                case "BELLERIA.BLL.Fields.FieldStringLocalized":
                case "BELLERIA.BLL.Fields.FieldMemoLocalized":
                case "BELLERIA.BLL.Fields.GalbeTec":
                case "BELLERIA.BLL.Fields.FieldRow":
                    sorttype_ = 2;
                    return true;
                case "BELLERIA.BLL.Fields.FieldDouble":
                case "BELLERIA.BLL.Fields.FieldDecimal":
                    sorttype_ = 3;
                    return true;
                case "BELLERIA.BLL.Fields.FieldDateTime":
                    sorttype_ = 4;
                    return true;
                case "BELLERIA.BLL.Fields.FieldImage":
                case "BELLERIA.BLL.Fields.FieldFile":
                case "BELLERIA.BLL.Fields.FieldGuid":
                    sorttype_ = 0;
                    return false;
                default:
                    sorttype_ = 0;
                    return false;
            }
        }

        public int Compare(object x, object y)
        {
            if ((x == null) && (y == null))
                return 0;
            if ((x == null) && (y != null))
                return -1;
            if ((x != null) && (y == null))
                return 1;
            // Swapping the arguments reverses the result for descending order; the null checks run
            // first, so nulls sort before rows in both directions.
            if (sortorder_ == 1)
            {
                object t = x;
                x = y;
                y = t;
            }
            switch (sorttype_)
            {
                // The boxed value must be exactly an Int32 for this cast.
                case 1: return ((Int32)((x as IRow).FieldByName(SortField_).FieldValue)).CompareTo((Int32)((y as IRow).FieldByName(SortField_).FieldValue));
                case 3: return Convert.ToDouble((x as IRow).FieldByName(SortField_).FieldValue).CompareTo(Convert.ToDouble((y as IRow).FieldByName(SortField_).FieldValue));
                // Text comparison uses each value's ToString and culture-sensitive ordering.
                case 2: return ((object)(x as IRow).FieldByName(SortField_).FieldValue).ToString().CompareTo(((object)(y as IRow).FieldByName(SortField_).FieldValue).ToString());
                case 4: return ((DateTime)((x as IRow).FieldByName(SortField_).FieldValue)).CompareTo((DateTime)((y as IRow).FieldByName(SortField_).FieldValue));
                default:
                    // With no kind chosen, rows compare equal unless both implement IComparer, and
                    // then x decides.
                    if ((x is System.Collections.IComparer))
                    {
                        if ((y is System.Collections.IComparer))
                        {
                            return ((System.Collections.IComparer)(x)).Compare(x, y);
                        }
                        return 0;
                    }
                    return 0;
            }
        }
    }
}
