/*
 * Defines a data row for a message inside an "STDMessage" document, plus a static class with the
 * row's field names and its journal view columns. Every constructor sets the type names and then
 * calls initRow. initRow builds seven typed field objects, registers each one with fieldAdd under
 * its name constant, and seeds defaults: the current time, the current account, enum value 0 and a
 * new Guid. The typed properties read and write through those field objects, and Summary builds
 * display text from the date, author and text fields. Save, the constructors and Summary call
 * empty hook methods that surround their work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.STDMessage
{
    /// <summary>
    /// Each field object is held twice: in a private member here and in the base field collection
    /// under its name constant. loadFieldsBack re-reads the members from that collection so the two
    /// stay the same objects.
    /// </summary>
    public class STDMessageMain : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Set in initRow only when the row has a document and is not itself a template; otherwise
        /// it stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// These constants are the keys passed to fieldAdd in initRow and used for lookup in
        /// loadFieldsBack, so both places must use the same name for each field.
        /// </summary>
        public const string F_N_MessageDateTime = "MessageDateTime";
        public const string F_N_MessageAuthor = "MessageAuthor";
        public const string F_N_MessageText = "MessageText";
        public const string F_N_MessageMainDoc = "MessageMainDoc";
        public const string F_N_MessagePicture = "MessagePicture";
        public const string F_N_MessageAchtung = "MessageAchtung";
        public const string F_N_MessageID = "MessageID";

        /// <summary>
        /// All seven members stay null until initRow runs. Every accessor below dereferences them
        /// without a null check, so they work only on a fully constructed row.
        /// </summary>
        private FieldDateTime MessageDateTime_ = null;
        private FieldRow MessageAuthor_ = null;
        private FieldMemoLocalized MessageText_ = null;
        private GalbeTec MessageMainDoc_ = null;
        private FieldImage MessagePicture_ = null;
        private FieldEnum MessageAchtung_ = null;
        private FieldGuid MessageID_ = null;

        public FieldDateTime FIELD_MessageDateTime
        {
            get { return MessageDateTime_; }
        }

        public string MessageDateTime_Summary
        {
            // A null ViewValue becomes an empty string, so this and the other *_Summary properties
            // never return null.
            get { return FIELD_MessageDateTime.ViewValue == null ? string.Empty : FIELD_MessageDateTime.ViewValue.ToString(); }
        }

        public DateTime MessageDateTime
        {
            get { return MessageDateTime_.Value; }
            set { MessageDateTime_.Value = value; }
        }

        public FieldRow FIELD_MessageAuthor
        {
            get { return MessageAuthor_; }
        }

        public string MessageAuthor_Summary
        {
            get { return FIELD_MessageAuthor.ViewValue == null ? string.Empty : FIELD_MessageAuthor.ViewValue.ToString(); }
        }

        public IRow MessageAuthor
        {
            get { return MessageAuthor_.Value; }
            set { MessageAuthor_.Value = value; }
        }

        public FieldMemoLocalized FIELD_MessageText
        {
            get { return MessageText_; }
        }

        public string MessageText_Summary
        {
            get { return FIELD_MessageText.ViewValue == null ? string.Empty : FIELD_MessageText.ViewValue.ToString(); }
        }

        public string MessageText
        {
            // Reads and writes through the FieldString view of the localized memo field; the cast
            // throws if the field object is not a FieldString.
            get { return ((FieldString)MessageText_).Value; }
            set { ((FieldString)MessageText_).Value = value; }
        }

        public GalbeTec FIELD_MessageMainDoc
        {
            get { return MessageMainDoc_; }
        }

        public string MessageMainDoc_Summary
        {
            get { return FIELD_MessageMainDoc.ViewValue == null ? string.Empty : FIELD_MessageMainDoc.ViewValue.ToString(); }
        }

        public IDocument MessageMainDoc
        {
            get { return MessageMainDoc_.Value; }
            set { MessageMainDoc_.Value = value; }
        }

        public FieldImage FIELD_MessagePicture
        {
            get { return MessagePicture_; }
        }

        public string MessagePicture_Summary
        {
            get { return FIELD_MessagePicture.ViewValue == null ? string.Empty : FIELD_MessagePicture.ViewValue.ToString(); }
        }

        public byte[] MessagePicture
        {
            // Casting a null Value gives a null array, and the field allows DB nulls.
            get { return (byte[])MessagePicture_.Value; }
            set { MessagePicture_.Value = value; }
        }

        public FieldEnum FIELD_MessageAchtung
        {
            get { return MessageAchtung_; }
        }

        public string MessageAchtung_Summary
        {
            get { return FIELD_MessageAchtung.ViewValue == null ? string.Empty : FIELD_MessageAchtung.ViewValue.ToString(); }
        }

        public enumYesNo MessageAchtung
        {
            // The enum is stored as an int: the setter writes (int)value and the getter casts the
            // stored Value back to enumYesNo.
            get { return (enumYesNo)MessageAchtung_.Value; }
            set { MessageAchtung_.Value = (int)value; }
        }

        public FieldGuid FIELD_MessageID
        {
            get { return MessageID_; }
        }

        public string MessageID_Summary
        {
            get { return FIELD_MessageID.ViewValue == null ? string.Empty : FIELD_MessageID.ViewValue.ToString(); }
        }

        public Guid MessageID
        {
            get { return MessageID_.Value; }
            set { MessageID_.Value = value; }
        }

        /// <summary>
        /// Constructor for a brand-new row with a caller-chosen ID. isNew is set before initRow,
        /// and the ID is written afterwards.
        /// </summary>
        public STDMessageMain(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            isNew = true;
            initRow(parent, parentRow);
            // initRow has already set onload back to false, so it is raised again around the ID
            // write and cleared straight after.
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// This and the remaining constructors differ only in which base constructor they call;
        /// each then sets the same type names and runs initRow.
        /// </summary>
        public STDMessageMain(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base constructor. initRow, Save and Summary later branch
        /// on isTemplate_.
        /// </summary>
        public STDMessageMain(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageMain(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// typeName_ is overwritten with "STDMessageMain" after the base call, whatever typeName
        /// was passed. Copy uses this overload.
        /// </summary>
        public STDMessageMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "STDMessageMain";
            documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The order matters here. The caption and template lookup come first, then ParentRowID is
        /// dropped, then the fields are built with onload raised, and finally the tree parent is
        /// linked and the document subscription made.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
            // The row template is fetched from the document only for non-template rows that
            // already have a document.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDMessageMain");
            // This row type does not keep the ParentRowID field that the base row set includes.
            fieldRemove("ParentRowID");
            // onload stays true from here until the end of initRow, so all default assignments
            // below happen with it raised.
            onload = true;
            summary_template_ = "";

            // Each field is built from its name and an argument array whose first element is the
            // initial value. Here the value is DateTime.MinValue, which the AssignValue below
            // replaces with DateTime.Now.
            object[] dateTimeArgs = new object[] { DateTime.MinValue };
            MessageDateTime_ = new FieldDateTime(F_N_MessageDateTime, dateTimeArgs);
            MessageDateTime_.CodeName = "DateTime";
            MessageDateTime_.AllowDBNull = false;
            MessageDateTime_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjw==");
            MessageDateTime_.ParentRow = this;
            fieldAdd(F_N_MessageDateTime, MessageDateTime_);
            // The value is assigned only after fieldAdd, once the field belongs to the row.
            MessageDateTime_.AssignValue((object)DateTime.Now);

            // The row and document type names "STDAcc_Account" and "STDAccount" are the same ones
            // set as column attributes in the view column lists below.
            object[] authorArgs = new object[] { Guid.Empty, ((IRow)this).Manager, "STDAcc_Account", "STDAccount", this };
            MessageAuthor_ = new FieldRow(F_N_MessageAuthor, authorArgs);
            MessageAuthor_.CodeName = "RowReference";
            MessageAuthor_.AllowDBNull = false;
            MessageAuthor_.Caption = SystemUtils.StringFromBase64String("0JDQstGC0L7RgA==");
            MessageAuthor_.ParentRow = this;
            fieldAdd(F_N_MessageAuthor, MessageAuthor_);
            // Without a manager, the author keeps its Guid.Empty initial value, even though the
            // field does not allow DB nulls.
            if (Manager != null) MessageAuthor_.AssignValue(Manager.CurrentAccount);

            object[] textArgs = new object[] { string.Empty };
            MessageText_ = new FieldMemoLocalized(F_N_MessageText, textArgs);
            MessageText_.CodeName = "MultiLanguageMemo";
            MessageText_.AllowDBNull = false;
            MessageText_.Caption = SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
            MessageText_.ParentRow = this;
            fieldAdd(F_N_MessageText, MessageText_);

            // The document reference starts with an empty type name and Guid.Empty. Allowing a
            // change of type name lets it point at documents of any type.
            object[] mainDocArgs = new object[] { "", this, Guid.Empty };
            MessageMainDoc_ = new GalbeTec(F_N_MessageMainDoc, mainDocArgs);
            MessageMainDoc_.Document_AllowChangeTypename = true;
            MessageMainDoc_.CodeName = "DocumentReference";
            MessageMainDoc_.AllowDBNull = true;
            MessageMainDoc_.Caption = SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgiAo0L7RgdC90L7QstC90L7QuSk=");
            MessageMainDoc_.ParentRow = this;
            fieldAdd(F_N_MessageMainDoc, MessageMainDoc_);

            // The image field receives the row's own TypeName and the row itself as construction
            // arguments.
            object[] pictureArgs = new object[] { null, ((IRow)this).TypeName, this };
            MessagePicture_ = new FieldImage(F_N_MessagePicture, pictureArgs);
            MessagePicture_.CodeName = "Image";
            MessagePicture_.AllowDBNull = true;
            MessagePicture_.Caption = SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
            MessagePicture_.ParentRow = this;
            fieldAdd(F_N_MessagePicture, MessagePicture_);

            // The enum starts at -1, gets its lookup table "YesNo" only when a manager exists, and
            // is then set to 0 at the end of this block.
            object[] achtungArgs = new object[] { -1 };
            MessageAchtung_ = new FieldEnum(F_N_MessageAchtung, achtungArgs);
            if (Manager != null) MessageAchtung_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("YesNo", false);
            MessageAchtung_.CodeName = "YesNo";
            MessageAchtung_.AllowDBNull = false;
            MessageAchtung_.Caption = SystemUtils.StringFromBase64String("0JLRi9GB0L7QutCw0Y8g0LLQsNC20L3QvtGB0YLRjA==");
            MessageAchtung_.ParentRow = this;
            fieldAdd(F_N_MessageAchtung, MessageAchtung_);
            MessageAchtung_.AssignValue((object)0);

            object[] idArgs = new object[] { Guid.Empty };
            MessageID_ = new FieldGuid(F_N_MessageID, idArgs);
            MessageID_.CodeName = "Guid";
            MessageID_.AllowDBNull = true;
            MessageID_.Caption = SystemUtils.StringFromBase64String("TWVzc2FnZUlE");
            MessageID_.ParentRow = this;
            fieldAdd(F_N_MessageID, MessageID_);
            // A fresh Guid is generated every time initRow runs, including for copies and rows
            // built before loading. Any stored ID has to be written after construction to replace
            // it.
            MessageID_.AssignValue((object)Guid.NewGuid());

            // Only rows whose base field set has ParentTreeRowID get it set; a missing tree parent
            // stores Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // The row subscribes itself only when its document implements IObjectSubscriber.
            if (Document is IObjectSubscriber subscriber)
            {
                subscriber.SubScribe_Row(this);
            }
            onload = false;
        }

        /// <summary>
        /// Template rows skip base.Save and report true. Both hooks run whether or not the base
        /// save happens, and the after-hook receives the recursive flag.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as the recursive overload, with false passed to the after-hook.
        /// </summary>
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

        /// <summary>
        /// The row exposes no child collection under any key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            return null;
        }

        /// <summary>
        /// The explicit interface member forwards to the public override, so callers through IRow
        /// get the same text.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// A template row returns its TypeName. Otherwise a non-empty summary_template_ result is
        /// returned as is, without passing through GetSummary_ManualCode. After that come the
        /// field-based text and the fallbacks, which do go through the hook.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return TypeName;

                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Each non-empty part is followed by one space. For example, date summary D,
                // author A and empty text give "D A ", keeping the trailing space.
                result = (FIELD_MessageDateTime.IsEmpty ? string.Empty : MessageDateTime_Summary + " ")
                    + (FIELD_MessageAuthor.IsEmpty ? string.Empty : MessageAuthor_Summary + " ")
                    + (FIELD_MessageText.IsEmpty ? string.Empty : MessageText_Summary + " ");
                // This fallback is reached only when the date, author and text fields are all
                // empty.
                if (string.IsNullOrWhiteSpace(result))
                {
                    // A non-null value in a field named "Name" wins. Otherwise the date summary is
                    // used, cut to its first 511 characters when it is 512 characters or longer.
                    if (FieldKeys.Count > 0)
                    {
                        IField nameField = FieldByName("Name");
                        if (nameField != null && nameField.FieldValue != null)
                        {
                            result = nameField.FieldValue.ToString();
                        }
                        else if (MessageDateTime_Summary != null)
                        {
                            if (MessageDateTime_Summary.Length < 512) result = MessageDateTime_Summary;
                            else result = MessageDateTime_Summary.Substring(0, 511);
                        }
                    }
                }
                // GetSummary_ManualCode gets the last word on every path that reaches this line.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// The copy is built through the manager constructor with template false and the same tree
        /// parent, and it is flagged with isCopy_ before the values are copied over. This
        /// constructor does not set isNew, and initRow gives the copy its own new MessageID first.
        /// </summary>
        public override IRow Copy()
        {
            IRow copy = new STDMessageMain(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDMessageMain)copy).isCopy_ = true;
            ((IRow)this).CopyTo(copy);
            return copy;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Members are re-read by name constant before the base reload. A field of another type
        /// stored under one of these names makes the cast throw InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
            MessageDateTime_ = (FieldDateTime)fieldcollection[F_N_MessageDateTime];
            MessageAuthor_ = (FieldRow)fieldcollection[F_N_MessageAuthor];
            MessageText_ = (FieldMemoLocalized)fieldcollection[F_N_MessageText];
            MessageMainDoc_ = (GalbeTec)fieldcollection[F_N_MessageMainDoc];
            MessagePicture_ = (FieldImage)fieldcollection[F_N_MessagePicture];
            MessageAchtung_ = (FieldEnum)fieldcollection[F_N_MessageAchtung];
            MessageID_ = (FieldGuid)fieldcollection[F_N_MessageID];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports multilanguage data to match the localized memo used for the message text.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return true; }
        }

        /// <summary>
        /// Rows of this type report that they are not loggable.
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// These hooks are empty. Constructors, Save and Summary call them at fixed points, so code
        /// placed here runs there.
        /// </summary>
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

        /// <summary>
        /// The parameter named result receives the recursive flag from the Save overloads, not the
        /// save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
    }

    /// <summary>
    /// For the reference and enum fields (author, main document and the "Achtung" enum), the filter
    /// name adds "_ID" to the field name; the other filter names equal the field name.
    /// </summary>
    public static class STDMessageMain_Constants
    {
        public const string STDMessageMain_TypeName = "STDMessageMain";
        public const string MessageDateTime = "MessageDateTime";
        public const string MessageDateTime_Filter = "MessageDateTime";
        public const string MessageAuthor = "MessageAuthor";
        public const string MessageAuthor_Filter = "MessageAuthor_ID";
        public const string MessageText = "MessageText";
        public const string MessageText_Filter = "MessageText";
        public const string MessageMainDoc = "MessageMainDoc";
        public const string MessageMainDoc_Filter = "MessageMainDoc_ID";
        public const string MessagePicture = "MessagePicture";
        public const string MessagePicture_Filter = "MessagePicture";
        public const string MessageAchtung = "MessageAchtung";
        public const string MessageAchtung_Filter = "MessageAchtung_ID";
        public const string MessageID = "MessageID";
        public const string MessageID_Filter = "MessageID";

        /// <summary>
        /// Looks up the "Caption" string for the given culture in the Document resources.
        /// </summary>
        public static string STDMessageMain_Caption(CultureInfo Culture)
        {
            ResourceManager resources = Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system default columns and adds one column per field, in the order the
        /// fields are declared. Headers come from the STDMessageMain_DefView resources keyed by
        /// field name. Only the date column sorts AsNumeric, and a null culture gives a null
        /// culture name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager resources = Resources.STDMessageMain_DefView.ResourceManager;

            column = new FDJournalParameterColumn(MessageDateTime, resources.GetString(MessageDateTime, culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageAuthor, resources.GetString(MessageAuthor, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
            // These attributes name the same row and document types that the author field was
            // built with in initRow.
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageText, resources.GetString(MessageText, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageMainDoc, resources.GetString(MessageMainDoc, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            columns.Add(column);

            // The picture column is declared with DbType.Byte and sorts as a string.
            column = new FDJournalParameterColumn(MessagePicture, resources.GetString(MessagePicture, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Byte, typeof(FieldImage));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageAchtung, resources.GetString(MessageAchtung, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            // "YesNo" matches the enumerator name used to fill the field's DataTable in initRow.
            column.CustomAttributeSet("EnumName", "YesNo");
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageID, resources.GetString(MessageID, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Guid, typeof(FieldGuid));
            columns.Add(column);

            return columns;
        }

        /// <summary>
        /// Builds the same kind of column list from the viewSTDMessageMain resources. It holds five
        /// of the seven fields, in this order: date, ID, main document, enum, author. The text and
        /// picture fields are not included.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDMessageMain(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager resources = Resources.viewSTDMessageMain.ResourceManager;

            column = new FDJournalParameterColumn(MessageDateTime, resources.GetString(MessageDateTime, culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageID, resources.GetString(MessageID, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Guid, typeof(FieldGuid));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageMainDoc, resources.GetString(MessageMainDoc, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageAchtung, resources.GetString(MessageAchtung, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "YesNo");
            columns.Add(column);

            column = new FDJournalParameterColumn(MessageAuthor, resources.GetString(MessageAuthor, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            columns.Add(column);

            return columns;
        }
    }
}
