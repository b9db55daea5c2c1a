/*
 * Acts as the IObjectSubscriber for crypto-provider documents: Init stores the manager and
 * document and then runs four registration steps, one each for field, row, row-collection and
 * document actions. Each kind of action lives in its own dictionary that maps a string key to a
 * list. The Get…ActionList helpers build that key and create an empty list the first time it is
 * asked for. Field subscriptions are routed by the row's TypeName and then by field name. Dispose
 * releases every registered action that implements IDisposable, empties all the lists and
 * dictionaries, and drops the stored document and manager.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDCryptoProvider
{
    public class STDCryptoProviderEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Public references that stay null until Init runs and are set back to null by Dispose.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        #region Registered actions 
        /// <summary>
        /// Keys differ per registry: field lists use part and field name joined by "_", row lists
        /// use the part name plus "_Row", collection lists use the part name plus "_RowCollection",
        /// and document lists use the event name itself.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();
        #endregion Registered actions
        #region Constructors
        public STDCryptoProviderEvents() { }
        #endregion Constructors

        #region Dispose
        /// <summary>
        /// The document and manager references are dropped first; after that, the four registries
        /// are released in the same way. A second call finds only empty dictionaries and does no
        /// further disposal.
        /// </summary>
        public void Dispose()
        {
            this.Document = null;
            this.Manager = null;

            #region registered actions

            // The null check leaves Dispose working even if a dictionary field has been set to
            // null.
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> pair in actions_field)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        // Only actions that also implement IDisposable are disposed; the others
                        // are simply removed from the list.
                        IBLLFieldAction o = (IBLLFieldAction)pair.Value[i];
                        if (o is IDisposable) ((o as IDisposable)).Dispose();
                        o = null;
                    }
                    // Each list is cleared inside the loop, which is allowed because only the
                    // dictionary is being enumerated; the dictionary itself is cleared after the
                    // loop, since clearing it during the foreach would throw
                    // InvalidOperationException.
                    pair.Value.Clear();
                }
                actions_field.Clear();
            }
            
            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> pair in actions_row)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowAction o = (IBLLRowAction)pair.Value[i];
                        if (o is IDisposable) ((o as IDisposable)).Dispose();
                        o = null;
                    }
                    pair.Value.Clear();
                }
                actions_row.Clear();
            }
            
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> pair in actions_rowcollection)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowCollectionAction o = (IBLLRowCollectionAction)pair.Value[i];
                        if (o is IDisposable) ((o as IDisposable)).Dispose();
                        o = null;
                    }
                    pair.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            
            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> pair in actions_document)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLDocumentAction o = (IBLLDocumentAction)pair.Value[i];
                        if (o is IDisposable) ((o as IDisposable)).Dispose();
                        o = null;
                    }
                    pair.Value.Clear();
                }
                actions_document.Clear();
            }
            #endregion registered actions

        }
        #endregion Dispose

        #region IObjectSubscriber Members

        /// <summary>
        /// Manager and Document are assigned before the registration steps, so those steps can
        /// already use them; the registration order is field, row, row collection, then document.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            this.Manager = manager;
            this.Document = document;
    
            #region register actions

            RegisterFieldBLLActions();

            RegisterRowBLLActions();

            RegisterRowCollectionBLLActions();

            RegisterDocumentBLLActions();

            #endregion register actions
        }
      
       #region register actions
       #region Field BLL
       /// <summary>
       /// Returns the shared list for a key, creating it on first use. For example, part "Main" and
       /// field "Name" give the key "Main_Name": the first call adds an empty list, and later calls
       /// return that same list, so actions added to it accumulate.
       /// </summary>
       private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> l = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, l);
                return l;
            }
        }


        private void RegisterFieldBLLActions()
        {
            #region IBLLFieldAction

            IBLLFieldAction action = null;

            #endregion IBLLFieldAction

        }
        #endregion Field BLL

        #region Row BLL
        /// <summary>
        /// Same get-or-create pattern with the key formed as part name plus "_Row"; for example
        /// "Main" becomes "Main_Row".
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> l = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", l);
                return l;
            }
        }

        private void RegisterRowBLLActions()
        {
            #region IBLLRowAction
            IBLLRowAction action = null;
            #endregion IBLLRowAction


        }
        #endregion Row BLL
        #region RowCollection BLL
        /// <summary>
        /// Same get-or-create pattern with the key formed as part name plus "_RowCollection".
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> l = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", l);
                return l;
            }
        }

        private void RegisterRowCollectionBLLActions()
        {
            #region IBLLRowCollectionAction

            IBLLRowCollectionAction action = null;

            #endregion IBLLRowCollectionAction

        }
        #endregion RowCollection BLL
        #region Document BLL
        /// <summary>
        /// The document event name is used as the key as it stands, with no suffix added.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> l = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, l);
                return l;
            }
        }

        private void RegisterDocumentBLLActions()
        {

            #region IBLLDocumentAction
            IBLLDocumentAction action  = null;

            #endregion IBLLDocumentAction

        }
        #endregion Document BLL
        #endregion register actions

        #region SubScribe

        /// <summary>
        /// Only rows whose TypeName is exactly "STDCryptoProvider" reach the per-field handler; any
        /// other type name passes through without effect.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "STDCryptoProvider":
                SubScribe_STDCryptoProvider_Field(row, field);
                break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field, with the same TypeName match, so a field is routed for
        /// unsubscription exactly as it was for subscription.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "STDCryptoProvider":
                UnSubScribe_STDCryptoProvider_Field(row, field);
                break;
            }
        }


        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                case "STDCryptoProvider":
                break;
            }
        }

        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                case "STDCryptoProvider":
                break;
            }
        }


        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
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

        private void SubScribe_STDCryptoProvider_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }
        private void UnSubScribe_STDCryptoProvider_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }

        public void SubScribe_Document(IDocument document)
        {
        }
        public void UnSubScribe_Document(IDocument document)
        {
        }
        #endregion SubScribe

        #endregion IObjectSubscriber Members
    }
}
