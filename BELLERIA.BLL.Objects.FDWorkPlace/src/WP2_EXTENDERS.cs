/*
 * Defines the extender row of a workplace document: a collection row whose only own field is a
 * string name, with no part collections beneath it. Every constructor sets the type and document
 * type names and then runs initRow, which builds the field set, fills the tree-parent link and
 * subscribes the row to its document. loadFieldsBack rebinds the typed field after the field
 * collection is reloaded. Template rows answer Save with true without saving and give out no
 * parts. Copy builds a fresh non-template row and then copies values into it.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// An extender of the workplace.
    /// </summary>
    public class WP2_EXTENDERS : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled by initRow only when the row has a document and is not itself a template; any
        /// other row leaves it null.
        /// </summary>
        protected IRow rowtemplate;

        // The extender's name, its one field (as OBJECTTYPE's FldExtenders have): the list of extenders shows it.
        public const string F_N_TheName = "TheName";
        FieldString TheName_ = null;

        public Fields.FieldString FIELD_TheName
        {
            get { return TheName_; }
        }

        #region Constructors
        /// <summary>
        /// Constructor for a brand-new row: isNew is set before initRow builds the fields, and the
        /// given ID is written afterwards with onload raised, as initRow does around its own field
        /// setup.
        /// </summary>
        public WP2_EXTENDERS(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public WP2_EXTENDERS(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_EXTENDERS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_EXTENDERS(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_EXTENDERS(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_EXTENDERS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_EXTENDERS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WP2_EXTENDERS";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Shared setup that every constructor calls once the type names are set; it raises onload
        /// before adding fields and lowers it only at the very end.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_EXTENDERS");
            // The extender row carries no ParentRowID field, so it is dropped before the row's own
            // field is added.
            fieldRemove("ParentRowID");

            onload = true;

            summary_template_ = "";

            // The name starts empty, takes at most 255 characters, allows nulls and is owned by
            // this row.
            TheName_ = new FieldString(F_N_TheName, string.Empty);
            TheName_.MaxLength = 255;
            TheName_.AllowDBNull = true;
            TheName_.ParentRow = this;
            fieldAdd(F_N_TheName, TheName_);

            // Only a field set that has a ParentTreeRowID gets it filled: with the tree parent's
            // ID, or with Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // The is test is false for a null document or one that does not implement
            // IObjectSubscriber, and such rows are not subscribed.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// Templates return true without reaching base.Save, so a template is never saved through
        /// this row; the overload without arguments does the same.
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
        /// Every key yields null: templates, null or blank keys and any other key alike, since this
        /// row holds no part collections.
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
        /// Both branches return TypeName, so template and data rows show the same summary.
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
        /// The copy shares the manager, document, parent collection, parent row and tree parent but
        /// is never a template; its constructor builds fresh fields, then isCopy_ is set and CopyTo
        /// fills in the values.
        /// </summary>
        public override IRow Copy()
        {
            IRow destination = new WP2_EXTENDERS(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WP2_EXTENDERS).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        /// <summary>
        /// Rebinds TheName_ to whatever fieldcollection now holds under its name, so the typed
        /// property follows a reloaded field set; the cast needs that entry to be a FieldString.
        /// </summary>
        protected override void loadFieldsBack()
        {
            TheName_ = (FieldString)fieldcollection[F_N_TheName];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Rows of this type report no multilanguage data, and IsLoggable below reports them as not
        /// logged.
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
