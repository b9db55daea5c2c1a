/*
 * Receives subscription calls from a document for its fields, rows, row collections and the
 * document itself, and routes them by row TypeName and then field Name to per-type handlers.
 * Actions live in four string-keyed dictionaries that are built when the instance is constructed,
 * so the get-or-create helpers work even before Init. Init stores the manager and the document and
 * then runs the four registration methods. Dispose drops both references and disposes and clears
 * every stored action. The routing switches hold at most one case, for STDScheduleTypeMain rows,
 * and that type's field handler has no cases, so every subscribe and unsubscribe call currently
 * returns without changing any state.
 */
using System;
using System.Collections.Generic;
namespace BELLERIA.BLL.Objects.STDSheduleType {
            /// <summary>
            /// Subscriber for the schedule-type document. Actions are kept in four dictionaries
            /// keyed by part and field names. Init must run before any subscribe calls, because it
            /// sets Document and Manager and fills the action tables.
            /// </summary>
            public class STDSheduleTypeEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable {

                        #region IDisposable
                        /// <summary>
                        /// References are cleared first, then each action list is emptied. Actions
                        /// that implement IDisposable are disposed, and each dictionary is then
                        /// cleared, so the instance holds no actions after this. Calling it again
                        /// finds empty dictionaries and does nothing more.
                        /// </summary>
                        public void Dispose() {
                                    // Both references are dropped before the actions are released,
                                    // so an action's Dispose that reads Document or Manager
                                    // through this instance gets null. A later Init sets them
                                    // again, and because the dictionaries are cleared rather than
                                    // replaced, it can register into the same tables.
                                    this.Document = null;
                                    Manager = null;
                                    // The dictionaries are protected and writable, so a derived
                                    // class could set one to null; each block checks for that
                                    // before touching it.
                                    if (actions_field != null) {
                                                // The loop changes only the lists held as values and
                                                // never the dictionary, so the foreach enumeration
                                                // stays valid while each list is emptied.
                                                foreach (KeyValuePair<string, List<IBLLFieldAction>> kvp in actions_field) {
                                                            for (int i = 0; i < kvp.Value.Count; i++) {
                                                                        IBLLFieldAction fa = (IBLLFieldAction)kvp.Value[i];
                                                                        // An action that does not implement IDisposable is
                                                                        // not disposed; it is only dropped when its list is
                                                                        // cleared below.
                                                                        if (fa is IDisposable) (fa as IDisposable).Dispose();
                                                                        fa = null;
                                                            }
                                                            // GetFieldActionList hands out the stored list
                                                            // itself, so clearing it here also empties it for
                                                            // any caller that still holds that list.
                                                            kvp.Value.Clear();
                                                }
                                                // The dictionary is cleared only after the foreach
                                                // ends, because removing entries while enumerating
                                                // would throw InvalidOperationException.
                                                actions_field.Clear();
                                    }
                                    // Row actions are released in the same way: dispose where
                                    // possible, clear each list, then clear the dictionary.
                                    if (actions_row != null) {
                                                foreach (KeyValuePair<string, List<IBLLRowAction>> kvp in actions_row) {
                                                            for (int i = 0; i < kvp.Value.Count; i++) {
                                                                        IBLLRowAction ra = (IBLLRowAction)kvp.Value[i];
                                                                        if (ra is IDisposable) (ra as IDisposable).Dispose();
                                                                        ra = null;
                                                            }
                                                            kvp.Value.Clear();
                                                }
                                                actions_row.Clear();
                                    }
                                    // Row collection actions follow the same pattern.
                                    if (actions_rowcollection != null) {
                                                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> kvp in actions_rowcollection) {
                                                            for (int i = 0; i < kvp.Value.Count; i++) {
                                                                        IBLLRowCollectionAction rca = (IBLLRowCollectionAction)kvp.Value[i];
                                                                        if (rca is IDisposable) (rca as IDisposable).Dispose();
                                                                        rca = null;
                                                            }
                                                            kvp.Value.Clear();
                                                }
                                                actions_rowcollection.Clear();
                                    }
                                    // Document actions follow the same pattern. Their keys are
                                    // plain event names rather than part-based keys.
                                    if (actions_document != null) {
                                                foreach (KeyValuePair<string, List<IBLLDocumentAction>> kvp in actions_document) {
                                                            for (int i = 0; i < kvp.Value.Count; i++) {
                                                                        IBLLDocumentAction da = (IBLLDocumentAction)kvp.Value[i];
                                                                        if (da is IDisposable) (da as IDisposable).Dispose();
                                                                        da = null;
                                                            }
                                                            kvp.Value.Clear();
                                                }
                                                actions_document.Clear();
                                    }
                        }
                        #endregion

                        #region init
                        /// <summary>
                        /// Order matters only in that Manager and Document are set before the
                        /// Register methods run, so those methods can use them.
                        /// </summary>
                        public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document) {
                                    Manager = manager;
                                    this.Document = document;
                                    // The four registration steps are independent of each other;
                                    // each one touches only its own dictionary through its own
                                    // get-or-create helper.
                                    RegisterFieldBLLActions();
                                    RegisterRowBLLActions();
                                    RegisterRowCollectionBLLActions();
                                    RegisterDocumentBLLActions();
                        }
                        #endregion

                        #region private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname) {
                        /// <summary>
                        /// Gets or creates the list for key "part_field", for example part
                        /// "STDScheduleTypeMain" and field "ScheduleTypeName" give
                        /// "STDScheduleTypeMain_ScheduleTypeName". A missing key is never an error:
                        /// an empty list is created, stored and returned, so the caller can add to
                        /// it directly.
                        /// </summary>
                        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname) {
                                    // The key joins part and field with "_", so different pairs
                                    // can produce the same string. For example, part "A_B" with
                                    // field "C" and part "A" with field "B_C" both give "A_B_C"
                                    // and share one list. The default string comparer is ordinal
                                    // and case-sensitive, so "Name" and "name" are separate keys.
                                    if (actions_field.ContainsKey(partname + "_" + fieldname)) {
                                                return actions_field[partname + "_" + fieldname];
                                    } else {
                                                var result = new List<IBLLFieldAction>();
                                                // Add is reached only after ContainsKey returned
                                                // false, so it cannot throw for a duplicate key
                                                // here. A null part or field name still yields a
                                                // usable key, because concatenating null gives an
                                                // empty string.
                                                actions_field.Add(partname + "_" + fieldname, result);
                                                return result;
                                    }
                        }
                        #endregion

                        #region private List<IBLLRowAction> GetRowActionList(string partname) {
                        /// <summary>
                        /// Same get-or-create pattern with key part + "_Row", for example
                        /// "STDScheduleTypeMain_Row".
                        /// </summary>
                        private List<IBLLRowAction> GetRowActionList(string partname) {
                                    // A field named "Row" on the same part would build the same
                                    // "part_Row" string, but it is stored in actions_field, so it
                                    // never clashes with this key in actions_row.
                                    if (actions_row.ContainsKey(partname + "_Row")) {
                                                return actions_row[partname + "_Row"];
                                    } else {
                                                var result = new List<IBLLRowAction>();
                                                actions_row.Add(partname + "_Row", result);
                                                return result;
                                    }
                        }

                        #endregion
                        #region private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname) {

                        /// <summary>
                        /// Same get-or-create pattern with key part + "_RowCollection".
                        /// </summary>
                        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname) {
                                    // Keys end in "_RowCollection", so part "STDScheduleTypeMain"
                                    // maps to "STDScheduleTypeMain_RowCollection".
                                    if (actions_rowcollection.ContainsKey(partname + "_RowCollection")) {
                                                return actions_rowcollection[partname + "_RowCollection"];
                                    } else {
                                                var result = new List<IBLLRowCollectionAction>();
                                                actions_rowcollection.Add(partname + "_RowCollection", result);
                                                return result;
                                    }
                        }
                        #endregion

                        #region private List<IBLLDocumentAction> GetDocumentActionList(string docevent) {
                        /// <summary>
                        /// Document actions are keyed by the event name alone, with no suffix.
                        /// </summary>
                        private List<IBLLDocumentAction> GetDocumentActionList(string docevent) {
                                    // The event name is used unchanged as the key. Passing null
                                    // throws ArgumentNullException from ContainsKey, unlike the
                                    // other helpers, which always build a non-null key by
                                    // concatenation.
                                    if (actions_document.ContainsKey(docevent)) {
                                                return actions_document[docevent];
                                    } else {
                                                var result = new List<IBLLDocumentAction>();
                                                actions_document.Add(docevent, result);
                                                return result;
                                    }
                        }
                        #endregion

                        #region private void RegisterFieldBLLActions() {
                        /// <summary>
                        /// Registration point for field actions. Nothing is registered yet, so
                        /// actions_field stays empty after Init.
                        /// </summary>
                        private void RegisterFieldBLLActions() {
                                    // The local action is never assigned or added to a list, so
                                    // this method makes no call to GetFieldActionList and leaves
                                    // actions_field as it was.
                                    IBLLFieldAction action = null;
                        }
                        #endregion

                        #region private void RegisterRowBLLActions() {
                        private void RegisterRowBLLActions() {
                                    // As with field actions, nothing is added here, so actions_row
                                    // stays empty after Init.
                                    IBLLRowAction action = null;
                        }
                        #endregion

                        #region private void RegisterRowCollectionBLLActions() {
                        private void RegisterRowCollectionBLLActions() {
                                    // Nothing is added here, so actions_rowcollection stays empty
                                    // after Init.
                                    IBLLRowCollectionAction action = null;
                        }
                        #endregion

                        #region private void RegisterDocumentBLLActions() {
                        private void RegisterDocumentBLLActions() {
                                    // Nothing is added here, so actions_document stays empty after
                                    // Init.
                                    IBLLDocumentAction action = null;
                        }
                        #endregion

                        #region SubScribe_Field
                        /// <summary>
                        /// Dispatch is by row TypeName. Only "STDScheduleTypeMain" is routed, and
                        /// other row types are ignored without error.
                        /// </summary>
                        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
                                    // The row must be non-null, because TypeName is read before
                                    // any case is tested. A null TypeName matches no case and
                                    // falls through without an exception. The comparison is exact
                                    // and case-sensitive.
                                    switch (row.TypeName) {
                                                case "STDScheduleTypeMain":
                                                            SubScribe_STDScheduleTypeMain_Field(row, field);
                                                            break;
                                    }
                        }
                        #endregion

                        #region UnSubScribe_Field
                        /// <summary>
                        /// Unsubscribing uses the same TypeName routing as SubScribe_Field, so a
                        /// field is always sent to the unsubscribe handler that matches the handler
                        /// it was subscribed through.
                        /// </summary>
                        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
                                    switch (row.TypeName) {
                                                case "STDScheduleTypeMain":
                                                            UnSubScribe_STDScheduleTypeMain_Field(row, field);
                                                            break;
                                    }
                        }
                        #endregion

                        #region SubScribe_Row
                        /// <summary>
                        /// No row, collection or document type is handled yet. These calls,
                        /// including the collection's SubScribe_RowCollection during construction,
                        /// currently have no effect.
                        /// </summary>
                        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row) {
                                    // Although the switch has no cases, row.TypeName is still
                                    // evaluated, so passing a null row throws
                                    // NullReferenceException instead of being ignored.
                                    switch (row.TypeName) {
                                    }
                        }
                        #endregion

                        #region UnSubScribe_Row
                        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row) {
                                    // The same holds here: a null row throws, and any non-null row
                                    // returns without effect.
                                    switch (row.TypeName) {
                                    }
                        }
                        #endregion

                        #region SubScribe_RowCollection
                        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
                                    // rowCollection.TypeName is read, so a null collection throws.
                                    // A collection that registers itself on construction therefore
                                    // causes only this property read.
                                    switch (rowCollection.TypeName) {
                                    }
                        }
                        #endregion

                        #region UnSubScribe_RowCollection
                        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
                                    // This mirrors SubScribe_RowCollection: it reads TypeName and
                                    // then returns.
                                    switch (rowCollection.TypeName) {
                                    }
                        }
                        #endregion


                        #region STDSheduleTypeMain

                        #region STDScheduleTypeMain Field Actions
                        /// <summary>
                        /// Switches on field.Name with no cases yet, so no field currently gets an
                        /// action attached.
                        /// </summary>
                        private void SubScribe_STDScheduleTypeMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
                                    // field.Name is read, so a null field throws here, after
                                    // SubScribe_Field has already accepted the row.
                                    switch (field.Name) {
                                    }
                        }
                        #endregion STDScheduleTypeMain Field Actions

                        #region STDScheduleTypeMain Field UnSubScribe_Fields
                        /// <summary>
                        /// This mirrors the subscribe handler and has the same null behaviour for
                        /// field.
                        /// </summary>
                        private void UnSubScribe_STDScheduleTypeMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
                                    switch (field.Name) {
                                    }
                        }
                        #endregion STDScheduleTypeMain Field UnSubScribe_Fields

                        #endregion STDSheduleTypeMain



                        #region SubScribe_Document
                        /// <summary>
                        /// The argument is neither stored nor read. The Document field changes only
                        /// through Init, Dispose or direct assignment, not through this call.
                        /// </summary>
                        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document) {
                        }
                        #endregion

                        #region UnSubScribe_Document
                        /// <summary>
                        /// The body is empty, so unsubscribing a document does not clear the
                        /// Document field and does not release any actions; only Dispose does that.
                        /// </summary>
                        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document) {
                        }
                        #endregion


                        /// <summary>
                        /// Public fields set by Init and nulled by Dispose; they are null before
                        /// Init and after Dispose.
                        /// </summary>
                        public BELLERIA.BLL.Document.IDocument Document = null;
                        /// <summary>
                        /// Both fields are public and writable, so outside code can replace them
                        /// between Init and Dispose without going through Init.
                        /// </summary>
                        public IDocumentManager Manager = null;
                        /// <summary>
                        /// The dictionary is created here rather than in Init, so the helpers and
                        /// Dispose never see a missing table unless a derived class replaces it.
                        /// Keys take the form part_field.
                        /// </summary>
                        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
                        /// <summary>
                        /// Keys take the form part_Row.
                        /// </summary>
                        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
                        /// <summary>
                        /// Keys take the form part_RowCollection.
                        /// </summary>
                        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
                        /// <summary>
                        /// Keys are bare document event names.
                        /// </summary>
                        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();
            }
}
