/*
 * Describes a document type that owns one row collection of schedule-stop rows and routes their
 * events to its own subscribers. The constructor calls initDocument. initDocument registers a
 * template collection and a template row, then creates the live collection under
 * STDScheduleStopMainKey. Each row's initRow calls SubScribe_Row, which attaches this document's
 * handlers to the row. Those handlers re-raise row save, delete and information events through the
 * base Rise_* methods. event_processor is shared by every subscribe and unsubscribe call until
 * CleanResources disposes it and sets it to null. After that point the UnSubScribe_* methods
 * return without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Common;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using STDScheduleStopMain_DefView = BELLERIA.BLL.Objects.STDScheduleStop.Resources.STDScheduleStopMain_DefView;
using viewSTDScheduleStopMain = BELLERIA.BLL.Objects.STDScheduleStop.Resources.viewSTDScheduleStopMain;

namespace BELLERIA.BLL.Objects.STDScheduleStop
{
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {
        /// <summary>
        /// Prototype collection built with the template flag and registered through
        /// addRowCollectionTemplate; it is kept apart from the live collection that holds real
        /// rows.
        /// </summary>
        public IRowCollection STDScheduleStopMainCollectionTemplate;

        //##################################################
        //##################################################
        //# Динамические части документа.
        //##################################################
        //##################################################
        //Заголовок динамической части: Расписание - остановки чередУ не менять с малой буквы!!!
        public string STDScheduleStopMainCaption
        {
            get
            {
                // The caption is decoded from a Base64 literal through
                // SystemUtils.StringFromBase64String on every read, so each call returns a new
                // string.
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDQvtGB0YLQsNC90L7QstC40YLRjCDRh9C10YDQtdC3");
            }
        }
        

        //Динамическая часть: Расписание - остановки чередУ не менять с малой буквы!!!
        public const string STDScheduleStopMainKey = "STDScheduleStopMain";
        /// <summary>
        /// Lower-case form of the part key. PieceByKey and CreateRowContainer compare it with
        /// Key.ToLower(), so "STDScheduleStopMain" and "stdschedulestopmain" both match.
        /// </summary>
        public const string STDScheduleStopMainKey_Universal = "stdschedulestopmain";
        public STDScheduleStopMainCollection STDScheduleStopMainCollection
        {
            get { return STDScheduleStopMainCollection_; }
        }

        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Live collection of stop rows, created in initDocument and re-read from PieceCollection_
        /// in loadCollectionBack; the getter above returns it as it is.
        /// </summary>
        public STDScheduleStopMainCollection STDScheduleStopMainCollection_ = null;



        public IRow STDScheduleStopMainTemplate;
        

        /// <summary>
        /// Handler object shared by every SubScribe_* and UnSubScribe_* call. CleanResources
        /// disposes it and sets it to null.
        /// </summary>
        protected STDScheduleStopEvents event_processor = new STDScheduleStopEvents();

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        private void initDocument()
        {
            // Init must receive the manager and this document before SubScribe_Document uses the
            // processor.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            //Добавляем шаблоны
            STDScheduleStopMainCollectionTemplate =
                    new STDScheduleStopMainCollection(STDScheduleStopMainKey, this, null, true);

            // The row template below is registered under the same key that
            // STDScheduleStopMain.initRow passes to GetRowTemplate. It therefore has to exist
            // before any non-template row is built.
            addRowCollectionTemplate(STDScheduleStopMainCollectionTemplate);

            STDScheduleStopMainTemplate =
                new STDScheduleStopMain(manager_, this, null, null, null, true, STDScheduleStopMainKey);
            addRowTemplate(STDScheduleStopMainTemplate);

            // The live collection is added to the piece dictionary under the mixed-case key, and
            // loadCollectionBack reads it back under that same key.
            STDScheduleStopMainCollection_ = new STDScheduleStopMainCollection(STDScheduleStopMainKey, this, null);
            PieceCollectionAdd(STDScheduleStopMainKey, STDScheduleStopMainCollection_);


        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            // No statuses are defined for this type, so both overloads return a new empty
            // dictionary.
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            return result;
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            return result;
        }

        /// <summary>
        /// The explicit interface members only forward to the public overrides, so callers get the
        /// same result through IDocument or the class.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }

        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {

            return GetStatusesList(manager);
        }



        public override IRowCollection PieceByKey(string Key)
        {
            // Null, empty and whitespace-only keys return null before ToLower, which would throw
            // on null.
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {
                case STDScheduleStopMainKey_Universal:
                    return STDScheduleStopMainCollection_;
                default:
                    return null;
            }
        }

       

        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {
                case STDScheduleStopMainKey_Universal:
                    // A row is built on the live collection only to read its CreateContainer
                    // table. The row is not added to the collection here.
                    return ((IRow)new STDScheduleStopMain(STDScheduleStopMainCollection_, null)).CreateContainer;
                    default:
                        return null;
            }
        }

        protected override bool LoadDocumentContent()
        {
            // When the type defines starting statuses and StatusID is still Guid.Empty, the first
            // starting status is applied before the base loads the content.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }

            base.LoadDocumentContent();

            // The result does not depend on the base call; true is returned whenever
            // base.LoadDocumentContent completes without throwing.
            return true;

        }

        #region System Section

        public override string TypeName
        {
            get { return "STDScheduleStop"; }
        }

        public override IDocument IDocument
        {
            get { return this; }
        }

        //Перекрыли
        public override IDocument Template
        {
            get
            {
                // Each read builds a new, editable document marked as new, using this document's
                // manager and session key.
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

        protected override void loadCollectionBack()
        {
            // The stored piece is cast back to the concrete collection type, so a piece of another
            // type under this key throws InvalidCastException.
            STDScheduleStopMainCollection_ = (STDScheduleStopMainCollection)PieceCollection_[STDScheduleStopMainKey];

            base.loadCollectionBack();
        }

        #endregion

        #region Обработка событий

        #region Подписка

        public void SubScribe_Document(IDocument document)
        {
            // Besides passing the document to the processor, this hooks its OnDispose so that
            // disposing the document calls UnSubScribe_Document.
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += Document_OnDispose;

        }

        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += Document_Field_OnDispose;
        }

        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);

            // Row events are forwarded to Rise_OnInformation, Rise_OnBeforeDeleteRow,
            // Rise_OnDeleteRow, Rise_OnBeforeSaveRow and Rise_OnSaveRow, so subscribers to this
            // document see them for every subscribed row.
            row.OnInformation += Document_OnInformationRow;

            row.OnBeforeDelete += Document_Row_OnBeforeDelete;
            row.OnDelete += Document_Row_OnDelete;

            row.OnBeforeSave += Document_Row_OnBeforeSave;
            row.OnSave += Document_Row_OnSave;

            (row as IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;

            // Fields are passed straight to event_processor here and do not go through
            // SubScribe_Field, so no field OnDispose handler is attached on this path.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
            (rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
        }

        /// <summary>
        /// The dispose handlers check the sender's type and ignore senders of any other type.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is IDocument)
            {
                UnSubScribe_Document(sender as IDocument);
            }
        }

        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
            {
                UnSubScribe_RowCollection(sender as IRowCollection);
            }

        }

        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
            {
                UnSubScribe_Row(sender as IRow);
            }

        }

        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                // The row passed on is the field's ParentRow, which initRow sets on each field it
                // creates.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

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

        #endregion

        #region Отписка
        public void UnSubScribe_Document(IDocument document)
        {
            // Returns early once CleanResources has set event_processor to null, so dispose
            // callbacks that arrive after cleanup do nothing.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null)
                return;

            event_processor.UnSubScribe_Field(row, field);
        }

        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null)
                return;

            // The processor is unsubscribed first; then the handlers added in SubScribe_Row are
            // removed in the same order.
            event_processor.UnSubScribe_Row(row);

            row.OnInformation -= Document_OnInformationRow;

            row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
            row.OnDelete -= Document_Row_OnDelete;

            row.OnBeforeSave -= Document_Row_OnBeforeSave;
            row.OnSave -= Document_Row_OnSave;

            // Fields may be null here, unlike in SubScribe_Row, so the loop is guarded.
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;

            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
        }

        #endregion

        #endregion

        #region IDispose
        protected override void CleanResources(bool force)
        {
            // The base cleanup runs before the processor is disposed, and the null assignment
            // switches the UnSubScribe_* guards on.
            base.CleanResources(force);

            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }

        #endregion

        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
				// The part name must match the key exactly, case included, unlike PieceByKey. Any
				// other name falls back to the base implementation.
				case STDScheduleStopMainKey:
					return STDScheduleStopMain_Constants.GetDefaultViewColumns(culture);
				default:
					return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
				// Only the view name "viewSTDScheduleStopMain" is handled here; other names are
				// passed to the base.
				case "viewSTDScheduleStopMain":
					return STDScheduleStopMain_Constants.GetViewColumns_viewSTDScheduleStopMain(culture);
				default:
					return base.GetViewColumns(view_name, culture);
            }
        }

        public override string GetPartView(string part)
        {
            switch (part)
            {
				// The single part maps to the same view name that GetDocumentView returns.
				case STDScheduleStopMainKey:
					return "viewSTDScheduleStopMain";
				default:
					return base.GetPartView(part);
            }
        }

        public override string GetDocumentView()
		{
			return "viewSTDScheduleStopMain";
		}


    }
}
