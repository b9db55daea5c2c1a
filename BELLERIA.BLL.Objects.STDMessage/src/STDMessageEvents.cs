/*
 * Holds per-document tables of business-logic actions and routes subscription callbacks for rows,
 * row collections, fields and the document to handlers chosen by type name. Init must run first:
 * it stores the manager and the document, then runs the four registration steps in the order
 * field, row, row collection, document. The tables fill lazily through the Get*ActionList helpers.
 * SubScribe_Field and UnSubScribe_Field pick a handler by the row's TypeName, and that handler
 * picks by field name; names that match no case fall through silently. Dispose drops the two
 * references and empties all four tables, disposing each action that implements IDisposable.
 */
using System;

namespace BELLERIA.BLL.Objects.STDMessage
{
    /// <summary>
    /// Implements IObjectSubscriber so the document layer can call in when rows, collections,
    /// fields or the document are attached or detached, and IDisposable to release the action
    /// tables.
    /// </summary>
    public class STDMessageEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable
    {
        #region dispose
        /// <summary>
        /// Can be called more than once: a second call finds the tables empty and only sets the two
        /// references to null again. The dictionaries stay allocated, so a later Get*ActionList
        /// call would simply start new lists.
        /// </summary>
        public void Dispose()
        {
            Document = null;

            Manager = null;
            // All four tables are torn down the same way: each action in each list is disposed if
            // it supports IDisposable, then the list is cleared, then the dictionary. The null
            // checks matter because the fields are protected and a subclass can assign them.
            if (actions_field != null)
            {
                foreach (var kv in actions_field)
                {
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        var al = kv.Value[i];
                        if (al is IDisposable)
                            (al as IDisposable).Dispose();
                        al = null;
                    }
                    kv.Value.Clear();
                }
                actions_field.Clear();
            }
            if (actions_row != null)
            {
                foreach (var kv in actions_row)
                {
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        var al = kv.Value[i];
                        if (al is IDisposable)
                            (al as IDisposable).Dispose();
                        al = null;
                    }
                    kv.Value.Clear();
                }
                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (var kv in actions_rowcollection)
                {
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        var al = kv.Value[i];
                        if (al is IDisposable)
                            (al as IDisposable).Dispose();
                        al = null;
                    }
                    kv.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            if (actions_document != null)
            {
                foreach (var kv in actions_document)
                {
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        var al = kv.Value[i];
                        if (al is IDisposable)
                            (al as IDisposable).Dispose();
                        al = null;
                    }
                    kv.Value.Clear();
                }
                actions_document.Clear();
            }
        }
        #endregion

        #region variables
        /// <summary>
        /// Public, assigned by Init and reset to null by Dispose; no other member of this class
        /// writes it.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument Document = null;
        public IDocumentManager Manager = null;
        /// <summary>
        /// Field actions are keyed by part name and field name joined with an underscore. For
        /// example, part STDMessageDocs and field Name give the key STDMessageDocs_Name. Each key
        /// maps to a list, so one field can carry several actions in order.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLFieldAction>> actions_field =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLFieldAction>>();
        /// <summary>
        /// Row actions are keyed by part name plus _Row, so STDMessageFiles maps to
        /// STDMessageFiles_Row. This is a separate dictionary, so it can't clash with a field named
        /// Row, whose key in actions_field would be the same string.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLRowAction>> actions_row =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLRowAction>>();
        /// <summary>
        /// Row-collection actions are keyed by part name plus _RowCollection, for example
        /// STDMessageMain_RowCollection.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction>>();
        /// <summary>
        /// Document-level actions are keyed by the event name exactly as given, with no prefix or
        /// suffix.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLDocumentAction>> actions_document =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<BELLERIA.IBLLDocumentAction>>();
        #endregion

        #region init
        /// <summary>
        /// Manager and Document are assigned before the Register methods run, so anything those
        /// methods set up can already reach both.
        /// </summary>
        public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
        {
            Manager = manager;
            Document = document;
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Get-or-create: the first request for a key adds an empty list to the table and returns
        /// it, and later requests return that same list, so callers append to it directly. A null
        /// part or field name concatenates as empty text, so (null, "Name") yields the key _Name.
        /// </summary>
        private System.Collections.Generic.List<BELLERIA.IBLLFieldAction> GetFieldActionList(String partname, String fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                System.Collections.Generic.List<BELLERIA.IBLLFieldAction> newlist = new System.Collections.Generic.List<BELLERIA.IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Same get-or-create pattern as GetFieldActionList, with the key built as partname + _Row.
        /// </summary>
        private System.Collections.Generic.List<BELLERIA.IBLLRowAction> GetRowActionList(String partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                System.Collections.Generic.List<BELLERIA.IBLLRowAction> newlist = new System.Collections.Generic.List<BELLERIA.IBLLRowAction>();
                actions_row.Add(partname + "_Row", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Same get-or-create pattern, with the key built as partname + _RowCollection.
        /// </summary>
        private System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(String partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction> newlist = new System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// The event name itself is the key, so a null docevent makes ContainsKey throw
        /// ArgumentNullException. The other helpers differ here, because their concatenated keys
        /// are never null.
        /// </summary>
        private System.Collections.Generic.List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(String docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                System.Collections.Generic.List<BELLERIA.IBLLDocumentAction> newlist = new System.Collections.Generic.List<BELLERIA.IBLLDocumentAction>();
                actions_document.Add(docevent, newlist);
                return newlist;
            }
        }
        #endregion

        #region Register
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
        #endregion

        #region IObjectSubscriber


        /// <summary>
        /// Dispatches by row.TypeName to one handler per row type: STDMessageMain, STDMessageDocs,
        /// STDMessageFiles, STDMessageAccRec or STDMessageDivisionRec. Any other type name matches
        /// no case and the call returns with no effect. TypeName is read first, so row must not be
        /// null.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "STDMessageMain":
                    SubScribe_STDMessageMain_Field(row, field);
                    break;
                case "STDMessageDocs":
                    SubScribe_STDMessageDocs_Field(row, field);
                    break;
                case "STDMessageFiles":
                    SubScribe_STDMessageFiles_Field(row, field);
                    break;
                case "STDMessageAccRec":
                    SubScribe_STDMessageAccRec_Field(row, field);
                    break;
                case "STDMessageDivisionRec":
                    SubScribe_STDMessageDivisionRec_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirror of SubScribe_Field for detaching. It matches the same five type names and routes
        /// each to its UnSubScribe handler, so both switches must list the same types.
        /// </summary>
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "STDMessageMain":
                    UnSubScribe_STDMessageMain_Field(row, field);
                    break;
                case "STDMessageDocs":
                    UnSubScribe_STDMessageDocs_Field(row, field);
                    break;
                case "STDMessageFiles":
                    UnSubScribe_STDMessageFiles_Field(row, field);
                    break;
                case "STDMessageAccRec":
                    UnSubScribe_STDMessageAccRec_Field(row, field);
                    break;
                case "STDMessageDivisionRec":
                    UnSubScribe_STDMessageDivisionRec_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// The switch on TypeName has no cases, so every row passes through with no effect; the
        /// unsubscribe counterpart below does the same.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        /// <summary>
        /// Like the row methods, this and UnSubScribe_RowCollection switch on TypeName with no
        /// cases, so every collection passes through with no effect.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
            }
        }
        /// <summary>
        /// Second-level dispatch for one row type by field.Name. This handler and the nine that
        /// follow have no cases, so every field leaves the row unchanged.
        /// </summary>
        private void SubScribe_STDMessageMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_STDMessageMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void SubScribe_STDMessageDocs_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_STDMessageDocs_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void SubScribe_STDMessageFiles_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_STDMessageFiles_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void SubScribe_STDMessageAccRec_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_STDMessageAccRec_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void SubScribe_STDMessageDivisionRec_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_STDMessageDivisionRec_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }
        /// <summary>
        /// No body, so subscribing or unsubscribing a whole document has no effect here, and
        /// actions_document is not consulted.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }

        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }
        #endregion

    }
}
