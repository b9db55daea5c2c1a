using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.UniObject
{
    /// <summary>
    /// A row of the universal document. Besides the service fields of every row it has one field per
    /// column of its collection (&lt;Part&gt;_GetRows), named as the column: a Guid column that comes
    /// with a "&lt;column&gt;_RTN" column is a reference (FieldRow, whose _RTN, _DocumentID, _DTN and
    /// _Summary companions it reads and sends itself); other columns get the field of their type.
    /// </summary>
    public class UniRow : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        /// <summary>
        /// Columns the service fields of the base row stand for.
        /// </summary>
        private static readonly HashSet<string> serviceColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "ID", "DocumentID", "ParentRowID", "ParentTreeRowID", "Created", "Changed" };

        private static readonly string[] referenceCompanions = { "_RTN", "_DocumentID", "_DTN", "_Summary" };

        public UniRow(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            isNew = true;
            initRow(parent);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public UniRow(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            initRow(parent);
        }

        private void initRow(IRowCollection parent)
        {
            UniRowCollection collection = parent as UniRowCollection;
            rowDataType_ = collection == null ? RowDataType.Collection : (RowDataType)(int)collection.Style;
            if (collection != null) documentTypeName_ = collection.Document == null ? string.Empty : collection.Document.TypeName;
            onload = true;
            DataTable columns = collection == null ? null : collection.Columns;
            if (columns != null)
            {
                foreach (DataColumn column in columns.Columns)
                {
                    if (serviceColumns.Contains(column.ColumnName) || isCompanion(columns, column.ColumnName)) continue;
                    FieldBase field = createField(columns, column);
                    field.Caption = string.IsNullOrWhiteSpace(column.Caption) ? column.ColumnName : column.Caption;
                    field.ParentRow = this;
                    fieldAdd(column.ColumnName, field);
                }
            }
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            if (Document is IObjectSubscriber) ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// A companion column of a reference: "&lt;ref&gt;_RTN" and the like, where &lt;ref&gt; is a
        /// column that has an _RTN companion.
        /// </summary>
        private static bool isCompanion(DataTable columns, string name)
        {
            foreach (string suffix in referenceCompanions)
            {
                if (name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                {
                    string reference = name.Substring(0, name.Length - suffix.Length);
                    if (columns.Columns.Contains(reference) && columns.Columns.Contains(reference + "_RTN")) return true;
                }
            }
            return false;
        }

        private FieldBase createField(DataTable columns, DataColumn column)
        {
            string name = column.ColumnName;
            Type type = column.DataType;
            if (type == typeof(Guid) && columns.Columns.Contains(name + "_RTN"))
                return new FieldRow(name, new object[] { Guid.Empty, Manager, string.Empty, string.Empty, this });
            if (type == typeof(Guid))
                return new FieldGuid(name, new object[] { null });
            if (type == typeof(DateTime))
                return new FieldDateTime(name, new object[] { null });
            if (type == typeof(int) || type == typeof(short) || type == typeof(long))
                return new FieldInt(name, new object[] { null });
            if (type == typeof(decimal))
                return new FieldDecimal(name, new object[] { null });
            if (type == typeof(double) || type == typeof(float))
                return new FieldDouble(name, new object[] { null });
            FieldString text = new FieldString(name, new object[] { string.Empty });
            if (column.MaxLength > 0) text.MaxLength = column.MaxLength;
            return text;
        }

        /// <summary>
        /// The Name field when the row has one, else the text of its first non-empty field.
        /// </summary>
        public override string Summary
        {
            get
            {
                IField name = FieldByName("Name");
                string result = name != null && name.ViewValue != null ? name.ViewValue.ToString() : string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    foreach (string key in FieldKeys)
                    {
                        IField field = FieldByName(key);
                        if (field == null || field.ServiceField || field.IsEmpty || field.ViewValue == null) continue;
                        result = field.ViewValue.ToString();
                        if (!string.IsNullOrWhiteSpace(result)) break;
                    }
                }
                if (result.Length >= 512) result = result.Substring(0, 511);
                return result;
            }
        }

        public override IRow Copy()
        {
            IRow result = new UniRow(parent_, ParentRow, ParentTreeRow);
            ((UniRow)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }
    }
}
