/*
 * Keeps four registries of business-logic actions for one document and routes the document's
 * subscribe and unsubscribe callbacks to per-part handlers. Init stores the manager and document,
 * then runs the four Register methods; these get their target lists through the Get...ActionList
 * helpers, which create a list the first time a key is asked for. The field callbacks branch first
 * on the row's TypeName (one of four part names) and then on the field's Name. Dispose drops both
 * references, disposes every registered action that implements IDisposable, and empties every list
 * and dictionary, so the instance holds no actions afterwards.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDApplication
{
    /// <summary>
    /// Класс для обработки событий документа. Содержит ссылку на документ,
    /// в котором данный обработчик зарегистрирован для обработки событий.
    /// </summary>
    public class FDApplicationEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Assigned by Init and set back to null by Dispose, so it is only non-null between those
        /// two calls.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// Keys are "part_field"; for example part FDApplicationVersion and field ApplicationCode give
        /// "FDApplicationVersion_ApplicationCode".
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();

        /// <summary>
        /// Keyed by part name plus "_Row", for example "FDApplicationWorkplaces_Row", as built by
        /// GetRowActionList.
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        /// <summary>
        /// Keyed by part name plus "_RowCollection", for example
        /// "FDApplicationObjectTypes_RowCollection", as built by GetRowCollectionActionList.
        /// </summary>
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        /// <summary>
        /// Keyed by the document event name alone, with no part prefix or suffix.
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        #region Manual code
        #endregion Manual code

        #region Dispose
        /// <summary>
        /// A second call finds every dictionary already empty and does nothing more. Calling it
        /// before Init is also harmless, because the dictionaries are created with the instance.
        /// </summary>
        public void Dispose()
        {
            this.Document = null;
            Manager = null;

            #region Dispose Field actions
            if (actions_field != null)
            {
                // The lists inside the dictionary are emptied while it is being enumerated, which
                // is allowed. The dictionary itself is cleared only after the loop, because
                // clearing it during foreach would throw InvalidOperationException.
                foreach (var fieldpairslist in actions_field)
                {
                    for (int i = 0; i < fieldpairslist.Value.Count; i++)
                    {
                        IBLLFieldAction action = fieldpairslist.Value[i];
                        // Actions that do not implement IDisposable are only dropped from the
                        // list, not disposed.
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    // Each list is emptied as well as the dictionary, because the Get helpers hand
                    // the same list instances to callers, and anyone still holding one should see
                    // it empty.
                    fieldpairslist.Value.Clear();
                }
                actions_field.Clear();
            }
            #endregion

            #region Dispose Row actions
            if (actions_row != null)
            {
                foreach (var rowpairslist in actions_row)
                {
                    for (int i = 0; i < rowpairslist.Value.Count; i++)
                    {
                        IBLLRowAction action = rowpairslist.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    rowpairslist.Value.Clear();
                }
                actions_row.Clear();
            }
            #endregion

            #region Dispose RowCollection actions
            if (actions_rowcollection != null)
            {
                foreach (var rowcollectionpairslist in actions_rowcollection)
                {
                    for (int i = 0; i < rowcollectionpairslist.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = rowcollectionpairslist.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    rowcollectionpairslist.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            #endregion

            #region Dispose Document actions
            if (actions_document != null)
            {
                foreach (var docpairslist in actions_document)
                {
                    for (int i = 0; i < docpairslist.Value.Count; i++)
                    {
                        IBLLDocumentAction action = docpairslist.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    docpairslist.Value.Clear();
                }
                actions_document.Clear();
            }
            #endregion
        }
        #endregion

        #region Init, GetActionList methods
        /// <summary>
        /// Manager and Document are set before any Register call, so code that runs during
        /// registration can already reach them. Calling Init again reuses lists already in the
        /// dictionaries instead of replacing them.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            this.Manager = manager;
            this.Document = document;

            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Returns the same list instance on every call with the same pair, so actions added to it
        /// accumulate under one key. An unseen pair gets a new empty list that is stored before it
        /// is returned.
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> actionlist = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actionlist);
                return actionlist;
            }
        }
        /// <summary>
        /// For partname "FDApplication" the key is "FDApplication_Row". The "_Row" suffix is fixed,
        /// so row lists do not depend on any field name.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> actionlist = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", actionlist);
                return actionlist;
            }
        }
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> actionlist = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", actionlist);
                return actionlist;
            }
        }
        /// <summary>
        /// The event name is used as the key unchanged, so two different spellings of one event
        /// give two separate lists.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> actionlist = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, actionlist);
                return actionlist;
            }
        }
        #endregion

        #region FieldBLLActions

        /// <summary>
        /// Field actions are added to lists returned by GetFieldActionList for a part and field;
        /// the local variable holds each action while it is being added.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction action = null;

            
        }
        #endregion


        #region RowBLLActions
        private void RegisterRowBLLActions()
        {
            IBLLRowAction action = null;


        }
        #endregion

        #region RowCollectionBLLActions
        private void RegisterRowCollectionBLLActions()
        {
            IBLLRowCollectionAction action = null;
            
        }
        #endregion


        #region DocumentBLLActions
        private void RegisterDocumentBLLActions()
        {
            IBLLDocumentAction action = null;


        }
        #endregion

        #region object subscriber

        /// <summary>
        /// row must not be null, because TypeName is read before anything else. A type name outside
        /// the four listed parts matches no case, and the call returns without doing anything.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "FDApplication":
                    SubScribe_FDApplication_Field(row, field);
                    break;
                case "FDApplicationVersion":
                    SubScribe_FDApplicationVersion_Field(row, field);
                    break;
                case "FDApplicationObjectTypes":
                    SubScribe_FDApplicationObjectTypes_Field(row, field);
                    break;
                case "FDApplicationWorkplaces":
                    SubScribe_FDApplicationWorkplaces_Field(row, field);
                    break;
            }
        }
        /// <summary>
        /// Uses the same four-way dispatch on row.TypeName as SubScribe_Field, so each part that
        /// can be subscribed can also be unsubscribed through the matching handler.
        /// </summary>
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "FDApplication":
                    UnSubScribe_FDApplication_Field(row, field);
                    break;
                case "FDApplicationVersion":
                    UnSubScribe_FDApplicationVersion_Field(row, field);
                    break;
                case "FDApplicationObjectTypes":
                    UnSubScribe_FDApplicationObjectTypes_Field(row, field);
                    break;
                case "FDApplicationWorkplaces":
                    UnSubScribe_FDApplicationWorkplaces_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Branches on the row's TypeName. The switch has no cases, so every type name falls
        /// through and the call has no effect.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            string typename = row.TypeName;

            switch (typename)
            {

            }
        }
        public void UnSubScribe_Row(IRow row)
        {
            string typename = row.TypeName;

            switch (typename)
            {

            }
        }

        /// <summary>
        /// Branches on the collection's TypeName, which is read from rowCollection, so
        /// rowCollection must not be null.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            string collectionname = rowCollection.TypeName;

            switch (collectionname)
            {

            }
        }
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            string collectionname = rowCollection.TypeName;

            switch (collectionname)
            {

            }
        }


        /// <summary>
        /// Second level of the field dispatch for rows of type "FDApplication". It branches on
        /// field.Name and has no cases, so no field name causes any action.
        /// </summary>
        private void SubScribe_FDApplication_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        private void UnSubScribe_FDApplication_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        /// <summary>
        /// Second level of the field dispatch for rows of type "FDApplicationVersion". field.Name
        /// is read first, so field must not be null.
        /// </summary>
        private void SubScribe_FDApplicationVersion_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        private void UnSubScribe_FDApplicationVersion_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        /// <summary>
        /// Second level of the field dispatch for rows of type "FDApplicationObjectTypes". It
        /// mirrors UnSubScribe_FDApplicationObjectTypes_Field, which branches on the same field
        /// name.
        /// </summary>
        private void SubScribe_FDApplicationObjectTypes_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        private void UnSubScribe_FDApplicationObjectTypes_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        /// <summary>
        /// Second level of the field dispatch for rows of type "FDApplicationWorkplaces". The row
        /// parameter is passed in but is not read here.
        /// </summary>
        private void SubScribe_FDApplicationWorkplaces_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        private void UnSubScribe_FDApplicationWorkplaces_Field(IRow row, IField field)
        {
            string fieldname = field.Name;

            switch (fieldname)
            {
                
            }
        }

        /// <summary>
        /// Receives the whole document instead of a row or field. The body is empty, so the call
        /// has no effect.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            
        }

        public void UnSubScribe_Document(IDocument document)
        {
            
        }
        #endregion
    }
}
