/*
 * Defines one row type of an STDPerson document: a child entered in a passport, with a sequence
 * number, name, gender and birth date. Every constructor sets the type and document names and then
 * calls initRow, which creates the four typed fields, adds them under their names and subscribes
 * the row to the document. The gender field gets its list of choices from the manager's "Gender"
 * enumerator only when a manager is present. loadFieldsBack binds the typed references again after
 * a reload, Summary shows the child's name, and Copy makes a detached row with the same values.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// A child entered in a passport (part STDPersonPassportPassportChildren): the fields its row
    /// control names.
    /// </summary>
    public class STDPersonPassportPassportChildren : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Field names used both when the fields are added in initRow and when they are looked up
        /// in loadFieldsBack; the two places must agree.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_ChildrenName = "ChildrenName";
        public const string F_N_ChildrenGender = "ChildrenGender";
        public const string F_N_ChildrenBirthDay = "ChildrenBirthDay";

        /// <summary>
        /// Each typed field is null until initRow creates it, so its FIELD_ property and summary
        /// work only once the row is built.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Every summary property gives an empty string for a null view value and otherwise that
        /// value's ToString text.
        /// </summary>
        public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString ChildrenName_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_ChildrenName { get { return ChildrenName_; } }
        public string ChildrenName_Summary { get { return FIELD_ChildrenName.ViewValue == null ? string.Empty : FIELD_ChildrenName.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldEnum ChildrenGender_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_ChildrenGender { get { return ChildrenGender_; } }
        public string ChildrenGender_Summary { get { return FIELD_ChildrenGender.ViewValue == null ? string.Empty : FIELD_ChildrenGender.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldDate ChildrenBirthDay_ = null;
        public BELLERIA.BLL.Fields.FieldDate FIELD_ChildrenBirthDay { get { return ChildrenBirthDay_; } }
        public string ChildrenBirthDay_Summary { get { return FIELD_ChildrenBirthDay.ViewValue == null ? string.Empty : FIELD_ChildrenBirthDay.ViewValue.ToString(); } }

        /// <summary>
        /// These constructors differ only in which base overload they call; each one sets the names
        /// and then builds the fields.
        /// </summary>
        public STDPersonPassportPassportChildren(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Takes a parentTreeRow for the base, but initRow only receives the collection and parent
        /// row.
        /// </summary>
        public STDPersonPassportPassportChildren(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportPassportChildren(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportPassportChildren(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// This pair also takes a manager and a typeName for the base, yet typeName_ is then set to
        /// the fixed name.
        /// </summary>
        public STDPersonPassportPassportChildren(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportPassportChildren(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The constructor NewRow uses: isNew is set before the fields exist, and the "ID" field,
        /// which initRow does not add, is found by name and written with onload set so the
        /// assignment is not treated as an edit.
        /// </summary>
        public STDPersonPassportPassportChildren(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassportPassportChildren";
            documentTypeName_ = "STDPerson";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Wraps the whole field setup in onload so that giving the fields their defaults does not
        /// count as editing the row.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            onload = true;
            summary_template_ = "";

            // Sequence starts at 0 and may hold a database null.
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // The child's name starts as an empty string and may hold a database null.
            ChildrenName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ChildrenName, new object[] { string.Empty });
            ChildrenName_.CodeName = "String";
            ChildrenName_.AllowDBNull = true;
            ChildrenName_.ParentRow = this;
            fieldAdd(F_N_ChildrenName, ChildrenName_);

            // Gender starts at -1; when Manager is null the field is created without a DataTable
            // of choices.
            ChildrenGender_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ChildrenGender, new object[] { -1 });
            if (Manager != null) ChildrenGender_.DataTable = Manager.EnumeratorToDataTable("Gender", false);
            ChildrenGender_.CodeName = "Enum";
            ChildrenGender_.AllowDBNull = true;
            ChildrenGender_.ParentRow = this;
            fieldAdd(F_N_ChildrenGender, ChildrenGender_);

            // Birth date starts as null and may stay null.
            ChildrenBirthDay_ = new BELLERIA.BLL.Fields.FieldDate(F_N_ChildrenBirthDay, new object[] { null });
            ChildrenBirthDay_.CodeName = "Date";
            ChildrenBirthDay_.AllowDBNull = true;
            ChildrenBirthDay_.ParentRow = this;
            fieldAdd(F_N_ChildrenBirthDay, ChildrenBirthDay_);

            // Subscribes the row only when the document implements IObjectSubscriber; onload is
            // cleared after this, last of all.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// This row has no child collections, so every key gives null.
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
        /// A template row shows its type name; any other row shows the child's name, or an empty
        /// string when it has none.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return TypeName;
                return ChildrenName_Summary;
            }
        }

        /// <summary>
        /// Builds a non-template row from the same manager, document and parents, flags it as a
        /// copy and then copies the values into it through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new STDPersonPassportPassportChildren(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDPersonPassportPassportChildren)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// All four typed references must be taken again from fieldcollection by name before the
        /// base reload runs, or they would keep pointing at the old field objects.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            ChildrenName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ChildrenName];
            ChildrenGender_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_ChildrenGender];
            ChildrenBirthDay_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_ChildrenBirthDay];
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
