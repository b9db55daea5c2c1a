/*
 * Defines the account-group row: a localized name, a code checked against a regular expression, a
 * required reference to another row, a localized note, and a nested items collection. Every
 * constructor sets the type names and calls initRow, between before and after hook methods that
 * are empty here. initRow creates and registers the fields while onload is set, creates the items
 * collection only for non-template rows that have a parent collection, and subscribes the row to
 * its document. Save skips base persistence for template rows, and Summary builds a display text
 * from the name. loadFieldsBack and loadCollectionBack refresh the cached fields from the base
 * collections, by the same names used when they were registered.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.STDAccountGroup
{
    public class STDAccountGroup : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow
    {
        /// <summary>
        /// Set in initRow only when the row has a document and is not itself a template.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;



        /// <summary>
        /// These names are used both for fieldAdd in initRow and for the lookup in loadFieldsBack;
        /// renaming one side breaks loadFieldsBack.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_GroupCode = "GroupCode";
        public const string F_N_STDAccountRef = "STDAccountRef";
        public const string F_N_Note = "Note";

        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
        {
            get { return Name_; }
        }
        /// <summary>
        /// Each _Summary property returns an empty string when the field's ViewValue is null, and
        /// otherwise its ToString.
        /// </summary>
        public string Name_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Name).ViewValue.ToString(); }
        }

        /// <summary>
        /// A null or whitespace value is stored unchanged; anything else is cut to 250 characters,
        /// so a 300-character name keeps its first 250.
        /// </summary>
        public string Name
        {
            get { return ((BELLERIA.BLL.Fields.FieldString)Name_).Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value)) { ((BELLERIA.BLL.Fields.FieldString)Name_).Value = value; }
                else { ((BELLERIA.BLL.Fields.FieldString)Name_).Value = value.Length > 250 ? value.Substring(0, 250) : value; }
            }
        }
        public BELLERIA.BLL.Fields.FieldString FIELD_GroupCode
        {
            get { return GroupCode_; }
        }
        public string GroupCode_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_GroupCode).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_GroupCode).ViewValue.ToString(); }
        }

        /// <summary>
        /// This uses the same 250-character cut, which matches GroupCode_.MaxLength.
        /// </summary>
        public string GroupCode
        {
            get { return GroupCode_.Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value)) { GroupCode_.Value = value; }
                else { GroupCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value; }
            }
        }
        public BELLERIA.BLL.Fields.FieldRow FIELD_STDAccountRef
        {
            get { return STDAccountRef_; }
        }
        public string STDAccountRef_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_STDAccountRef).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_STDAccountRef).ViewValue.ToString(); }
        }

        /// <summary>
        /// This reads and writes the referenced row through the FieldRow, which starts as
        /// Guid.Empty.
        /// </summary>
        public BELLERIA.BLL.Document.IRow STDAccountRef
        {
            get { return STDAccountRef_.Value; }
            set { STDAccountRef_.Value = value; }
        }
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note
        {
            get { return Note_; }
        }
        public string Note_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Note).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Note).ViewValue.ToString(); }
        }

        /// <summary>
        /// Unlike Name and GroupCode, the note is stored without truncation.
        /// </summary>
        public string Note
        {
            get { return ((BELLERIA.BLL.Fields.FieldString)Note_).Value; }
            set { ((BELLERIA.BLL.Fields.FieldString)Note_).Value = value; }
        }
        /// <summary>
        /// Null for template rows and for rows built without a parent collection.
        /// </summary>
        public STDAccountGroupItemsCollection STDAccountGroupItemsCollection
        {
            get { return STDAccountGroupItemsCollection_; }
        }


        private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;
        private BELLERIA.BLL.Fields.FieldString GroupCode_ = null;
        private BELLERIA.BLL.Fields.FieldRow STDAccountRef_ = null;
        private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;


        /// <summary>
        /// Decoded from Base64 for each row instance.
        /// </summary>
        public string STDAccountGroupItemsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
        public const string STDAccountGroupItemsKey = "STDAccountGroupItems";
        private STDAccountGroupItemsCollection STDAccountGroupItemsCollection_ = null;


        #region Constuctors

        /// <summary>
        /// This constructor marks the row new before initRow, then writes IDnew into the ID field.
        /// onload is set again around that write because initRow ends by clearing it.
        /// </summary>
        public STDAccountGroup(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            isNew = true;
            initRow(parent, parentRow);

            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The constructors differ only in the base overload they call; each then fixes both type
        /// names to "STDAccountGroup" and runs initRow.
        /// </summary>
        public STDAccountGroup(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public STDAccountGroup(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public STDAccountGroup(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public STDAccountGroup(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Document uses this overload for its row template, and Copy uses it for copies with
        /// template set to false.
        /// </summary>
        public STDAccountGroup(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public STDAccountGroup(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDAccountGroup";
            documentTypeName_ = "STDAccountGroup";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }



        /// <summary>
        /// Builds the row's field set. The steps run in order: the caption and template first, then
        /// the four fields, then the items collection, the tree parent link and the subscription.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9GLINGB0L7RgtGA0YPQtNC90LjQutC+0LI=");

            // в параметрах могут быть ссылки на типизированные шаблоны, поэтому, если у нас есть document и это не шаблон, запросим типизированные шаблоны, в параметрах которых сошлемся на них
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDAccountGroup") as BELLERIA.BLL.Document.IRow;

            // Removes the base ParentRowID field; this row type keeps ParentTreeRowID instead.
            fieldRemove("ParentRowID");

            // Stays set until the end of initRow and covers every field assignment made here.
            onload = true;

            // An empty template makes Summary skip CalculatedSummary and build its text from the
            // name.
            summary_template_ = "";

            // A required localized name; MaxLength is 0 on the field itself, while the Name setter
            // does the 250-character cut.
            Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, string.Empty);
            Name_.MaxLength = 0;
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = false;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            GroupCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_GroupCode, string.Empty);
            GroupCode_.MaxLength = 250;
            GroupCode_.CodeName = "SystemCode";
            GroupCode_.AllowDBNull = false;
            GroupCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            GroupCode_.ParentRow = this;
            fieldAdd(F_N_GroupCode, GroupCode_);
            // The validation pattern is kept Base64-encoded and decoded when the row is built.
            GroupCode_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

            // The field starts at Guid.Empty, takes the row's manager, and receives the two
            // type-name strings as given; it cannot be null.
            STDAccountRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_STDAccountRef, System.Guid.Empty, this.Manager, "STDAcc_Account", "STDAccount", this);
            STDAccountRef_.CodeName = "RowReference";
            STDAccountRef_.AllowDBNull = false;
            STDAccountRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtCy0LXRgtGB0YLQstC10L3QvdGL0Lk=");
            STDAccountRef_.ParentRow = this;
            fieldAdd(F_N_STDAccountRef, STDAccountRef_);

            // Note is the only field that allows DB null.
            Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, string.Empty);
            Note_.CodeName = "MultiLanguageMemo";
            Note_.AllowDBNull = true;
            Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
            Note_.ParentRow = this;
            fieldAdd(F_N_Note, Note_);

            // Only non-template rows with a parent collection get an items collection.
            // parent.Document must be this assembly's Document, or the cast throws.
            if (parent != null && !isTemplate_)
            {
                STDAccountGroupItemsCollection_ = new BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItemsCollection(STDAccountGroupItemsKey, (BELLERIA.BLL.Objects.STDAccountGroup.Document)parent.Document, this);
                PieceCollectionAdd(STDAccountGroupItemsKey, STDAccountGroupItemsCollection_);
            }

            if (FieldByName("ParentTreeRowID") != null)
            {
                // The field is filled only if the base row defines it: it gets the tree parent's
                // ID, or Guid.Empty when there is none.
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // With this file's Document, this leads to Document.SubScribe_Row, which hooks this
            // row's events into the document.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }
        #endregion
        #region Methods



        /// <summary>
        /// Both hooks always run, but only non-template rows are persisted through the base class;
        /// a template row reports true.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool Result = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                Result = base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);
            return Result;
        }

        /// <summary>
        /// The parameterless overload passes false to the after-save hook.
        /// </summary>
        public override bool Save()
        {
            bool Result = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                Result = base.Save();
            }

            AfterSave_ManualCode(false);
            return Result;
        }

        /// <summary>
        /// Unlike Document.PieceByKey, the key is matched with exact case; template rows have no
        /// pieces.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case STDAccountGroupItemsKey:
                    return STDAccountGroupItemsCollection_;
            }
            return null;
        }

        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// Order of choices: a template row returns the base TypeName; then the calculated template
        /// (never reached while summary_template_ is empty); then the name plus a trailing space,
        /// so "Cash" gives "Cash ".
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;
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
                    + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
                + string.Empty;

                // Reached only when the name field is empty. Its raw FieldValue is used first, and
                // Name_Summary only when that value is null.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        BELLERIA.BLL.Document.IField Field;
                        Field = this.FieldByName(F_N_Name);
                        if (Field != null && Field.FieldValue != null)
                        {
                            result = Field.FieldValue.ToString();
                        }
                        else
                        {
                            // Name_Summary is never null, so the type check always passes; a
                            // 600-character summary is cut to its first 511 characters.
                            if (Name_Summary is System.String) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                        }
                    }
                }

                // The hook gets the last word on the text; here it returns it unchanged.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }



        /// <summary>
        /// The copy is built with the same manager, document and parents, and isCopy_ is set before
        /// CopyTo runs. Construction runs initRow, so a copy with a parent collection also
        /// subscribes itself to the document.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            BELLERIA.BLL.Document.IRow result = new BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            (result as STDAccountGroup).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Each cached field is reassigned from fieldcollection by its F_N_ name before the base
        /// method runs; a field of another type makes the cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
            GroupCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_GroupCode];
            STDAccountRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_STDAccountRef];
            Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];

            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            STDAccountGroupItemsCollection_ = (STDAccountGroupItemsCollection)PieceCollection_[STDAccountGroupItemsKey];

            base.loadCollectionBack();
        }


        /// <summary>
        /// True because Name and Note are localized fields.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return true; }
        }

        public override bool IsLoggable
        {
            get { return false; }
        }

        /// <summary>
        /// The target row gets a reference to this row's items collection object, so both rows
        /// share one collection.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            (row_in as STDAccountGroup).STDAccountGroupItemsCollection_ = STDAccountGroupItemsCollection_;
            base.setCollectionInCopy(row_in);
        }

        #endregion
        #region ManualCode

        /// <summary>
        /// The hook methods are empty; the constructors, Save and Summary call them at fixed
        /// points.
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

        protected void AfterSave_ManualCode(bool result)
        {

        }

        #endregion


    }
}
