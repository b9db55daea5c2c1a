/*
 * Holds an account-group document whose one top-level part is the row collection keyed
 * "STDAccountGroup", plus template collections and rows for that part and the nested
 * "STDAccountGroupItems" part. The constructor runs initDocument, which wires the event processor,
 * registers the templates, and creates and registers the live collection. Rows built in this
 * document call back into the IObjectSubscriber methods. Those methods pass each document, row,
 * field or collection on to the STDAccountGroupEvents processor and raise row save, delete and
 * information events again as document-level events. Dispose events of subscribed objects lead to
 * the matching unsubscribe call. CleanResources disposes the processor and sets it to null, after
 * which every unsubscribe call returns at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDAccountGroup
{
    /// <summary>
    /// STDAccountGroup.initRow checks whether its document implements IObjectSubscriber, and this
    /// class does, so each row constructed here reaches SubScribe_Row.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument
    {
        /// <summary>
        /// These four template objects are built in initDocument and handed to
        /// addRowCollectionTemplate or addRowTemplate. A non-template STDAccountGroup row looks its
        /// template up by the "STDAccountGroup" name through GetRowTemplate.
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection STDAccountGroupCollectionTemplate;
        public BELLERIA.BLL.Document.IRow STDAccountGroupTemplate;
        public BELLERIA.BLL.Document.IRowCollection STDAccountGroupItemsCollectionTemplate;
        public BELLERIA.BLL.Document.IRow STDAccountGroupItemsTemplate;
        /// <summary>
        /// Exact-case key used for piece registration, the row template name and the view-column
        /// switches.
        /// </summary>
        public const string STDAccountGroupKey = "STDAccountGroup";

        /// <summary>
        /// PieceByKey and CreateRowContainer lower-case their argument and compare it with this
        /// constant, so "STDAccountGroup" and "STDACCOUNTGROUP" both match; it must stay the
        /// lower-case form of STDAccountGroupKey.
        /// </summary>
        public const string STDAccountGroupKey_Universal = "stdaccountgroup";



        public string STDAccountGroupCaption
        {
            // Decoded from Base64 through SystemUtils on every read; the row uses the same encoded
            // text for its current_caption_.
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9GLINGB0L7RgtGA0YPQtNC90LjQutC+0LI="); }
        }
        /// <summary>
        /// Declared with new, so it hides the base member of the same name; it returns the field
        /// that initDocument sets and loadCollectionBack reassigns.
        /// </summary>
        public new STDAccountGroupCollection STDAccountGroupCollection
        {
            get { return STDAccountGroupCollection_; }
        }





        public override int Version => 1;


        public STDAccountGroupCollection STDAccountGroupCollection_ = null;

        /// <summary>
        /// A field initializer, so under C# rules the processor exists before the base constructor
        /// runs and before initDocument uses it.
        /// </summary>
        protected STDAccountGroupEvents event_processor = new STDAccountGroupEvents();

        #region internal document

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // Runs only after the base constructor has finished, so initDocument works on fully
            // initialised base state.
            initDocument();
        }

        private void initDocument()
        {
            // Init must come before any subscription so that the processor knows the manager and
            // this document; the document then subscribes itself directly, without the OnDispose
            // hook that SubScribe_Document adds.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);




            STDAccountGroupCollectionTemplate = new STDAccountGroupCollection(STDAccountGroupKey, this, null, true);
            addRowCollectionTemplate(STDAccountGroupCollectionTemplate);

            // This matches the row constructor (manager, document, parent, parentRow,
            // parentTreeRow, template, typeName) with no parents and template set to true, so
            // initRow creates no items collection for this template.
            STDAccountGroupTemplate = new STDAccountGroup(manager_, this.IDocument, null, null, null, true, STDAccountGroupKey);
            addRowTemplate(STDAccountGroupTemplate);


            // This literal must equal STDAccountGroup.STDAccountGroupItemsKey and the
            // "STDAccountGroupItems" cases in the view-column and part-view switches.
            STDAccountGroupItemsCollectionTemplate = new STDAccountGroupItemsCollection("STDAccountGroupItems", this, null, true);
            addRowCollectionTemplate(STDAccountGroupItemsCollectionTemplate);

            STDAccountGroupItemsTemplate = new STDAccountGroupItems(manager_, this.IDocument, null, null, null, true, "STDAccountGroupItems");
            addRowTemplate(STDAccountGroupItemsTemplate);




            // The live collection is registered under STDAccountGroupKey, and loadCollectionBack
            // reads it back under the same key.
            STDAccountGroupCollection_ = new STDAccountGroupCollection(STDAccountGroupKey, this, null);
            PieceCollectionAdd(STDAccountGroupKey, STDAccountGroupCollection_);
        }



        /// <summary>
        /// No statuses are defined for this type: both overloads return a new empty dictionary
        /// whatever manager or culture they get.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }
        /// <summary>
        /// The explicit interface implementations route to the public overrides, so callers going
        /// through IDocument get the same empty result.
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
        /// The match ignores case, and a null or whitespace key returns null; items collections
        /// belong to each row and are reached through STDAccountGroup.PieceByKey instead.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
           if (string.IsNullOrWhiteSpace(Key)) return null;
           switch (Key.ToLower())
           {
                case STDAccountGroupKey_Universal:
                    return STDAccountGroupCollection_;
           }
           return null;
        }

        public override System.Data.DataTable CreateRowContainer(string Key)
        {

            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case STDAccountGroupKey_Universal:
                    // A temporary row is built on the live collection only to read
                    // CreateContainer. Building it runs initRow, which may also create an items
                    // collection for it and subscribe it to this document.
                    return new BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup(STDAccountGroupCollection_, null).CreateContainer;
            }
            return null;

        }

        /// <summary>
        /// If the status model offers first statuses and none is set yet (Guid.Empty), the first of
        /// them is applied before the base load runs. The method returns true whatever the base
        /// load does.
        /// </summary>
        protected override bool LoadDocumentContent()
        {

            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }

            base.LoadDocumentContent();
            return true;
        }



        public override string TypeName
        {
            get { return STDAccountGroupKey; }
        }


        public override BELLERIA.BLL.Document.IDocument IDocument
        {
            get { return this; }
        }

        public override BELLERIA.BLL.Document.IDocument Template
        {
            // Every read builds a whole new, editable, new document, with its own event processor,
            // templates and collection.
            get { return new BELLERIA.BLL.Objects.STDAccountGroup.Document(manager_, sessionKey_, TypeName, false, true); }
        }

        public override bool IsLoggable
        {
            // Both this document and its rows report IsLoggable as false.
            get { return false; }
        }

        /// <summary>
        /// The cached field is refreshed from PieceCollection_ before the base method runs. The
        /// cast throws if the entry stored under the key is another collection type.
        /// </summary>
        protected override void loadCollectionBack()
        {

            STDAccountGroupCollection_ = (STDAccountGroupCollection)PieceCollection_[STDAccountGroupKey];

            base.loadCollectionBack();
        }


        #endregion

        #region event subscription




        /// <summary>
        /// The document must implement IFDDisposable: otherwise the as-cast gives null and the +=
        /// throws. Disposing it then calls UnSubScribe_Document.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {

            event_processor.SubScribe_Document(document);

            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// The field must implement IFDDisposable; its dispose event later unsubscribes it using
        /// its ParentRow.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

            event_processor.SubScribe_Field(row, field);

            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// The row is handed to the processor, then its five row events are re-raised through this
        /// document. The unsubscribe hook goes on OnBeforeDispose rather than OnDispose, so it runs
        /// while the row is still intact.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {

            event_processor.SubScribe_Row(row);

            ((BELLERIA.BLL.Document.IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);

            ((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            // Each field goes only to the processor here. Unlike SubScribe_Field, this adds no
            // dispose handler on the field.
            foreach (BELLERIA.BLL.Document.IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
}

        /// <summary>
        /// The collection must implement both IRowCollectionEvents and IFDDisposable, because both
        /// casts are used without a check.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);

            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
}



        /// <summary>
        /// Each dispose handler checks the sender type first; a sender of another type is ignored.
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
                // The row argument is taken from the field's own ParentRow.
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
            }
        }



        /// <summary>
        /// Each handler passes the same args object on to the matching Rise_ method, so
        /// document-level listeners see exactly what the row raised.
        /// </summary>
        private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            Rise_OnSaveRow(e);
        }

        private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            Rise_OnDeleteRow(e);
        }

        private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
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

        #region event unsubscribe

        /// <summary>
        /// event_processor is null once CleanResources has run, and a late dispose event then does
        /// nothing.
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
        /// Removing newly created delegates works because C# matches delegates by target and
        /// method. If the processor is already gone, these row handlers stay attached.
        /// </summary>
        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);

            ((BELLERIA.BLL.Document.IRowEvents)row).OnInformation -= new InfoEvent(Document_OnInformationRow);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            ((BELLERIA.BLL.Document.IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);

            // Unlike the subscribe path, this checks that Fields is not null, because a row being
            // torn down may have no field list.
            if (row.Fields != null)
            {
                foreach (BELLERIA.BLL.Document.IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }

        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            // Only the information handler is removed; the OnDispose handler added in
            // SubScribe_RowCollection stays attached.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }

        #endregion

        /// <summary>
        /// Base cleanup runs first. The processor is then disposed and set to null, so every later
        /// unsubscribe call is a no-op.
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


        /// <summary>
        /// Each known part gets its own default columns; any other name, with exact-case matching,
        /// goes to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case STDAccountGroupKey:
                    return BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup_Constants.GetDefaultViewColumns(culture);
                case "STDAccountGroupItems":
                    return BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>
        /// No named views exist for this type, so every name falls through to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {

                default:
                    return base.GetViewColumns(view_name, culture);
            }

        }



        /// <summary>
        /// Both own parts have no part view (null); only unknown parts reach the base class.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case STDAccountGroupKey:
                    return null;
                case "STDAccountGroupItems":
                    return null;
                default:
                    return base.GetPartView(part);
            }
        }
    }
}
