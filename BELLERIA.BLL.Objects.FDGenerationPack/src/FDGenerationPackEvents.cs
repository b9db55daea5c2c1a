/*
 * Keeps lists of BLL actions for one document, keyed by part and field name, part and "_Row", part
 * and "_RowCollection", or a document event name. It also routes subscription calls from rows and
 * fields to handlers chosen by type. Init stores the manager and document, then runs the four
 * registration methods in order: field, row, collection, document. The Get*ActionList helpers
 * return the list for a key and create and store an empty one the first time a key is requested.
 * Dispose drops the references, disposes every action that implements IDisposable, and empties
 * every list and dictionary.
 */
using System;
using System.Collections.Generic;
using BELLERIA.Constants;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.FDGenerationPack

{
//<Body>

    public class FDGenerationPackEvents : IObjectSubscriber, IDisposable    {

        /// <summary>
        /// The manager and document are released before the actions, so an action's Dispose that
        /// reaches back through this object finds them null.
        /// </summary>
        public void Dispose()

        {
            Document = null;
            Manager = null;

            // Each action is disposed only if it implements IDisposable; setting the loop variable
            // to null has no effect on the list, and the Clear calls are what release the entries.
            if (actions_field != null)

            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> pair in actions_field)

                {
                    for (int i = 0;i<pair.Value.Count;i++)
                    {
                        IBLLFieldAction a = pair.Value[i];
                        if (a is IDisposable)
                            (a as IDisposable).Dispose();
                        a = null;
                    }
                    // Each inner list is cleared inside the foreach, which does not modify the
                    // dictionary being enumerated; the dictionary itself is cleared only after the
                    // loop.
                    pair.Value.Clear();
                };
                actions_field.Clear();
            };
            if (actions_row != null)

            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> pair in actions_row)

                {
                    for (int i = 0;i<pair.Value.Count;i++)
                    {
                        IBLLRowAction a = pair.Value[i];
                        if (a is IDisposable)
                            (a as IDisposable).Dispose();
                        a = null;
                    }
                    pair.Value.Clear();
                };
                actions_row.Clear();
            };
            if (actions_rowcollection != null)

            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> pair in actions_rowcollection)

                {
                    for (int i = 0;i<pair.Value.Count;i++)
                    {
                        IBLLRowCollectionAction a = pair.Value[i];
                        if (a is IDisposable)
                            (a as IDisposable).Dispose();
                        a = null;
                    }
                    pair.Value.Clear();
                };
                actions_rowcollection.Clear();
            };
            if (actions_document != null)

            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> pair in actions_document)

                {
                    for (int i = 0;i<pair.Value.Count;i++)
                    {
                        IBLLDocumentAction a = pair.Value[i];
                        if (a is IDisposable)
                            (a as IDisposable).Dispose();
                        a = null;
                    }
                    pair.Value.Clear();
                };
                actions_document.Clear();
            };
        }

        /// <summary>
        /// Public fields set by Init and nulled by Dispose.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;
        /// <summary>
        /// The four dictionaries are created with the object, so the Get*ActionList helpers and
        /// Dispose can use them before Init runs.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Manager and Document are assigned before registration, so registration code can use
        /// them.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)

        {
            Manager = manager;
            Document = document;

            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// The key is partname, an underscore, then fieldname; for example part "FDGenGenerators"
        /// and field "Generator" give "FDGenGenerators_Generator". A repeated call with the same
        /// pair returns the same list instance.
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)

        {
            if (actions_field.ContainsKey(partname+"_"+fieldname))
            return actions_field[partname+"_"+fieldname];

          List<IBLLFieldAction> lst = new List<IBLLFieldAction>();
          actions_field.Add(partname+"_"+fieldname,lst);
          return lst;
        }

        /// <summary>
        /// The row key is partname with "_Row" appended, and the collection key is partname with
        /// "_RowCollection" appended. Because the suffixes differ, the same part name maps to
        /// separate entries in each dictionary.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)

        {
            if (actions_row.ContainsKey(partname+"_Row"))
            return actions_row[partname+"_Row"];

          List<IBLLRowAction> lst = new List<IBLLRowAction>();
          actions_row.Add(partname+"_Row",lst);
          return lst;
        }

        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)

        {
            if (actions_rowcollection.ContainsKey(partname+"_RowCollection"))
            return actions_rowcollection[partname+"_RowCollection"];

          List<IBLLRowCollectionAction> lst = new List<IBLLRowCollectionAction>();
          actions_rowcollection.Add(partname+"_RowCollection",lst);
          return lst;
        }

        /// <summary>
        /// Document lists are keyed by the event name exactly as passed, with no suffix added.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)

        {
            if (actions_document.ContainsKey(docevent))
            return actions_document[docevent];

          List<IBLLDocumentAction> lst = new List<IBLLDocumentAction>();
          actions_document.Add(docevent,lst);
          return lst;
        }

        private void RegisterFieldBLLActions()
        {

            IBLLFieldAction act = null;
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
        /// Dispatch is by exact, case-sensitive match on row.TypeName; a type name not listed falls
        /// through without any call. Every per-type handler then switches on field.Name.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)

        {
            switch(row.TypeName)
            {
                case "FDGenPackSettings":
                    SubScribe_FDGenPackSettings_Field(row, field);
                    break;
                case "FDGenGenerators":
                    SubScribe_FDGenGenerators_Field(row, field);
                    break;
                case "FDGenPackWP":
                    SubScribe_FDGenPackWP_Field(row, field);
                    break;
                case "FDGenPackDoc":
                    SubScribe_FDGenPackDoc_Field(row, field);
                    break;
                case "FDGen_FDApp":
                    SubScribe_FDGen_FDApp_Field(row, field);
                    break;
                case "FDGenInstallers":
                    SubScribe_FDGenInstallers_Field(row, field);
                    break;
                case "FDGPARMList":
                    SubScribe_FDGPARMList_Field(row, field);
                    break;
                case "FDGenPackLibs":
                    SubScribe_FDGenPackLibs_Field(row, field);
                    break;
                case "FDGenDocToDB":
                    SubScribe_FDGenDocToDB_Field(row, field);
                    break;
                case "FDGenPackAPP":
                    SubScribe_FDGenPackAPP_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field case for case, so each type listed there has a matching
        /// unsubscribe handler.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)

        {
            switch(row.TypeName)
            {
                case "FDGenPackSettings":
                    UnSubScribe_FDGenPackSettings_Field(row, field);
                    break;
                case "FDGenGenerators":
                    UnSubScribe_FDGenGenerators_Field(row, field);
                    break;
                case "FDGenPackWP":
                    UnSubScribe_FDGenPackWP_Field(row, field);
                    break;
                case "FDGenPackDoc":
                    UnSubScribe_FDGenPackDoc_Field(row, field);
                    break;
                case "FDGen_FDApp":
                    UnSubScribe_FDGen_FDApp_Field(row, field);
                    break;
                case "FDGenInstallers":
                    UnSubScribe_FDGenInstallers_Field(row, field);
                    break;
                case "FDGPARMList":
                    UnSubScribe_FDGPARMList_Field(row, field);
                    break;
                case "FDGenPackLibs":
                    UnSubScribe_FDGenPackLibs_Field(row, field);
                    break;
                case "FDGenDocToDB":
                    UnSubScribe_FDGenDocToDB_Field(row, field);
                    break;
                case "FDGenPackAPP":
                    UnSubScribe_FDGenPackAPP_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Row-level subscription switches on row.TypeName only; rows reach it from initRow when
        /// the document implements IObjectSubscriber.
        /// </summary>
        public void SubScribe_Row(IRow row)

        {
            switch(row.TypeName)
            {
            }
        }

        public void UnSubScribe_Row(IRow row)

        {
            switch(row.TypeName)
            {
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)

        {
            switch(rowCollection.TypeName)
            {
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)

        {
            switch(rowCollection.TypeName)
            {
            }
        }

        private void SubScribe_FDGenPackSettings_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenPackSettings_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenGenerators_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenGenerators_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenPackWP_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenPackWP_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenPackDoc_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenPackDoc_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGen_FDApp_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGen_FDApp_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenInstallers_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenInstallers_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGPARMList_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGPARMList_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenPackLibs_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenPackLibs_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenDocToDB_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenDocToDB_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void SubScribe_FDGenPackAPP_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        private void UnSubScribe_FDGenPackAPP_Field(IRow row, IField field)
        {
            switch(field.Name)
            {
            }
        }

        /// <summary>
        /// Document subscription and unsubscription take no action on the document passed in.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
        }

//</Body>
    }
}
