/*
 * Keeps per-document business actions in four string-keyed maps (field, row, row collection,
 * document) and routes subscribe calls by row type name and field name. Init stores the manager
 * and document and then runs the four register methods, and of these only the document one adds
 * anything: a status-check action loaded by name and filed under the before-status-change key.
 * SubScribe_Document attaches the handler that, on each status change outside loading, initialises
 * and runs every action under that key and combines their cancel flags into the event. The
 * per-part field handlers switch on field.Name but have no cases, so no field is wired to
 * anything. Dispose drops the manager and document links and releases and empties every action
 * list.
 */
namespace BELLERIA.BLL.Objects.RALDEVIK
{
    using System;
    using System.Collections.Generic;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Document;
	
	/// <summary>
	/// Per-document event hub: it keeps named action lists and runs the document actions before a
	/// status change.
	/// </summary>
	public class RALDEVIKEvents : IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Passed to every document action in document_OnBeforeStatusChange; it is public, so code
		/// outside Init can set or replace it.
		/// </summary>
		public IDocumentManager Manager = null;

        /// <summary>
        /// Keys are part and field joined by an underscore, built by GetFieldActionList; each list
        /// keeps its actions in the order they were added.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        /// <summary>
        /// Keyed by part name plus "_Row", the form GetRowActionList builds.
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        /// <summary>
        /// Keyed by part name plus "_RowCollection", the form GetRowCollectionActionList builds.
        /// </summary>
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        /// <summary>
        /// Keyed by the event name as given, with no suffix; document_OnBeforeStatusChange reads
        /// only the "documentOnBeforeStatusChange" entry.
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Drops the document and manager links first, then disposes every action that implements
        /// IDisposable and empties all four action maps.
        /// </summary>
        public void Dispose()
        {
            this.Document = null;
            this.Manager = null;
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> pair in actions_field)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLFieldAction act = pair.Value[i];
                        // Actions without IDisposable are only dropped with their list, and an
                        // action object placed under two keys would have Dispose called once for
                        // each key.
                        if (act is IDisposable) ((act as IDisposable)).Dispose();
                        act = null;
                    }
                    // Each list is emptied before the map, so any code still holding a reference
                    // to one of these lists sees it empty as well.
                    pair.Value.Clear();
                }
                // The map is cleared only after its foreach has ended, because changing a
                // Dictionary while it is being enumerated throws InvalidOperationException.
                actions_field.Clear();
            }
            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> pair in actions_row)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowAction act = pair.Value[i];
                        if (act is IDisposable) ((act as IDisposable)).Dispose();
                        act = null;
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
                        IBLLRowCollectionAction act = pair.Value[i];
                        if (act is IDisposable) ((act as IDisposable)).Dispose();
                        act = null;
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
                        IBLLDocumentAction act = pair.Value[i];
                        if (act is IDisposable) ((act as IDisposable)).Dispose();
                        act = null;
                    }
                    pair.Value.Clear();
                }
                actions_document.Clear();
            }
        }

		public BELLERIA.BLL.Document.IDocument Document = null;

        /// <summary>
        /// Manager and Document must be set before the Register calls, because the actions they
        /// register read them later through Init.
        /// </summary>
        public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
        {
            this.Manager = manager;
            this.Document = document;

            // Calling Init a second time finds the existing document list and appends another
            // status-check action to it, so that check would then run twice per status change.
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
		}

        /// <summary>
        /// Lists are created on first use; field keys join part and field with an underscore, for
        /// example "RALDEVIK_DATA_JSONRules".
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is built again on each of the three lines, and concatenation turns a null
            // part name into an empty string, so (null, "X") and ("", "X") both map to "_X".
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> acts = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, acts);
                return acts;
            }
        }

        /// <summary>
        /// For part "RALDEVIK_INFO" the key is "RALDEVIK_INFO_Row"; a missing key gets a new empty
        /// list that is stored and returned, so later calls add to the same list.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> acts = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", acts);
                return acts;
            }
        }

        /// <summary>
        /// For part "RALDEVIK_SCAN" the key is "RALDEVIK_SCAN_RowCollection", created empty on
        /// first request like the other lists.
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> acts = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", acts);
                return acts;
            }
        }

        /// <summary>
        /// The event name is used as the key unchanged; a null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> acts = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, acts);
                return acts;
            }
        }

        /// <summary>
        /// Only declares a local and adds nothing, so actions_field stays empty after Init.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
			IBLLFieldAction act = null;
        }

        /// <summary>
        /// Adds nothing, so actions_row stays empty after Init.
        /// </summary>
        private void RegisterRowBLLActions()
        {
			IBLLRowAction act = null;
        }

        /// <summary>
        /// Adds nothing, so actions_rowcollection stays empty after Init.
        /// </summary>
        private void RegisterRowCollectionBLLActions()
        {
			IBLLRowCollectionAction act = null;
        }

        private void RegisterDocumentBLLActions()
        {
			// The explicit cast below throws InvalidCastException if the loaded object is not an
			// IBLLDocumentAction; only a null result is skipped quietly.
			IBLLDocumentAction act = null;

            // The status check is loaded by name at run time; when it cannot be loaded, nothing is
            // registered and status changes go through without a check.
            act = (IBLLDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.Report.StatusCheck", "StatusCheckAction");
            if (act != null)
            {
			    // The key must match the name that document_OnBeforeStatusChange looks up, or the
			    // action is never run.
			    GetDocumentActionList("documentOnBeforeStatusChange").Add(act);
            }

        }

		//SUBSCRIBE HANDLERS----------------------------------------------------------------
        public void SubScribe_Field(IRow row, IField field)
        {
			//events for collections will be subscribed in IRowCollection
            switch (row.TypeName)
            {
                // Matching on row.TypeName is ordinal and case-sensitive, so "RALDEVIK_Approver"
                // must match exactly, and any type name not listed falls through with no call.
                case "RALDEVIK_INFO":
                    this.SubScribe_RALDEVIK_INFO_Field(row, field);
                    break;
                case "RALDEVIK_DATA":
                    this.SubScribe_RALDEVIK_DATA_Field(row, field);
                    break;
                case "RALDEVIK_Approver":
                    this.SubScribe_RALDEVIK_Approver_Field(row, field);
                    break;
                case "RALDEVIK_COMMENTS":
                    this.SubScribe_RALDEVIK_COMMENTS_Field(row, field);
                    break;
                case "RALDEVIK_LINKED":
                    this.SubScribe_RALDEVIK_LINKED_Field(row, field);
                    break;
                case "RALDEVIK_COLORS":
                    this.SubScribe_RALDEVIK_COLORS_Field(row, field);
                    break;
                case "RALDEVIK_SCAN":
                    this.SubScribe_RALDEVIK_SCAN_Field(row, field);
                    break;
                case "RALDEVIK_MLOG":
                    this.SubScribe_RALDEVIK_MLOG_Field(row, field);
                    break;
            }
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                // The cases mirror SubScribe_Field so that each part's unsubscribe handler pairs
                // with its subscribe handler.
                case "RALDEVIK_INFO":
                    this.UnSubScribe_RALDEVIK_INFO_Field(row, field);
                    break;
                case "RALDEVIK_DATA":
                    this.UnSubScribe_RALDEVIK_DATA_Field(row, field);
                    break;
                case "RALDEVIK_Approver":
                    this.UnSubScribe_RALDEVIK_Approver_Field(row, field);
                    break;
                case "RALDEVIK_COMMENTS":
                    this.UnSubScribe_RALDEVIK_COMMENTS_Field(row, field);
                    break;
                case "RALDEVIK_LINKED":
                    this.UnSubScribe_RALDEVIK_LINKED_Field(row, field);
                    break;
                case "RALDEVIK_COLORS":
                    this.UnSubScribe_RALDEVIK_COLORS_Field(row, field);
                    break;
                case "RALDEVIK_SCAN":
                    this.UnSubScribe_RALDEVIK_SCAN_Field(row, field);
                    break;
                case "RALDEVIK_MLOG":
                    this.UnSubScribe_RALDEVIK_MLOG_Field(row, field);
                    break;
            }
        }

        public void SubScribe_Row(IRow row)
        {
            // The switch has no cases, so this call does nothing for any row type.
            switch (row.TypeName)
            {

            }
        }

        public void UnSubScribe_Row(IRow row)
        {
            // No cases, so no row type is unsubscribed from anything.
            switch (row.TypeName)
            {

            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // No cases, so row collections of any type get no subscriptions here.
            switch (rowCollection.TypeName)
            {

            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            // No cases, so this call does nothing for any row collection.
            switch (rowCollection.TypeName)
            {

            }
        }
        //----------------------------------------------------------------------------------
		#region Subscribe handlers for part:RALDEVIK_INFO

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_INFO_Field(IRow row, IField field)
        {
            // field.Name would select a per-field subscription, but with no cases no field of this
            // part is subscribed.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_INFO_Field(IRow row, IField field)
        {
            // No cases, so no field of this part is unsubscribed.
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_DATA

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_DATA_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_DATA_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_Approver

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_Approver_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_Approver_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_COMMENTS

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_COMMENTS_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_COMMENTS_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_LINKED

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_LINKED_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_LINKED_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_COLORS

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_COLORS_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_COLORS_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_SCAN

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_SCAN_Field(IRow row, IField field)
        {
            // No cases, so fields of this part get no subscriptions.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_SCAN_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		#region Subscribe handlers for part:RALDEVIK_MLOG

        //SUBSCRIBE HANDLERS----------------------------------------------------------------
        private void SubScribe_RALDEVIK_MLOG_Field(IRow row, IField field)
        {
            // Like the other parts, no field name matches a case here.
            switch (field.Name)
            {

            }
        }

        private void UnSubScribe_RALDEVIK_MLOG_Field(IRow row, IField field)
        {
            switch (field.Name)
            {

            }
        }
		#endregion
        
		//SUBSCRIBE HANDLERS----------------------------------------------------------------
		public void SubScribe_Document(IDocument document)
        {
			// Only the before-status-change event is wired; UnSubScribe_Document leaves this
			// handler attached.
			document.OnBeforeStatusChange += new DocumentStatusCancelEvent(this.document_OnBeforeStatusChange);
        }

        public void UnSubScribe_Document(IDocument document)
        {

        }

		/// <summary>
		/// The loading check reads the Document set in Init, while the actions are given e.Document
		/// and e.Status from the event; sender is not used.
		/// </summary>
		private void document_OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
        {
      		// Status checks are skipped entirely while the document loads, so any status change is
      		// allowed there.
      		if (this.Document.DocumentStateMode == DocumentStateModeResult.loading) return;
			// When no action was registered the key is absent, so e.Cancel keeps whatever value
			// the caller set.
			if (actions_document.ContainsKey("documentOnBeforeStatusChange"))
            {
				List<IBLLDocumentAction> acts = actions_document["documentOnBeforeStatusChange"];

                // Actions run in the order they were added; for example, with e.Cancel false, a
                // first action reporting CancelEvent true sets it to true, and a second reporting
                // false leaves it true.
                foreach (IBLLDocumentAction act in acts)
                {
                    // Each action is initialised again with the document and target status before
                    // every run, so one action instance can serve repeated status changes.
                    act.Init(this.Manager, e.Document, e.Status);
                    // CancelEvent is read only after RunAction, so each action's decision comes
                    // from the run that has just finished.
                    act.RunAction();
                    // The OR keeps any earlier veto: once an action cancels, later actions still
                    // run but cannot undo the cancel.
                    e.Cancel = e.Cancel || act.CancelEvent;
                }
            }
        }
		//SUBSCRIBE HANDLERS----------------------------------------------------------------
	}
}
