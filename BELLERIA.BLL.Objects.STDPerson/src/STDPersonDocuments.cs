/*
 * Defines the STDPersonDocuments row of the STDPerson document: seven optional fields and one
 * nested collection of images. The fields are an integer, an enum, three strings, an image and a
 * file. Every constructor sets the fixed type names and calls initRow. initRow creates the fields,
 * adds the nested collection for non-template rows that have a parent, and registers the row with
 * the document. initRow, PieceByKey and loadCollectionBack all reach the collection through
 * STDPersonDocumentImagesKey, while loadFieldsBack rebinds the typed field references by the F_N_
 * names.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// A document of the person (part STDPersonDocuments): the fields its row control names and its
    /// nested part of images.
    /// </summary>
    public class STDPersonDocuments : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Each name is used both to add the field in initRow and to find it again in
        /// loadFieldsBack, so the two stay in step. Changing a value renames the field itself.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_IsActive = "IsActive";
        public const string F_N_DocumentType = "DocumentType";
        public const string F_N_DocumentSeries = "DocumentSeries";
        public const string F_N_DocumentNumber = "DocumentNumber";
        public const string F_N_DocumentImage = "DocumentImage";
        public const string F_N_DocumentFile = "DocumentFile";
        /// <summary>
        /// Key of the nested images collection in the piece collection, shared by initRow,
        /// PieceByKey and loadCollectionBack.
        /// </summary>
        public const string STDPersonDocumentImagesKey = "STDPersonDocumentImages";

        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Each _Summary property gives the field's ViewValue as text, or an empty string when it
        /// is null. It reads the FIELD_ property directly, so it relies on initRow having created
        /// the field.
        /// </summary>
        public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return IsActive_; } }
        public string IsActive_Summary { get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString DocumentType_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_DocumentType { get { return DocumentType_; } }
        public string DocumentType_Summary { get { return FIELD_DocumentType.ViewValue == null ? string.Empty : FIELD_DocumentType.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString DocumentSeries_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_DocumentSeries { get { return DocumentSeries_; } }
        public string DocumentSeries_Summary { get { return FIELD_DocumentSeries.ViewValue == null ? string.Empty : FIELD_DocumentSeries.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString DocumentNumber_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_DocumentNumber { get { return DocumentNumber_; } }
        public string DocumentNumber_Summary { get { return FIELD_DocumentNumber.ViewValue == null ? string.Empty : FIELD_DocumentNumber.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldImage DocumentImage_ = null;
        public BELLERIA.BLL.Fields.FieldImage FIELD_DocumentImage { get { return DocumentImage_; } }
        public string DocumentImage_Summary { get { return FIELD_DocumentImage.ViewValue == null ? string.Empty : FIELD_DocumentImage.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldFile DocumentFile_ = null;
        public BELLERIA.BLL.Fields.FieldFile FIELD_DocumentFile { get { return DocumentFile_; } }
        public string DocumentFile_Summary { get { return FIELD_DocumentFile.ViewValue == null ? string.Empty : FIELD_DocumentFile.ViewValue.ToString(); } }
        /// <summary>
        /// Stays null for template rows and for rows built without a parent collection.
        /// </summary>
        private STDPersonDocumentImagesCollection STDPersonDocumentImagesCollection_ = null;
        public STDPersonDocumentImagesCollection STDPersonDocumentImagesCollection { get { return STDPersonDocumentImagesCollection_; } }

        /// <summary>
        /// The constructors differ only in what they hand to the base. Each then sets the same type
        /// names and runs initRow, so every path yields the same fields.
        /// </summary>
        public STDPersonDocuments(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonDocuments(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonDocuments(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonDocuments(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Copy uses this constructor. typeName_ is overwritten with the fixed name regardless of
        /// the typeName given to the base.
        /// </summary>
        public STDPersonDocuments(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonDocuments(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Creates a new row with a given ID. isNew is set before initRow, and the ID goes into the
        /// inherited ID field while onload is true, after initRow has cleared it.
        /// </summary>
        public STDPersonDocuments(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDPersonDocuments";
            documentTypeName_ = "STDPerson";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marked with RowDataType.Collection, where STDMessageDictType uses RowDataType.Row.
            rowDataType_ = RowDataType.Collection;
            // onload stays true from here to the end of initRow, covering all field setup and the
            // nested collection.
            onload = true;
            summary_template_ = "";

            // All fields of this row allow DB nulls. The integer starts at 0 and the strings at an
            // empty string.
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // The enum starts at -1, and its list of values comes from the manager's YesNo
            // enumerator. With no manager the field gets no DataTable.
            IsActive_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsActive, new object[] { -1 });
            if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
            IsActive_.CodeName = "Enum";
            IsActive_.AllowDBNull = true;
            IsActive_.ParentRow = this;
            fieldAdd(F_N_IsActive, IsActive_);

            DocumentType_ = new BELLERIA.BLL.Fields.FieldString(F_N_DocumentType, new object[] { string.Empty });
            DocumentType_.CodeName = "String";
            DocumentType_.AllowDBNull = true;
            DocumentType_.ParentRow = this;
            fieldAdd(F_N_DocumentType, DocumentType_);

            DocumentSeries_ = new BELLERIA.BLL.Fields.FieldString(F_N_DocumentSeries, new object[] { string.Empty });
            DocumentSeries_.CodeName = "String";
            DocumentSeries_.AllowDBNull = true;
            DocumentSeries_.ParentRow = this;
            fieldAdd(F_N_DocumentSeries, DocumentSeries_);

            DocumentNumber_ = new BELLERIA.BLL.Fields.FieldString(F_N_DocumentNumber, new object[] { string.Empty });
            DocumentNumber_.CodeName = "String";
            DocumentNumber_.AllowDBNull = true;
            DocumentNumber_.ParentRow = this;
            fieldAdd(F_N_DocumentNumber, DocumentNumber_);

            // The image field is built with a null first argument, then the row's type name and
            // the row itself.
            DocumentImage_ = new BELLERIA.BLL.Fields.FieldImage(F_N_DocumentImage, new object[] { null, this.TypeName, this });
            DocumentImage_.CodeName = "Image";
            DocumentImage_.AllowDBNull = true;
            DocumentImage_.ParentRow = this;
            fieldAdd(F_N_DocumentImage, DocumentImage_);

            // The file field is built with the type name, two empty strings and the row itself.
            DocumentFile_ = new BELLERIA.BLL.Fields.FieldFile(F_N_DocumentFile, new object[] { this.TypeName, string.Empty, string.Empty, this });
            DocumentFile_.CodeName = "File";
            DocumentFile_.AllowDBNull = true;
            DocumentFile_.ParentRow = this;
            fieldAdd(F_N_DocumentFile, DocumentFile_);

            // Template rows and rows without a parent collection get no nested images collection.
            // The parent's Document must be the concrete Document class, or the cast throws.
            if (parent != null && !isTemplate_)
            {
                STDPersonDocumentImagesCollection_ = new STDPersonDocumentImagesCollection(STDPersonDocumentImagesKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonDocumentImagesKey, STDPersonDocumentImagesCollection_);
            }

            // Registration with the document comes last, once all fields and the nested collection
            // exist.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        public override IRowCollection PieceByKey(string Key)
        {
            // Template rows and blank or whitespace keys give null, as does any key other than the
            // images key.
            if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case STDPersonDocumentImagesKey: return STDPersonDocumentImagesCollection_;
            }
            return null;
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the override below.
        /// </summary>
        string IRow.Summary { get { return Summary; } }

        public override string Summary
        {
            get
            {
                if (isTemplate_) return TypeName;
                // The three parts are joined with single spaces and only the ends are trimmed. An
                // empty series therefore leaves a double space: type A, empty series and number 7
                // give "A  7". Three empty parts give an empty string.
                return (DocumentType_Summary + " " + DocumentSeries_Summary + " " + DocumentNumber_Summary).Trim();
            }
        }

        public override IRow Copy()
        {
            // The template flag is false, so a copy is never a template. isCopy_ is set before
            // CopyTo fills the values.
            IRow row = new STDPersonDocuments(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDPersonDocuments)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Rebinds each typed reference to the field object fieldcollection now holds under its
        /// name, then runs the base. A field of another type under one of these names makes its
        /// cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
            DocumentType_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_DocumentType];
            DocumentSeries_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_DocumentSeries];
            DocumentNumber_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_DocumentNumber];
            DocumentImage_ = (BELLERIA.BLL.Fields.FieldImage)fieldcollection[F_N_DocumentImage];
            DocumentFile_ = (BELLERIA.BLL.Fields.FieldFile)fieldcollection[F_N_DocumentFile];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Rebinds the images collection from PieceCollection_ by its key, so the public property
        /// returns the collection the row now holds.
        /// </summary>
        protected override void loadCollectionBack()
        {
            STDPersonDocumentImagesCollection_ = (STDPersonDocumentImagesCollection)PieceCollection_[STDPersonDocumentImagesKey];
            base.loadCollectionBack();
        }
    }
}
