/*
 * Defines one row type of an STDPerson document: an "other entry" of a passport, holding a
 * Sequence number and a localized Note. Every constructor sets the type and document names and
 * then calls initRow, which creates both typed fields, adds them to the row's field set by name
 * and subscribes the row to the document. After a reload, loadFieldsBack binds the typed
 * references to the field objects again. The row's summary text is its Note, and Copy builds a
 * detached row of the same type and copies the values into it.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// Other entries of a passport (part STDPersonPassportOthers): the fields its row control names.
    /// </summary>
    public class STDPersonPassportOthers : Row, IRow, IRowEvents
    {
        /// <summary>
        /// These names are the keys under which the fields are added in initRow and looked up again
        /// in loadFieldsBack, so the two places must use the same names.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_Note = "Note";

        /// <summary>
        /// Each field stays null until initRow runs, so its FIELD_ property and summary are usable
        /// only after construction.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Gives an empty string when the field's view value is null, otherwise that value's
        /// ToString text.
        /// </summary>
        public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note { get { return Note_; } }
        public string Note_Summary { get { return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); } }

        /// <summary>
        /// Constructors that differ only in the base overload they call; each one sets the names
        /// before initRow so the fields are created on a row that already knows its type.
        /// </summary>
        public STDPersonPassportOthers(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportOthers(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportOthers(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportOthers(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportOthers(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportOthers(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Used by the collection's NewRow: the row is marked new before its fields exist, and the
        /// ID is written with onload set so the assignment counts as loading rather than an edit.
        /// </summary>
        public STDPersonPassportOthers(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassportOthers";
            documentTypeName_ = "STDPerson";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            // "ID" is not one of the fields initRow adds, so it is found by name in the row's
            // field set.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Runs with onload set while the fields get their defaults, so setting up the row does not
        /// count as editing it; onload is cleared only at the end.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            onload = true;
            summary_template_ = "";

            // Sequence starts at 0 but may hold a database null.
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // Note is a localized memo that starts as an empty string and may hold a database
            // null.
            Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, new object[] { string.Empty });
            Note_.CodeName = "MultiLanguageMemo";
            Note_.AllowDBNull = true;
            Note_.ParentRow = this;
            fieldAdd(F_N_Note, Note_);

            // Subscribes the row only if the document implements IObjectSubscriber.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// The row has no child collections, so every key, blank or not, gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
            }
            return null;
        }

        string IRow.Summary { get { return Summary; } }

        /// <summary>
        /// A template row shows its type name; any other row shows the Note's view text, or an
        /// empty string when that is null.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return TypeName;
                return Note_Summary;
            }
        }

        /// <summary>
        /// The copy is built as a non-template row with the same manager, document, parents and
        /// type name, is flagged as a copy, and then receives the values through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new STDPersonPassportOthers(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDPersonPassportOthers)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Takes the typed references back from fieldcollection by name before the base does its
        /// own reload, so FIELD_Sequence and FIELD_Note point at the reloaded field objects.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];
            base.loadFieldsBack();
        }

        /// <summary>
        /// No collections of its own, so only the base reload runs.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
    }
}
