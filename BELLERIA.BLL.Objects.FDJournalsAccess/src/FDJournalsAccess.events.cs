/*
 * Keeps per-document action registries and routes subscribe and unsubscribe calls for rows, fields
 * and row collections to handlers chosen by type name. Init stores the manager and document and
 * then runs four registration steps, which fill four dictionaries of action lists through lazy
 * lookup helpers. Dispose walks the same dictionaries, disposes each action that implements
 * IDisposable, and clears them. The subscribe entry points switch on the row's TypeName and then
 * on the field's Name.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
    public class FDJournalsAccessEvents : IObjectSubscriber, IDisposable
    {
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// Field action lists are keyed by part name and field name joined with an underscore, so
        /// part "FDJournalAccessData" with field "AccessDT" gives the key
        /// "FDJournalAccessData_AccessDT". A part "A_B" with field "C" and a part "A" with field
        /// "B_C" both give "A_B_C" and share one list.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        /// <summary>
        /// Row lists use the key partname + "_Row" and row-collection lists use partname +
        /// "_RowCollection". Each kind lives in its own dictionary, so a field named "Row" never
        /// clashes with a row key.
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Document and Manager are set to null first, so actions disposed below cannot reach them
        /// through this object.
        /// </summary>
        public void Dispose()
        {
            Document = null;
            Manager = null;

            // The dictionaries are cleared, not set to null. A second Dispose call passes these
            // checks and loops over empty dictionaries without error.
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> kp in actions_field)
                {
                    for (int i = 0; i < kp.Value.Count; i++)
                    {
                        IBLLFieldAction fAction = kp.Value[i];
                        if (fAction is IDisposable)
                            (fAction as IDisposable).Dispose();

                        fAction = null;
                    }
                    // Clearing the inner list during the foreach is allowed because only the
                    // dictionary is being enumerated. The dictionary itself is cleared only after
                    // the loop ends.
                    kp.Value.Clear();
                }
                actions_field.Clear();
            }

            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> kp in actions_row)
                {
                    for (int i = 0; i < kp.Value.Count; i++)
                    {
                        IBLLRowAction rAction = kp.Value[i];
                        if (rAction is IDisposable)
                            (rAction as IDisposable).Dispose();

                        rAction = null;
                    }
                    kp.Value.Clear();
                }
                actions_row.Clear();
            }

            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> kp in actions_rowcollection)
                {
                    for (int i = 0; i < kp.Value.Count; i++)
                    {
                        IBLLRowCollectionAction rcAction = kp.Value[i];
                        if (rcAction is IDisposable)
                            (rcAction as IDisposable).Dispose();

                        rcAction = null;
                    }
                    kp.Value.Clear();
                }
                actions_rowcollection.Clear();
            }

            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> kp in actions_document)
                {
                    for (int i = 0; i < kp.Value.Count; i++)
                    {
                        IBLLDocumentAction dAction = kp.Value[i];
                        if (dAction is IDisposable)
                            (dAction as IDisposable).Dispose();

                        dAction = null;
                    }
                    kp.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        /// <summary>
        /// Manager and Document are assigned before registration so the Register methods can use
        /// them. A second Init reuses the lists that already exist, so actions added again are
        /// appended next to the first set rather than replacing it.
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

        #region "Actions"

        /// <summary>
        /// Returns the stored list for the key and creates an empty one on the first request, so
        /// adding to the result registers an action. A null partname or fieldname is concatenated
        /// as an empty string, so (null, "X") maps to the key "_X".
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
                return actions_field[partname + "_" + fieldname];
            else
            {
                List<IBLLFieldAction> res = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, res);
                return res;
            }
        }

        /// <summary>
        /// Works the same way as the field lookup, but the key is the part name plus the "_Row"
        /// suffix. For a null part name the key is just "_Row".
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
                return actions_row[partname + "_Row"];
            else
            {
                List<IBLLRowAction> res = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", res);
                return res;
            }
        }

        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
                return actions_rowcollection[partname + "_RowCollection"];
            else
            {
                List<IBLLRowCollectionAction> res = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", res);
                return res;
            }
        }

        /// <summary>
        /// The document event string is used as the key unchanged. A null docevent makes
        /// Dictionary.ContainsKey throw ArgumentNullException, unlike the other three lookups,
        /// which always build a non-null key.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
                return actions_document[docevent];
            else
            {
                List<IBLLDocumentAction> res = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, res);
                return res;
            }
        }

        #endregion

        #region "BLL Actions"

        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction action = null;
        }

        private void RegisterRowBLLActions()
        {
            IBLLRowAction action = null;
        }

        private void RegisterRowCollectionBLLActions()
        {
            IBLLRowCollectionAction action = null;
        }

        private void RegisterDocumentBLLActions()
        {
            IBLLDocumentAction action = null;
        }

        #endregion

        #region "UI Actions"

        /// <summary>
        /// Picks the per-part handler from row.TypeName. A type name other than the two listed
        /// falls through with no effect, and a null row throws when TypeName is read.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "FDJournalAccessMain":
                    SubScribe_FDJournalAccessMain_Field(row, field);
                    break;
                case "FDJournalAccessData":
                    SubScribe_FDJournalAccessData_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same two type names. Keep both switches in step, or an
        /// unsubscribe may not reach the handler that did the subscribe.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "FDJournalAccessMain":
                    UnSubScribe_FDJournalAccessMain_Field(row, field);
                    break;
                case "FDJournalAccessData":
                    UnSubScribe_FDJournalAccessData_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Reads TypeName into a local and switches on it with only a default branch, so every row
        /// type takes the same path.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            string TypeName;
            switch (TypeName = row.TypeName)
            {
                default:
                    break;
            }
        }


        public void UnSubScribe_Row(IRow row)
        {
            string TypeName;
            switch (TypeName = row.TypeName)
            {
                default:
                    break;
            }
        }


        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            string TypeName;
            switch (TypeName = rowCollection.TypeName)
            {
                default:
                    break;
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            string TypeName;
            switch (TypeName = rowCollection.TypeName)
            {
                default:
                    break;
            }
        }
        /// <summary>
        /// Switches on field.Name with only a default branch. A per-field case added here is
        /// reached only for rows whose TypeName is "FDJournalAccessMain", as chosen in
        /// SubScribe_Field.
        /// </summary>
        private void SubScribe_FDJournalAccessMain_Field(IRow row, IField field)
        {
            string Name;
            switch (Name = field.Name)
            {
                default:
                    break;
            }
        }

        private void UnSubScribe_FDJournalAccessMain_Field(IRow row, IField field)
        {
            string Name;
            switch (Name = field.Name)
            {
                default:
                    break;
            }
        }


        /// <summary>
        /// Reached only for rows whose TypeName is "FDJournalAccessData". The matching unsubscribe
        /// handler below should get the same field cases.
        /// </summary>
        private void SubScribe_FDJournalAccessData_Field(IRow row, IField field)
        {
            string Name;
            switch (Name = field.Name)
            {
                default:
                    break;
            }
        }

        private void UnSubScribe_FDJournalAccessData_Field(IRow row, IField field)
        {
            string Name;
            switch (Name = field.Name)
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


        #endregion
    }
}
