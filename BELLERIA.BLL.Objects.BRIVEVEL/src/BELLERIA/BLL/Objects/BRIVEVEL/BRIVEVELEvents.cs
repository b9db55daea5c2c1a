/*
 * Connects change events on chosen fields of four row types to field actions that are loaded at
 * runtime. Init stores the manager and document, then loads each action by name through
 * SystemUtils.GetAssembly and files it in a dictionary of lists under a part-plus-field key.
 * SubScribe_Field routes a field first by its row's type name and then by the field's name, and
 * hooks the matching OnChange handler; UnSubScribe_Field detaches it by the same route. On a
 * change, each handler ignores documents that are still loading; otherwise it points every action
 * under its key at the changed field and runs it. Dispose disposes the actions and drops all
 * references.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
    /// <summary>
    /// Calls must come in this order: Init, then subscriptions, then unsubscriptions, then Dispose,
    /// because the handlers read Document and the action lists that Init fills.
    /// </summary>
    public class BRIVEVELEvents : IObjectSubscriber, IDisposable
    {
        #region Fields

        // Ref to hosting document
        public IDocument Document = null;
        /// <summary>
        /// Passed to every action's Init together with the changed field. Init sets it and Dispose
        /// clears it.
        /// </summary>
        public IDocumentManager Manager = null;

        // Access to the registered actions
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        /// <summary>
        /// Row and row-collection lists are keyed by the part name plus "_Row" or "_RowCollection".
        /// Document lists are keyed by the bare event name. Dispose empties all four dictionaries.
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Any action that implements IDisposable is disposed; the other actions are only dropped
        /// from their lists. The dictionaries themselves stay allocated, so a later Init would
        /// register into the same, now empty, dictionaries.
        /// </summary>
        public void Dispose()
        {
            // A handler still attached to a field after this point would dereference a null
            // Document, so fields should be unsubscribed before Dispose.
            this.Document = null;
            this.Manager = null;

            // clear field actions
            if (this.actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> entry in this.actions_field)
                {
                    for (int i = 0; i < entry.Value.Count; i++)
                    {
                        IBLLFieldAction action = entry.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    entry.Value.Clear();
                }
                // The dictionary is cleared only after the foreach has finished. Changing it
                // during enumeration would throw InvalidOperationException.
                this.actions_field.Clear();
            }

            // clear row actions
            if (this.actions_row != null)
            {
                // Row, row-collection and document actions get the same pass as field actions:
                // dispose where possible, clear each list, then clear the dictionary.
                foreach (KeyValuePair<string, List<IBLLRowAction>> entry in this.actions_row)
                {
                    for (int i = 0; i < entry.Value.Count; i++)
                    {
                        IBLLRowAction action = entry.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    entry.Value.Clear();
                }
                this.actions_row.Clear();
            }

            // clear rowcollection actions
            if (this.actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> entry in this.actions_rowcollection)
                {
                    for (int i = 0; i < entry.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = entry.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    entry.Value.Clear();
                }
                this.actions_rowcollection.Clear();
            }

            // clear document actions
            if (this.actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> entry in this.actions_document)
                {
                    for (int i = 0; i < entry.Value.Count; i++)
                    {
                        IBLLDocumentAction action = entry.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    entry.Value.Clear();
                }
                this.actions_document.Clear();
            }
        }

        #endregion

        #region IObjectSubscriber Members

        /// <summary>
        /// Calling Init a second time runs the registration again. GetFieldActionList then returns
        /// the existing lists and appends a second copy of each action, so every action would run
        /// twice per change.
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
        /// Returns the list stored for the key, or creates and stores an empty one on first use.
        /// This lets registration append without first checking that the key exists.
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is partname + "_" + fieldname, e.g. "QUAVEVIA_RPTC_CELL" and
            // "RowRefOnChange" give "QUAVEVIA_RPTC_CELL_RowRefOnChange". The change handlers
            // look up these exact strings, so a renamed part or field must be changed in both
            // places.
            if (this.actions_field.ContainsKey(partname + "_" + fieldname))
                return this.actions_field[partname + "_" + fieldname];

            List<IBLLFieldAction> list = new List<IBLLFieldAction>();
            this.actions_field.Add(partname + "_" + fieldname, list);
            return list;
        }

        /// <summary>
        /// The key is the part name plus "_Row"; for example, part "ABC" gives the key "ABC_Row".
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (this.actions_row.ContainsKey(partname + "_Row"))
                return this.actions_row[partname + "_Row"];

            List<IBLLRowAction> list = new List<IBLLRowAction>();
            this.actions_row.Add(partname + "_Row", list);
            return list;
        }

        /// <summary>
        /// The key is the part name plus "_RowCollection"; for example, part "ABC" gives the key
        /// "ABC_RowCollection".
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (this.actions_rowcollection.ContainsKey(partname + "_RowCollection"))
                return this.actions_rowcollection[partname + "_RowCollection"];

            List<IBLLRowCollectionAction> list = new List<IBLLRowCollectionAction>();
            this.actions_rowcollection.Add(partname + "_RowCollection", list);
            return list;
        }

        /// <summary>
        /// Keyed by the document event name alone, with no part-name prefix.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (this.actions_document.ContainsKey(docevent))
                return this.actions_document[docevent];

            List<IBLLDocumentAction> list = new List<IBLLDocumentAction>();
            this.actions_document.Add(docevent, list);
            return list;
        }

        #endregion

        #region Action Registration

        /// <summary>
        /// Loads five actions and files each under the key that its handler looks up. If a load
        /// returns null, or returns an object that is not an IBLLFieldAction, the as-cast yields
        /// null and no list is created for that key. The handler's ContainsKey check then fails, so
        /// changes to that field run nothing.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction action = null;

            #region QUAVEVIA_RPTCHECK_ReportRefOnChange
            action = null;
            action = SystemUtils.GetAssembly("IXRIFEN.BLL.ReportIDGet", "ReportIDGet") as IBLLFieldAction;
            if (action != null)
            {
                // "QUAVEVIA_RPTCHECK" + "_" + "ReportRefOnChange" gives the key
                // "QUAVEVIA_RPTCHECK_ReportRefOnChange", which
                // QUAVEVIA_RPTCHECK_ReportRef_OnChange reads.
                GetFieldActionList("QUAVEVIA_RPTCHECK", "ReportRefOnChange").Add(action);
            }
            #endregion

            #region QUAVEVIA_RPTC_PIECE_PieceRefOnChange
            action = null;
            action = SystemUtils.GetAssembly("IXRIFEN.BLL.ReportIDGet", "PieceIDCheck") as IBLLFieldAction;
            if (action != null)
            {
                GetFieldActionList("QUAVEVIA_RPTC_PIECE", "PieceRefOnChange").Add(action);
            }
            #endregion

            #region QUAVEVIA_RPTC_TABLE_TableRefOnChange
            action = null;
            action = SystemUtils.GetAssembly("IXRIFEN.BLL.ReportIDGet", "TableIDGet") as IBLLFieldAction;
            if (action != null)
            {
                GetFieldActionList("QUAVEVIA_RPTC_TABLE", "TableRefOnChange").Add(action);
            }
            #endregion

            #region QUAVEVIA_RPTC_CELL_HeaderRefOnChange
            action = null;
            action = SystemUtils.GetAssembly("IXRIFEN.BLL.ReportIDGet", "CellHeaderIDGet") as IBLLFieldAction;
            if (action != null)
            {
                // The two actions for the cell part go under separate keys, one per field, so a
                // HeaderRef change never runs the RowRef action and the reverse.
                GetFieldActionList("QUAVEVIA_RPTC_CELL", "HeaderRefOnChange").Add(action);
            }
            #endregion

            #region QUAVEVIA_RPTC_CELL_RowRefOnChange
            action = null;
            action = SystemUtils.GetAssembly("IXRIFEN.BLL.ReportIDGet", "CellRowIDGet") as IBLLFieldAction;
            if (action != null)
            {
                GetFieldActionList("QUAVEVIA_RPTC_CELL", "RowRefOnChange").Add(action);
            }
            #endregion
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

        #region Object Subscriptions

        /// <summary>
        /// First-level dispatch on the row's type name. Rows of other types get no handler, and
        /// neither do fields that the per-type methods don't match. Subscribing the same field
        /// twice adds the handler twice, because C# events keep duplicate delegates, and each
        /// change would then run its actions twice.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "QUAVEVIA_RPTCHECK":
                    SubScribe_QUAVEVIA_RPTCHECK_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_PIECE":
                    SubScribe_QUAVEVIA_RPTC_PIECE_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_TABLE":
                    SubScribe_QUAVEVIA_RPTC_TABLE_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_CELL":
                    SubScribe_QUAVEVIA_RPTC_CELL_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field case for case. A type or field added there needs the same case
        /// here; otherwise the field's event keeps a reference to this object after unsubscription.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "QUAVEVIA_RPTCHECK":
                    UnSubScribe_QUAVEVIA_RPTCHECK_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_PIECE":
                    UnSubScribe_QUAVEVIA_RPTC_PIECE_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_TABLE":
                    UnSubScribe_QUAVEVIA_RPTC_TABLE_Field(row, field);
                    break;
                case "QUAVEVIA_RPTC_CELL":
                    UnSubScribe_QUAVEVIA_RPTC_CELL_Field(row, field);
                    break;
            }
        }

        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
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

        #region QUAVEVIA_RPTCHECK Events

        private void SubScribe_QUAVEVIA_RPTCHECK_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                // The explicit IFieldEvents cast throws InvalidCastException if the field does not
                // implement that interface.
                case "ReportRef":
                    ((IFieldEvents)field).OnChange += new FieldEvent(QUAVEVIA_RPTCHECK_ReportRef_OnChange);
                    break;
            }
        }

        private void UnSubScribe_QUAVEVIA_RPTCHECK_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                // Removing a newly built delegate works because two delegates compare equal when
                // they wrap the same method on the same instance. This therefore detaches the
                // handler that the matching subscribe case added.
                case "ReportRef":
                    ((IFieldEvents)field).OnChange -= new FieldEvent(QUAVEVIA_RPTCHECK_ReportRef_OnChange);
                    break;
            }
        }

        /// <summary>
        /// Runs the actions under the key in list order, calling Init with the manager and the
        /// changed field before each RunAction. One action instance serves every subscribed
        /// ReportRef field, so it must be pointed at the current field on each change.
        /// </summary>
        private void QUAVEVIA_RPTCHECK_ReportRef_OnChange(object sender, FieldArgs e)
        {
            // Changes raised while the document state is loading are ignored, so values filled in
            // during a load never trigger the actions.
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            // The key exists only if its action loaded during registration; when it is absent, the
            // change is silently ignored.
            if (this.actions_field.ContainsKey("QUAVEVIA_RPTCHECK_ReportRefOnChange"))
            {
                List<IBLLFieldAction> actions = this.actions_field["QUAVEVIA_RPTCHECK_ReportRefOnChange"];
                foreach (IBLLFieldAction action in actions)
                {
                    action.Init(this.Manager, e.Field);
                    action.RunAction();
                }
            }            
        }

        #endregion

        #region QUAVEVIA_RPTC_PIECE Events

        /// <summary>
        /// Only the PieceRef field of this row type gets a handler; every other field name falls
        /// through the switch unchanged.
        /// </summary>
        private void SubScribe_QUAVEVIA_RPTC_PIECE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "PieceRef":
                    ((IFieldEvents)field).OnChange += new FieldEvent(QUAVEVIA_RPTC_PIECE_PieceRef_OnChange);
                    break;
            }
        }

        private void UnSubScribe_QUAVEVIA_RPTC_PIECE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "PieceRef":
                    ((IFieldEvents)field).OnChange -= new FieldEvent(QUAVEVIA_RPTC_PIECE_PieceRef_OnChange);
                    break;
            }
        }

        /// <summary>
        /// Uses the same loading guard and the same Init-then-RunAction sequence as the ReportRef
        /// handler, reading the PieceRef key.
        /// </summary>
        private void QUAVEVIA_RPTC_PIECE_PieceRef_OnChange(object sender, FieldArgs e)
        {
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            if (this.actions_field.ContainsKey("QUAVEVIA_RPTC_PIECE_PieceRefOnChange"))
            {
                List<IBLLFieldAction> actions = this.actions_field["QUAVEVIA_RPTC_PIECE_PieceRefOnChange"];
                foreach (IBLLFieldAction action in actions)
                {
                    action.Init(this.Manager, e.Field);
                    action.RunAction();
                }
            }            
        }

        #endregion

        #region QUAVEVIA_RPTC_TABLE Events

        /// <summary>
        /// Only the TableRef field of this row type gets a handler.
        /// </summary>
        private void SubScribe_QUAVEVIA_RPTC_TABLE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "TableRef":
                    ((IFieldEvents)field).OnChange += new FieldEvent(QUAVEVIA_RPTC_TABLE_TableRef_OnChange);
                    break;
            }
        }

        private void UnSubScribe_QUAVEVIA_RPTC_TABLE_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "TableRef":
                    ((IFieldEvents)field).OnChange -= new FieldEvent(QUAVEVIA_RPTC_TABLE_TableRef_OnChange);
                    break;
            }
        }

        /// <summary>
        /// Uses the same loading guard and Init-then-RunAction sequence, reading the key that
        /// RegisterFieldBLLActions built from the table part name and "TableRefOnChange".
        /// </summary>
        private void QUAVEVIA_RPTC_TABLE_TableRef_OnChange(object sender, FieldArgs e)
        {
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            if (this.actions_field.ContainsKey("QUAVEVIA_RPTC_TABLE_TableRefOnChange"))
            {
                List<IBLLFieldAction> actions = this.actions_field["QUAVEVIA_RPTC_TABLE_TableRefOnChange"];
                foreach (IBLLFieldAction action in actions)
                {
                    action.Init(this.Manager, e.Field);
                    action.RunAction();
                }
            }            
        }

        #endregion

        #region QUAVEVIA_RPTC_CELL Events

        /// <summary>
        /// This row type watches two fields. Each field name gets its own handler and therefore
        /// reads its own action key.
        /// </summary>
        private void SubScribe_QUAVEVIA_RPTC_CELL_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "HeaderRef":
                    ((IFieldEvents)field).OnChange += new FieldEvent(QUAVEVIA_RPTC_CELL_HeaderRef_OnChange);
                    break;
                case "RowRef":
                    ((IFieldEvents)field).OnChange += new FieldEvent(QUAVEVIA_RPTC_CELL_RowRef_OnChange);
                    break;
            }
        }

        /// <summary>
        /// Both cases must stay in step with the subscribe method, so that each handler added there
        /// is removed here.
        /// </summary>
        private void UnSubScribe_QUAVEVIA_RPTC_CELL_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                case "HeaderRef":
                    ((IFieldEvents)field).OnChange -= new FieldEvent(QUAVEVIA_RPTC_CELL_HeaderRef_OnChange);
                    break;
                case "RowRef":
                    ((IFieldEvents)field).OnChange -= new FieldEvent(QUAVEVIA_RPTC_CELL_RowRef_OnChange);
                    break;
            }
        }

        /// <summary>
        /// Reads the HeaderRef key only. A cell row's RowRef changes go to the separate handler
        /// below.
        /// </summary>
        private void QUAVEVIA_RPTC_CELL_HeaderRef_OnChange(object sender, FieldArgs e)
        {
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            if (this.actions_field.ContainsKey("QUAVEVIA_RPTC_CELL_HeaderRefOnChange"))
            {
                List<IBLLFieldAction> actions = this.actions_field["QUAVEVIA_RPTC_CELL_HeaderRefOnChange"];
                foreach (IBLLFieldAction action in actions)
                {
                    action.Init(this.Manager, e.Field);
                    action.RunAction();
                }
            }            
        }

        /// <summary>
        /// Same guard and sequence as the HeaderRef handler, reading the RowRef key. Both handlers
        /// pass e.Field, so an action always receives the field that actually changed.
        /// </summary>
        private void QUAVEVIA_RPTC_CELL_RowRef_OnChange(object sender, FieldArgs e)
        {
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;

            if (this.actions_field.ContainsKey("QUAVEVIA_RPTC_CELL_RowRefOnChange"))
            {
                List<IBLLFieldAction> actions = this.actions_field["QUAVEVIA_RPTC_CELL_RowRefOnChange"];
                foreach (IBLLFieldAction action in actions)
                {
                    action.Init(this.Manager, e.Field);
                    action.RunAction();
                }
            }            
        }

        #endregion

        #region Document Events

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
