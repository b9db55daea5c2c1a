/*
 * Subscriber for the part journal document. It keeps four dictionaries of BLL actions, for fields,
 * rows, collections and document events, and routes subscribe calls to per-row-type handlers. Init
 * stores the manager and document, then runs the four registration methods in order, and the
 * Get...ActionList helpers create lists on demand under composite keys. SubScribe_Field and
 * UnSubScribe_Field pick a handler by the row's type name, and each handler switches on the field
 * name. Dispose releases the references, disposes disposable actions and empties the dictionaries.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDPartJournal;



using BELLERIA;
namespace BELLERIA.BLL.Objects.FDPartJournal
{
    /// <summary>
    /// Holds the BLL actions for this document. Lists are keyed as partname_fieldname,
    /// partname_Row, partname_RowCollection, or by document event name. It dispatches subscribe
    /// calls by row type and field name.
    /// </summary>
    public class FDPartJournalEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable
    {

        #region - Dispose -


        /// <summary>
        /// Drops the document and manager references first. It then disposes every action that
        /// implements IDisposable and empties each list and dictionary, so the instance holds
        /// nothing afterwards.
        /// </summary>
        public void Dispose()
        {
            // References are dropped before the actions are disposed, so an action that reaches
            // back through this object during its own Dispose finds Document and Manager null.
            this.Document = null;
            Manager = null;

            // Each list is walked by index. Only actions that implement IDisposable are disposed;
            // the others are just released when the list is cleared.
            if (this.actions_field != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLFieldAction>> pair in this.actions_field)
                {
                    for (int indx = 0; indx < pair.Value.Count; indx++)
                    {
                        BELLERIA.IBLLFieldAction value = pair.Value[indx];
                        if (value is IDisposable)
                            (value as IDisposable).Dispose();
                        value = null;
                    }
                    // The inner list is cleared and then the dictionary, so a second Dispose call
                    // finds nothing to walk.
                    pair.Value.Clear();
                }
                this.actions_field.Clear();
            }

            // Row, collection and document actions are released in the same way as field actions.
            if (this.actions_row != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLRowAction>> pair in this.actions_row)
                {
                    for (int indx = 0; indx < pair.Value.Count; indx++)
                    {
                        BELLERIA.IBLLRowAction value = pair.Value[indx];
                        if (value is IDisposable)
                            (value as IDisposable).Dispose();
                        value = null;
                    }
                    pair.Value.Clear();
                }
                this.actions_row.Clear();
            }

            if (this.actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLRowCollectionAction>> pair in this.actions_rowcollection)
                {
                    for (int indx = 0; indx < pair.Value.Count; indx++)
                    {
                        BELLERIA.IBLLRowCollectionAction value = pair.Value[indx];
                        if (value is IDisposable)
                            (value as IDisposable).Dispose();
                        value = null;
                    }
                    pair.Value.Clear();
                }
                this.actions_rowcollection.Clear();
            }

            if (this.actions_document != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLDocumentAction>> pair in this.actions_document)
                {
                    for (int indx = 0; indx < pair.Value.Count; indx++)
                    {
                        BELLERIA.IBLLDocumentAction value = pair.Value[indx];
                        if (value is IDisposable)
                            (value as IDisposable).Dispose();
                        value = null;
                    }
                    pair.Value.Clear();
                }
                this.actions_document.Clear();
            }

        }

        #endregion - Dispose -

        /// <summary>
        /// Public fields that Init sets and Dispose clears; actions created during registration
        /// reach the document and manager through them.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;


        #region - Action lists -

        /// <summary>
        /// Each dictionary is created with the instance, so lookups and Dispose work even if Init
        /// never runs; each list keeps its actions in the order they were added.
        /// </summary>
        protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field =
            new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();
        protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row =
            new Dictionary<string, List<BELLERIA.IBLLRowAction>>();
        protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection =
            new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();
        protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document =
            new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();

        #endregion - Action lists -

        #region - Register actions -

        /// <summary>
        /// Set Manager and Document before registering, so that actions created during registration
        /// can reach them.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			this.Document = document;
			
            // Registration order is field, row, collection, then document.
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
		}
		
        /// <summary>
        /// Creates an empty list on first access and stores it, so later registrations under the
        /// same part and field append to that shared list. Both parts of the key are joined with
        /// "_", so names that contain "_" can produce the same key.
        /// </summary>
        private List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {

            // Example: part FDPJFilterGroup and field sequence give the key
            // FDPJFilterGroup_sequence. The first request stores an empty list under it, and later
            // requests return that same list.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<BELLERIA.IBLLFieldAction> lst = new List<BELLERIA.IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, lst);
                return lst;
            }
        }
        private List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
        {

            // Example: part FDPJFilterItem gives the key FDPJFilterItem_Row; a missing key gets a
            // new empty list, which is stored and returned.
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<BELLERIA.IBLLRowAction> lst = new List<BELLERIA.IBLLRowAction>();
                actions_row.Add(partname + "_Row", lst);
                return lst;
            }
        }
        private List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {

            // Same pattern with the _RowCollection suffix; for example, part FDPJBackRef gives
            // FDPJBackRef_RowCollection.
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<BELLERIA.IBLLRowCollectionAction> lst = new List<BELLERIA.IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", lst);
                return lst;
            }
        }
        /// <summary>
        /// Document actions are keyed by the raw event name with no part prefix.
        /// </summary>
        private List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent)
        {

            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<BELLERIA.IBLLDocumentAction> lst = new List<BELLERIA.IBLLDocumentAction>();
                actions_document.Add(docevent, lst);
                return lst;
            }
        }
        private void RegisterFieldBLLActions()
        {

			BELLERIA.IBLLFieldAction action = null;
        }

        private void RegisterRowBLLActions()
        {

			BELLERIA.IBLLRowAction action = null;
        }

        private void RegisterRowCollectionBLLActions()
        {

			BELLERIA.IBLLRowCollectionAction action = null;
        }

        private void RegisterDocumentBLLActions()
        {

			BELLERIA.IBLLDocumentAction action = null;
        }

        #endregion - Register actions -

        #region - Subscribe -

        /// <summary>
        /// Dispatches on the row's type name. Row types not listed here are silently ignored.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            // row.TypeName is read without a null check, so row must not be null. Matching is
            // exact and case-sensitive against the four journal row types.
            switch (row.TypeName)
            {
            // The four cases cover the journal row itself, filter groups, filter items and back
            // references.
            case "FDPartJournal":
                {
                    SubScribe_FDPartJournal_Field(row, field);
                    break;
                }
            case "FDPJFilterGroup":
                {
                    SubScribe_FDPJFilterGroup_Field(row, field);
                    break;
                }
            case "FDPJFilterItem":
                {
                    SubScribe_FDPJFilterItem_Field(row, field);
                    break;
                }
            case "FDPJBackRef":
                {
                    SubScribe_FDPJBackRef_Field(row, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Must list the same row types as SubScribe_Field so that every subscription has a
        /// matching release.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            // field is passed on unchecked; the per-type handlers read field.Name, so it must not
            // be null.
            switch (row.TypeName)
            {
            case "FDPartJournal":
                {
                    UnSubScribe_FDPartJournal_Field(row, field);
                    break;
                }
            case "FDPJFilterGroup":
                {
                    UnSubScribe_FDPJFilterGroup_Field(row, field);
                    break;
                }
            case "FDPJFilterItem":
                {
                    UnSubScribe_FDPJFilterItem_Field(row, field);
                    break;
                }
            case "FDPJBackRef":
                {
                    UnSubScribe_FDPJBackRef_Field(row, field);
                    break;
                }
            }
        }

        /// <summary>
        /// The row-level switch has no cases, so every row type falls through with no action.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            string objecttype = row.TypeName;
            switch (objecttype)
            {
            }
        }

        /// <summary>
        /// Like SubScribe_Row, no row type is matched, so releasing a row has no effect.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            string objecttype = row.TypeName;
            switch (objecttype)
            {
            }
        }

        /// <summary>
        /// The collection's constructor calls this, so the collection arrives here once per
        /// collection instance.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            string objecttype = rowCollection.TypeName;
            switch (objecttype)
            {
            }
        }

        /// <summary>
        /// No collection type is matched, so releasing a collection does nothing.
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            string objecttype = rowCollection.TypeName;
            switch (objecttype)
            {
            }
        }

        /// <summary>
        /// Each per-type handler takes the field's Name and switches on it. With no cases, every
        /// field of a journal row is ignored.
        /// </summary>
        private void SubScribe_FDPartJournal_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_FDPartJournal_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Filter-group fields such as sequence, GroupConcat and Comment arrive here by name and
        /// match no case.
        /// </summary>
        private void SubScribe_FDPJFilterGroup_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Releasing a filter-group field likewise matches no case and does nothing.
        /// </summary>
        private void UnSubScribe_FDPJFilterGroup_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Filter-item fields arrive here by name and match no case, so no action is attached.
        /// </summary>
        private void SubScribe_FDPJFilterItem_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_FDPJFilterItem_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Back-reference fields arrive here by name and match no case.
        /// </summary>
        private void SubScribe_FDPJBackRef_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_FDPJBackRef_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
            switch (fieldname)
            {
            }
        }
        /// <summary>
        /// Document-level subscription does nothing, and no subscribe method reads
        /// actions_document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {

        }

        public void UnSubScribe_Document(IDocument document)
        {

        }

        #endregion - Subscribe -
    }
}
