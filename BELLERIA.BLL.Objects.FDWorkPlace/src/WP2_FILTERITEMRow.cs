/*
 * Defines a filter item row of a workplace filter group, a collection row with eight fields. The
 * fields are an integer, two row references (to "JournalColumn" rows of "FDJournal" and to
 * "FDSTATUS" rows), three enumerations whose choices come from the manager, a string and a memo.
 * initRow creates the fields in that order, then fills the tree-parent link and subscribes the row
 * to its document. Each field has a typed property that reads or writes its Value and a _Summary
 * property that renders its ViewValue as text. loadFieldsBack rebinds all eight after a reload.
 * The row's summary is its text value; templates skip saving and give out no parts.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// A filter item of a workplace filter group.
    /// </summary>
    public class WP2_FILTERITEM : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled by initRow only when the row has a document and is not a template.
        /// </summary>
        protected IRow rowtemplate;

        #region sequence

        public const string F_N_sequence = "sequence";
        FieldInt sequence_ = null;

        public Fields.FieldInt FIELD_sequence
        {
            get { return sequence_; }
        }

        /// <summary>
        /// Gives an empty string when ViewValue is null and otherwise its ToString text; every
        /// _Summary property in this class follows the same rule.
        /// </summary>
        public string sequence_Summary
        {
            get { return sequence_.ViewValue == null ? string.Empty : sequence_.ViewValue.ToString(); }
        }

        /// <summary>
        /// The getter unboxes Value straight to int, so the field must hold an int; StdLinkFields,
        /// Condition and EnvVariable read their values the same way.
        /// </summary>
        public int sequence
        {
            get { return (int)sequence_.Value; }
            set { this.sequence_.Value = value; }
        }

        #endregion

        #region JColumnRef

        public const string F_N_JColumnRef = "JColumnRef";
        FieldRow JColumnRef_ = null;

        public Fields.FieldRow FIELD_JColumnRef
        {
            get { return JColumnRef_; }
        }

        public string JColumnRef_Summary
        {
            get { return JColumnRef_.ViewValue == null ? string.Empty : JColumnRef_.ViewValue.ToString(); }
        }

        /// <summary>
        /// The getter casts Value to IRow, so a null Value gives null; TheStatus reads its value
        /// the same way.
        /// </summary>
        public IRow JColumnRef
        {
            get { return (IRow)JColumnRef_.Value; }
            set { this.JColumnRef_.Value = value; }
        }

        #endregion

        #region StdLinkFields

        public const string F_N_StdLinkFields = "StdLinkFields";
        FieldEnum StdLinkFields_ = null;

        public Fields.FieldEnum FIELD_StdLinkFields
        {
            get { return StdLinkFields_; }
        }

        public string StdLinkFields_Summary
        {
            get { return StdLinkFields_.ViewValue == null ? string.Empty : StdLinkFields_.ViewValue.ToString(); }
        }

        /// <summary>
        /// Holds the selected enumeration value, which is -1 until one is chosen, since initRow
        /// starts the field there.
        /// </summary>
        public int StdLinkFields
        {
            get { return (int)StdLinkFields_.Value; }
            set { this.StdLinkFields_.Value = value; }
        }

        #endregion

        #region Condition

        public const string F_N_Condition = "Condition";
        FieldEnum Condition_ = null;

        public Fields.FieldEnum FIELD_Condition
        {
            get { return Condition_; }
        }

        public string Condition_Summary
        {
            get { return Condition_.ViewValue == null ? string.Empty : Condition_.ViewValue.ToString(); }
        }

        public int Condition
        {
            get { return (int)Condition_.Value; }
            set { this.Condition_.Value = value; }
        }

        #endregion

        #region EnvVariable

        public const string F_N_EnvVariable = "EnvVariable";
        FieldEnum EnvVariable_ = null;

        public Fields.FieldEnum FIELD_EnvVariable
        {
            get { return EnvVariable_; }
        }

        public string EnvVariable_Summary
        {
            get { return EnvVariable_.ViewValue == null ? string.Empty : EnvVariable_.ViewValue.ToString(); }
        }

        public int EnvVariable
        {
            get { return (int)EnvVariable_.Value; }
            set { this.EnvVariable_.Value = value; }
        }

        #endregion

        #region TheStatus

        public const string F_N_TheStatus = "TheStatus";
        FieldRow TheStatus_ = null;

        public Fields.FieldRow FIELD_TheStatus
        {
            get { return TheStatus_; }
        }

        public string TheStatus_Summary
        {
            get { return TheStatus_.ViewValue == null ? string.Empty : TheStatus_.ViewValue.ToString(); }
        }

        public IRow TheStatus
        {
            get { return (IRow)TheStatus_.Value; }
            set { this.TheStatus_.Value = value; }
        }

        #endregion

        #region TXTValue

        public const string F_N_TXTValue = "TXTValue";
        FieldString TXTValue_ = null;

        public Fields.FieldString FIELD_TXTValue
        {
            get { return TXTValue_; }
        }

        public string TXTValue_Summary
        {
            get { return TXTValue_.ViewValue == null ? string.Empty : TXTValue_.ViewValue.ToString(); }
        }

        /// <summary>
        /// The cast to string passes a null Value through as null; Comment reads its value the same
        /// way.
        /// </summary>
        public string TXTValue
        {
            get { return (string)TXTValue_.Value; }
            set { this.TXTValue_.Value = value; }
        }

        #endregion

        #region Comment

        public const string F_N_Comment = "Comment";
        FieldMemo Comment_ = null;

        public Fields.FieldMemo FIELD_Comment
        {
            get { return Comment_; }
        }

        public string Comment_Summary
        {
            get { return Comment_.ViewValue == null ? string.Empty : Comment_.ViewValue.ToString(); }
        }

        public string Comment
        {
            get { return (string)Comment_.Value; }
            set { this.Comment_.Value = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for a brand-new row: isNew is set before initRow, and the given ID is
        /// written afterwards with onload raised.
        /// </summary>
        public WP2_FILTERITEM(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public WP2_FILTERITEM(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERITEM(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERITEM(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERITEM(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERITEM(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERITEM(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WP2_FILTERITEM";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Shared setup for all constructors. It drops ParentRowID, adds the eight fields in order
        /// with onload raised, then links the tree parent and subscribes the row.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_FILTERITEM");
            fieldRemove("ParentRowID");

            onload = true;

            summary_template_ = "";

            // sequence starts at 0 and allows nulls, like every field this row adds.
            sequence_ = new FieldInt(F_N_sequence, 0);
            sequence_.AllowDBNull = true;
            sequence_.ParentRow = this;
            fieldAdd(F_N_sequence, sequence_);

            // The reference starts at Guid.Empty, meaning no row is chosen yet, and names the
            // "JournalColumn" type of the "FDJournal" document, with the manager and this row
            // passed along.
            JColumnRef_ = new FieldRow(F_N_JColumnRef, Guid.Empty, Manager, "JournalColumn", "FDJournal", this);
            JColumnRef_.AllowDBNull = true;
            JColumnRef_.ParentRow = this;
            fieldAdd(F_N_JColumnRef, JColumnRef_);

            // Each enumeration starts at -1. Its choice table is loaded from the manager's
            // StandardViewFields, FilterOperator or EnvironmentVariables enumerator only when
            // Manager is non-null, so a row without a manager gets enum fields with no DataTable.
            StdLinkFields_ = new FieldEnum(F_N_StdLinkFields, -1);
            if (Manager != null) StdLinkFields_.DataTable = Manager.EnumeratorToDataTable("StandardViewFields", false);
            StdLinkFields_.AllowDBNull = true;
            StdLinkFields_.ParentRow = this;
            fieldAdd(F_N_StdLinkFields, StdLinkFields_);

            Condition_ = new FieldEnum(F_N_Condition, -1);
            if (Manager != null) Condition_.DataTable = Manager.EnumeratorToDataTable("FilterOperator", false);
            Condition_.AllowDBNull = true;
            Condition_.ParentRow = this;
            fieldAdd(F_N_Condition, Condition_);

            EnvVariable_ = new FieldEnum(F_N_EnvVariable, -1);
            if (Manager != null) EnvVariable_.DataTable = Manager.EnumeratorToDataTable("EnvironmentVariables", false);
            EnvVariable_.AllowDBNull = true;
            EnvVariable_.ParentRow = this;
            fieldAdd(F_N_EnvVariable, EnvVariable_);

            // Like JColumnRef, the status reference starts at Guid.Empty; it names the "FDSTATUS"
            // type of the "FDSTATUS" document.
            TheStatus_ = new FieldRow(F_N_TheStatus, Guid.Empty, Manager, "FDSTATUS", "FDSTATUS", this);
            TheStatus_.AllowDBNull = true;
            TheStatus_.ParentRow = this;
            fieldAdd(F_N_TheStatus, TheStatus_);

            // The text value starts empty and, unlike the extender's name, gets no MaxLength here.
            TXTValue_ = new FieldString(F_N_TXTValue, string.Empty);
            TXTValue_.AllowDBNull = true;
            TXTValue_.ParentRow = this;
            fieldAdd(F_N_TXTValue, TXTValue_);

            // The comment is a FieldMemo rather than a FieldString, empty by default.
            Comment_ = new FieldMemo(F_N_Comment, string.Empty);
            Comment_.AllowDBNull = true;
            Comment_.ParentRow = this;
            fieldAdd(F_N_Comment, Comment_);

            // Filled with the tree parent's ID, or Guid.Empty without one, only when the field set
            // has this field.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// Templates return true without calling base.Save; the overload without arguments below
        /// does the same.
        /// </summary>
        public override bool Save(bool recursive)
        {
            if (isTemplate_) return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_) return true;
            return base.Save();
        }

        /// <summary>
        /// Every key yields null, because this row holds no part collections.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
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
        /// Data rows show TXTValue's view text, which is an empty string when its ViewValue is
        /// null; templates show TypeName.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                return TXTValue_Summary;
            }
        }

        /// <summary>
        /// The copy shares the manager, document, parent collection, parent row and tree parent,
        /// and is never a template. Its constructor builds all eight fields, then isCopy_ is set
        /// and CopyTo fills in the values.
        /// </summary>
        public override IRow Copy()
        {
            IRow destination = new WP2_FILTERITEM(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WP2_FILTERITEM).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        /// <summary>
        /// Rebinds all eight typed fields by name from fieldcollection; each cast needs the entry
        /// to be the same field type initRow added under that name.
        /// </summary>
        protected override void loadFieldsBack()
        {
            sequence_ = (FieldInt)fieldcollection[F_N_sequence];
            JColumnRef_ = (FieldRow)fieldcollection[F_N_JColumnRef];
            StdLinkFields_ = (FieldEnum)fieldcollection[F_N_StdLinkFields];
            Condition_ = (FieldEnum)fieldcollection[F_N_Condition];
            EnvVariable_ = (FieldEnum)fieldcollection[F_N_EnvVariable];
            TheStatus_ = (FieldRow)fieldcollection[F_N_TheStatus];
            TXTValue_ = (FieldString)fieldcollection[F_N_TXTValue];
            Comment_ = (FieldMemo)fieldcollection[F_N_Comment];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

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
