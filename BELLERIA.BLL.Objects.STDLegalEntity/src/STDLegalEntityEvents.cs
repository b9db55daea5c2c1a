/*
 * Acts as the object subscriber for the legal-entity document. Init stores the manager and
 * document and then calls four registration methods tied to four action dictionaries, keyed by
 * part and field name, by part plus "_Row" or "_RowCollection", or by document event name. The
 * subscribe and unsubscribe methods dispatch rows by TypeName and fields by Name, but every switch
 * ends in an empty default, so no action is attached or detached for any input. Dispose empties
 * all four dictionaries and disposes any action that implements IDisposable.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.BLL.Common;

using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
    /// <summary>
    /// Construction only creates four empty dictionaries. Init must run before any subscription
    /// call for Manager and Document to be set.
    /// </summary>
    public class STDLegalEntityEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Drops the manager and document references first, then walks each of the four
        /// dictionaries the same way: every action in every list is disposed if it implements
        /// IDisposable, each list is cleared, and then the dictionary itself is cleared. A second
        /// call finds empty dictionaries and does nothing more.
        /// </summary>
        public void Dispose()
        {
           this.Document = null;
           this.Manager = null;

           // The null check is there because the dictionary fields are protected and a derived
           // class can reassign them.
           if (actions_field != null)
           {
              Dictionary<string, List<IBLLFieldAction>>.Enumerator enum_field = actions_field.GetEnumerator();
              KeyValuePair<string, List<IBLLFieldAction>> pair_field = new KeyValuePair<string, List<IBLLFieldAction>>();

              while (enum_field.MoveNext())
              {
                 pair_field = enum_field.Current;

                 // The 1-based counter reads element i - 1, so a list of three actions is visited
                 // at indexes 0, 1 and 2.
                 for (int i = 1; i <= pair_field.Value.Count; i++)
                 {
                    IBLLFieldAction action_field = pair_field.Value[i - 1];

                    // Actions that do not implement IDisposable are only dropped from the list.
                    if (action_field is IDisposable)
                        ((action_field as IDisposable)).Dispose();

                    action_field = null;
                 }
                 // Clearing a value list leaves the dictionary itself unchanged, so the enumerator
                 // stays valid. The dictionary is cleared only after enumeration ends, because
                 // changing it mid-walk would make MoveNext throw.
                 pair_field.Value.Clear();
              }
              actions_field.Clear();
           }

           if (actions_row != null)
           {
              Dictionary<string, List<IBLLRowAction>>.Enumerator enum_row = actions_row.GetEnumerator();
              KeyValuePair<string, List<IBLLRowAction>> pair_row = new KeyValuePair<string, List<IBLLRowAction>>();

              while (enum_row.MoveNext())
              {
                 pair_row = enum_row.Current;

                 for (int i = 1; i <= pair_row.Value.Count; i++)
                 {
                    IBLLRowAction action_row = pair_row.Value[i - 1];

                    if (action_row is IDisposable)
                        ((action_row as IDisposable)).Dispose();

                    action_row = null;
                 }
                 pair_row.Value.Clear();
              }
              actions_row.Clear();
           }

           if (actions_rowcollection != null)
           {
              Dictionary<string, List<IBLLRowCollectionAction>>.Enumerator enum_rowcollection = actions_rowcollection.GetEnumerator();
              KeyValuePair<string, List<IBLLRowCollectionAction>> pair_rowcollection = new KeyValuePair<string, List<IBLLRowCollectionAction>>();

              while (enum_rowcollection.MoveNext())
              {
                 pair_rowcollection = enum_rowcollection.Current;

                 for (int i = 1; i <= pair_rowcollection.Value.Count; i++)
                 {
                    IBLLRowCollectionAction action_rowcollection = pair_rowcollection.Value[i - 1];

                    if (action_rowcollection is IDisposable)
                        ((action_rowcollection as IDisposable)).Dispose();

                    action_rowcollection = null;
                 }
                 pair_rowcollection.Value.Clear();
              }
              actions_rowcollection.Clear();
           }

           if (actions_document != null)
           {
              Dictionary<string, List<IBLLDocumentAction>>.Enumerator enum_document = actions_document.GetEnumerator();
              KeyValuePair<string, List<IBLLDocumentAction>> pair_document = new KeyValuePair<string, List<IBLLDocumentAction>>();

              while (enum_document.MoveNext())
              {
                 pair_document = enum_document.Current;

                 for (int i = 1; i <= pair_document.Value.Count; i++)
                 {
                    IBLLDocumentAction action_document = pair_document.Value[i - 1];

                    if (action_document is IDisposable)
                        ((action_document as IDisposable)).Dispose();

                    action_document = null;
                 }
                 pair_document.Value.Clear();
              }
              actions_document.Clear();
           }

        }

        /// <summary>
        /// Set by Init and reset to null by Dispose. Both are public, so callers can read or
        /// replace them directly.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;
        
        /// <summary>
        /// Field actions are keyed by part name and field name joined with an underscore, and each
        /// key holds its own list.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        
        /// <summary>
        /// Document actions are keyed by the event name alone, with no part prefix.
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// The manager and document are stored before the registration calls so that those methods
        /// can read them. Calling Init twice reruns registration against the same dictionaries.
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
        /// Returns the list for a part and field, creating and storing an empty one on the first
        /// request, so later calls with the same names share it. For part "STDEntityLeaderShip" and
        /// field "FullName" the key is "STDEntityLeaderShip_FullName".
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> actions = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actions);
                return actions;
            }
        }
        
        /// <summary>
        /// Same get-or-create pattern with the key partname + "_Row"; for part
        /// "STDLegalEntityAddress" that is "STDLegalEntityAddress_Row".
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_" + "Row"))
            {
                return actions_row[partname + "_" + "Row"];
            }
            else
            {
                List<IBLLRowAction> actions = new List<IBLLRowAction>();
                actions_row.Add(partname + "_" + "Row", actions);
                return actions;
            }
        }
        
        /// <summary>
        /// The key is partname + "_RowCollection", which keeps row-collection lists apart from row
        /// lists for the same part.
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_" + "RowCollection"))
            {
                return actions_rowcollection[partname + "_" + "RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> actions = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_" + "RowCollection", actions);
                return actions;
            }
        }

        
        /// <summary>
        /// The event name is used unchanged as the key, so repeated requests with the same name
        /// share one list.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> actions = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, actions);
                return actions;
            }
        }
        
        /// <summary>
        /// Declares a local and sets it to null without touching actions_field, so after Init the
        /// field dictionary holds no entries. The three registration methods below behave the same
        /// way for their dictionaries.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
           IBLLFieldAction action;

           action = null;
        }

        private void RegisterRowBLLActions()
        {
           IBLLRowAction action = null;

           action = null;


        }

        private void RegisterRowCollectionBLLActions()
        {
           IBLLRowCollectionAction action = null;

           action = null;

        }

        private void RegisterDocumentBLLActions()
        {
           IBLLDocumentAction action;

           action = null;
            
        }


        

        /// <summary>
        /// Picks the per-type handler from row.TypeName; a type name outside the four cases is
        /// ignored. Each handler switches on field.Name with only a default branch, so no field
        /// receives an action.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            
            switch (row.TypeName)
            {
                
                case "STDLegalEntityMain":
                    SubScribe_STDLegalEntityMain_Field(row, field);
                    break;
                
                case "STDEntityLeaderShip":
                    SubScribe_STDEntityLeaderShip_Field(row, field);
                    break;
                
                case "STDLegalEntityOfficialAddress":
                    SubScribe_STDLegalEntityOfficialAddress_Field(row, field);
                    break;
                
                case "STDLegalEntityAddress":
                    SubScribe_STDLegalEntityAddress_Field(row, field);
                    break;
                
            }

        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same four type names; unknown types are ignored.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            
            switch (row.TypeName)
            {
                
                case "STDLegalEntityMain":
                    UnSubScribe_STDLegalEntityMain_Field(row, field);
                    break;
                
                case "STDEntityLeaderShip":
                    UnSubScribe_STDEntityLeaderShip_Field(row, field);
                    break;
                
                case "STDLegalEntityOfficialAddress":
                    UnSubScribe_STDLegalEntityOfficialAddress_Field(row, field);
                    break;
                
                case "STDLegalEntityAddress":
                    UnSubScribe_STDLegalEntityAddress_Field(row, field);
                    break;
                
            }

        }

        /// <summary>
        /// The switch holds only a default branch, so every row type passes through with no effect.
        /// The three methods below work the same way for unsubscribing rows and for collections.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                
                default: break;
            }
            
        }

        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                
                default: break;
            }
            
        }


        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                
                default: break;
            }
            
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                
                default: break;
            }
            
        }


        
        /// <summary>
        /// New per-field cases belong in this switch; field.Name is matched as an exact,
        /// case-sensitive string.
        /// </summary>
        private void SubScribe_STDLegalEntityMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        private void UnSubScribe_STDLegalEntityMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        
        private void SubScribe_STDEntityLeaderShip_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        private void UnSubScribe_STDEntityLeaderShip_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        
        private void SubScribe_STDLegalEntityOfficialAddress_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        private void UnSubScribe_STDLegalEntityOfficialAddress_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        
        private void SubScribe_STDLegalEntityAddress_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        
        private void UnSubScribe_STDLegalEntityAddress_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
                default: break;
            }
        }
        


        /// <summary>
        /// The body is empty, so subscribing or unsubscribing a document attaches or detaches
        /// nothing here.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
        }
    }
}
