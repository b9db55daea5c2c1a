/*
 * Defines a row with no fields or pieces of its own, typed as RowDataType.Journal, for the
 * FDApplication document. Each constructor fixes the type and document names and calls initRow,
 * which looks up the row template, sets the tree parent ID and subscribes the row to its document.
 * For a template, Save returns true without calling the base. A real row's Summary is always
 * empty, PieceByKey always gives null, and the row reports neither multilanguage data nor logging.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDApplication
{
    /// <summary>
    /// Workplaces of the application: a journal part (journal_viewWP2_FDApplication) over the workplace documents that name the application; it stores no rows of its own.
    /// </summary>
    public class FDApplicationWorkplaces : Row, IRow, IRowEvents
    {
        protected IRow rowtemplate;

        #region Constructors
        public FDApplicationWorkplaces(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            // Only this constructor marks the row as new and assigns its ID. onload is switched
            // back on because initRow ends with it off, so the ID counts as loaded state.
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public FDApplicationWorkplaces(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        public FDApplicationWorkplaces(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        public FDApplicationWorkplaces(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        public FDApplicationWorkplaces(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The typeName argument reaches the base, but typeName_ is then overwritten with the fixed
        /// name.
        /// </summary>
        public FDApplicationWorkplaces(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        public FDApplicationWorkplaces(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "FDApplicationWorkplaces";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
        }

        #endregion

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // The row is of the journal type, and its caption is null rather than a fixed text.
            rowDataType_ = RowDataType.Journal;
            current_caption_ = null;
            // Templates and rows without a document get no rowtemplate, so it can be null.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDApplicationWorkplaces");

            onload = true;

            summary_template_ = "";

            // Stores Guid.Empty when there is no tree parent, and is skipped when the base defines
            // no such field.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Only documents that implement IObjectSubscriber learn about the row; others are
            // passed over.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        public override bool Save(bool recursive)
        {
            // Templates report success without any save reaching the base. Both overloads keep
            // this same rule.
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
            if (isTemplate_)
                return null;
            // Blank keys and every other key get null, because the row has no piece collections.
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                default:
                    return null;
            }
        }

        /// <summary>
        /// The explicit IRow member forwards to the override, so callers through the interface get
        /// the same text.
        /// </summary>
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
                // A non-template row always gets an empty string, since there are no summary
                // fields to join.
                string result = string.Empty

                  + string.Empty;
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy keeps the manager, document, parent and tree parent with template false,
            // and isCopy_ is set before CopyTo runs.
            IRow destination = new FDApplicationWorkplaces(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as FDApplicationWorkplaces).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // With no typed fields to restore, only the base reload runs; loadCollectionBack below
            // does the same for pieces.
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

        /// <summary>
        /// Rows of this type are reported as not loggable, alongside having no multilanguage data.
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }
    }
}
