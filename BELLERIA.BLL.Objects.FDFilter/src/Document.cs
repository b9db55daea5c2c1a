/*
 * Defines the FDFilter document type on top of the shared document base. initDocument registers
 * templates for three parts (Filters, FilterFieldGroup, FilterField) but creates live collections
 * only for Filters and FilterFieldGroup. PieceByKey and CreateRowContainer match lower-cased keys,
 * while the view methods match exact-case part names. Rows, row collections, fields and documents
 * are subscribed both to an FDFilterEvents processor and to this document's own Rise_ handlers,
 * and their dispose events trigger the matching UnSubScribe_ call. CleanResources disposes the
 * processor and nulls it, after which every UnSubScribe_ method returns early.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.Constants;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDFilter.Resources;
using System.Linq.Expressions;
using System.Globalization;


namespace BELLERIA.BLL.Objects.FDFilter
{
    /// <summary>
    /// Acts as its own object subscriber, so rows and collections created for it report events back
    /// through the SubScribe_ methods below.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        #region Филды параметров части Filters
        public BELLERIA.BLL.Document.IRowCollection FiltersCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FiltersTemplate;
        /// <summary>
        /// Live Filters collection. initDocument fills it, and loadCollectionBack replaces it with
        /// the instance stored in PieceCollection_ under FiltersKey.
        /// </summary>
        public FiltersCollection FiltersCollection_ = null;
        public const string FiltersKey = "Filters";
        /// <summary>
        /// Compared against Key.ToLower() in PieceByKey and CreateRowContainer, so it must stay the
        /// lower-case form of FiltersKey or those lookups miss.
        /// </summary>
        public const string FiltersKey_Universal = "filters";
        /// <summary>
        /// Decoded from Base64 by SystemUtils on every read; nothing is cached.
        /// </summary>
        public string FiltersCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
        public FiltersCollection FiltersCollection => FiltersCollection_;
        #endregion
        
        #region Филды параметров части FilterFieldGroup
        public BELLERIA.BLL.Document.IRowCollection FilterFieldGroupCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FilterFieldGroupTemplate;
        public FilterFieldGroupCollection FilterFieldGroupCollection_ = null;
        public const string FilterFieldGroupKey = "FilterFieldGroup";
        /// <summary>
        /// Lower-case twin of FilterFieldGroupKey, used by the same case-insensitive lookups as
        /// FiltersKey_Universal.
        /// </summary>
        public const string FilterFieldGroupKey_Universal = "filterfieldgroup";
        public string FilterFieldGroupCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC/0L7Qu9C10Lkg0YTQuNC70YzRgtGA0LA=");
        public FilterFieldGroupCollection FilterFieldGroupCollection => FilterFieldGroupCollection_;
        #endregion
        
        /// <summary>
        /// FilterField has only templates: there is no live collection and no lower-case key, so
        /// PieceByKey and CreateRowContainer return null for "FilterField".
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection FilterFieldCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FilterFieldTemplate;
        
        /// <summary>
        /// Created at construction, disposed and set to null by CleanResources; the UnSubScribe_
        /// methods check for null because of this.
        /// </summary>
        protected FDFilterEvents event_processor = new FDFilterEvents();
        
        #region Методы работы с версией документа
        public override int Version => 1;
        #endregion
        
        #region Методы документа
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // Runs after the base constructor, which is what sets manager_ for the calls below.
            initDocument();
        }

        private void initDocument()
        {
            // The processor gets the manager and this document before it subscribes the document,
            // so it is ready when the first events arrive.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            // Template collections and rows are built with a trailing true, which the live
            // collections created further down do not pass.
            FiltersCollectionTemplate = new FiltersCollection(FiltersKey, this, null, true);
            addRowCollectionTemplate(FiltersCollectionTemplate);
            FiltersTemplate = new Filters(manager_, this, null, null, null, true, FiltersKey);
            addRowTemplate(FiltersTemplate);
            FilterFieldGroupCollectionTemplate = new FilterFieldGroupCollection(FilterFieldGroupKey, this, null, true);
            addRowCollectionTemplate(FilterFieldGroupCollectionTemplate);
            FilterFieldGroupTemplate = new FilterFieldGroup(manager_, this, null, null, null, true, FilterFieldGroupKey);
            addRowTemplate(FilterFieldGroupTemplate);
            FilterFieldCollectionTemplate = new FilterFieldCollection("FilterField", this, null, true);
            addRowCollectionTemplate(FilterFieldCollectionTemplate);
            FilterFieldTemplate = new FilterField(manager_, this, null, null, null, true, "FilterField");
            addRowTemplate(FilterFieldTemplate);
            // Live collections are stored in PieceCollection_ under the exact-case keys;
            // loadCollectionBack reads them back with the same keys.
            FiltersCollection_ = new FiltersCollection(FiltersKey, this, null);
            PieceCollectionAdd(FiltersKey, FiltersCollection_);
            FilterFieldGroupCollection_ = new FilterFieldGroupCollection(FilterFieldGroupKey, this, null);
            PieceCollectionAdd(FilterFieldGroupKey, FilterFieldGroupCollection_);
        }
        
        /// <summary>
        /// The document defines no statuses, so both overloads return a new empty dictionary.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            var statuses = new Dictionary<Guid, string>();
            return statuses;
        }
        
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            var statuses = new Dictionary<Guid, string>();
            return statuses;
        }
        
        /// <summary>
        /// Explicit IDocument implementations that forward to the public overrides, so callers get
        /// the same empty list through either path.
        /// </summary>
        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return this.GetStatusesList(manager, Culture);
        }
        
        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
        {
            return this.GetStatusesList(manager);
        }
        
        /// <summary>
        /// Null or whitespace keys give null. Other keys are lower-cased first, so "FILTERS"
        /// becomes "filters" and returns FiltersCollection_; "FilterField" and unknown keys give
        /// null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case FiltersKey_Universal:
                    return FiltersCollection_;
                case FilterFieldGroupKey_Universal:
                    return FilterFieldGroupCollection_;
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Builds a temporary row bound to the live collection and returns its CreateContainer
        /// table; the row itself is not kept.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case FiltersKey_Universal:
                    return new Filters(FiltersCollection_, null).CreateContainer;
                case FilterFieldGroupKey_Universal:
                    return new FilterFieldGroup(FilterFieldGroupCollection_, null).CreateContainer;
                default:
                    return null;
            }
        }
        
        protected override bool LoadDocumentContent()
        {
            // When the status machinery offers first statuses and none is set yet (StatusID is
            // Guid.Empty), the first one is applied before the base load runs.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            // Reports true once the base load has returned.
            return true;
        }
        
        public override string TypeName => "FDFilter";
        public override IDocument IDocument => this;
        /// <summary>
        /// Each read builds a new, writable document marked new, with the same manager and session
        /// key.
        /// </summary>
        public override IDocument Template => new Document(manager_, this.sessionKey_, this.TypeName, false, true);
        public override bool IsLoggable => false;
        #endregion
        
        #region Методы работы с коллекциями документа
        protected override void loadCollectionBack()
        {
            // Restores the typed fields from PieceCollection_. The casts throw if a stored piece
            // has a different type.
            FiltersCollection_ = (FiltersCollection)PieceCollection_[FiltersKey];
            FilterFieldGroupCollection_ = (FilterFieldGroupCollection)PieceCollection_[FilterFieldGroupKey];
            base.loadCollectionBack();
        }
        #endregion
        
        #region Методы регистрации документа в интерфейсах
        /// <summary>
        /// The document must implement IFDDisposable, because the result of the as-cast is used
        /// without a null check.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Row save, delete and information events are re-raised at document level. Unsubscription
        /// hangs on OnBeforeDispose, so it runs while the row and its fields still exist.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
            (row as BELLERIA.IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
            // Fields are registered only with the processor; unlike SubScribe_Field, no dispose
            // handler is attached to them here.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// Information events from the collection are re-raised at document level; disposing the
        /// collection triggers UnSubScribe_RowCollection.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }

        /// <summary>
        /// Each dispose handler checks the sender's type and does nothing for any other sender.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IDocument)
            {
                UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
            }
        }

        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRowCollection)
            {
                UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
            }
        }

        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRow)
            {
                UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
            }
        }

        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IField)
            {
                // The field's ParentRow supplies the row that the processor needs to match the
                // earlier subscription.
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, (sender as BELLERIA.BLL.Document.IField));
            }
        }

        /// <summary>
        /// The row-level handlers below pass the same argument objects to the document's Rise_
        /// methods, so a cancel set by a document listener reaches the row.
        /// </summary>
        private void Document_Row_OnSave(object sender, RowArgs e)
        {
            Rise_OnSaveRow(e);
        }

        private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        private void Document_Row_OnDelete(object sender, RowArgs e)
        { 
            Rise_OnDeleteRow(e);
        }

        private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeDeleteRow(e);
        }

        private void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        /// <summary>
        /// After CleanResources has nulled the processor, this and the other UnSubScribe_ methods
        /// do nothing.
        /// </summary>
        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }

        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);
        }

        /// <summary>
        /// Removing new delegate instances works because C# delegates compare equal by target and
        /// method.
        /// </summary>
        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation -= new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);
            // Fields can be null here, so the loop is guarded; SubScribe_Row has no such guard.
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }

        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }
        #endregion

        #region Методы обработки событий полей документа
        /// <summary>
        /// Base cleanup runs first, then the processor is disposed and set to null so later
        /// unsubscription calls stop early.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
        }
        #endregion
        
        #region Методы работы с представлениями документа
        /// <summary>
        /// Part names are matched exactly here, unlike PieceByKey; FilterField gets default columns
        /// even though it has no live collection.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case FiltersKey:
                    return Filters_Constants.GetDefaultViewColumns(culture);
                case FilterFieldGroupKey:
                    return FilterFieldGroup_Constants.GetDefaultViewColumns(culture);
                case "FilterField":
                    return FilterField_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        /// <summary>
        /// Only "viewFilters" is handled here; every other view name goes to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewFilters":
                    return Filters_Constants.GetViewColumns_viewFilters(culture);
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }
        /// <summary>
        /// Only Filters has a named view; FilterFieldGroup and FilterField explicitly return null
        /// instead of deferring to the base.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case FiltersKey:
                    return "viewFilters";
                case FilterFieldGroupKey:
                    return null;
                case "FilterField":
                    return null;
                default:
                    return base.GetPartView(part);
            }
        }
        /// <summary>
        /// The document's main view is the same one that GetPartView returns for Filters.
        /// </summary>
        public override string GetDocumentView()
        {
            return "viewFilters";
        }
        #endregion
    }
}
