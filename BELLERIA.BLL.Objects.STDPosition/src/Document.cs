/*
 * Defines the STDPosition document, which holds one collection of FDPosition rows under the key
 * "FDPosition" and passes row and collection events on as its own. The constructor runs
 * initDocument, which prepares the event processor, registers a template collection and a template
 * row with the base class, and stores the live collection in the base piece store.
 * loadCollectionBack later re-reads the collection field from that store. Rows subscribe through
 * SubScribe_Row, which hooks their save, delete and information events to handlers that re-raise
 * them through the base Rise_ methods. Dispose events lead to the matching UnSubScribe_ call.
 * CleanResources disposes and nulls the event processor, after which every UnSubScribe_ method
 * returns at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDPosition
{
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects

    {
        /// <summary>
        /// These template objects are built with the template flag set and are kept apart from the
        /// live FDPositionCollection_.
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection FDPositionCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FDPositionTemplate;
        /// <summary>
        /// FDPositionKey is the exact-case key used by the piece store and the view switches.
        /// FDPositionKey_Universal is its lower-case form, compared with Key.ToLower() in
        /// PieceByKey and CreateRowContainer.
        /// </summary>
        public const string FDPositionKey = "FDPosition";
        public const string FDPositionKey_Universal = "fdposition";

        public string FDPositionCaption
        {
            get
            {
                // Decoded from a fixed Base64 string on every read.
                return SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
            }
        }

        /// <summary>
        /// Public backing field. loadCollectionBack reassigns it from the piece store, so it must
        /// stay the instance registered under FDPositionKey.
        /// </summary>
        public FDPositionCollection FDPositionCollection_ = null;
        public FDPositionCollection FDPositionCollection
        {
            get
            {
                return FDPositionCollection_;
            }
        }
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// initDocument runs only after the base constructor has finished, so every construction
        /// ends with the collection and templates registered.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        private void initDocument()
        {
            // The processor is initialised and subscribed to this document first. Building the
            // template row below runs FDPosition.initRow, which can call SubScribe_Row here and so
            // use event_processor.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            FDPositionCollectionTemplate = new FDPositionCollection(FDPositionKey, this, null, true);
            base.addRowCollectionTemplate(FDPositionCollectionTemplate);
            FDPositionTemplate = new FDPosition(manager_, this, null, null, null, true, FDPositionKey);
            base.addRowTemplate(FDPositionTemplate);

            // The live collection, separate from the template. It is stored under FDPositionKey,
            // the same key loadCollectionBack reads it back with.
            FDPositionCollection_ = new FDPositionCollection(FDPositionKey, this, null);
            base.PieceCollectionAdd(FDPositionKey, FDPositionCollection_);
        }

        /// <summary>
        /// Both overloads return a new empty dictionary. The explicit interface members below
        /// forward to them.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> Res = new Dictionary<Guid, string>();

            return Res;
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> Res = new Dictionary<Guid, string>();

            return Res;
        }

        /// <summary>
        /// These explicit interface implementations call the public virtual overrides, so a
        /// subclass override of GetStatusesList also takes effect through IDocument.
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
        /// Matching ignores case: "FDPosition", "fdposition" and "FDPOSITION" all return
        /// FDPositionCollection_. Null, empty or whitespace keys, and every other key, return null
        /// without asking the base class.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key.ToLower())
            {
                case FDPositionKey_Universal:
                    return FDPositionCollection_;
                default:
                break;
            }

            return null;
        }

        /// <summary>
        /// Builds a temporary FDPosition attached to the live collection and returns its
        /// CreateContainer table. It uses the same case-insensitive key rule as PieceByKey.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key.ToLower())
            {
                case FDPositionKey_Universal:
                    return (new FDPosition(this.FDPositionCollection_, null)).CreateContainer;
                    default:
                    break;
            }

            return null;
        }

        protected override bool LoadDocumentContent()
        {
            // If the status set offers first statuses and none is set yet (Guid.Empty), the
            // document moves to the first of them before the base load. A document that already
            // has a status keeps it.
            if (this.DocumentStatus.GetFirstStatuses().Count > 0 && this.DocumentStatus.StatusID == Guid.Empty)
            {
                this.DocumentStatus.ChangeStatus(this.DocumentStatus.GetFirstStatuses()[0].StatusID);
            }

            // The base result is not used; this method returns true whatever the base load does.
            base.LoadDocumentContent();

            return true;
        }

        public override string TypeName
        {
            get
            {
                return "STDPosition";
            }
        }

        public override BELLERIA.BLL.Document.IDocument IDocument
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Every read builds a new, writable, new-flagged Document with the same manager, session
        /// key and type name. Nothing is cached.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Template
        {
            get
            {
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The field is restored from the piece store before the base method runs. The cast throws
        /// InvalidCastException if the stored piece is of another type.
        /// </summary>
        protected override void loadCollectionBack()
        {
            this.FDPositionCollection_ = (FDPositionCollection)PieceCollection_[FDPositionKey];
            base.loadCollectionBack();
        }


        #region IObjectSubscriber
        /// <summary>
        /// Registers the document with the processor and hooks its OnDispose, so disposal
        /// unsubscribes it. The cast expects the document to implement IFDDisposable.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
        }
        /// <summary>
        /// On disposal, Document_Field_OnDispose unsubscribes the field using its ParentRow.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
        }
        /// <summary>
        /// Row events are forwarded to the handlers below. Disposal is hooked on OnBeforeDispose,
        /// so unsubscribing runs before the row is torn down. Fields are registered with the
        /// processor directly, without the per-field dispose hook that SubScribe_Field adds.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            event_processor.SubScribe_Row(row);

            ((BELLERIA.BLL.Document.IRowEvents)row).OnInformation += Document_OnInformationRow;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnDelete += Document_Row_OnDelete;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnSave += Document_Row_OnSave;

            ((BELLERIA.IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;

            foreach (BELLERIA.BLL.Document.IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }
        /// <summary>
        /// Collection information messages are re-raised as document information, and collection
        /// disposal calls UnSubScribe_RowCollection.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
    }
        #endregion
        #region OnDispose handlers
        /// <summary>
        /// Each dispose handler checks the sender's type and ignores senders of any other type.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IDocument)
            {
                this.UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
            }
        }
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRowCollection)
            {
                this.UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
            }
        }
        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRow)
            {
                this.UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
            }
        }
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IField)
            {
                this.UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
            }
        }
        #endregion
        #region Row events handlers
        /// <summary>
        /// The row's argument object is passed on unchanged, so document listeners receive the same
        /// instance the row raised.
        /// </summary>
        private void Document_Row_OnSave(object sender, RowArgs e)
        {
            base.Rise_OnSaveRow(e);
        }
        private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
        {
            base.Rise_OnBeforeSaveRow(e);
        }

        private void Document_Row_OnDelete(object sender, RowArgs e)
        {
            base.Rise_OnDeleteRow(e);
        }

        private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
        {
            base.Rise_OnBeforeDeleteRow(e);
        }

        /// <summary>
        /// Row and collection information events share one document-level channel,
        /// Rise_OnInformation.
        /// </summary>
        private void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            base.Rise_OnInformation(e);
        }
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            base.Rise_OnInformation(e);
        }
        #endregion

        #region IObjectSubscriber implementation
        /// <summary>
        /// Each UnSubScribe_ method does nothing once CleanResources has set event_processor to
        /// null.
        /// </summary>
        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Document(document);
        }
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Field(row, field);
        }
        /// <summary>
        /// Removes the five row handlers added in SubScribe_Row, then unregisters each field. If
        /// Fields is null it stops after removing the handlers.
        /// </summary>
        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Row(row);

            ((BELLERIA.BLL.Document.IRowEvents)row).OnInformation -= Document_OnInformationRow;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnDelete -= Document_Row_OnDelete;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
            ((BELLERIA.BLL.Document.IRowEvents)row).OnSave -= Document_Row_OnSave;

            if (row.Fields == null)
                return;
            foreach (BELLERIA.BLL.Document.IField field in row.Fields)
            {
                event_processor.UnSubScribe_Field(row, field);
            }
        }
        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_RowCollection(rowCollection);

            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
        }
        #endregion

        #region Логика документа
        /// <summary>
        /// Created with the document and shared by all subscribe and unsubscribe calls. It is
        /// prepared in initDocument and disposed in CleanResources.
        /// </summary>
        protected STDPositionEvents event_processor = new STDPositionEvents();
        #endregion Логика документа
        #region CleanResources
        /// <summary>Внутренний код удаления объекта</summary>
        protected override void CleanResources(bool force)
        {
            // Base cleanup runs first, while event_processor is still set, so any UnSubScribe_
            // call made during it still reaches the processor. Afterwards the processor is
            // disposed and nulled.
            base.CleanResources(force);
            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }
        #endregion CleanResources
        /// <summary>
        /// Unlike Document_Constants, unknown parts and view names here fall back to the base
        /// implementation instead of returning null.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case FDPositionKey:
                    return FDPosition_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewFDPosition":
                    return FDPosition_Constants.GetViewColumns_viewFDPosition(culture);
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case FDPositionKey:
                    return "viewFDPosition";
                default:
                    return base.GetPartView(part);
            }
        }
    }
}
