/*
 * Defines a row type of the FDUserSettings document that carries a document-reference field, a
 * string code capped at 250 characters, and two keyed child piece collections. Every constructor
 * sets the type names and then calls initRow, which builds and registers the fields, creates the
 * piece collections when the row has a parent collection and is not a template, and subscribes the
 * row with its document. The same key and field-name constants tie together registration in
 * initRow, lookup in PieceByKey, and the rebinding done by loadFieldsBack and loadCollectionBack.
 * Summary and Save follow the base row protocol, with template rows short-circuited and
 * manual-code hooks wrapped around the work.
 */
using System;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.FDUserSettings
{
    public class FDUSWorkplace : Row, IRow
    {

        #region Instance Variables
        /// <summary>
        /// Set in initRow from the document's template for this type only when a document exists
        /// and the row is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate = null;
        #endregion

        #region Field names
        /// <summary>
        /// These names are used both when fields are registered in initRow and when loadFieldsBack
        /// looks them up again, so the two sides must stay identical.
        /// </summary>
        public const string F_N_ApplicationRef = "ApplicationRef";

        public const string F_N_ApplicationCode = "ApplicationCode";

        /// <summary>
        /// The two keys are shared by PieceCollectionAdd, PieceByKey and loadCollectionBack;
        /// PieceByKey matches them exactly and is case-sensitive.
        /// </summary>
        public const string FDUSWPSettingsKey = "FDUSWPSettings";

        public const string FDUSWPCustomWorkSpaceKey = "FDUSWPCustomWorkSpace";

        #endregion

        #region Fields

        #region Field ApplicationRef

        /// <summary>
        /// Created in initRow and reassigned by loadFieldsBack from the field collection, so it
        /// must always point at the instance stored under F_N_ApplicationRef.
        /// </summary>
        private GalbeTec ApplicationRef_ = null;

        public GalbeTec FIELD_ApplicationRef
        {
            get { return ApplicationRef_; }
        }

        public string ApplicationRef_Summary
        {
            get
            {
                // Yields an empty string when the field has no view value, otherwise the view
                // value's ToString.
                return FIELD_ApplicationRef.ViewValue == null ? string.Empty : FIELD_ApplicationRef.ViewValue.ToString();
            }
        }

        public IDocument ApplicationRef
        {
            // Reads and writes go straight through the field's Value, which holds an IDocument.
            get { return ApplicationRef_.Value; }
            set
            {
                ApplicationRef_.Value = value;
            }
        }

        #endregion



        #region Field ApplicationCode

        private FieldString ApplicationCode_ = null;

        public FieldString FIELD_ApplicationCode
        {
            get { return ApplicationCode_; }
        }

        public string ApplicationCode_Summary
        {
            get
            {
                return FIELD_ApplicationCode.ViewValue == null ? string.Empty : FIELD_ApplicationCode.ViewValue.ToString();
            }
        }

        public string ApplicationCode
        {
            get
            {
                return ApplicationCode_.Value;
            }
            set
            {
                // Null, empty and whitespace-only values are stored as given, without truncation.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ApplicationCode_.Value = value;
                    return;
                }
                // Other values are cut to their first 250 characters, matching the MaxLength set
                // in initRow; for example, a 300-character code is stored as characters 0 to 249.
                ApplicationCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
        }

        #endregion




        #endregion


        #region Piece collections

        #region collection FDUSWPSettings

        /// <summary>
        /// The caption is decoded from Base64 once, when the row is constructed.
        /// </summary>
        public string FDUSWPSettingsCaption = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCw");

        /// <summary>
        /// Stays null for template rows and for rows built without a parent collection, in which
        /// case PieceByKey also returns null for this key.
        /// </summary>
        private FDUSWPSettingsCollection FDUSWPSettingsCollection_ = null;

        public FDUSWPSettingsCollection FDUSWPSettingsCollection
        {
            get
            {
                return FDUSWPSettingsCollection_;
            }
        }
        #endregion


        #region collection FDUSWPCustomWorkSpace

        public string FDUSWPCustomWorkSpaceCaption = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNCw0LjQstCw0LXQvNC+0LUg0YDQsNCx0L7Rh9C10LUg0LzQtdGB0YLQvg==");

        private FDUSWPCustomWorkSpaceCollection FDUSWPCustomWorkSpaceCollection_ = null;

        public FDUSWPCustomWorkSpaceCollection FDUSWPCustomWorkSpaceCollection
        {
            get
            {
                return FDUSWPCustomWorkSpaceCollection_;
            }
        }
        #endregion



        #endregion


        #region Constructors

        /// <summary>
        /// Builds a new row with an ID chosen by the caller: it marks the row as new and assigns ID
        /// inside an onload window, the same way initRow fills its fields.
        /// </summary>
        public FDUSWorkplace(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the ID constructor, this one leaves isNew untouched and assigns no ID.
        /// </summary>
        public FDUSWorkplace(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDUSWorkplace(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDUSWorkplace(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDUSWorkplace(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this constructor; the typeName argument is passed to the base, but typeName_
        /// is then overwritten with "FDUSWorkplace".
        /// </summary>
        public FDUSWorkplace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDUSWorkplace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUSWorkplace";
            documentTypeName_ = "FDUserSettings";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Runs in a fixed order: row kind, caption and template first, then ParentRowID removal,
        /// the fields, the piece collections, the tree parent ID, and finally document
        /// subscription. onload stays true from before the fields are created until after the
        /// subscription.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;

            current_caption_ = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8=");

            if (document_ != null && !isTemplate_)
                rowtemplate = this.Document.GetRowTemplate("FDUSWorkplace");

            // Removes any field named ParentRowID, so this row type does not carry one.
            fieldRemove("ParentRowID");

            onload = true;
            summary_template_ = "";


            #region Field ApplicationRef

            // The reference field starts at Guid.Empty and accepts DB nulls; it is registered
            // under F_N_ApplicationRef so that loadFieldsBack can find it again.
            ApplicationRef_ = new GalbeTec(F_N_ApplicationRef, "", this, Guid.Empty);

            ApplicationRef_.Document_AllowChangeTypename = true;

            ApplicationRef_.CodeName = "DocumentReference";
            ApplicationRef_.AllowDBNull = true;
            ApplicationRef_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");

            ApplicationRef_.ParentRow = this;

            this.fieldAdd(F_N_ApplicationRef, ApplicationRef_);



            #endregion

            #region Field ApplicationCode

            ApplicationCode_ = new FieldString(F_N_ApplicationCode, string.Empty);
            // Matches the 250-character truncation in the ApplicationCode setter.
            ApplicationCode_.MaxLength = 250;
            ApplicationCode_.CodeName = "String";
            ApplicationCode_.AllowDBNull = true;
            ApplicationCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INCf0YDQuNC70L7QttC10L3QuNGP");

            ApplicationCode_.ParentRow = this;

            this.fieldAdd(F_N_ApplicationCode, ApplicationCode_);



            #endregion

            #region Piece collections

            // The collections are built with the parent collection's Document cast to Document, so
            // that document must be a Document instance.
            if (parent != null && !isTemplate_)
            {
                #region coll. FDUSWPSettings
                FDUSWPSettingsCollection_ = new FDUSWPSettingsCollection(FDUSWPSettingsKey, (Document)parent.Document, this);

                PieceCollectionAdd(FDUSWPSettingsKey, FDUSWPSettingsCollection_);
                #endregion

                #region coll. FDUSWPCustomWorkSpace
                FDUSWPCustomWorkSpaceCollection_ = new FDUSWPCustomWorkSpaceCollection(FDUSWPCustomWorkSpaceKey, (Document)parent.Document, this);

                PieceCollectionAdd(FDUSWPCustomWorkSpaceKey, FDUSWPCustomWorkSpaceCollection_);
                #endregion
            }
            #endregion

            // Set only if the base row defines this field; a row without a tree parent gets
            // Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }


            // Subscription happens last, after all fields and collections exist, so a subscriber
            // sees a fully built row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            onload = false;
        }

        #endregion

        #region Save
        /// <summary>
        /// Сохранить изменения в записи документа
        /// </summary>
        /// <param name="recursive">Флаг рекурсивного сохранения</param>
        public override bool Save(bool recursive)
        {
            // result starts as true, so a template row reports success without being saved; both
            // hooks still run.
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

        /// <summary>
        /// Сохранить изменения в записи документа
        /// </summary>
        public override bool Save()
        {
            bool result = true;

            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            // The parameterless save passes false to the after-save hook.
            AfterSave_ManualCode(false);
            return result;
        }

        #endregion

        #region PieceByKey
        /// <summary>
        /// Returns null for templates, for blank keys and for unknown keys. On rows created without
        /// a parent it also returns null for a known key, because the collection field was never
        /// set.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (string.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key)
            {

                case FDUSWPSettingsKey:
                    return FDUSWPSettingsCollection_;
                case FDUSWPCustomWorkSpaceKey:
                    return FDUSWPCustomWorkSpaceCollection_;

            }

            return null;
        }
        #endregion

        #region Summary getter

        string IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }
        /// <summary>
        /// Tries, in order: the type name for templates; a calculated summary when
        /// summary_template_ is non-blank (initRow sets it to empty); the non-empty field
        /// summaries; the Name field; and finally the reference summary. The manual-code hook then
        /// receives the result.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return this.TypeName;

				string summary_field = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    summary_field = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(summary_field))
                    {
                        return summary_field;
                    }
                }
				
                // Each non-empty field adds its summary followed by a space, so reference "A" and
                // code "X1" give "A X1 ", with the trailing space kept.
                summary_field = string.Empty

                    + (FIELD_ApplicationRef.IsEmpty ? string.Empty : ApplicationRef_Summary + " ")
                    + (FIELD_ApplicationCode.IsEmpty ? string.Empty : ApplicationCode_Summary + " ")
                    + string.Empty;

                if (string.IsNullOrWhiteSpace(summary_field))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            summary_field = field.FieldValue.ToString();
                        }
                        else
                        {

                            // Caps the fallback text at 511 characters: a 600-character summary
                            // becomes its first 511 characters.
                            if (ApplicationRef_Summary != null)
                                if (ApplicationRef_Summary.Length < 512)
                                    summary_field = ApplicationRef_Summary;
                                else
                                    summary_field = ApplicationRef_Summary.Substring(0, 511);
                        }

                    }
                }

                summary_field = this.GetSummary_ManualCode(summary_field);
                return summary_field;
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Clone this row. This is a pure row copy procedure. 
        /// This operation will be completed only on current hierarchical level.
        /// If row has collections of child rows, these collections won't clone.
        /// </summary>
        /// <returns>copy of this row or null if copy row impossible</returns>
        public override IRow Copy()
        {
            // Builds the copy as a non-template row that shares this row's manager, document,
            // parent collection and parents, and flags it as a copy before the field data is
            // transferred.
            IRow row = new FDUSWorkplace(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);


            ((FDUSWorkplace)row).isCopy_ = true;


            CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
            // Adds nothing beyond the base transfer.
            base.CopyTo(row);


        }

        #region loadFieldsBack
        /// <summary>
        /// Re-reads the typed field references from fieldcollection by name; the explicit casts
        /// throw if a field of another type is stored under either name.
        /// </summary>
        protected override void loadFieldsBack()
        {


            #region Field ApplicationRef

            ApplicationRef_ = (GalbeTec)fieldcollection[F_N_ApplicationRef];
            #endregion


            #region Field ApplicationCode

            ApplicationCode_ = (FieldString)fieldcollection[F_N_ApplicationCode];
            #endregion




            base.loadFieldsBack();
        }
        #endregion

        #region loadCollectionBack
        /// <summary>
        /// Rebinds the typed collection references from PieceCollection_ by the same keys initRow
        /// used, before deferring to the base.
        /// </summary>
        protected override void loadCollectionBack()
        {


            #region Piece collections

            #region coll. FDUSWPSettings

            FDUSWPSettingsCollection_ = (FDUSWPSettingsCollection)PieceCollection_[FDUSWPSettingsKey];

            #endregion

            #region coll. FDUSWPCustomWorkSpace

            FDUSWPCustomWorkSpaceCollection_ = (FDUSWPCustomWorkSpaceCollection)PieceCollection_[FDUSWPCustomWorkSpaceKey];

            #endregion



            #endregion



            base.loadCollectionBack();
        }
        #endregion


        /// <summary>
        /// Always false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always false for this row type.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// The target row receives the same collection instances as this row, so both rows share
        /// their child collections.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FDUSWorkplace).FDUSWPSettingsCollection_ = FDUSWPSettingsCollection_;
            (row_in as FDUSWorkplace).FDUSWPCustomWorkSpaceCollection_ = FDUSWPCustomWorkSpaceCollection_;

            base.setCollectionInCopy(row_in);
        }

        #endregion

        #region Methods

        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Returns its input unchanged, so Summary returns the text exactly as it was computed.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {

            return result;
        }

        protected void BeforeSave_ManualCode()
        {
        }

        /// <summary>
        /// The parameter receives Save's recursive flag, or false from the parameterless Save.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }

        #endregion
    }
}
