/*
 * Defines a document row type that holds two row references and two Boolean enum fields, plus a
 * typed collection for it and a static class of field-name constants and default view columns.
 * Every row constructor sets the type names and runs initRow, which creates and registers the four
 * fields while onload is set. New rows normally come from the collection's NewRow, which gives the
 * row a fresh ID, raises a cancelable before-event unless the document is loading, and then adds
 * the row. The PartRef lookup is filtered by values read from the parent row's RefToPart and
 * RefToType fields. The FieldRef lookup is filtered by the current PartRef, so the FieldRef
 * choices depend on what PartRef holds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Text;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
    /// <summary>
    /// Row with references to a PART row and a FIELD row of the OBJECTTYPE document, and two
    /// Boolean flags stored as enum fields.
    /// </summary>
    public class FIELD_BACKREF :
        BELLERIA.BLL.Document.Row, IRow, IRowEvents {
        /// <summary>
        /// Filled by initRow only when the row belongs to a document and is not itself a template;
        /// otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// The same key registers the field in fieldAdd and finds it again in loadFieldsBack, so
        /// both uses must stay equal.
        /// </summary>
        public const string F_N_PartRef = "PartRef";

        public Fields.FieldRow FIELD_PartRef { get { return PartRef_; } }

        /// <summary>
        /// Gives an empty string instead of null when the field has no display value; Summary
        /// builds its text from these properties.
        /// </summary>
        public string PartRef_Summary { get { return PartRef_.ViewValue == null ? string.Empty : PartRef_.ViewValue.ToString(); } }

        public IRow PartRef {
            get { return PartRef_.Value; }
            set { PartRef_.Value = value; }
        }
        public const string F_N_FieldRef = "FieldRef";

        public Fields.FieldRow FIELD_FieldRef { get { return FieldRef_; } }

        public string FieldRef_Summary { get { return FieldRef_.ViewValue == null ? string.Empty : FieldRef_.ViewValue.ToString(); } }

        public IRow FieldRef {
            get { return FieldRef_.Value; }
            set { FieldRef_.Value = value; }
        }
        public const string F_N_IsDocumentRef = "IsDocumentRef";

        public Fields.FieldEnum FIELD_IsDocumentRef { get { return IsDocumentRef_; } }

        public string IsDocumentRef_Summary { get { return IsDocumentRef_.ViewValue == null ? string.Empty : IsDocumentRef_.ViewValue.ToString(); } }

        /// <summary>
        /// The enum field stores an int, so the value is cast to int on set and back to enumBoolean
        /// on get; initRow assigns 0 as the starting value.
        /// </summary>
        public enumBoolean IsDocumentRef {
            get { return (enumBoolean)IsDocumentRef_.Value; }
            set { IsDocumentRef_.Value = (int)value; }
        }
        public const string F_N_IsAddNewRow = "IsAddNewRow";

        public Fields.FieldEnum FIELD_IsAddNewRow { get { return IsAddNewRow_; } }

        public string IsAddNewRow_Summary { get { return IsAddNewRow_.ViewValue == null ? string.Empty : IsAddNewRow_.ViewValue.ToString(); } }

        public enumBoolean IsAddNewRow {
            get { return (enumBoolean)IsAddNewRow_.Value; }
            set { IsAddNewRow_.Value = (int)value; }
        }
        /// <summary>
        /// Backing fields stay null until initRow creates them, and loadFieldsBack rebinds them to
        /// the entries in fieldcollection.
        /// </summary>
        private Fields.FieldRow PartRef_ = null;
        private Fields.FieldRow FieldRef_ = null;
        private Fields.FieldEnum IsDocumentRef_ = null;
        private Fields.FieldEnum IsAddNewRow_ = null;
        /// <summary>
        /// Only this constructor marks the row as new and assigns the given ID. The ID is written
        /// between onload = true and onload = false, the same flag initRow sets while it builds the
        /// fields. NewRow in the collection calls this constructor with a fresh Guid.
        /// </summary>
        public FIELD_BACKREF(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            isNew = true;

            initRow(parent, parentRow);
            onload = true;
            base.FieldByName(@"ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// This constructor and the ones after it neither set isNew nor assign an ID. They only set
        /// the type names and run initRow between the two manual-code hooks.
        /// </summary>
        public FIELD_BACKREF(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FIELD_BACKREF(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FIELD_BACKREF(IDocument document, IRowCollection parent
                , IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FIELD_BACKREF(IDocument document, IRowCollection parent
                , IRow parentRow, bool template)
            : base(document, parent, parentRow, template) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Copy uses this overload. The typeName argument goes to the base constructor, but
        /// typeName_ is then overwritten with the fixed type name.
        /// </summary>
        public FIELD_BACKREF(IDocumentManager manager, IDocument document, IRowCollection parent,
            IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FIELD_BACKREF(IDocumentManager manager, IDocument document, IRowCollection parent
                , IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName) {
            BeforeConstructor_ManualCode();
            typeName_ = @"FIELD_BACKREF";

            documentTypeName_ = @"OBJECTTYPE";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Shared setup for every constructor: it sets the caption, fetches the row template for
        /// real document rows, and creates, configures and registers each field in turn. It ends by
        /// subscribing the row to a subscriber document.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow) {
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA=");
            if (document_ != null && !isTemplate_)
                rowtemplate = this.Document.GetRowTemplate("FIELD_BACKREF");

            // Stays set until the end of the method, so all of the field setup below, including
            // the default values, happens with onload on.
            onload = true;
            // An empty template makes Summary skip CalculatedSummary and fall through to the
            // field-based text.
            summary_template_ = @"";

            // Reference field to PART rows of the OBJECTTYPE document, starting from Guid.Empty;
            // AllowDBNull is false, so a value is expected.
            PartRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_PartRef, System.Guid.Empty, ((BELLERIA.BLL.Document.IRow)this).Manager, "PART", "OBJECTTYPE",this);
            PartRef_.CodeName = @"RowReference";
            PartRef_.AllowDBNull = false;
            PartRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfQsNGB0YLRjA==");
            PartRef_.ParentRow = this;
            fieldAdd(F_N_PartRef, PartRef_);

            // Each filter request for this field passes through PartRef_OnFieldFilter, which
            // narrows the selectable PART rows.
            PartRef_.OnFieldFilter+=PartRef_OnFieldFilter;

            FieldRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_FieldRef, System.Guid.Empty, ((BELLERIA.BLL.Document.IRow)this).Manager, "FIELD", "OBJECTTYPE",this);
            FieldRef_.CodeName = @"RowReference";
            FieldRef_.AllowDBNull = false;
            FieldRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            FieldRef_.ParentRow = this;
            fieldAdd(F_N_FieldRef, FieldRef_);

            // FIELD rows offered for this reference are limited to the children of the chosen
            // PartRef row.
            FieldRef_.OnFieldFilter+=FieldRef_OnFieldFilter;

            // Created with -1, and given the Boolean lookup table only when a Manager exists. The
            // AssignValue(0) call after registration sets the actual starting value.
            IsDocumentRef_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsDocumentRef, -1);
            if (Manager != null)
                IsDocumentRef_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsDocumentRef_.CodeName = @"Boolean";
            IsDocumentRef_.AllowDBNull = false;
            IsDocumentRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LAg0L3QsCDQtNC+0LrRg9C80LXQvdGC");
            IsDocumentRef_.ParentRow = this;
            fieldAdd(F_N_IsDocumentRef, IsDocumentRef_);
            IsDocumentRef_.AssignValue(0);

            IsAddNewRow_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsAddNewRow, -1);
            if (Manager != null)
                IsAddNewRow_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsAddNewRow_.CodeName = @"Boolean";
            IsAddNewRow_.AllowDBNull = false;
            IsAddNewRow_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtCx0LDQstC70Y/RgtGMINGB0YLRgNC+0LrRgw==");
            IsAddNewRow_.ParentRow = this;
            fieldAdd(F_N_IsAddNewRow, IsAddNewRow_);
            IsAddNewRow_.AssignValue(0);

            // The field is present only if the base row defines it; a row without a tree parent
            // stores Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null) {
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
            }

			// Only documents that implement IObjectSubscriber are told about the new row; for any
			// other document nothing happens.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				(Document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_Row(this);
			}
            onload = false;
        }

        /// <summary>
        /// Adds one AND subgroup under an AND group with two equality filters. The first matches
        /// RowID to the ID of the row referenced by the parent row's RefToPart field. The second
        /// matches DocumentID to the DocumentID of the row referenced by the parent row's RefToType
        /// field.
        /// </summary>
        private void PartRef_OnFieldFilter(object sender, FieldFilterArgs e)
        {
            var group = e.GetGroup("42f2c4b2271c4eadbb7bc8bcd4eba5a4", FDFilterGroup_operand.AND, true);

            var group1 = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "a8b39d9b9eaf44158ea8638ba36824fb");
            object local0 = this;
            local0 = PropertiesHelper.GetParentRow(local0);
            local0 = PropertiesHelper.GetField(local0, @"RefToPart");
            // When the parent row has no such field, local0 stays null and the filter compares
            // against null.
            if (local0 != null)
            {
                local0 = (local0 as BELLERIA.BLL.Fields.FieldRow).RowInfo.ID;
            }
            group1.AddFilter(@"RowID", FDFilter_operand.equal, local0);
            // local0 is reset to this row before the second chain, because the first chain left a
            // value in it.
            local0 = this;
            local0 = PropertiesHelper.GetParentRow(local0);
            local0 = PropertiesHelper.GetField(local0, @"RefToType");
            if (local0 != null)
            {
                local0 = (local0 as BELLERIA.BLL.Fields.FieldRow).RowInfo.DocumentID;
            }
            group1.AddFilter(@"DocumentID", FDFilter_operand.equal, local0);
        }
        /// <summary>
        /// Limits FieldRef candidates to rows whose Row_ParentRowID equals the RowID held by
        /// PartRef. The value is read each time the filter runs, so a change to PartRef changes the
        /// FieldRef list.
        /// </summary>
        private void FieldRef_OnFieldFilter(object sender, FieldFilterArgs e)
        {
            var group = e.GetGroup("ece20dc5d4954eca86e70c3a13204264", FDFilterGroup_operand.AND, true);

            var group1 = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "50820bea387740b7bec2e7bbf0ab599c");
            object local0 = FIELD_PartRef.RowID;
            group1.AddFilter(@"Row_ParentRowID", FDFilter_operand.equal, local0);
        }

        /// <summary>
        /// Template rows skip the base save and report true. The manual hooks run before and after
        /// in both cases.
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
        /// Same as the overload above, but it passes false to AfterSave_ManualCode.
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
        /// Every path returns null, so no key leads to a child collection of this row type.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;

            return null;
        }

        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Checks in order: a template returns its TypeName, then a non-empty calculated template
        /// text is used. Otherwise the non-empty field summaries are joined, each followed by a
        /// space; for example, PartRef "A" and FieldRef "B" with both flags empty give "A B ". The
        /// manual hook always gets the last word.
        /// </summary>
        public override string Summary
        {
            get
            {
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
                result = string.Empty
                        + (FIELD_PartRef.IsEmpty ? string.Empty : PartRef_Summary + " ")
                        + (FIELD_FieldRef.IsEmpty ? string.Empty : FieldRef_Summary + " ")
                        + (FIELD_IsDocumentRef.IsEmpty ? string.Empty : IsDocumentRef_Summary + " ")
                        + (FIELD_IsAddNewRow.IsEmpty ? string.Empty : IsAddNewRow_Summary + " ")
                        + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // This fallback runs only when the field-based text is blank. The Name field
                    // wins when it exists and has a value; otherwise PartRef_Summary is used.
                    if (FieldKeys.Count > 0)
                    {
                        var summary_Field = FieldByName("Name");
                        if (summary_Field != null && summary_Field.FieldValue != null)
                        {
                            result = summary_Field.FieldValue.ToString();
                        }
                        else
                        {
                            // Texts under 512 characters are used whole. Longer ones are cut to
                            // their first 511 characters, so a 600-character summary keeps 511.
                            if (PartRef_Summary != null)
                                if (PartRef_Summary.Length < 512)
                                    result = PartRef_Summary;
                            else
                                result = PartRef_Summary.Substring(0, 511);
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// Builds the copy with the full constructor, which does not set isNew or a new ID. isCopy_
        /// is set before CopyTo moves the field values across.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new FIELD_BACKREF(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FIELD_BACKREF)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        /// <summary>
        /// Points the typed backing fields back at the field objects stored in fieldcollection. The
        /// casts throw if an entry holds a field of another type.
        /// </summary>
        protected override void loadFieldsBack()
        {
            PartRef_ = (Fields.FieldRow)fieldcollection[F_N_PartRef];
            FieldRef_ = (Fields.FieldRow)fieldcollection[F_N_FieldRef];
            IsDocumentRef_ = (Fields.FieldEnum)fieldcollection[F_N_IsDocumentRef];
            IsAddNewRow_ = (Fields.FieldEnum)fieldcollection[F_N_IsAddNewRow];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Both flags are fixed at false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }

        public override bool IsLoggable { get { return false; } }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        /// <summary>
        /// Empty hooks that every constructor calls first and last.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }
        protected void AfterConstructor_ManualCode()
        {

        }
        #region ManualCode

        /// <summary>
        /// Identity hook; Summary passes its result through it just before returning.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {


        }

        /// <summary>
        /// Receives the recursive flag given to Save, or false from the parameterless Save.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {


        }

        #endregion ManualCode





    }

    /// <summary>
    /// Name constants for callers that build filters or queries, with the default caption and the
    /// journal view columns for the row type.
    /// </summary>
    public static class FIELD_BACKREF_Constants
    {
        public const string FIELD_BACKREF_TypeName = "FIELD_BACKREF";

        public const string PartRef = "PartRef";

        /// <summary>
        /// Filter names are the field name with "_ID" appended.
        /// </summary>
        public const string PartRef_Filter = "PartRef_ID";

        public const string FieldRef = "FieldRef";

        public const string FieldRef_Filter = "FieldRef_ID";

        public const string IsDocumentRef = "IsDocumentRef";

        public const string IsDocumentRef_Filter = "IsDocumentRef_ID";

        public const string IsAddNewRow = "IsAddNewRow";

        public const string IsAddNewRow_Filter = "IsAddNewRow_ID";

        /// <summary>
        /// Reads the "Caption" entry from the Document resources for the given culture.
        /// </summary>
        public static string FIELD_BACKREF_Caption(CultureInfo Culture)
        {
            ResourceManager RM=Resources.Document.ResourceManager;
            return RM.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system default row columns and appends one column per field, with
        /// headers from the FIELD_BACKREF_DefView resources keyed by field name. Reference columns
        /// carry their document and row type, and enum columns carry the enum name. A null culture
        /// gives a null culture name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> all=RowViewHelper.DefaultSystemRowViewColumns(culture,true,false);

            ResourceManager RM=Resources.FIELD_BACKREF_DefView.ResourceManager;
            column = new FDJournalParameterColumn(PartRef, RM.GetString(PartRef,culture), ColumnSortType.AsString, culture==null?null:culture.Name, false, true, DbType.String, typeof(Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"OBJECTTYPE");
            column.CustomAttributeSet("RowTypeName", @"PART");
            all.Add(column);
            column = new FDJournalParameterColumn(FieldRef, RM.GetString(FieldRef,culture), ColumnSortType.AsString, culture==null?null:culture.Name, false, true, DbType.String, typeof(Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"OBJECTTYPE");
            column.CustomAttributeSet("RowTypeName", @"FIELD");
            all.Add(column);
            column = new FDJournalParameterColumn(IsDocumentRef, RM.GetString(IsDocumentRef,culture), ColumnSortType.AsString, culture==null?null:culture.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            all.Add(column);
            column = new FDJournalParameterColumn(IsAddNewRow, RM.GetString(IsAddNewRow,culture), ColumnSortType.AsString, culture==null?null:culture.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            all.Add(column);

            return all;
        }

        #region ManualCode

        #endregion ManualCode

    }

    /// <summary>
    /// Typed collection of FIELD_BACKREF rows that allows several rows but no child rows.
    /// </summary>
    public class FIELD_BACKREFCollection :
        RowCollection, IRowCollection {

        /// <summary>
        /// Guards against subscribing the collection to the document more than once.
        /// </summary>
        private bool registered = false;
        public FIELD_BACKREFCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template) {
            initRowCollection();
        }
        public FIELD_BACKREFCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template) {
            initRowCollection();
        }

        /// <summary>
        /// Every constructor funnels through here, so registration happens exactly once per
        /// instance.
        /// </summary>
        private void initRowCollection() {
            registerRowCollection();
        }
        private void registerRowCollection()
        {
            if (registered)
                return;
            
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				(document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
			}
            registered = true;
        }
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Returns the same encoded caption that initRow gives each row.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA=");
        }
        /// <summary>
        /// Refuses removal from a virtual collection, or when there is no document or the document
        /// is read-only, and returns false without calling the base method.
        /// </summary>
        public override
            bool Remove(IRow row) {
                if (virtual_)
                    return false;
                if (document == null || document.ReadOnly)
                    return false;
                return base.Remove(row);
            }
        IRow IRowCollection.NewRow() {
            return NewRow();
        }
        IRow IRowCollection.NewRow(System.Guid rowID) {
            return NewRow(rowID);
        }
        /// <summary>
        /// Creates the row with a fresh random ID.
        /// </summary>
        public new FIELD_BACKREF NewRow() {
            if (isTemplate_)
                return null;
            return NewRow(System.Guid.NewGuid());
        }
        /// <summary>
        /// Returns null for template or virtual collections and when there is no document. The
        /// read-only check applies only outside loading, so rows can still be added while a
        /// read-only document loads.
        /// </summary>
        public new FIELD_BACKREF NewRow(System.Guid rowID) {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                    return null;
            }
            // While the document is loading, no before or after events are raised, and the row
            // cannot be canceled.
            bool fireEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fireEvents = false;
            }
            FIELD_BACKREF row = new FIELD_BACKREF(this, ParentRow, rowID);
            if (fireEvents)
            {
                // A handler can cancel the new row. The reason is then sent as a warning, and the
                // row is disposed without ever being added.
                RowCancelArgs ca = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, ca);
                if (ca.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(ca.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set again here, even though the ID constructor already set it. After the
            // row is added, the collection-level event fires before the row-level one.
            row.IsNew = true;
            base.Add(row);
            if (fireEvents)
            {
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }
        /// <summary>
        /// Each read builds a fresh unattached row through the tree constructor; it is not added to
        /// the collection.
        /// </summary>
        public override IRow getTemplateRow {
            get {
                FIELD_BACKREF row = new FIELD_BACKREF(this, this.ParentRow, this.ParentTreeRow);
                return row;
            }
        }
        /// <summary>
        /// These indexers return null on a template collection and otherwise cast the base lookup
        /// to the row type.
        /// </summary>
        public new FIELD_BACKREF this[System.Guid id] {
            get {
                if (isTemplate_)
                    return null;
                return (FIELD_BACKREF)base[id];
            }
        }
        public new FIELD_BACKREF this[System.Guid id, bool unfiltered] {
            get {
                if (isTemplate_)
                    return null;
                return (FIELD_BACKREF)base[id, unfiltered];
            }
        }
        public new FIELD_BACKREF this[int index] {
            get {
                if (isTemplate_)
                    return null;
                return (FIELD_BACKREF)base[index];
            }
        }
        public new FIELD_BACKREF this[int index, bool unfiltered] {
            get {
                if (isTemplate_)
                    return null;
                return (FIELD_BACKREF)base[index, unfiltered];
            }
        }
        public new FIELD_BACKREF this[string key] {
            get {
                if (isTemplate_)
                    return null;
                return (FIELD_BACKREF)base[key];
            }
        }

        public override bool AllowMultiRows {
            get {
                return true;
            }
        }

        public override bool AllowChildRows {
            get {
                return false;
            }
        }
        /// <summary>
        /// Reports success without freeing anything.
        /// </summary>
        protected override bool FreeRowResources(IRow row) {
            return true;
        }

#region Linq-Query

/// <summary>
/// Cast is lazy, so a row of another type raises its error only when the query is enumerated.
/// </summary>
public IQueryable<FIELD_BACKREF> RowsQueryable
            {
                get
                {
                    var cast = this.Rows.Cast<FIELD_BACKREF>();
                    return cast == null ? null : cast.AsQueryable();
                }
            }
#endregion Linq-Query
    }
}
