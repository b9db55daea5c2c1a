/*
 * Builds the STDDivisions document, which keeps a template collection and a template row for each
 * of its three parts and live top-level collections for two of them. Everything sent to
 * IObjectSubscriber is forwarded to one STDDivisionsEvents instance. That instance is initialised
 * with the manager and this document before any collection is created, so collections built later
 * can subscribe through it. The same key constants drive PieceByKey, CreateRowContainer,
 * loadCollectionBack and the view methods; unknown keys give null or fall back to the base class.
 * CleanResources disposes the event processor after the base cleanup.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace BELLERIA.BLL.Objects.STDDivisions
{
    /// <summary>
    /// Document type "STDDivisions" (the staff schedule of a legal entity): its main part
    /// STDivisionMain, the tree of divisions STDDivision and, under each division, its employees
    /// STDDivisonEmployees. Written from its callers (the rows and collections beside it, its GUI
    /// object and journal journal_viewSTDivisionMain__GENERATED), as the documents of the other types are.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {
        /// <summary>
        /// These keys name the registered part collections and are the values every switch below
        /// matches on, so renaming one must be done for all of them at once.
        /// </summary>
        public const string STDivisionMainKey = "STDivisionMain";
        public const string STDDivisionKey = "STDDivision";
        public const string STDDivisonEmployeesKey = "STDDivisonEmployees";

        /// <summary>
        /// These are public fields behind the read-only properties; loadCollectionBack reassigns
        /// them from PieceCollection_.
        /// </summary>
        public STDivisionMainCollection STDivisionMainCollection_ = null;
        public STDivisionMainCollection STDivisionMainCollection { get { return STDivisionMainCollection_; } }
        public STDDivisionCollection STDDivisionCollection_ = null;
        public STDDivisionCollection STDDivisionCollection { get { return STDDivisionCollection_; } }

        /// <summary>
        /// Set once in initDocument, with every template built through the overloads that pass
        /// template as true.
        /// </summary>
        public IRowCollection STDivisionMainCollectionTemplate;
        public IRow STDivisionMainTemplate;
        public IRowCollection STDDivisionCollectionTemplate;
        public IRow STDDivisionTemplate;
        public IRowCollection STDDivisonEmployeesCollectionTemplate;
        public IRow STDDivisonEmployeesTemplate;

        public override int Version { get { return 1; } }

        /// <summary>
        /// Created by the field initialiser, so it already exists when the constructor calls
        /// initDocument; CleanResources later sets it to null.
        /// </summary>
        protected STDDivisionsEvents event_processor = new STDDivisionsEvents();

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        private void initDocument()
        {
            // Init and SubScribe_Document run first so the processor is ready when each collection
            // below registers through this document's SubScribe_RowCollection.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            STDivisionMainCollectionTemplate = new STDivisionMainCollection(STDivisionMainKey, this, null, true);
            base.addRowCollectionTemplate(STDivisionMainCollectionTemplate);
            STDivisionMainTemplate = new STDivisionMain(manager_, this, null, null, null, true, STDivisionMainKey);
            base.addRowTemplate(STDivisionMainTemplate);
            STDDivisionCollectionTemplate = new STDDivisionCollection(STDDivisionKey, this, null, true);
            base.addRowCollectionTemplate(STDDivisionCollectionTemplate);
            STDDivisionTemplate = new STDDivision(manager_, this, null, null, null, true, STDDivisionKey);
            base.addRowTemplate(STDDivisionTemplate);
            STDDivisonEmployeesCollectionTemplate = new STDDivisonEmployeesCollection(STDDivisonEmployeesKey, this, null, true);
            base.addRowCollectionTemplate(STDDivisonEmployeesCollectionTemplate);
            STDDivisonEmployeesTemplate = new STDDivisonEmployees(manager_, this, null, null, null, true, STDDivisonEmployeesKey);
            base.addRowTemplate(STDDivisonEmployeesTemplate);

            // Only the main and division parts get live collections registered with
            // PieceCollectionAdd. The employees part has templates only, so PieceByKey and
            // CreateRowContainer return null for STDDivisonEmployeesKey.
            STDivisionMainCollection_ = new STDivisionMainCollection(STDivisionMainKey, this, null);
            PieceCollectionAdd(STDivisionMainKey, STDivisionMainCollection_);
            STDDivisionCollection_ = new STDDivisionCollection(STDDivisionKey, this, null);
            PieceCollectionAdd(STDDivisionKey, STDDivisionCollection_);
        }

        public override IRowCollection PieceByKey(string Key)
        {
            // A null, empty or whitespace key returns null before the switch.
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case STDivisionMainKey: return STDivisionMainCollection_;
                case STDDivisionKey: return STDDivisionCollection_;
            }
            return null;
        }

        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                // A throwaway row with a null parent, built against the live collection, supplies
                // the DataTable layout through CreateContainer.
                case STDivisionMainKey: return new STDivisionMain(STDivisionMainCollection_, null).CreateContainer;
                case STDDivisionKey: return new STDDivision(STDDivisionCollection_, null).CreateContainer;
            }
            return null;
        }

        public override string TypeName { get { return "STDDivisions"; } }
        public override IDocument IDocument { get { return this; } }
        /// <summary>
        /// Each read constructs a new writable document flagged as new, for the same manager and
        /// session. It runs initDocument again, so its templates and collections are separate from
        /// this document's.
        /// </summary>
        public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }
        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
        {
            // The typed fields are re-pointed at the objects stored in PieceCollection_ before the
            // base runs; a stored object of another type makes the cast throw
            // InvalidCastException.
            STDivisionMainCollection_ = (STDivisionMainCollection)PieceCollection_[STDivisionMainKey];
            STDDivisionCollection_ = (STDDivisionCollection)PieceCollection_[STDDivisionKey];
            base.loadCollectionBack();
        }

        #region EventManagement
        public void SubScribe_Document(IDocument document) { event_processor.SubScribe_Document(document); }
        public void SubScribe_Field(IRow row, IField field) { event_processor.SubScribe_Field(row, field); }
        public void SubScribe_Row(IRow row) { event_processor.SubScribe_Row(row); }
        public void SubScribe_RowCollection(IRowCollection rowCollection) { event_processor.SubScribe_RowCollection(rowCollection); }
        /// <summary>
        /// The unsubscribe methods check for null because CleanResources nulls event_processor. The
        /// subscribe methods above do not check, so they throw NullReferenceException after
        /// cleanup.
        /// </summary>
        public void UnSubScribe_Document(IDocument document) { if (event_processor != null) event_processor.UnSubScribe_Document(document); }
        public void UnSubScribe_Field(IRow row, IField field) { if (event_processor != null) event_processor.UnSubScribe_Field(row, field); }
        public void UnSubScribe_Row(IRow row) { if (event_processor != null) event_processor.UnSubScribe_Row(row); }
        public void UnSubScribe_RowCollection(IRowCollection rowCollection) { if (event_processor != null) event_processor.UnSubScribe_RowCollection(rowCollection); }

        protected override void CleanResources(bool force)
        {
            // The base cleanup runs while the processor still exists; the processor is disposed
            // and cleared only afterwards.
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
                case STDivisionMainKey: return STDivisionMain_Constants.GetDefaultViewColumns(culture);
                case STDDivisionKey: return STDDivision_Constants.GetDefaultViewColumns(culture);
                case STDDivisonEmployeesKey: return STDDivisonEmployees_Constants.GetDefaultViewColumns(culture);
            }
            // Any other part, including null, is passed to the base implementation.
            return base.GetDefaultRowViewColumns(part, culture);
        }

        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Only this exact, case-sensitive view name is handled here; any other name goes to
            // the base.
            if (view_name == "viewSTDivisionMain")
                return STDivisionMain_Constants.GetViewColumns_viewSTDivisionMain(culture);
            return base.GetViewColumns(view_name, culture);
        }

        public override string GetPartView(string part)
        {
            // Only the main part maps to a view here, while GetDocumentView returns this same view
            // name on every call.
            if (part == STDivisionMainKey) return "viewSTDivisionMain";
            return base.GetPartView(part);
        }

        public override string GetDocumentView()
        {
            return "viewSTDivisionMain";
        }
    }
}
