/*
 * Models one node of a tree-shaped menu description: a row with sequence, name, caption, comment,
 * action type, code reference and menu mission fields, plus a nested collection of child nodes of
 * the same type. Every constructor sets the type and document names and then calls initRow.
 * initRow builds the typed fields while onload is set, attaches the child collection and
 * subscribes the row to a subscribing document. Template rows get no child collection, skip
 * saving, return null from PieceByKey and report their type name as their summary. loadFieldsBack
 * and loadCollectionBack re-read the typed references by key from the row's field and piece
 * collections.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.ActionsAWPBuilder
{
    /// <summary>
    /// An entry point of a menu description (ActionsAWPBuilder): a folder, an action or a separator; its sub-items are its part.
    /// </summary>
    public class ActionsAWPBEntryPoint : Row, IRow, IRowEvents
    {
        /// <summary>
        /// initRow fills this only when the row has a document and is not a template; otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;

        #region Sequence

        /// <summary>
        /// The key under which initRow adds the field and loadFieldsBack reads it back, so both
        /// depend on this one value.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        FieldInt Sequence_ = null;

        public Fields.FieldInt FIELD_Sequence
        {
            get { return Sequence_; }
        }

        public string Sequence_Summary
        {
            // Returns an empty string when the field has no view value, otherwise its string form;
            // every *_Summary property below follows this pattern.
            get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); }
        }

        public int Sequence
        {
            // Sequence_ is assigned in initRow, which every constructor calls, so this property is
            // usable only after construction.
            get { return (int)Sequence_.Value; }
            set { this.Sequence_.Value = value; }
        }

        #endregion

        #region Name

        public const string F_N_Name = "Name";
        FieldString Name_ = null;

        public Fields.FieldString FIELD_Name
        {
            get { return Name_; }
        }

        public string Name_Summary
        {
            get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); }
        }

        public string Name
        {
            get { return (string)Name_.Value; }
            set { this.Name_.Value = value; }
        }

        #endregion

        #region Caption

        public const string F_N_Caption = "Caption";
        FieldString Caption_ = null;

        public Fields.FieldString FIELD_Caption
        {
            get { return Caption_; }
        }

        public string Caption_Summary
        {
            get { return Caption_.ViewValue == null ? string.Empty : Caption_.ViewValue.ToString(); }
        }

        public string Caption
        {
            get { return (string)Caption_.Value; }
            set { this.Caption_.Value = value; }
        }

        #endregion

        #region TheComment

        public const string F_N_TheComment = "TheComment";
        FieldMemo TheComment_ = null;

        public Fields.FieldMemo FIELD_TheComment
        {
            get { return TheComment_; }
        }

        public string TheComment_Summary
        {
            get { return TheComment_.ViewValue == null ? string.Empty : TheComment_.ViewValue.ToString(); }
        }

        public string TheComment
        {
            get { return (string)TheComment_.Value; }
            set { this.TheComment_.Value = value; }
        }

        #endregion

        #region ActionType

        public const string F_N_ActionType = "ActionType";
        FieldEnum ActionType_ = null;

        public Fields.FieldEnum FIELD_ActionType
        {
            get { return ActionType_; }
        }

        public string ActionType_Summary
        {
            get { return ActionType_.ViewValue == null ? string.Empty : ActionType_.ViewValue.ToString(); }
        }

        public enumMenuActionType ActionType
        {
            // The field stores the enum as an int and the setter converts it back; initRow starts
            // the field at -1, so an unassigned row reads as the enum value -1.
            get { return (enumMenuActionType)ActionType_.Value; }
            set { this.ActionType_.Value = (int)value; }
        }

        #endregion

        #region Code

        public const string F_N_Code = "Code";
        FieldRow Code_ = null;

        public Fields.FieldRow FIELD_Code
        {
            get { return Code_; }
        }

        public string Code_Summary
        {
            get { return Code_.ViewValue == null ? string.Empty : Code_.ViewValue.ToString(); }
        }

        public IRow Code
        {
            // initRow creates the field with Guid.Empty and the FDCodeSampleCode / FDCodeSample
            // type names, so it stays unset until a row is assigned.
            get { return (IRow)Code_.Value; }
            set { this.Code_.Value = value; }
        }

        #endregion

        #region MenuMission

        public const string F_N_MenuMission = "MenuMission";
        FieldEnum MenuMission_ = null;

        public Fields.FieldEnum FIELD_MenuMission
        {
            get { return MenuMission_; }
        }

        public string MenuMission_Summary
        {
            get { return MenuMission_.ViewValue == null ? string.Empty : MenuMission_.ViewValue.ToString(); }
        }

        public enumAWPTemplateMenuMission MenuMission
        {
            get { return (enumAWPTemplateMenuMission)MenuMission_.Value; }
            set { this.MenuMission_.Value = (int)value; }
        }

        #endregion

        public const string ActionsAWPBEntryPointKey = "ActionsAWPBEntryPoint";
        ActionsAWPBEntryPointCollection ActionsAWPBEntryPointCollection_ = null;

        /// <summary>
        /// Null for template rows and for rows built with a null parent collection, because initRow
        /// creates it only in the other cases.
        /// </summary>
        public ActionsAWPBEntryPointCollection ActionsAWPBEntryPointCollection
        {
            get { return ActionsAWPBEntryPointCollection_; }
        }

        #region Constructors
        /// <summary>
        /// Only this constructor marks the row new. It writes the given ID after initRow, with
        /// onload set around the assignment.
        /// </summary>
        public ActionsAWPBEntryPoint(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// This and the remaining constructors neither mark the row new nor set its ID.
        /// </summary>
        public ActionsAWPBEntryPoint(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        public ActionsAWPBEntryPoint(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        public ActionsAWPBEntryPoint(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        public ActionsAWPBEntryPoint(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        public ActionsAWPBEntryPoint(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        public ActionsAWPBEntryPoint(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "ActionsAWPBEntryPoint";
            documentTypeName_ = "ActionsAWPBuilder";
            initRow(parent, parentRow);
        }

        #endregion

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // A tree row: parentage goes through ParentTreeRowID, and the ParentRowID field is
            // dropped just below.
            rowDataType_ = RowDataType.Tree;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("ActionsAWPBEntryPoint");
            fieldRemove("ParentRowID");

            // Stays set until the end of the method, so every default and subscription below
            // happens in load mode.
            onload = true;

            // Summary in this class reads Name, not this template.
            summary_template_ = "";

            // Every field here allows DB nulls and starts at 0, an empty string, -1 or Guid.Empty.
            Sequence_ = new FieldInt(F_N_Sequence, 0);
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.AllowDBNull = true;
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            Caption_ = new FieldString(F_N_Caption, string.Empty);
            Caption_.AllowDBNull = true;
            Caption_.ParentRow = this;
            fieldAdd(F_N_Caption, Caption_);

            TheComment_ = new FieldMemo(F_N_TheComment, string.Empty);
            TheComment_.AllowDBNull = true;
            TheComment_.ParentRow = this;
            fieldAdd(F_N_TheComment, TheComment_);

            ActionType_ = new FieldEnum(F_N_ActionType, -1);
            // The enum's value list is attached only when a manager is available; otherwise the
            // field has no lookup table.
            if (Manager != null) ActionType_.DataTable = Manager.EnumeratorToDataTable("MenuActionType", false);
            ActionType_.AllowDBNull = true;
            ActionType_.ParentRow = this;
            fieldAdd(F_N_ActionType, ActionType_);

            Code_ = new FieldRow(F_N_Code, Guid.Empty, Manager, "FDCodeSampleCode", "FDCodeSample", this);
            Code_.AllowDBNull = true;
            Code_.ParentRow = this;
            fieldAdd(F_N_Code, Code_);

            MenuMission_ = new FieldEnum(F_N_MenuMission, -1);
            if (Manager != null) MenuMission_.DataTable = Manager.EnumeratorToDataTable("AWPTemplateMenuMission", false);
            MenuMission_.AllowDBNull = true;
            MenuMission_.ParentRow = this;
            fieldAdd(F_N_MenuMission, MenuMission_);

            // Child entry points live in a collection of the same type, registered under
            // ActionsAWPBEntryPointKey so that PieceByKey and loadCollectionBack find it.
            if (parent != null && !isTemplate_)
            {
                ActionsAWPBEntryPointCollection_ = new ActionsAWPBEntryPointCollection(ActionsAWPBEntryPointKey, (Document)parent.Document, this);
                PieceCollectionAdd(ActionsAWPBEntryPointKey, ActionsAWPBEntryPointCollection_);
            }

            // A root node gets Guid.Empty here; a nested node gets its tree parent's ID.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription runs after all fields and the child collection exist, so the subscriber
            // sees a complete row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        public override bool Save(bool recursive)
        {
            // A template row reports success without saving anything.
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
            // Returns null for template rows, for blank keys and for any key other than
            // ActionsAWPBEntryPointKey.
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case ActionsAWPBEntryPointKey:
                    return ActionsAWPBEntryPointCollection_;
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            // The explicit interface member forwards to the override below, so both reach the same
            // text.
            get { return Summary; }
        }

        public override string Summary
        {
            get
            {
                // A non-template row shows its name, or an empty string when Name has no view
                // value.
                if (isTemplate_)
                    return TypeName;
                return Name_Summary;
            }
        }

        public override IRow Copy()
        {
            // The copy shares manager, document, parent collection and parent rows and is never a
            // template; it is flagged isCopy_ before CopyTo fills it. This method does not add the
            // copy to any collection.
            IRow destination = new ActionsAWPBEntryPoint(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as ActionsAWPBEntryPoint).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Each cast assumes the entry under that key is still of the type initRow created.
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Caption_ = (FieldString)fieldcollection[F_N_Caption];
            TheComment_ = (FieldMemo)fieldcollection[F_N_TheComment];
            ActionType_ = (FieldEnum)fieldcollection[F_N_ActionType];
            Code_ = (FieldRow)fieldcollection[F_N_Code];
            MenuMission_ = (FieldEnum)fieldcollection[F_N_MenuMission];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // Re-reads the child collection from the piece collection under the same key initRow
            // used.
            ActionsAWPBEntryPointCollection_ = (ActionsAWPBEntryPointCollection)PieceCollection_[ActionsAWPBEntryPointKey];
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            // This row type reports no multilanguage data.
            get { return false; }
        }

        public override bool IsLoggable
        {
            // This row type reports itself as not loggable.
            get { return false; }
        }
    }
}
