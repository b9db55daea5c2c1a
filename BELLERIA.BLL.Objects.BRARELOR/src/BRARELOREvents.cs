/*
 * Holds the event handling for the BRARELOR document. Init stores the document manager and the
 * document, then runs one registration step for each of four action kinds: field, row, row
 * collection and document. Each kind has its own dictionary that maps a string key to a list of
 * actions. The Get...ActionList helpers return the list for a key, creating and storing an empty
 * one on first request. The SubScribe and UnSubScribe methods are the IObjectSubscriber entry
 * points, and field calls are routed first by row type name and then by field name; Dispose drops
 * both references, disposes the stored actions that implement IDisposable, and empties every list
 * and dictionary.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.BRARELOR
{
    /// <summary>
    /// Класс представляет обработчики событий документа
    /// </summary>
    public  class BRARELOREvents : IObjectSubscriber, IDisposable
    {

        /// <summary>
        /// Документ
        /// </summary>
        public BELLERIA.BLL.Document.IDocument Document = null;

        /// <summary>
        /// Менеджер документов
        /// </summary>
		public IDocumentManager Manager = null;

        #region Constructor / Destructor

        /// <summary>
        /// Drops the manager and document references first, then tears down the four action
        /// dictionaries in the same way. Afterwards the dictionaries are empty but still allocated,
        /// so a later Get...ActionList call starts from new empty lists, and a second Dispose finds
        /// nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            Document = null;
            Manager = null;

            if(actions_field != null)
            {
                foreach(KeyValuePair<String, List<IBLLFieldAction>> pair in actions_field)
                {
                    // Actions are disposed in list order, and only those that implement
                    // IDisposable; the others are just dropped when the list is cleared below.
                    for(int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLFieldAction list = pair.Value[i];
                        if (list is IDisposable)
                            ((IDisposable)list).Dispose();
                        list = null;
                    }

                    pair.Value.Clear();
                }

                // The dictionary is cleared only after the foreach ends, because changing a
                // Dictionary while enumerating it makes the enumerator throw
                // InvalidOperationException.
                actions_field.Clear();
            }
            // Same teardown as for field actions, applied to row actions keyed by part name plus
            // "_Row".
            if (actions_row != null)
            {
                foreach (KeyValuePair<String, List<IBLLRowAction>> pair in actions_row)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowAction list = pair.Value[i];
                        if (list is IDisposable)
                            ((IDisposable)list).Dispose();
                        list = null;
                    }

                    pair.Value.Clear();
                }

                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<String, List<IBLLRowCollectionAction>> pair in actions_rowcollection)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowCollectionAction list = pair.Value[i];
                        if (list is IDisposable)
                            ((IDisposable)list).Dispose();
                        list = null;
                    }

                    pair.Value.Clear();
                }

                actions_rowcollection.Clear();
            }
            // Same teardown for document actions, whose keys are bare event names.
            if (actions_document != null)
            {
                foreach (KeyValuePair<String, List<IBLLDocumentAction>> pair in actions_document)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLDocumentAction list = pair.Value[i];
                        if (list is IDisposable)
                            ((IDisposable)list).Dispose();
                        list = null;
                    }

                    pair.Value.Clear();
                }

                actions_document.Clear();
            }
        }

        /// <summary>
        /// Both references are assigned before the registrations run, so those steps can see
        /// Manager and Document. Calling Init again re-assigns the references and reruns the
        /// registrations against the existing dictionaries, which are not cleared here.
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
        #endregion

       
        #region BLL methods

        /// <summary>
        /// Field actions are keyed as part name, underscore, field name; for example part
        /// "BRARELOR_ITEM" and field "Qty" give "BRARELOR_ITEM_Qty".
        /// </summary>
        protected Dictionary<String, List<IBLLFieldAction>> actions_field = new Dictionary<String, List<IBLLFieldAction>>();
        /// <summary>
        /// Looks up the combined key and, on a miss, adds an empty list under that key and returns
        /// it, so the caller always gets a list whose additions stay in actions_field. The key is
        /// built with plain concatenation, so a null name counts as an empty string; for example,
        /// part "BRARELOR_NORM" and field "IsActive" give "BRARELOR_NORM_IsActive".
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {            
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> newlist = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, newlist);
                return newlist;
            }
        }

        /// <summary>
        /// Row actions for a part are stored under the part name plus "_Row"; for example,
        /// "BRARELOR_ITEM" becomes "BRARELOR_ITEM_Row".
        /// </summary>
        protected Dictionary<String, List<IBLLRowAction>> actions_row = new Dictionary<String, List<IBLLRowAction>>();
        /// <summary>
        /// Same find-or-create rule as the field helper: the first call for a part stores and
        /// returns a new empty list, and later calls return that same list.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> newlist = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Row-collection actions use the part name plus "_RowCollection", so "BRARELOR" becomes
        /// "BRARELOR_RowCollection". They live in their own dictionary, so these keys never mix
        /// with row or field keys.
        /// </summary>
        protected Dictionary<String, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<String, List<IBLLRowCollectionAction>>();

        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> newlist = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Document actions are keyed by the event name exactly as given, with no suffix added.
        /// </summary>
        protected Dictionary<String, List<IBLLDocumentAction>> actions_document = new Dictionary<String, List<IBLLDocumentAction>>();
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> newlist = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, newlist);
                return newlist;
            }
        }

        /// <summary>
        /// The four Register methods are called only from Init, after Manager and Document are set,
        /// and they add nothing here, so every dictionary starts empty.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            
        }
        private void RegisterRowBLLActions()
        {
            
        }
        private void RegisterRowCollectionBLLActions()
        {
            
        }
        private void RegisterDocumentBLLActions()
        {
			
        }

        #endregion


        #region Event r.n subscribes

        /// <summary>
        /// Routes by the row's type name to a per-type method, which then switches on the field
        /// name. The BRARELOR header matches through BRARELOR_Constants.BRARELOR_TypeName, whose
        /// value is "BRARELOR", and six other row type names have literal cases. A row of any other
        /// type matches no case, and the call does nothing; for example, a field on a
        /// "RALDEVIK_CONTROLS" row goes to SubScribe_RALDEVIK_CONTROLS_Field.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
				case "BRARELOR_ITEM":
					SubScribe_BRARELOR_ITEM_Field(row, field);
					break;
				case "BRARELOR_NORM":
					SubScribe_BRARELOR_NORM_Field(row, field);
					break;
				case BRARELOR_Constants.BRARELOR_TypeName:
					SubScribe_BRARELOR_Field(row, field);
					break;
				case "RALDEVIK_BLOCK":
					SubScribe_RALDEVIK_BLOCK_Field(row, field);
					break;
				case "RALDEVIK_CONTROLS":
					SubScribe_RALDEVIK_CONTROLS_Field(row, field);
					break;
				case "RALDEVIK_CONTROLS_LNK":
					SubScribe_RALDEVIK_CONTROLS_LNK_Field(row, field);
					break;
				case "IXRIFEN_RULE_CALCULATIONS":
					SubScribe_IXRIFEN_RULE_CALCULATIONS_Field(row, field);
					break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same seven type names, so each field is unsubscribed
        /// through the per-type method that matches the one it was subscribed through.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
				case "BRARELOR_ITEM":
					UnSubScribe_BRARELOR_ITEM_Field(row, field);
					break;
				case "BRARELOR_NORM":
					UnSubScribe_BRARELOR_NORM_Field(row, field);
					break;
				case BRARELOR_Constants.BRARELOR_TypeName:
					UnSubScribe_BRARELOR_Field(row, field);
					break;
				case "RALDEVIK_BLOCK":
					UnSubScribe_RALDEVIK_BLOCK_Field(row, field);
					break;
				case "RALDEVIK_CONTROLS":
					UnSubScribe_RALDEVIK_CONTROLS_Field(row, field);
					break;
				case "RALDEVIK_CONTROLS_LNK":
					UnSubScribe_RALDEVIK_CONTROLS_LNK_Field(row, field);
					break;
				case "IXRIFEN_RULE_CALCULATIONS":
					UnSubScribe_IXRIFEN_RULE_CALCULATIONS_Field(row, field);
					break;
            }
        }

        /// <summary>
        /// Row and row-collection subscriptions switch on the type name but have only a default
        /// branch, so no type name leads to any action.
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

		/// <summary>
		/// Each per-type field method switches on field.Name with only a default branch, so no
		/// field name triggers an action.
		/// </summary>
		private void SubScribe_BRARELOR_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_BRARELOR_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_BRARELOR_ITEM_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_BRARELOR_ITEM_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_BRARELOR_NORM_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_BRARELOR_NORM_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_RALDEVIK_BLOCK_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_RALDEVIK_BLOCK_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_RALDEVIK_CONTROLS_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_RALDEVIK_CONTROLS_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_RALDEVIK_CONTROLS_LNK_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_RALDEVIK_CONTROLS_LNK_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void SubScribe_IXRIFEN_RULE_CALCULATIONS_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		private void UnSubScribe_IXRIFEN_RULE_CALCULATIONS_Field(IRow row, IField field)
		{
            switch (field.Name)
            {
                default:
                    break;
            }
		}

		/// <summary>
		/// Document-level subscription and unsubscription take no action.
		/// </summary>
		public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
            
        }
        #endregion
    }
}
