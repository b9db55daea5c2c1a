/*
 * Holds business actions for FIELDTYPE, ENUMITEM and FIELDTYPEKEY rows in four dictionaries of
 * lists, and forwards subscription calls from a document to handlers chosen first by row type name
 * and then by field name. Init stores the manager and document, then runs four Register steps that
 * would fill the lists through the Get...List helpers. All four Register steps and every inner
 * field-name switch are empty, so no action is stored or attached. Dispose releases whatever the
 * lists hold and leaves the dictionaries empty.
 */
namespace BELLERIA.BLL.Objects.FIELDTYPE
{
    using System;
    using System.Collections.Generic;
    using BELLERIA;
    using BELLERIA.BLL.Document;

    /// <summary>
    /// Subscriber for FIELDTYPE, ENUMITEM and FIELDTYPEKEY objects. It keeps business actions in
    /// lists keyed by name and routes subscribe calls by type name and field name.
    /// </summary>
    public class FIELDTYPEEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Public and writable. Init sets both fields and Dispose resets both to null, so any
        /// reader after Dispose sees null.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// Field action keys are "part_field". Row keys are "part_Row", collection keys are
        /// "part_RowCollection", and document keys are the event name itself.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Drops the document and manager references, disposes every action that implements
        /// IDisposable, then empties each list and dictionary. The same instance can be
        /// re-initialised by calling Init again.
        /// </summary>
        public void Dispose()
        {
            Document = null;
            Manager = null;

            // The dictionaries are protected and not readonly, so a derived class could set one to
            // null. This check then skips it rather than throwing.
            if (actions_field != null)
            {
                foreach (var kvActions in actions_field)
                {
                    for (int i = 0; i < kvActions.Value.Count; i++)
                    {
                        var action = kvActions.Value[i];
                        // An action that does not implement IDisposable is only dropped from its
                        // list when the list is cleared.
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        // This only clears the loop variable. The list entry itself is removed by
                        // the Clear that follows.
                        action = null;
                    }
                    kvActions.Value.Clear();
                }
                actions_field.Clear();
            }
            // The same dispose-then-clear pass repeats for the row, row-collection and document
            // dictionaries. Every list is emptied before its dictionary is cleared.
            if (actions_row != null)
            {
                foreach (var kvActions in actions_row)
                {
                    for (int i = 0; i < kvActions.Value.Count; i++)
                    {
                        var action = kvActions.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvActions.Value.Clear();
                }
                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (var kvActions in actions_rowcollection)
                {
                    for (int i = 0; i < kvActions.Value.Count; i++)
                    {
                        var action = kvActions.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvActions.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            if (actions_document != null)
            {
                foreach (var kvActions in actions_document)
                {
                    for (int i = 0; i < kvActions.Value.Count; i++)
                    {
                        var action = kvActions.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvActions.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        /// <summary>
        /// Manager and Document are set before the Register methods run, so registered actions can
        /// use them.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            Manager = manager;
            Document = document;
            // Init does not empty the dictionaries first, so a second Init without Dispose keeps
            // whatever the first run stored.
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Gets the list for a key, creating and storing an empty one on first use, so repeated
        /// registrations append to one shared list.
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is the part name, an underscore, then the field name: part FIELDTYPE and
            // field CODE give FIELDTYPE_CODE. Part A_B with field C and part A with field B_C both
            // give A_B_C, so they share one list.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                var list = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// This uses the same create-on-first-use step as the field lists. Part FIELDTYPEKEY gives
        /// the key FIELDTYPEKEY_Row.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                var list = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", list);
                return list;
            }
        }

        /// <summary>
        /// Part FIELDTYPEKEY gives the key FIELDTYPEKEY_RowCollection. A row list and a collection
        /// list for the same part sit in different dictionaries, so their keys never meet.
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                var list = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", list);
                return list;
            }
        }

        /// <summary>
        /// The event name is used unchanged as the key, with no part prefix. As with the other
        /// dictionaries, the default comparer makes keys case-sensitive.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                var list = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, list);
                return list;
            }
        }

        /// <summary>
        /// This step is empty, so actions_field stays empty after Init.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
        }

        /// <summary>
        /// This step is empty, so no row actions are stored.
        /// </summary>
        private void RegisterRowBLLActions()
        {
        }

        /// <summary>
        /// This step is empty, so no row-collection actions are stored.
        /// </summary>
        private void RegisterRowCollectionBLLActions()
        {
        }

        /// <summary>
        /// This step is empty, so no document actions are stored.
        /// </summary>
        private void RegisterDocumentBLLActions()
        {
        }

        #region Подписка на события, пересланные компонентами

        /// <summary>
        /// Routes by row type name. Any other type name is ignored without error.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            // A null TypeName matches no case and is ignored. A null row throws when TypeName is
            // read.
            switch (row.TypeName)
            {
                case "FIELDTYPE":
                    SubScribe_FIELDTYPE_Field(row, field);
                    break;
                case "ENUMITEM":
                    SubScribe_ENUMITEM_Field(row, field);
                    break;
                case "FIELDTYPEKEY":
                    SubScribe_FIELDTYPEKEY_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Must mirror SubScribe_Field case for case, so that whatever one type subscribes is also
        /// released.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "FIELDTYPE":
                    UnSubScribe_FIELDTYPE_Field(row, field);
                    break;
                case "ENUMITEM":
                    UnSubScribe_ENUMITEM_Field(row, field);
                    break;
                case "FIELDTYPEKEY":
                    UnSubScribe_FIELDTYPEKEY_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// The switch has no cases, so a row subscription does nothing for any type. The row must
        /// still be non-null because TypeName is read.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        /// <summary>
        /// This mirrors SubScribe_Row. It has no cases, so nothing is released.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        /// <summary>
        /// Called from FIELDTYPEKEYCollection when it registers with the document.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // No type name has a case, so the call reads TypeName and returns without storing or
            // attaching anything.
            switch (rowCollection.TypeName)
            {
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        #region FIELDTYPE Field event subscribers

        /// <summary>
        /// Second-level dispatch for FIELDTYPE rows by field name. With no cases, no field of this
        /// type gets an action.
        /// </summary>
        private void SubScribe_FIELDTYPE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        /// <summary>
        /// This has no cases, matching the empty subscribe switch above.
        /// </summary>
        private void UnSubScribe_FIELDTYPE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }
        #endregion FIELDTYPE Field event subscribers

        #region ENUMITEM Field event subscribers

        /// <summary>
        /// Second-level dispatch for ENUMITEM rows by field name. It has no cases yet.
        /// </summary>
        private void SubScribe_ENUMITEM_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        /// <summary>
        /// This has no cases, matching the empty ENUMITEM subscribe switch.
        /// </summary>
        private void UnSubScribe_ENUMITEM_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }
        #endregion ENUMITEM Field event subscribers

        #region FIELDTYPEKEY Field event subscribers

        /// <summary>
        /// Second-level dispatch for FIELDTYPEKEY rows by field name. It has no cases yet.
        /// </summary>
        private void SubScribe_FIELDTYPEKEY_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        /// <summary>
        /// This has no cases, matching the empty FIELDTYPEKEY subscribe switch.
        /// </summary>
        private void UnSubScribe_FIELDTYPEKEY_Field(IRow row, IField field)
        {
            switch (field.Name) 
            {
            }
        }
        #endregion FIELDTYPEKEY Field event subscribers

        /// <summary>
        /// This method is empty. Subscribing a document attaches nothing and keeps no reference to
        /// it; only Init stores the document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {

        }

        /// <summary>
        /// This method is empty as well. It does not clear Document or Manager; only Dispose does
        /// that.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {

        }
        #endregion

    }
}
