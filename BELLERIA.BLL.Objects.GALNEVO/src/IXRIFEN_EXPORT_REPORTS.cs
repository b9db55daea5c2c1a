/*
 * Defines one row type of the GALNEVO document and a static class of its field-name constants and
 * journal column layout. Every constructor sets the type and document names and then calls
 * initRow, which creates the five typed fields (an integer Sequence, two strings capped at 250
 * characters, a reference to another row and an enum-valued IsActive flag) and registers each
 * under its F_N_ name. initRow also links the parent tree row and subscribes the row to its
 * document. Summary, Save and Copy build on these fields, and loadFieldsBack re-reads them from
 * the field collection by the same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using System.Text;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects.GALNEVO.Resources;
using BELLERIA.Common;
using BELLERIA.Constants;
namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// описывает строку выгрузки
    /// </summary>
    public class IXRIFEN_EXPORT_ROWS : Row, IRow, IRowEvents
    {
        //шаблонная строка для описания полей
        protected IRow rowtemplate = null;

        /// <summary>
        /// Key under which initRow registers the field; loadFieldsBack looks the field up by the
        /// literal "Sequence", so the two spellings must stay equal.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public FieldInt FIELD_Sequence
        {
            get
            {
                return this.Sequence_;
            }
        }
        #region Свойства полей
        /// <summary>
        /// Stays null until initRow runs; every wrapper property dereferences it, so reading a
        /// property before initRow throws NullReferenceException.
        /// </summary>
        private FieldInt Sequence_ = null;
        public string Sequence_Summary
        {
            // Gives an empty string instead of null when the field has no display value, so
            // Summary can concatenate it safely.
            get { return Sequence_.ViewValue == null ? String.Empty : Sequence_.ViewValue.ToString(); }
        }
        public Int32 Sequence
        {
            get { return Sequence_.Value; }
            set
            {
                Sequence_.Value = value;
            }
        }


        #endregion
        public const string F_N_MCode = "MCode";
        public FieldString FIELD_MCode
        {
            get
            {
                return this.MCode_;
            }
        }
        #region Свойства полей
        private FieldString MCode_ = null;
        public string MCode_Summary
        {
            get { return MCode_.ViewValue == null ? String.Empty : MCode_.ViewValue.ToString(); }
        }
        public String MCode
        {
            get { return MCode_.Value; }
            set
            {
                // Null, empty or whitespace-only input is stored as given and is neither trimmed
                // nor replaced.
                if (string.IsNullOrWhiteSpace(value))
                {
                    MCode_.Value = value;
                }
                else
                {
                    // Cuts longer text to the 250 characters that initRow sets as MaxLength; a
                    // 300-character code keeps only its first 250 characters.
                    MCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
                }
            }
        }


        #endregion
        public const string F_N_RowRef = "RowRef";
        public FieldRow FIELD_RowRef
        {
            get
            {
                return this.RowRef_;
            }
        }
        #region Свойства полей
        private FieldRow RowRef_ = null;
        public string RowRef_Summary
        {
            get { return RowRef_.ViewValue == null ? String.Empty : RowRef_.ViewValue.ToString(); }
        }
        public BELLERIA.BLL.Document.IRow RowRef
        {
            get { return RowRef_.Value; }
            set
            {
                RowRef_.Value = value;
            }
        }


        #endregion
        public const string F_N_InternalFullCode = "InternalFullCode";
        public FieldString FIELD_InternalFullCode
        {
            get
            {
                return this.InternalFullCode_;
            }
        }
        #region Свойства полей
        private FieldString InternalFullCode_ = null;
        public string InternalFullCode_Summary
        {
            get { return InternalFullCode_.ViewValue == null ? String.Empty : InternalFullCode_.ViewValue.ToString(); }
        }
        public String InternalFullCode
        {
            get { return InternalFullCode_.Value; }
            set
            {
                // Same rule as MCode: blank input is stored as given, and anything longer than 250
                // characters is cut to 250.
                if (string.IsNullOrWhiteSpace(value))
                {
                    InternalFullCode_.Value = value;
                }
                else
                {
                    InternalFullCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
                }
            }
        }


        #endregion
        public const string F_N_IsActive = "IsActive";
        public FieldEnum FIELD_IsActive
        {
            get
            {
                return this.IsActive_;
            }
        }
        #region Свойства полей
        private FieldEnum IsActive_ = null;
        public string IsActive_Summary
        {
            get { return IsActive_.ViewValue == null ? String.Empty : IsActive_.ViewValue.ToString(); }
        }
        public enumBoolean IsActive
        {
            // The stored int is cast straight to enumBoolean, so an int that matches no enum
            // member comes back unchanged as that number.
            get { return (enumBoolean)IsActive_.Value; }
            set
            {
                IsActive_.Value = (int)value;
            }
        }

        #endregion


        /// <summary>
        /// Вызывает конструктор строки. При создании вызывает инициализацию строки
        /// </summary>
        /// <param name="parent">Коллекция строк, содержащая строку</param>
        /// <param name="parentRow">Строка, владелец коллекции</param>
        public IXRIFEN_EXPORT_ROWS(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            // This overload creates a brand-new row with a caller-chosen ID: it marks the row new,
            // builds the fields and only then assigns the ID.
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";
            this.isNew = true;

            initRow(parent, parentRow);
            this.onload = true;


            // The ID is written with onload raised, the same way initRow raises onload around
            // field creation; the "ID" field comes from the base row, because initRow does not
            // create it.
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;

            this.AfterConstructor_ManualCode();

        }
        /// <summary>
        /// Вызывает конструктор строки. При создании вызывает инициализацию строки
        /// </summary>
        /// <param name="parent">Коллекция строк, содержащая строку</param>
        /// <param name="parentRow">Строка, владелец коллекции</param>
        public IXRIFEN_EXPORT_ROWS(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            // Unlike the ID overload, this one does not set isNew or an ID, so both keep whatever
            // the base constructor gave them.
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Вызывает конструктор строки. При создании вызывает инициализацию строки
        /// </summary>
        /// <param name="parent">Коллекция строк, содержащая строку</param>
        /// <param name="parentRow">Строка, владелец коллекции</param>
        /// <param name="parentTreeRow">родительская строка дерева</param> 
        public IXRIFEN_EXPORT_ROWS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base class; once isTemplate_ is set, initRow skips the
        /// row-template lookup, Save skips persistence, Summary returns TypeName and PieceByKey
        /// returns null.
        /// </summary>
        public IXRIFEN_EXPORT_ROWS(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public IXRIFEN_EXPORT_ROWS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this overload (the one that also takes a parent tree row) so the duplicate
        /// keeps the original's manager, document and type name.
        /// </summary>
        public IXRIFEN_EXPORT_ROWS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        public IXRIFEN_EXPORT_ROWS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();

            this.typeName_ = "IXRIFEN_EXPORT_ROWS";
            this.documentTypeName_ = "GALNEVO";


            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Инициализация строки
        /// </summary>
        /// <param name="parent">Коллекция строк, содержащая строку</param>
        private void initRow(IRowCollection parent, IRow parentRow)
        {

            // Classifies the row as a collection row; the captions in this method are stored
            // Base64-encoded and decoded at runtime.
            this.rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutC4INCy0YvQs9GA0YPQt9C60Lg=");
            // The shared row template is fetched only for a row that belongs to a document and is
            // not a template itself.
            if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("IXRIFEN_EXPORT_ROWS");



            // onload stays raised while the fields are created and is lowered at the end of
            // initRow; the empty summary_template_ makes Summary skip CalculatedSummary unless it
            // is set later.
            this.onload = true; summary_template_ = "";
            // Starts at 0 and may not be DB null, so a new row always has a number.
            Sequence_ = new FieldInt(IXRIFEN_EXPORT_ROWS.F_N_Sequence, new System.Object[] { 0 });
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
            Sequence_.ParentRow = this;
            this.fieldAdd(F_N_Sequence, Sequence_);
            MCode_ = new FieldString(IXRIFEN_EXPORT_ROWS.F_N_MCode, new System.Object[] { string.Empty });
            // Matches the 250-character truncation in the MCode setter.
            MCode_.MaxLength = 250;
            MCode_.CodeName = "String";
            MCode_.AllowDBNull = false;
            MCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuA==");
            MCode_.ParentRow = this;
            this.fieldAdd(F_N_MCode, MCode_);
            // The reference targets LORRANIA_REPORT_TABLE_ROW rows of PRIVONEX documents;
            // these names must match the journal column attributes in GetDefaultViewColumns.
            RowRef_ = new FieldRow(IXRIFEN_EXPORT_ROWS.F_N_RowRef, new System.Object[] { Guid.Empty, this.Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this });
            // Initial value is Guid.Empty (no target row yet); the field also receives the manager
            // and this row as its owner, and AllowDBNull is false.
            RowRef_.CodeName = "RowReference";
            RowRef_.AllowDBNull = false;
            RowRef_.Caption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC00LDQvdC90YvRhQ==");
            RowRef_.ParentRow = this;
            this.fieldAdd(F_N_RowRef, RowRef_);
            InternalFullCode_ = new FieldString(IXRIFEN_EXPORT_ROWS.F_N_InternalFullCode, new System.Object[] { string.Empty });
            InternalFullCode_.MaxLength = 250;
            InternalFullCode_.CodeName = "String";
            // Unlike MCode, this code may be null in the database.
            InternalFullCode_.AllowDBNull = true;
            InternalFullCode_.Caption = SystemUtils.StringFromBase64String("0JLQvdGD0YDQtdC90L3QuNC5INC60L7QtA==");
            InternalFullCode_.ParentRow = this;
            this.fieldAdd(F_N_InternalFullCode, InternalFullCode_);
            // The field is created with -1 as its initial argument and is nullable; its lookup
            // table is attached only when a manager exists.
            IsActive_ = new FieldEnum(IXRIFEN_EXPORT_ROWS.F_N_IsActive, new System.Object[] { -1 });
            // The "Boolean" enumerator table is loaded only when a manager is present; without a
            // manager the field has no DataTable.
            if (this.Manager != null) IsActive_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
            IsActive_.CodeName = "Boolean";
            IsActive_.AllowDBNull = true;
            IsActive_.Caption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM");
            IsActive_.ParentRow = this;
            this.fieldAdd(F_N_IsActive, IsActive_);

            if (parent != null && !isTemplate_)
            {

            }

            // Only if the base row defines ParentTreeRowID: it gets the tree parent's ID, or
            // Guid.Empty for a top-level row.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
            }

            // Subscription happens last, after every field exists, and only when the document
            // implements IObjectSubscriber.
            if (this.Document is IObjectSubscriber) { ((IObjectSubscriber)(this.Document)).SubScribe_Row(this); }
            this.onload = false;
        }

        /// <summary>
        /// Записывает строку
        /// </summary>
        public override bool Save(bool recursive)
        {
            // For a template row the base save is skipped and the method returns true; the before
            // and after hooks still run in both cases.
            bool SaveResult = true;
            this.BeforeSave_ManualCode();
            if (!isTemplate_) SaveResult = base.Save(recursive);
            this.AfterSave_ManualCode(recursive);
            return SaveResult;
        }

        #region Singleton support 
        /// <summary>
        /// Writes single row.
        /// </summary>
        /// <returns>true if succeed</returns>
        public override bool Save()
        {
            bool SaveResult = true;
            this.BeforeSave_ManualCode();
            if (!isTemplate_) SaveResult = base.Save();
            // The single-row save always passes false to the after-save hook, whatever the
            // outcome.
            this.AfterSave_ManualCode(false);
            return SaveResult;
        }
        #endregion

        /// <summary>
        /// возвращает коллекцию дочерних строк   
        /// </summary>
        /// <param name="Key">Ключ коллекции</param>
        /// <returns>дочерняя коллекция строк</returns>
        public override IRowCollection PieceByKey(string Key)
        {

            // The row defines no child collections, so every key, valid or not, ends at a null
            // return.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key)
            {
                default: return null;
            }
        }


        /// <summary>
        /// Explicit IRow implementation that forwards to the public override, so both access paths
        /// give the same text.
        /// </summary>
        string IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }
        public override string Summary
        {
            get
            {
                // A template row has no data, so its type name serves as the summary.
                if (isTemplate_) return this.TypeName;

                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }



                // Joins the non-empty Sequence, MCode and RowRef summaries, each followed by a
                // space; with Sequence "3", MCode "A1" and an empty RowRef the result is "3 A1 "
                // with a trailing space. InternalFullCode and IsActive are never included.
                result = string.Empty
                    + (this.FIELD_Sequence.IsEmpty ? string.Empty : this.Sequence_Summary + " ")
                    + (this.FIELD_MCode.IsEmpty ? string.Empty : this.MCode_Summary + " ")
                    + (this.FIELD_RowRef.IsEmpty ? string.Empty : this.RowRef_Summary + " ")
                    + string.Empty;


                // Fallback when all three parts are blank: a field named "Name" is used if the row
                // has one, otherwise the Sequence summary.
                if (string.IsNullOrWhiteSpace(result))
                {

                    if (this.FieldKeys.Count > 0)
                    {
                        IField fl = this.FieldByName("Name");
                        if (fl != null && fl.FieldValue != null)
                        {
                            result = fl.FieldValue.ToString();
                        }
                        else
                        {

                            // A Sequence summary shorter than 512 characters is used whole; one of
                            // 512 characters or more is cut to its first 511.
                            if (this.Sequence_Summary != null) if (this.Sequence_Summary.Length < 512) result = this.Sequence_Summary; else result = this.Sequence_Summary.Substring(0, 511);

                        }
                    }
                }
                // The hook returns its input unchanged, so this is the final summary.
                result = GetSummary_ManualCode(result);

                return result;


            }
        }

        /// <summary>
        /// Копирует строку (без значения идентификатора) и возвращает копию.
        /// </summary>
        public override IRow Copy()
        {
            // Builds the duplicate through the full constructor with template set to false, marks
            // it as a copy before CopyTo runs, and lets the base CopyTo move the values.
            IRow NewRow = new IXRIFEN_EXPORT_ROWS(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((IXRIFEN_EXPORT_ROWS)NewRow).isCopy_ = true;
            this.CopyTo(NewRow);
            return NewRow;
        }
        /// <summary>
        /// Копирует строку (с идентификатором) в другую строку.
        /// </summary>
        /// <param name="row">Строка, в которую копируется индентификатор и свойтсва строки</param>
        public override void CopyTo(IRow row)
        {
            // No extra state is copied here; this row keeps no data outside its field collection.
            base.CopyTo(row);



        }

        /// <summary>
        /// Re-points the typed private fields at the objects now stored in fieldcollection, so the
        /// properties and the collection share the same field instances; each cast throws if a
        /// field of another type sits under that name.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (FieldInt)fieldcollection["Sequence"];
            MCode_ = (FieldString)fieldcollection["MCode"];
            RowRef_ = (FieldRow)fieldcollection["RowRef"];
            InternalFullCode_ = (FieldString)fieldcollection["InternalFullCode"];
            IsActive_ = (FieldEnum)fieldcollection["IsActive"];
            // The base runs after the five fields are rebound.
            base.loadFieldsBack();
        }



        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            // No field of this row holds per-language values.
            get { return false; }
        }

        /// <summary>
        /// Определяет, логгируются ли изменения строки при регистрации документа
        /// </summary>
        public override bool IsLoggable
        {
            // Changes to this row are not logged when the document is registered.
            get { return false; }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }




        #region Manual code
        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #region Manual no compile code
        #endregion
        #endregion

    }

    /// <summary>
    /// Содержит константы строки "IXRIFEN_EXPORT_ROWS" 
    /// </summary>
    public static class IXRIFEN_EXPORT_ROWS_Constants
    {
        /// <summary>
        /// Column names equal the field names; the reference and enum fields filter on the "_ID"
        /// column, while the other fields filter on their own names.
        /// </summary>
        public const string IXRIFEN_EXPORT_ROWS_TypeName = "IXRIFEN_EXPORT_ROWS";

        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";

        public const string MCode = "MCode";
        public const string MCode_Filter = "MCode";

        public const string RowRef = "RowRef";
        public const string RowRef_Filter = "RowRef_ID";

        public const string InternalFullCode = "InternalFullCode";
        public const string InternalFullCode_Filter = "InternalFullCode";

        public const string IsActive = "IsActive";
        public const string IsActive_Filter = "IsActive_ID";


        /// <summary>
        /// возвращает подпись документа в соответсвии с культурой
        /// </summary>
        /// <param name="Culture">культура</param>
        /// <returns>подпись</returns>
        public static string IXRIFEN_EXPORT_ROWS_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the "Caption" entry from the document-level resource file, not from the row's
            // own resources used for the column headers.
            System.Resources.ResourceManager resources = global::BELLERIA.BLL.Objects.GALNEVO.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }

        /// <summary>
        /// Returns the default system columns first, then one column per field in field order; when
        /// culture is null, null goes on as the culture name and ResourceManager uses the current
        /// UI culture.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            List<IFDJournalParameterColumn> retVal = new List<IFDJournalParameterColumn>();
            IFDJournalParameterColumn currCol = null;
            System.Resources.ResourceManager resources = global::BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_ROWS.ResourceManager;
            retVal.AddRange(RowViewHelper.DefaultSystemRowViewColumns(culture, false, false));
            // Sequence sorts as a number, so the journal can list rows in export order.
            currCol = new FDJournalParameterColumn("Sequence", resources.GetString("Sequence", culture),
                     ColumnSortType.AsNumeric, culture != null ? culture.Name : null,
                     false, true, DbType.Int64, typeof(BLL.Fields.FieldInt)); retVal.Add(currCol);
            // MCode sorts as text; only Sequence is declared numeric (Int64).
            currCol = new FDJournalParameterColumn("MCode", resources.GetString("MCode", culture),
                     ColumnSortType.AsString, culture != null ? culture.Name : null,
                     false, true, DbType.String, typeof(BLL.Fields.FieldString)); retVal.Add(currCol);
            // The reference column is typed as a string, and its custom attributes below name the
            // target document and row types.
            currCol = new FDJournalParameterColumn(RowRef, resources.GetString(RowRef, culture),
                     ColumnSortType.AsString, culture != null ? culture.Name : null,
                     false, true, DbType.String, typeof(BLL.Fields.FieldRow));
            currCol.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            currCol.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
            retVal.Add(currCol);
            currCol = new FDJournalParameterColumn("InternalFullCode", resources.GetString("InternalFullCode", culture),
                     ColumnSortType.AsString, culture != null ? culture.Name : null,
                     false, true, DbType.String, typeof(BLL.Fields.FieldString)); retVal.Add(currCol);
            // Sorted as a string; the "EnumName" attribute names the same "Boolean" enumerator
            // that initRow loads into the field's DataTable.
            currCol = new FDJournalParameterColumn(IsActive, resources.GetString(IsActive, culture),
                     ColumnSortType.AsString, culture != null ? culture.Name : null,
                     false, true, DbType.String, typeof(BLL.Fields.FieldEnum));
            currCol.CustomAttributeSet("EnumName", "Boolean");
            retVal.Add(currCol);
            // The list is new on each call, so callers may change it without affecting later
            // calls.
            return retVal;
        }
    }

}
