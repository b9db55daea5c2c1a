/*
 * Represents one additional document type listed for a workplace: a sequence number, a GalbeTec
 * reference built with "OBJECTTYPE" whose value is read back as an IDocument, and free-form notes.
 * Each constructor sets the type names and calls initRow, which drops the inherited ParentRowID
 * field, creates the three fields under onload, sets ParentTreeRowID and subscribes the row to the
 * document. The row owns no parts, so PieceByKey always returns null and loadCollectionBack only
 * defers to the base. Its summary is the reference's view text, or the type name for a template,
 * and template rows report success from Save without saving.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// An additional document type of the workplace.
    /// </summary>
    public class WP2_ADITIONAL_DOCS : Row, IRow, IRowEvents
    {
        /// <summary>
        /// The document's template row for this type, fetched only for a non-template row with a
        /// document; null otherwise.
        /// </summary>
        protected IRow rowtemplate;

        #region WPDTSequence

        public const string F_N_WPDTSequence = "WPDTSequence";
        FieldInt WPDTSequence_ = null;

        public Fields.FieldInt FIELD_WPDTSequence
        {
            get { return WPDTSequence_; }
        }

        /// <summary>
        /// Each *_Summary gives the field's ViewValue as text, or an empty string when ViewValue is
        /// null.
        /// </summary>
        public string WPDTSequence_Summary
        {
            get { return WPDTSequence_.ViewValue == null ? string.Empty : WPDTSequence_.ViewValue.ToString(); }
        }

        public int WPDTSequence
        {
            // Casts the field's Value to int; the field starts at 0.
            get { return (int)WPDTSequence_.Value; }
            set { this.WPDTSequence_.Value = value; }
        }

        #endregion

        #region WPDTDocumentTypeRef

        public const string F_N_WPDTDocumentTypeRef = "WPDTDocumentTypeRef";
        GalbeTec WPDTDocumentTypeRef_ = null;

        public Fields.GalbeTec FIELD_WPDTDocumentTypeRef
        {
            get { return WPDTDocumentTypeRef_; }
        }

        public string WPDTDocumentTypeRef_Summary
        {
            get { return WPDTDocumentTypeRef_.ViewValue == null ? string.Empty : WPDTDocumentTypeRef_.ViewValue.ToString(); }
        }

        /// <summary>
        /// The getter casts the reference field's Value to IDocument, and the setter stores the
        /// given document in the field.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument WPDTDocumentTypeRef
        {
            get { return (BELLERIA.BLL.Document.IDocument)WPDTDocumentTypeRef_.Value; }
            set { this.WPDTDocumentTypeRef_.Value = value; }
        }

        #endregion

        #region WPDTNotes

        public const string F_N_WPDTNotes = "WPDTNotes";
        FieldMemo WPDTNotes_ = null;

        public Fields.FieldMemo FIELD_WPDTNotes
        {
            get { return WPDTNotes_; }
        }

        public string WPDTNotes_Summary
        {
            get { return WPDTNotes_.ViewValue == null ? string.Empty : WPDTNotes_.ViewValue.ToString(); }
        }

        /// <summary>
        /// Notes are stored as given; no MaxLength is set on the memo field.
        /// </summary>
        public string WPDTNotes
        {
            get { return (string)WPDTNotes_.Value; }
            set { this.WPDTNotes_.Value = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used when a new row must carry a given ID: the row is flagged new, initRow builds the
        /// fields, then IDnew is written to the ID field with onload raised.
        /// </summary>
        public WP2_ADITIONAL_DOCS(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public WP2_ADITIONAL_DOCS(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_ADITIONAL_DOCS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The two document-taking constructors differ only in whether a parent tree row reaches
        /// the base.
        /// </summary>
        public WP2_ADITIONAL_DOCS(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_ADITIONAL_DOCS(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Full constructor with manager, document and type name; Copy calls it with template
        /// false.
        /// </summary>
        public WP2_ADITIONAL_DOCS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_ADITIONAL_DOCS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WP2_ADITIONAL_DOCS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // No row caption or field captions are set here, so none of them come from this class.
            rowDataType_ = RowDataType.Collection;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_ADITIONAL_DOCS");
            // The inherited ParentRowID field is removed before the own fields are added, so this
            // row type keeps no field of that name.
            fieldRemove("ParentRowID");

            onload = true;

            summary_template_ = "";

            // All three fields allow null; the sequence starts at 0 and the notes at an empty
            // string.
            WPDTSequence_ = new FieldInt(F_N_WPDTSequence, 0);
            WPDTSequence_.AllowDBNull = true;
            WPDTSequence_.ParentRow = this;
            fieldAdd(F_N_WPDTSequence, WPDTSequence_);

            // Built with "OBJECTTYPE", this row and Guid.Empty as its starting value, then bound
            // to this row like the other fields.
            WPDTDocumentTypeRef_ = new GalbeTec(F_N_WPDTDocumentTypeRef, "OBJECTTYPE", this, Guid.Empty);
            WPDTDocumentTypeRef_.AllowDBNull = true;
            WPDTDocumentTypeRef_.ParentRow = this;
            fieldAdd(F_N_WPDTDocumentTypeRef, WPDTDocumentTypeRef_);

            WPDTNotes_ = new FieldMemo(F_N_WPDTNotes, string.Empty);
            WPDTNotes_.AllowDBNull = true;
            WPDTNotes_.ParentRow = this;
            fieldAdd(F_N_WPDTNotes, WPDTNotes_);

            // When the base row has a ParentTreeRowID field, it takes the tree parent's ID, or
            // Guid.Empty without a tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscribing comes after every field exists, while onload is still set.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        public override bool Save(bool recursive)
        {
            // A template returns true without reaching the base save.
            if (isTemplate_) return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_) return true;
            return base.Save();
        }

        public override IRowCollection PieceByKey(string Key)
        {
            // Every path returns null: templates, blank keys and any other key alike, since the
            // switch has no named case.
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// A non-template row is summarised by its reference's view text, which is empty when that
        /// ViewValue is null.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                return WPDTDocumentTypeRef_Summary;
            }
        }

        public override IRow Copy()
        {
            // The copy shares this row's manager, document, collection and parents, is built as a
            // non-template row, and is marked as a copy before CopyTo runs.
            IRow destination = new WP2_ADITIONAL_DOCS(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WP2_ADITIONAL_DOCS).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Re-reads each typed reference from fieldcollection by name; an entry of another type
            // makes the cast throw.
            WPDTSequence_ = (FieldInt)fieldcollection[F_N_WPDTSequence];
            WPDTDocumentTypeRef_ = (GalbeTec)fieldcollection[F_N_WPDTDocumentTypeRef];
            WPDTNotes_ = (FieldMemo)fieldcollection[F_N_WPDTNotes];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // With no parts of its own, only the base reload runs.
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports no multilanguage data and, below, opts out of logging.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable
        {
            get { return false; }
        }
    }
}
