/*
 * Row type for the Num_head part, with a Name string field capped at 80 characters and a Shema
 * enum field backed by the "NumerationRule" enumerator. Every constructor sets the row and
 * document type names, runs initRow, and wraps that in empty ManualCode hooks. initRow creates and
 * registers the two fields and then, if the owning document is an IObjectSubscriber, subscribes
 * the row to it. Save skips the base save for template rows, and Summary builds display text
 * mainly from Name. Num_head_Constants supplies field and filter names plus the journal column
 * lists used by the document's view lookups.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using System.Data;
using System.Data.Common;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    #region Строка коллекции Num_head
    public class Num_head : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Set from the document's row template only for non-template rows attached to a document;
        /// otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;
        private FieldString Name_ = null;
        public FieldString FIELD_Name { get { return Name_; } }
        public const string F_N_Name = "Name";
        /// <summary>
        /// Gives an empty string when the field's ViewValue is null.
        /// </summary>
        public string Name_Summary { get { return Name_.ViewValue == null ? String.Empty : Name_.ViewValue.ToString(); } }
        /// <summary>
        /// The setter cuts non-blank values to 80 characters, matching MaxLength; a 100-character
        /// name keeps its first 80. Null or whitespace values are stored unchanged.
        /// </summary>
        public string Name
        {
            get { return Name_.Value; }
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
                }
            }
        }
        private FieldEnum Shema_ = null;
        public FieldEnum FIELD_Shema { get { return Shema_; } }
        public const string F_N_Shema = "Shema";
        public string Shema_Summary { get { return Shema_.ViewValue == null ? String.Empty : Shema_.ViewValue.ToString(); } }
        /// <summary>
        /// The setter stores the enum's Int32 value and the getter casts the stored value back.
        /// initRow starts the field at -1.
        /// </summary>
        public enumNumerationRule Shema
        {
            get { return (enumNumerationRule)Shema_.Value; }
            set { Shema_.Value = (Int32)value; }
        }

        /// <summary>
        /// Marks the row as new and overwrites the ID generated during init with IDnew, setting
        /// onload around the assignment as initRow does.
        /// </summary>
        public Num_head(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            isNew = true;
            initRow(parent, parentRow);
            // onload stays true only while the ID is forced, then is cleared again.
            onload = true;
            // Принудительная установка нового ID
            base.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();

        }

        /// <summary>
        /// The constructors differ only in which base constructor they call; each sets the same
        /// type names and then runs initRow.
        /// </summary>
        public Num_head(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Num_head(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Num_head(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Num_head(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Num_head(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public Num_head(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Num_head";
            documentTypeName_ = "STDNumerator";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Drops the inherited ParentRowID field and adds Name and Shema, keeping onload true
        /// throughout.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            // The template lookup is skipped for template rows and for rows with no document.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate(typeName_);
            base.fieldRemove("ParentRowID");
            onload = true;
            isdefault_objectname = true;
            summary_template_ = "";
            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.MaxLength = 80;
            Name_.CodeName = "String";
            Name_.AllowDBNull = false;
            Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            base.fieldAdd(F_N_Name, Name_);
            Shema_ = new FieldEnum(F_N_Shema, -1);
            // Without a manager the enum field gets no lookup table.
            if (Manager != null) Shema_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("NumerationRule", false);
            Shema_.CodeName = "NumerationRule";
            Shema_.AllowDBNull = false;
            Shema_.Caption = SystemUtils.StringFromBase64String("0KHRhdC10LzQsCDQvdGD0LzQtdGA0LDRhtC40Lg=");
            Shema_.ParentRow = this;
            base.fieldAdd(F_N_Shema, Shema_);
            // Fills ParentTreeRowID with the tree parent's ID, or Guid.Empty when there is none.
            if (base.FieldByName("ParentTreeRowID") != null)
            {
                base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
            }
            // Subscription comes last so that SubScribe_Row's loop over Fields already sees Name
            // and Shema.
            if (base.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)base.Document).SubScribe_Row(this);
            }
            onload = false;
        }

        #region Сохранение \ Удаление
        /// <summary>
        /// Template rows never reach the base save and report true. The before and after hooks run
        /// either way.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            // The hook receives the recursive flag, not the save result.
            AfterSave_ManualCode(recursive);
            return result;
        }
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }
        #endregion IPersist

        #region Копирование\Присвоение
        /// <summary>
        /// Num_head has no child pieces: every key returns null, whether the row is a template, the
        /// key is blank or anything else.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (String.IsNullOrWhiteSpace(Key))
                return null;
            string addr;
            switch (addr = Key)
            {
                default:
                    {
                        return null;
                    }
            }
        }

        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// Template rows return their type name. Otherwise a non-empty summary template wins;
        /// initRow sets it to "", so by default it is skipped.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;
                // Шаблонное
                string result = string.Empty;
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // A Name of "ABC" gives "ABC " with a trailing space; an empty Name gives an empty
                // string and falls to the branch below.
                result = string.Empty + (Name_.IsEmpty ? string.Empty : Name_Summary + " ") + string.Empty;
                if (String.IsNullOrWhiteSpace(result))
                {
                    // Fallback order: the raw value of the Name field, else Name_Summary.
                    if (FieldKeys.Count > 0)
                    {
                        BELLERIA.BLL.Document.IField fld = base.FieldByName(F_N_Name);
                        if (fld != null && fld.FieldValue != null)
                        {
                            result = fld.FieldValue.ToString();
                        }
                        else
                        {
                            // Long summaries are cut to 511 characters, so a 600-character value
                            // keeps its first 511.
                            if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                        }
                    }
                }
                // Ручной код в части описания
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// Builds a non-template sibling with the same manager, document, parent and tree parent,
        /// which runs initRow and subscribes it. It sets isCopy_ before copying field values
        /// across.
        /// </summary>
        public override IRow Copy()
        {
            IRow newrow = new Num_head(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((Num_head)newrow).isCopy_ = true;
            ((IRow)this).CopyTo(newrow);
            return newrow;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        #endregion Копирование\Присвоение

        #region Обратная связь

        /// <summary>
        /// Rebinds the typed field references to the entries in fieldcollection, so Name and Shema
        /// follow the collection if it is replaced.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Shema_ = (FieldEnum)fieldcollection[F_N_Shema];
            base.loadFieldsBack();
        }
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        #endregion Обратная связь

        /// <summary>
        /// Both flags are fixed to false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData
        { get { return false; } }
        public override bool IsLoggable
        { get { return false; } }

        #region Сборка на основании другой 
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }


        #endregion Сборка на основании другой 

        /// <summary>
        /// The ManualCode hooks are empty; constructors, Save and Summary call them at fixed
        /// points.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Returns the summary unchanged.
        /// </summary>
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
    }
    #endregion IRow

    /// <summary>
    /// Shema_Filter is "Shema_ID", not the field name "Shema"; Name uses the same string for field
    /// and filter.
    /// </summary>
    public static class Num_head_Constants
    {
        public const string Num_head_TypeName = "Num_head";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string Shema = "Shema";
        public const string Shema_Filter = "Shema_ID";
        /// <summary>
        /// Reads the same "Caption" entry as Document_Constants.Caption.
        /// </summary>
        public static string Num_head_Caption(System.Globalization.CultureInfo Culture)
        {
            ResourceManager rm = BELLERIA.BLL.Objects.STDNumerator.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        /// <summary>
        /// Starts from the system columns given by RowViewHelper, then appends Name and Shema with
        /// captions from the Num_head_DefView resource. The Shema column is typed as DbType.String
        /// and tagged with the NumerationRule enum name.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn colParam = null;
            List<IFDJournalParameterColumn> defaultParameterColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager rm = BELLERIA.BLL.Objects.STDNumerator.Resources.Num_head_DefView.ResourceManager;
            colParam = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            defaultParameterColumns.Add(colParam);
            colParam = new FDJournalParameterColumn(Shema, rm.GetString(Shema, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            colParam.CustomAttributeSet("EnumName", "NumerationRule");
            defaultParameterColumns.Add(colParam);
            return defaultParameterColumns;
        }

        /// <summary>
        /// Same two columns as the default set, but captions come from the viewNum_head resource.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewNum_head(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn colParam = null;
            List<IFDJournalParameterColumn> defaultParameterColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager rm = BELLERIA.BLL.Objects.STDNumerator.Resources.viewNum_head.ResourceManager;
            colParam = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            defaultParameterColumns.Add(colParam);
            colParam = new FDJournalParameterColumn(Shema, rm.GetString(Shema, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            colParam.CustomAttributeSet("EnumName", "NumerationRule");
            defaultParameterColumns.Add(colParam);
            return defaultParameterColumns;
        }
    }
}
