/*
 * Defines one member entry of a role as a row with three fields: an integer Sequence, an optional
 * reference to an account row, and an optional reference to an account group row. Every
 * constructor sets the type and document names and then calls initRow, which builds and registers
 * the three fields in loading mode and subscribes the row to its document. Summary joins the
 * display texts of whichever references are filled. Template rows skip saving and child lookups,
 * and Copy clones a row into a new non-template instance.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDRoles
{
    /// <summary>
    /// Member of a role: an account (or login) and, for a group, the account group.
    /// </summary>
    public class FDRoleMembers : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Holds the document's "FDRoleMembers" template row. It stays null for template rows and
        /// for rows without a document.
        /// </summary>
        protected IRow rowtemplate;

        #region Sequence

        public const string F_N_Sequence = "Sequence";
        FieldInt Sequence_ = null;

        public Fields.FieldInt FIELD_Sequence
        {
            get { return Sequence_; }
        }

        public string Sequence_Summary
        {
            // Returns an empty string instead of null when the field has no display value, so
            // Summary can concatenate safely.
            get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); }
        }

        public int Sequence
        {
            get { return (int)Sequence_.Value; }
            set { this.Sequence_.Value = value; }
        }

        #endregion

        #region TheUser

        public const string F_N_TheUser = "TheUser";
        FieldRow TheUser_ = null;

        public Fields.FieldRow FIELD_TheUser
        {
            get { return TheUser_; }
        }

        public string TheUser_Summary
        {
            get { return TheUser_.ViewValue == null ? string.Empty : TheUser_.ViewValue.ToString(); }
        }

        public IRow TheUser
        {
            get { return this.TheUser_.Value; }
            set { this.TheUser_.Value = value; }
        }

        #endregion

        #region TheGroup

        public const string F_N_TheGroup = "TheGroup";
        FieldRow TheGroup_ = null;

        public Fields.FieldRow FIELD_TheGroup
        {
            get { return TheGroup_; }
        }

        public string TheGroup_Summary
        {
            get { return TheGroup_.ViewValue == null ? string.Empty : TheGroup_.ViewValue.ToString(); }
        }

        public IRow TheGroup
        {
            get { return this.TheGroup_.Value; }
            set { this.TheGroup_.Value = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// isNew is set before initRow runs. onload is raised again around the ID write because
        /// initRow clears it at the end, so the supplied Guid is written in the same loading mode
        /// as the field setup.
        /// </summary>
        public FDRoleMembers(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Unlike the Guid constructor, this leaves isNew and the ID to the base constructor.
        /// </summary>
        public FDRoleMembers(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleMembers(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleMembers(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleMembers(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleMembers(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleMembers(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "FDRoleMembers";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        #endregion

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = Resources.FDRoleMembers.FDRoleMembers_Caption;
            // The template lookup needs a document and is skipped for template rows, which avoids
            // fetching a template while building one.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDRoleMembers");

            // Every field creation and assignment between here and the end of initRow runs with
            // onload set.
            onload = true;

            summary_template_ = "";

            // Sequence starts at 0 but allows DB null. Each field gets its caption and parent row
            // before fieldAdd registers it under its name constant.
            Sequence_ = new FieldInt(F_N_Sequence, 0);
            Sequence_.AllowDBNull = true;
            Sequence_.Caption = Resources.FDRoleMembers.FIELD_Sequence_Caption;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // The user reference starts as Guid.Empty and names "STDAcc_Account" and "STDAccount"
            // as its target. The group field below names "STDAccountGroup" for both.
            TheUser_ = new FieldRow(F_N_TheUser, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
            TheUser_.CodeName = (@"RowReference");
            TheUser_.AllowDBNull = true;
            TheUser_.Caption = Resources.FDRoleMembers.FIELD_TheUser_Caption;
            TheUser_.ParentRow = this;
            fieldAdd(F_N_TheUser, TheUser_);

            TheGroup_ = new FieldRow(F_N_TheGroup, Guid.Empty, Manager, "STDAccountGroup", "STDAccountGroup", this);
            TheGroup_.CodeName = (@"RowReference");
            TheGroup_.AllowDBNull = true;
            TheGroup_.Caption = Resources.FDRoleMembers.FIELD_TheGroup_Caption;
            TheGroup_.ParentRow = this;
            fieldAdd(F_N_TheGroup, TheGroup_);

            // The ParentTreeRowID field is written only if the base row defines it, and it gets
            // Guid.Empty when the row has no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens after all fields exist, so a subscribing document sees a fully
            // built row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        public override bool Save(bool recursive)
        {
            // Template rows report success without saving anything.
            if (isTemplate_) return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_) return true;
            return base.Save();
        }

        /// <summary>
        /// This row type has no child collections, so every key, including blank ones, yields null.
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

        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                // Example: user "U1" and group "G1" give "U1 G1 "; an empty user with group "G1"
                // gives "G1 "; both empty give "". A trailing space is always kept.
                string result = string.Empty

                     + (this.FIELD_TheUser.IsEmpty ? string.Empty : TheUser_Summary + " ")
                     + (this.FIELD_TheGroup.IsEmpty ? string.Empty : TheGroup_Summary + " ")
                  + string.Empty;
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy shares the manager, document, parent collection and parent rows, and it is
            // always built as a non-template row.
            IRow destination = new FDRoleMembers(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as FDRoleMembers).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Rebinds the typed field references to the entries stored in fieldcollection under
            // the same names before the base reload runs. These casts fail if a field of another
            // type is stored under one of these names.
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            TheUser_ = (FieldRow)fieldcollection[F_N_TheUser];
            TheGroup_ = (FieldRow)fieldcollection[F_N_TheGroup];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Neither field holds per-language values, and changes to this row are not logged.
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
