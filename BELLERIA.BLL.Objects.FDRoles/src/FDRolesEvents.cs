/*
 * Serves as the object subscriber for the FDRoles document. Init stores the manager and document,
 * then runs four registration steps, one per action kind. Each action kind has its own table of
 * action lists, and the Get...ActionList helpers create those lists on demand under string keys.
 * The public Subscribe and UnSubscribe methods route rows by TypeName, and then fields by Name, to
 * per-row-type handlers. Dispose drops both references and empties every table, disposing each
 * stored action that implements IDisposable.
 */
using BELLERIA.BLL.Document;
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public class FDRolesEvents: IObjectSubscriber, IDisposable
    {
		/// <summary>
		/// Set by Init and reset to null by Dispose, so these are only meaningful between the two
		/// calls.
		/// </summary>
		public IDocument Document = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// The four tables map a key to the actions registered under it; keys differ per table:
        /// field keys are part and field joined by an underscore, row keys end in "_Row",
        /// row-collection keys end in "_RowCollection", and document keys are the event name as
        /// given.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// Runs the same steps for each of the four tables, so a new action kind needs its own
        /// block here. A second call finds every table empty and only reassigns the null
        /// references.
        /// </summary>
        public void Dispose()
        {
            this.Document = null;
            this.Manager = null;

            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> actionlistpart in actions_field)
                {
                    for (int i = 0; i < actionlistpart.Value.Count; i++)
                    {
                        IBLLFieldAction action = actionlistpart.Value[i];
                        // Only actions that implement IDisposable get disposed; any other action
                        // is simply dropped when its list is cleared.
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();

                        action = null;
                    }

                    // Clearing the list inside the foreach is allowed because it changes a value,
                    // not the dictionary. The dictionary itself is cleared only after the loop,
                    // since changing it during enumeration would throw.
                    actionlistpart.Value.Clear();
                }

                actions_field.Clear();
            }

            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> actionlistpart in actions_row)
                {
                    for (int i = 0; i < actionlistpart.Value.Count; i++)
                    {
                        IBLLRowAction action = actionlistpart.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();

                        action = null;
                    }

                    actionlistpart.Value.Clear();
                }

                actions_row.Clear();
            }

            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> actionlistpart in actions_rowcollection)
                {
                    for (int i = 0; i < actionlistpart.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = actionlistpart.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();

                        action = null;
                    }

                    actionlistpart.Value.Clear();
                }

                actions_rowcollection.Clear();
            }

            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> actionlistpart in actions_document)
                {
                    for (int i = 0; i < actionlistpart.Value.Count; i++)
                    {
                        IBLLDocumentAction action = actionlistpart.Value[i];
                        if (action is IDisposable)
                            (action as IDisposable).Dispose();

                        action = null;
                    }

                    actionlistpart.Value.Clear();
                }

                actions_document.Clear();
            }
        }


        /// <summary>
        /// References are assigned before registration so the registration steps can reach Manager
        /// and Document. The steps then run in a fixed order: field, row, row collection, document.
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
		/// Get-or-create. For example, partname "FDRoleMembers" and fieldname "TheUser" give the
		/// key "FDRoleMembers_TheUser". The first call adds an empty list, and later calls return
		/// that same instance, so callers register by appending to the returned list. Because the
		/// key is a plain concatenation, pairs whose joined text matches, such as "A_B"+"C" and
		/// "A"+"B_C", share one list.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if(actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
               List<IBLLFieldAction> actionlist = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actionlist);
                return actionlist;
            }
        }

        /// <summary>
        /// For example, "FDRoleJournals" gives the key "FDRoleJournals_Row". Row keys live in their
        /// own table, so they never collide with a field key that happens to end in "_Row".
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> actionlist = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", actionlist);
                return actionlist;
            }
        }

        /// <summary>
        /// Same get-or-create pattern with the "_RowCollection" suffix; "FDRoleDocuments" maps to
        /// "FDRoleDocuments_RowCollection".
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> actionlist = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", actionlist);
                return actionlist;
            }
        }

        /// <summary>
        /// The event name is used unchanged as the key, so two spellings of one event get separate
        /// lists.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> actionlist = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, actionlist);
                return actionlist;
            }
        }

		/// <summary>
		/// Called only from Init; each registration method fills its table through the matching
		/// Get...ActionList helper.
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


		/// <summary>
		/// Matching on row.TypeName is exact and case-sensitive; a type name not listed falls
		/// through the switch and nothing happens. A null row throws NullReferenceException when
		/// TypeName is read.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
				case "FDRolesActivity":
					SubScribe_FDRolesActivity_Field(row, field);
					break;
				case "FDRoleMembers":
					SubScribe_FDRoleMembers_Field(row, field);
					break;
				case "FDRoleDocuments":
					SubScribe_FDRoleDocuments_Field(row, field);
					break;
				case "FDRolesDocumentState":
					SubScribe_FDRolesDocumentState_Field(row, field);
					break;
				case "FDRolesWorkPlace":
					SubScribe_FDRolesWorkPlace_Field(row, field);
					break;
				case "FDRolesWorkPlaceActivity":
					SubScribe_FDRolesWorkPlaceActivity_Field(row, field);
					break;
				case "FDRoleJournals":
					SubScribe_FDRoleJournals_Field(row, field);
					break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field case for case, so a row type added to one switch needs the same
        /// case here for its subscriptions to be undone.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
				case "FDRolesActivity":
					UnSubScribe_FDRolesActivity_Field(row, field);
					break;
				case "FDRoleMembers":
					UnSubScribe_FDRoleMembers_Field(row, field);
					break;
				case "FDRoleDocuments":
					UnSubScribe_FDRoleDocuments_Field(row, field);
					break;
				case "FDRolesDocumentState":
					UnSubScribe_FDRolesDocumentState_Field(row, field);
					break;
				case "FDRolesWorkPlace":
					UnSubScribe_FDRolesWorkPlace_Field(row, field);
					break;
				case "FDRolesWorkPlaceActivity":
					UnSubScribe_FDRolesWorkPlaceActivity_Field(row, field);
					break;
				case "FDRoleJournals":
					UnSubScribe_FDRoleJournals_Field(row, field);
					break;
            }
        }

        /// <summary>
        /// The switch has no cases, so any row passed in leaves subscriptions unchanged; row-level
        /// handlers would be added as cases keyed by TypeName.
        /// </summary>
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
		
		/// <summary>
		/// Routes on the collection's TypeName, separately from row routing, so a collection and
		/// its rows can be handled differently.
		/// </summary>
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


		/// <summary>
		/// Each per-row-type handler branches on field.Name; its UnSubscribe counterpart below
		/// receives the same row and field from the public dispatcher.
		/// </summary>
		private void SubScribe_FDRolesActivity_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRolesActivity_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRoleMembers_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRoleMembers_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRoleDocuments_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRoleDocuments_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRolesDocumentState_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRolesDocumentState_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRolesWorkPlace_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRolesWorkPlace_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRolesWorkPlaceActivity_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRolesWorkPlaceActivity_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


		private void SubScribe_FDRoleJournals_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        private void UnSubScribe_FDRoleJournals_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }


        /// <summary>
        /// These act on the document passed as a parameter, which need not be the Document stored
        /// by Init.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
        }
    }
}
