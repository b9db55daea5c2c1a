/*
 * Defines the filter-group row of a workplace document: a collection row with an integer sequence
 * field and one part collection holding its filter items. Constructors set the type names and run
 * initRow. initRow adds the field, creates the item collection and registers it under the key
 * WP2_FILTERITEM, fills the tree-parent link and subscribes the row to its document. PieceByKey
 * hands that collection out by key. loadFieldsBack and loadCollectionBack rebind the typed field
 * and collection after a reload. Templates skip saving, give out no parts and never get an item
 * collection.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// A filter group of the workplace; its filter items are its part.
    /// </summary>
    public class WP2_FILTERGROUP : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled by initRow only for rows with a document that are not templates.
        /// </summary>
        protected IRow rowtemplate;

        // The group's number, its one field: the list of groups shows it, so a saved group can be chosen to reach its items.
        public const string F_N_sequence = "sequence";
        FieldInt sequence_ = null;

        public Fields.FieldInt FIELD_sequence
        {
            get { return sequence_; }
        }

        /// <summary>
        /// initRow registers the item collection under this key, and PieceByKey and
        /// loadCollectionBack look it up by the same key, so all three must agree.
        /// </summary>
        public const string WP2_FILTERITEMKey = "WP2_FILTERITEM";
        /// <summary>
        /// Stays null for templates and for rows built without a parent collection, because initRow
        /// creates it only when both conditions hold.
        /// </summary>
        WP2_FILTERITEMCollection WP2_FILTERITEMCollection_ = null;

        public WP2_FILTERITEMCollection WP2_FILTERITEMCollection
        {
            get { return WP2_FILTERITEMCollection_; }
        }

        #region Constructors
        /// <summary>
        /// Constructor for a brand-new row: isNew is set before initRow, and the given ID is
        /// written afterwards with onload raised.
        /// </summary>
        public WP2_FILTERGROUP(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public WP2_FILTERGROUP(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERGROUP(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERGROUP(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERGROUP(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERGROUP(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_FILTERGROUP(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WP2_FILTERGROUP";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Shared setup for all constructors. The order is ParentRowID removed, the sequence field,
        /// the item collection, the tree-parent link, then the subscription, all with onload
        /// raised.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_FILTERGROUP");
            fieldRemove("ParentRowID");

            onload = true;

            summary_template_ = "";

            // sequence starts at 0 and allows nulls.
            sequence_ = new FieldInt(F_N_sequence, 0);
            sequence_.AllowDBNull = true;
            sequence_.ParentRow = this;
            fieldAdd(F_N_sequence, sequence_);

            // The item collection is built against the parent collection's document and this row
            // as its owner. Registering it with PieceCollectionAdd lets loadCollectionBack find it
            // again by key.
            if (parent != null && !isTemplate_)
            {
                WP2_FILTERITEMCollection_ = new WP2_FILTERITEMCollection(WP2_FILTERITEMKey, (Document)parent.Document, this);
                PieceCollectionAdd(WP2_FILTERITEMKey, WP2_FILTERITEMCollection_);
            }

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
        /// Example: on a data row, PieceByKey("WP2_FILTERITEM") returns the item collection, which
        /// is still null if the row was built without a parent. "X", " " or any key on a template
        /// gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case WP2_FILTERITEMKey:
                    return WP2_FILTERITEMCollection_;
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// Both branches return TypeName, so every group summarizes the same way.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                return TypeName;
            }
        }

        /// <summary>
        /// The copy shares manager, document, parent collection, parent row and tree parent, is
        /// never a template and gets its own new item collection from initRow; CopyTo then fills it
        /// after isCopy_ is set.
        /// </summary>
        public override IRow Copy()
        {
            IRow destination = new WP2_FILTERGROUP(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WP2_FILTERGROUP).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        /// <summary>
        /// Rebinds sequence_ to the entry now stored under its name; the cast needs a FieldInt
        /// there.
        /// </summary>
        protected override void loadFieldsBack()
        {
            sequence_ = (FieldInt)fieldcollection[F_N_sequence];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Re-reads the item collection from PieceCollection_ by key before the base call; the cast
        /// needs a WP2_FILTERITEMCollection there.
        /// </summary>
        protected override void loadCollectionBack()
        {
            WP2_FILTERITEMCollection_ = (WP2_FILTERITEMCollection)PieceCollection_[WP2_FILTERITEMKey];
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
