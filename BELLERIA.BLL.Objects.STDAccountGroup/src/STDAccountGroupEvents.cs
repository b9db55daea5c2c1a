using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Linq.Expressions;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDAccountGroup {
    #region STDAccountGroup events

    /// <summary>
    /// Event hook class for the STDAccountGroup record and its STDAccountGroupItems rows. It keeps
    /// four keyed lists of actions and releases them in Dispose. Init must run before any subscribe
    /// call, because the register methods fill the lists that the subscribe methods read.
    /// </summary>
    public class STDAccountGroupEvents: IObjectSubscriber, IDisposable
    {
        // Attributes
        public IDocument Document = null;
        public IDocumentManager Manager = null;
        /// <summary>
        /// Field actions are keyed as part name, then "_", then field name. For example, part
        /// "STDAccountGroup" and field "Name" give the key "STDAccountGroup_Name".
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        /// <summary>
        /// Row action keys add the suffix "_Row" to the part name, so their keys stay apart from
        /// field keys that use the same part.
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        /// <summary>
        /// Row collection action keys add the suffix "_RowCollection" to the part name.
        /// </summary>
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        /// <summary>
        /// Document actions are keyed by the document event name as it is, with no part prefix.
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        // Destruction
        public void Dispose()
        {
            // The references are dropped first, so this object no longer holds the document or the
            // manager even while the actions below are being disposed.
            Document = null;
            Manager = null;

            // Each list is checked for null even though every field is set where it is declared.
            // The fields are protected, so a derived class may have replaced one.
            if (actions_field != null)
            {
                // The inner loop only reads the values. The dictionary itself is cleared after the
                // loop, which avoids changing it while it is being enumerated.
                foreach (KeyValuePair<string, List<IBLLFieldAction>> actionlist in actions_field)
                {
                    for (int i = 0; i < actionlist.Value.Count; i++)
                    {
                        IBLLFieldAction action = actionlist.Value[i];
                        // Only actions that implement IDisposable are disposed. The others are
                        // simply removed from the list when it is cleared.
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        // This line only clears the local variable. The list still holds the
                        // action until the Clear call that follows.
                        action = null;
                    }
                    actionlist.Value.Clear();
                }
                actions_field.Clear();
            }
            // The row actions are released in the same way as the field actions above.
            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> actionlist in actions_row)
                {
                    for (int i = 0; i < actionlist.Value.Count; i++)
                    {
                        IBLLRowAction action = actionlist.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    actionlist.Value.Clear();
                }
                actions_row.Clear();
            }
            // The row collection actions are released in the same way.
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> actionlist in actions_rowcollection)
                {
                    for (int i = 0; i < actionlist.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = actionlist.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    actionlist.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            // The document actions are released in the same way. After Dispose every dictionary is
            // empty, so calling Dispose again does nothing more.
            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> actionlist in actions_document)
                {
                    for (int i = 0; i < actionlist.Value.Count; i++)
                    {
                        IBLLDocumentAction action = actionlist.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    actionlist.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        // Methods

        /// <summary>
        /// Basic initialization of the working class
        /// Called after this working class is constucted
        /// </summary>
        /// <param name="manager">The document manager</param>
        /// <param name="document">The document</param>
        public void Init(IDocumentManager manager, IDocument document)
        {
            // Manager and Document are set before registration, so the register methods can use
            // them.
            Manager = manager;
            Document = document;
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Get the actions list for a field
        /// Create if not exists
        /// </summary>
        /// <param name="partname">The part</param>
        /// <param name="fieldname">The field</param>
        /// <returns></returns>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // Get-or-create: the first request for a key makes an empty list, and later requests
            // return that same list. The same key always gives the same list object, so actions
            // added through it build up in one place.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
                return actions_field[partname + "_" + fieldname];

            List<IBLLFieldAction> actionlist = new List<IBLLFieldAction>();
            actions_field.Add(partname + "_" + fieldname, actionlist);
            return actionlist;
        }

        /// <summary>
        /// Get the actions list for a row
        /// Create if not exists
        /// </summary>
        /// <param name="partname">The part</param>
        /// <returns></returns>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            // The key made here is the part name with "_Row" added, and GetRowActionList does the
            // same get-or-create as for fields.
            if (actions_row.ContainsKey(partname + "_Row"))
                return actions_row[partname + "_Row"];

            List<IBLLRowAction> actionlist = new List<IBLLRowAction>();
            actions_row.Add(partname + "_Row", actionlist);
            return actionlist;
        }

        /// <summary>
        /// Get the actions list for a rowcollection
        /// Create if not exists
        /// </summary>
        /// <param name="partname">The part</param>
        /// <returns></returns>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // The key made here is the part name with "_RowCollection" added, and the same
            // get-or-create is used.
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
                return actions_rowcollection[partname + "_RowCollection"];

            List<IBLLRowCollectionAction> actionlist = new List<IBLLRowCollectionAction>();
            actions_rowcollection.Add(partname + "_RowCollection", actionlist);
            return actionlist;
        }

        /// <summary>
        /// Get the actions list for a document
        /// Create if not exists
        /// </summary>
        /// <param name="docevent">The document event</param>
        /// <returns></returns>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            // The event name is used directly as the key. Unlike the other getters, no suffix is
            // added here.
            if (actions_document.ContainsKey(docevent))
                return actions_document[docevent];

            List<IBLLDocumentAction> actionlist = new List<IBLLDocumentAction>();
            actions_document.Add(docevent, actionlist);
            return actionlist;
        }

        /// <summary>
        /// Function that holds all the registered actions code registers for subscribed fields. It will be called each time a field is subscribed.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            // Initialise field action variable
            IBLLFieldAction act_f = null;
        }

        /// <summary>
        /// Function that holds all the registered actions code registers for subscribed rows. It will be called each time a row is subscribed.
        /// </summary>
        private void RegisterRowBLLActions()
        {
            // Initialise row action variable
            IBLLRowAction act_r = null;
        }

        /// <summary>
        /// Function that holds all the registered actions code registers for subscribed rowcollections. It will be called each time a rowcollection is subscribed.
        /// </summary>
        private void RegisterRowCollectionBLLActions()
        {
            // Initialise rowcollection action variable
            IBLLRowCollectionAction act_rc = null;
        }

        /// <summary>
        /// Function that holds all the registered actions code registers for the subscribed document. It will be called when a document is subscribed.
        /// </summary>
        private void RegisterDocumentBLLActions()
        {
            // Initialise document action variable
            IBLLDocumentAction act_d = null;
        }

        /// <summary>
        /// Method that subscribes for specific fields and provides corresponding BLL data
        /// </summary>
        /// <param name="row">The Row of the field</param>
        /// <param name="field">The field to subscribe for</param>
        public void SubScribe_Field(IRow row, IField field)
        {
            // Rows are sent on by their type name. Any type other than the two listed falls
            // through the switch and is ignored, with no error.
            switch (row.TypeName)
            {
                case "STDAccountGroup":
                    SubScribe_STDAccountGroup_Field(row, field);
                    break;
                case "STDAccountGroupItems":
                    SubScribe_STDAccountGroupItems_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Method that unsubscribes from specific fields and removes all provided BLL data
        /// </summary>
        /// <param name="row">The Row of the field</param>
        /// <param name="field">The field to unsubscribe from</param>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            // Unsubscribing uses the same routing by type name as subscribing, so each Subscribe
            // call has a matching UnSubscribe.
            switch (row.TypeName)
            {
                case "STDAccountGroup":
                    UnSubScribe_STDAccountGroup_Field(row, field);
                    break;
                case "STDAccountGroupItems":
                    UnSubScribe_STDAccountGroupItems_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Method that subscribes for specific rows and provides corresponding BLL data
        /// </summary>
        /// <param name="row">The Row to subscribe for</param>
        public void SubScribe_Row(IRow row)
        {
            // The row type is read here, but no row actions are sent anywhere yet.
            string rowtype = row.TypeName;
        }

        /// <summary>
        /// Method that unsubscribes from specific rows and provides corresponding BLL data
        /// </summary>
        /// <param name="row">The Row to unsubscribe from</param>
        public void UnSubScribe_Row(IRow row)
        {
            string rowtype = row.TypeName;
        }

        /// <summary>
        /// Method that subscribes for a specific rowcollection and provides corresponding BLL data
        /// </summary>
        /// <param name="rowCollection">The RowCollection to subscribe for</param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // The collection type is read here, but no collection actions are sent anywhere yet.
            string rowcollectiontype = rowCollection.TypeName;
        }

        /// <summary>
        /// Method that unsubscribes from a specific rowcollection and removes all provided BLL data
        /// </summary>
        /// <param name="rowCollection">The RowCollection to unsubscribe from</param>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            string rowcollectiontype = rowCollection.TypeName;
        }

        /// <summary>
        /// This handles fields of the STDAccountGroup row. The field name is the value that a field
        /// action would be matched on.
        /// </summary>
        private void SubScribe_STDAccountGroup_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
        }

        private void UnSubScribe_STDAccountGroup_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
        }

        /// <summary>
        /// This handles fields of the STDAccountGroupItems rows, and it is kept separate from the
        /// STDAccountGroup fields.
        /// </summary>
        private void SubScribe_STDAccountGroupItems_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
        }

        private void UnSubScribe_STDAccountGroupItems_Field(IRow row, IField field)
        {
            string fieldname = field.Name;
        }

        /// <summary>
        /// Method that subscribes for a specific document and provides corresponding BLL data
        /// </summary>
        /// <param name="document">The document</param>
        public void SubScribe_Document(IDocument document)
        {
        }

        /// <summary>
        /// Method that unsubscribes from a specific document and removes all provided BLL data
        /// </summary>
        /// <param name="document">The document</param>
        public void UnSubScribe_Document(IDocument document)
        {
        }
    }
    #endregion
}
