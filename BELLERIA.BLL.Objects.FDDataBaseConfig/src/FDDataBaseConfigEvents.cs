/*
 * Acts as the document's object subscriber for FDDataBaseConfig: it attaches field change handlers
 * as rows report their fields and runs pluggable business actions when those fields change. Init
 * must run first; it stores the manager and document and fills the action dictionaries.
 * SubScribe_Field dispatches on the row's type name and then on the field name. Only the
 * InstallFile field of FDDBCWorkPlaces rows gets a handler, and that handler runs the actions
 * registered under its key. Dispose disposes every registered action and empties all dictionaries.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDDataBaseConfig;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    public class FDDataBaseConfigEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Set by Init and cleared by Dispose; the change handler reads both, so they must be set
        /// for as long as fields stay subscribed.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// Action lists keyed by name: field actions under part_field, row actions under part_Row,
        /// collection actions under part_RowCollection, and document actions under the event name.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Disposes each action that implements IDisposable, then empties every list and
        /// dictionary; the dictionaries themselves are kept, so Init can register actions again.
        /// </summary>
        public void Dispose()
        {
            //  Освобождение управляемых ресурсов
            this.Document = null;
            Manager = null;

            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> actionItem in actions_field)
                {
                    for (int i = 0; i < actionItem.Value.Count; i++)
                    {
                        IBLLFieldAction itm = actionItem.Value[i];
                        if (itm is IDisposable) (itm as IDisposable).Dispose();
                        itm = null;
                    }
                    actionItem.Value.Clear();
                }
                actions_field.Clear();
            }

            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> actionItem in actions_row)
                {
                    for (int i = 0; i < actionItem.Value.Count; i++)
                    {
                        IBLLRowAction itm = actionItem.Value[i];

                        if (itm is IDisposable) (itm as IDisposable).Dispose();
                        itm = null;
                    }
                    actionItem.Value.Clear();
                }
                actions_row.Clear();
            }

            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> actionItem in actions_rowcollection)
                {
                    for (int i = 0; i < actionItem.Value.Count; i++)
                    {
                        IBLLRowCollectionAction itm = actionItem.Value[i];

                        if (itm is IDisposable) (itm as IDisposable).Dispose();
                        itm = null;
                    }
                    actionItem.Value.Clear();
                }
                actions_rowcollection.Clear();
            }

            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> actionItem in actions_document)
                {
                    for (int i = 0; i < actionItem.Value.Count; i++)
                    {
                        IBLLDocumentAction itm = actionItem.Value[i];

                        if (itm is IDisposable) (itm as IDisposable).Dispose();
                        itm = null;
                    }
                    actionItem.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        /// <summary>
        /// Stores the manager and document before registering actions; calling Init twice appends
        /// the field action a second time, because the lists persist and Add does not check for
        /// duplicates.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            Manager = manager;
            this.Document = document;

            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Returns the list for key partname_fieldname, creating and storing an empty one on first
        /// use so callers can Add without checking; for example, FDDBCWorkPlaces and
        /// InstallFileOnChange map to FDDBCWorkPlaces_InstallFileOnChange.
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> list = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Same get-or-create pattern, with the key partname_Row.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> list = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", list);
                return list;
            }
        }

        /// <summary>
        /// Same get-or-create pattern, with the key partname_RowCollection.
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> list = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", list);
                return list;
            }
        }

        /// <summary>
        /// Document actions are keyed by the event name alone.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> list = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, list);
                return list;
            }
        }

        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction act = null;

            act = null;
            // Resolves an object by assembly name and type name through SystemUtils.GetAssembly; a
            // null result or any object that is not an IBLLFieldAction is dropped, and then no
            // list entry is created.
            act = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.BLL.Actions.DBSFileAdd", "AddNewFile") as IBLLFieldAction;
            // Registered under FDDBCWorkPlaces_InstallFileOnChange, the exact key that
            // FDDBCWorkPlaces_InstallFile_OnChange looks up.
            if (act != null) { GetFieldActionList("FDDBCWorkPlaces", "InstallFileOnChange").Add(act); }
        }

        private void RegisterRowBLLActions()

        {
            IBLLRowAction act = null;
        }

        private void RegisterRowCollectionBLLActions()

        {
            IBLLRowCollectionAction act = null;
        }

        private void RegisterDocumentBLLActions()

        {
            IBLLDocumentAction act = null;
        }

        /// <summary>
        /// Called for each field a row reports; dispatches on row.TypeName and ignores rows with
        /// any other type name.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {

            switch (row.TypeName)
            {

                case "FDDataBaseConfig":
                    SubScribe_FDDataBaseConfig_Field(row, field);
                    break;

                case "FDDBCWorkPlaces":
                    SubScribe_FDDBCWorkPlaces_Field(row, field);
                    break;

                case "FDDBCHostedTypes":
                    SubScribe_FDDBCHostedTypes_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field, so a field is detached along the same type-name and field-name
        /// path it was attached by.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "FDDataBaseConfig":
                    UnSubScribe_FDDataBaseConfig_Field(row, field);
                    break;

                case "FDDBCWorkPlaces":
                    UnSubScribe_FDDBCWorkPlaces_Field(row, field);
                    break;

                case "FDDBCHostedTypes":
                    UnSubScribe_FDDBCHostedTypes_Field(row, field);
                    break;
            }
        }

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

        private void SubScribe_FDDataBaseConfig_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

                default:
                    break;
            }
        }

        private void UnSubScribe_FDDataBaseConfig_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }

        private void SubScribe_FDDBCWorkPlaces_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                // Each call attaches one more handler, and each -= in
                // UnSubScribe_FDDBCWorkPlaces_Field detaches one, so subscribe and unsubscribe
                // calls must pair up.
                case "InstallFile":
                    {
                        ((IFieldEvents)field).OnChange += this.FDDBCWorkPlaces_InstallFile_OnChange;
                        break;
                    }

                default:
                    break;
            }
        }

        private void UnSubScribe_FDDBCWorkPlaces_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "InstallFile":
                    {
                        ((IFieldEvents)field).OnChange -= this.FDDBCWorkPlaces_InstallFile_OnChange;
                        break;
                    }
            }
        }

        /// <summary>
        /// Ignores changes while the document is loading, so values set during load trigger no
        /// actions. Otherwise each action under the key is initialised with the manager and the
        /// changed field and then run, in registration order; the same action instances are reused
        /// on every change.
        /// </summary>
        private void FDDBCWorkPlaces_InstallFile_OnChange(object sender, FieldArgs e)
        {
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            if (actions_field.ContainsKey("FDDBCWorkPlaces_InstallFileOnChange"))
            {
                List<IBLLFieldAction> ac = actions_field["FDDBCWorkPlaces_InstallFileOnChange"];
                foreach (IBLLFieldAction act in ac)
                {
                    act.Init(Manager, e.Field);
                    act.RunAction();
                }
            }
        }

        private void SubScribe_FDDBCHostedTypes_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

                default:
                    break;
            }
        }

        private void UnSubScribe_FDDBCHostedTypes_Field(IRow row, IField field)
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
    }

}
