/*
 * Holds the schedule-type rows of a document and adds typed access on top of the shared
 * RowCollection base. Each constructor passes its arguments to a base overload and then registers
 * the collection with its document, at most once. NewRow(Guid) is the only path that creates rows:
 * it runs the template, virtual, document and read-only checks, builds the row, lets
 * OnBeforeNewRow cancel it, adds it and then raises the new-row events. During document loading
 * that path skips the read-only check and all events. The indexers and RowsQueryable cast base
 * results to STDScheduleTypeMain, and the indexers return null in a template collection.
 */
using System;
using System.Linq;
namespace BELLERIA.BLL.Objects.STDSheduleType {
            public class STDScheduleTypeMainCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {
                        /// <summary>
                        /// Guards registerRowCollection so the collection subscribes to its
                        /// document at most once, even if initialisation is reached again.
                        /// </summary>
                        private bool registered = false;
                        #region Constructors
                        /// <summary>
                        /// Every constructor calls initRowCollection after its base constructor, so
                        /// registration works with the document the base has stored.
                        /// </summary>
                        public STDScheduleTypeMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) {
                                    initRowCollection();
                        }

                        /// <summary>
                        /// The template flag goes to the base constructor; in a template collection
                        /// (isTemplate_), NewRow and every indexer return null.
                        /// </summary>
                        public STDScheduleTypeMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template) {
                                    initRowCollection();
                        }

                        public STDScheduleTypeMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) {
                                    initRowCollection();
                        }
                        #endregion

                        #region Init methods
                        /// <summary>
                        /// Initialisation currently consists only of document registration.
                        /// </summary>
                        private void initRowCollection() {
                                    registerRowCollection();
                        }

                        private void registerRowCollection() {
                                    // The flag is set even when the document is not a subscriber,
                                    // so a later call neither retries nor subscribes twice.
                                    if (registered) return;
                                    if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
                                                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
                                    }
                                    registered = true;
                        }

                        /// <summary>
                        /// The version number is a constant 1 for this collection type.
                        /// </summary>
                        public override int Version {
                                    get {
                                                return 1;
                                    }
                        }
                        #endregion

                        #region protected override string getTypeNameCaption()
                        protected override string getTypeNameCaption() {
                                    // The type caption is stored as a Base64 literal and decoded
                                    // on every call; nothing is cached.
                                    var TypeCaption_encoded = "0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDRgtC40L8=";
                                    return BELLERIA.Common.SystemUtils.StringFromBase64String(TypeCaption_encoded);
                        }
                        #endregion

                        #region public override bool Remove(BELLERIA.BLL.Document.IRow row) {
                        /// <summary>
                        /// Removal returns false without reaching the base for a virtual
                        /// collection, a missing document or a read-only document. Unlike NewRow,
                        /// there is no exemption for loading, so a read-only document blocks
                        /// removal even then.
                        /// </summary>
                        public override bool Remove(BELLERIA.BLL.Document.IRow row) {
                                    if (virtual_)
                                                return false;
                                    if ((document == null) || (document.ReadOnly))
                                                return false;
                                    if (row.IsNew) { };
                                    return base.Remove(row);
                        }
                        #endregion

                        #region IRowCollection.NewRow
                        /// <summary>
                        /// Explicit interface member forwards to the typed NewRow, so callers going
                        /// through IRowCollection get the same checks and can also receive null.
                        /// </summary>
                        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
                                    return NewRow();
                        }
                        #endregion

                        #region IRowCollection.NewRow(Guid rowID)
                        /// <summary>
                        /// Forwards to NewRow(Guid), letting interface callers supply their own row
                        /// ID with the same checks and the same null results.
                        /// </summary>
                        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID) {
                                    return NewRow(rowID);
                        }
                        #endregion

                        #region NewRow
                        /// <summary>
                        /// Only the template check is repeated here; the remaining checks happen in
                        /// NewRow(Guid), which receives a freshly generated Guid.
                        /// </summary>
                        public STDScheduleTypeMain NewRow() {
                                    if (isTemplate_)
                                                return null;
                                    return NewRow(Guid.NewGuid());
                        }
                        #endregion NewRow

                        #region NewRow(Guid rowID)
                        /// <summary>
                        /// Creates, adds and announces one row. Callers must handle null, which
                        /// comes back for a template or virtual collection, a missing document, a
                        /// read-only document outside loading, or a cancelled OnBeforeNewRow.
                        /// </summary>
                        public STDScheduleTypeMain NewRow(Guid rowID) {
                                    // All refusals happen before the row object is constructed, so
                                    // a rejected call leaves nothing to dispose.
                                    if (isTemplate_)
                                                return null;
                                    if (virtual_)
                                                return null;
                                    if (document == null)
                                                return null;
                                    // While loading, ReadOnly is ignored, so rows can still be
                                    // added to a read-only document.
                                    if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (base.Document.ReadOnly)) {
                                                return null;
                                    }
                                    // While loading, no events are raised at all: no
                                    // before-new-row check, so the add cannot be cancelled, and no
                                    // new-row notifications.
                                    bool SendEvents = true;
                                    if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                                                SendEvents = false;
                                    }
                                    // The row is built before the cancel check so OnBeforeNewRow
                                    // handlers receive the actual candidate row.
                                    var result = new STDScheduleTypeMain(this, ParentRow, rowID);
                                    if (SendEvents) {
                                                BELLERIA.BLL.Document.Events.RowCancelArgs rowCancelEventArgs = new BELLERIA.BLL.Document.Events.RowCancelArgs(result);
                                                Rise_OnBeforeNewRow(this, rowCancelEventArgs);
                                                if (rowCancelEventArgs.Cancel) {
                                                            // A cancelled add is reported as a warning carrying
                                                            // the handler's reason, and the row is disposed
                                                            // without ever being added.
                                                            Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rowCancelEventArgs.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                                                            result.Dispose();
                                                            result = null;
                                                            return null;
                                                }
                                    }
                                    // IsNew is set before Add, so the collection already sees the
                                    // row as new when it is inserted.
                                    result.IsNew = true;
                                    Add(result);
                                    if (document.DocumentStateMode != DocumentStateModeResult.loading) {
                                                try {
                                                } finally {
                                                }
                                    }
                                    if (SendEvents) {
                                                // The collection event is raised first and the row's
                                                // own event second; both come after Add, so handlers
                                                // find the row already in the collection.
                                                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(result));
                                                result.Rise_OnNewRow(result, new BELLERIA.BLL.Document.Events.RowArgs(result));
                                    }
                                    return result;
                        }
                        #endregion NewRow(Guid rowID)

                        #region Properties
                        /// <summary>
                        /// Every read builds a fresh row that is not added to the collection; it
                        /// receives ParentTreeRow where NewRow passes a row ID.
                        /// </summary>
                        public override BELLERIA.BLL.Document.IRow getTemplateRow {
                                    get {
                                                var tmp = new STDScheduleTypeMain(this, ParentRow, ParentTreeRow);
                                                return tmp;
                                    }
                        }

                        /// <summary>
                        /// Looks up by row ID and casts the base result; a null from the base
                        /// passes through the cast as null.
                        /// </summary>
                        public STDScheduleTypeMain this[Guid id] {
                                    get {
                                                if (isTemplate_)
                                                            return null;
                                                return (STDScheduleTypeMain)base[id];
                                    }
                        }

                        /// <summary>
                        /// Forwards the unfiltered flag to the base lookup unchanged.
                        /// </summary>
                        public STDScheduleTypeMain this[Guid id, bool unfiltered] {
                                    get {
                                                if (isTemplate_)
                                                            return null;
                                                return (STDScheduleTypeMain)base[id, unfiltered];
                                    }
                        }

                        /// <summary>
                        /// Looks up by position in the base collection; the template check comes
                        /// before any index handling.
                        /// </summary>
                        public STDScheduleTypeMain this[int index] {
                                    get {
                                                if (isTemplate_)
                                                            return null;
                                                return (STDScheduleTypeMain)base[index];
                                    }
                        }

                        /// <summary>
                        /// Positional lookup with the unfiltered flag forwarded to the base.
                        /// </summary>
                        public STDScheduleTypeMain this[int index, bool unfiltered] {
                                    get {
                                                if (isTemplate_)
                                                            return null;
                                                return (STDScheduleTypeMain)base[index, unfiltered];
                                    }
                        }

                        /// <summary>
                        /// Looks up by string key in the base and casts the result to the typed
                        /// row.
                        /// </summary>
                        public STDScheduleTypeMain this[string key] {
                                    get {
                                                if (isTemplate_)
                                                            return null;
                                                return (STDScheduleTypeMain)base[key];
                                    }
                        }


                        /// <summary>
                        /// The collection may hold any number of rows.
                        /// </summary>
                        public override bool AllowMultiRows {
                                    get {
                                                return true;
                                    }
                        }

                        /// <summary>
                        /// Rows in this collection may not have child rows.
                        /// </summary>
                        public override bool AllowChildRows {
                                    get {
                                                return false;
                                    }
                        }
                        #endregion Properties

                        #region protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
                        /// <summary>
                        /// Returns true unconditionally; no extra resources are released for these
                        /// rows.
                        /// </summary>
                        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row) {
                                    if (row.IsNew) { };
                                    return true;
                        }
                        #endregion protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)


                        #region RowsQueryable
                        public IQueryable<STDScheduleTypeMain> RowsQueryable {
                                    get {
                                                // The wrapper is built anew on each read; Cast is
                                                // deferred, so a row of another type throws
                                                // InvalidCastException only when the query is
                                                // enumerated.
                                                return this.Rows.Cast<STDScheduleTypeMain>()?.AsQueryable();
                                    }
                        }
                        #endregion RowsQueryable
            }
}
