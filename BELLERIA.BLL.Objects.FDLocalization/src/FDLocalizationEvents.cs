/*
 * Routes document subscription callbacks for localization rows and keeps named lists of business
 * actions that can be attached to fields, rows, row collections and document events. Init must run
 * first: it stores the manager and document, then fills the four action dictionaries through the
 * Register methods, which reach their lists through the get-or-create helpers. Field subscription
 * calls are dispatched first by the row's type name and then by the field's name. Dispose drops
 * the document and manager references, disposes every stored action that implements IDisposable
 * and empties all four dictionaries.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;




namespace BELLERIA.BLL.Objects.FDLocalization
{
    public class FDLocalizationEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable
    {
        #region Методы деструктурирования
        /// <summary>
        /// Dispose clears the dictionaries rather than setting them to null. A second call
        /// therefore finds them empty and only reassigns null to the two references, and the
        /// get-or-create helpers keep working afterwards.
        /// </summary>
        public void Dispose()
        {
            // The document and manager are dropped before the actions are disposed, so an action's
            // Dispose cannot reach them through this object.
            this.Document = null;
            this.Manager = null;
            if (this.actions_field != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLFieldAction>> item in this.actions_field)
                {
                    for (int i = 0; i < item.Value.Count; ++i)
                    {
                        IBLLFieldAction action = item.Value[i];
                        // Only actions that also implement IDisposable are disposed; the others
                        // are simply removed when their list is cleared below.
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    // Each list is cleared in place and the dictionary only after its foreach
                    // ends, because changing a dictionary while enumerating it would throw
                    // InvalidOperationException.
                    item.Value.Clear();
                }
                this.actions_field.Clear();
            }

            // Row, row-collection and document actions are released exactly as the field actions
            // above.
            if (this.actions_row != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLRowAction>> item in this.actions_row)
                {
                    for (int i = 0; i < item.Value.Count; ++i)
                    {
                        IBLLRowAction action = item.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                this.actions_row.Clear();
            }

            if (this.actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLRowCollectionAction>> item in this.actions_rowcollection)
                {
                    for (int i = 0; i < item.Value.Count; ++i)
                    {
                        IBLLRowCollectionAction action = item.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                this.actions_rowcollection.Clear();
            }

            if (this.actions_document != null)
            {
                foreach (KeyValuePair<string, List<BELLERIA.IBLLDocumentAction>> item in this.actions_document)
                {
                    for (int i = 0; i < item.Value.Count; ++i)
                    {
                        IBLLDocumentAction action = item.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                this.actions_document.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Document and Manager are set by Init and reset to null by Dispose; both are public, so
        /// outside code can read or replace them.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;
        /// <summary>
        /// Field action keys are part name, underscore, field name; for part "FDLocalizationRow"
        /// and field "Name" the key is "FDLocalizationRow_Name". Each key holds a list, so several
        /// actions can share one field.
        /// </summary>
        protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field = new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();
        /// <summary>
        /// Row and row-collection keys append the fixed suffixes "_Row" and "_RowCollection" to the
        /// part name, while document action keys are the event name as given.
        /// </summary>
        protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row = new Dictionary<string, List<BELLERIA.IBLLRowAction>>();
        protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();
        protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document = new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();
        #region Методы инициализации и регистрации

        /// <summary>
        /// The references are stored before the Register calls so those methods can already use
        /// Manager and Document. Init does not clear the dictionaries, so calling it again keeps
        /// the existing lists.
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
        /// Returns the stored list for the key, or creates, stores and returns an empty one, so an
        /// action appended to the result stays registered under that key. A null part or field name
        /// concatenates as an empty string, so null with "Name" gives "_Name".
        /// </summary>
        List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (this.actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return this.actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<BELLERIA.IBLLFieldAction> list = new List<BELLERIA.IBLLFieldAction>();
                this.actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Same get-or-create rule with a fixed suffix; part "A" maps to key "A_Row".
        /// </summary>
        List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
        {
            if (this.actions_row.ContainsKey(partname + "_Row"))
            {
                return this.actions_row[partname + "_Row"];
            }
            else
            {
                List<BELLERIA.IBLLRowAction> list = new List<BELLERIA.IBLLRowAction>();
                this.actions_row.Add(partname + "_Row", list);
                return list;
            }
        }

        List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (this.actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return this.actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<BELLERIA.IBLLRowCollectionAction> list = new List<BELLERIA.IBLLRowCollectionAction>();
                this.actions_rowcollection.Add(partname + "_RowCollection", list);
                return list;
            }
        }

        /// <summary>
        /// The event name is the key with no suffix; a null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (this.actions_document.ContainsKey(docevent))
            {
                return this.actions_document[docevent];
            }
            else
            {
                List<BELLERIA.IBLLDocumentAction> list = new List<BELLERIA.IBLLDocumentAction>();
                this.actions_document.Add(docevent, list);
                return list;
            }
        }
        #region Регистрация бизнес приложения
        void RegisterFieldBLLActions()
        {
        }

        void RegisterRowBLLActions()
        {
        }

        void RegisterRowCollectionBLLActions()
        {
        }

        void RegisterDocumentBLLActions()
        {
        }
        #endregion
        #endregion
        #region Методы регистрации событий

        /// <summary>
        /// Dispatches on the row's type name. Names other than the three listed, including null,
        /// fall to the default branch and are ignored; a null row throws on the TypeName read.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                
                case "FDLocalizationInfo":
                    SubScribe_FDLocalizationInfo_Field(row, field);
                    break;
                
                case "LocalizeNameSpace":
                    SubScribe_LocalizeNameSpace_Field(row, field);
                    break;
                
                case "FDLocalizationRow":
                    SubScribe_FDLocalizationRow_Field(row, field);
                    break;
                 
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same three type names, so a field is unsubscribed
        /// through the branch that subscribed it.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                
                case "FDLocalizationInfo":
                    UnSubScribe_FDLocalizationInfo_Field(row, field);
                    break;
                
                case "LocalizeNameSpace":
                    UnSubScribe_LocalizeNameSpace_Field(row, field);
                    break;
                
                case "FDLocalizationRow":
                    UnSubScribe_FDLocalizationRow_Field(row, field);
                    break;
                 
                default:
                    break;
            }
        }

        /// <summary>
        /// Row and row-collection calls use the same dispatch shape, but here every type name
        /// reaches the default branch.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                
                default:
                    break;
            }
        }

        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                
                default:
                    break;
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                
                default:
                    break;
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                
                default:
                    break;
            }
        }

        #region Регистрация событий полей строк
        
        
        /// <summary>
        /// Per-type handlers switch on the field's name, so handling a field means adding a case
        /// for that name, such as LocalizeNameSpace.F_N_Name.
        /// </summary>
        void SubScribe_FDLocalizationInfo_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        void UnSubScribe_FDLocalizationInfo_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        
        void SubScribe_LocalizeNameSpace_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        void UnSubScribe_LocalizeNameSpace_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        
        void SubScribe_FDLocalizationRow_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        void UnSubScribe_FDLocalizationRow_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                
            }
        }

        
        #endregion
        #region Регистрация событий документа

        /// <summary>
        /// Document subscription works on the document passed in, not on the Document field set by
        /// Init.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            
        }

        public void UnSubScribe_Document(IDocument document)
        {
            
        }
        #endregion
        #endregion
    }
}
