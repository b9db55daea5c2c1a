/*
 * Keeps one document's business-logic action registries and routes subscribe and unsubscribe calls
 * by row, field and row-collection type name. Init stores the manager and document, then runs the
 * four Register methods, which reach the field, row, row-collection and document dictionaries
 * through get-or-create helpers. SubScribe_Field and UnSubScribe_Field switch on the row's type
 * name and forward to a per-part method that switches on field.Name. Dispose drops the document
 * and manager references, disposes every registered action that is IDisposable, and empties all
 * four registries. Document and Manager are null until Init runs and again after Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using System.Xml.XPath;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.BLL.Objects.FDWorkPlace.Resources;
using System.Resources;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
	/// <summary>
	/// Field, row and row-collection routing uses the same twelve part type names as
	/// Document_Constants; the row-collection paths know only WorkPlace2_2 and WP2_2Implementation.
	/// </summary>
	public class FDWorkPlaceEvents : BELLERIA.BLL.Document.IObjectSubscriber, System.IDisposable
	{

		/// <summary>
		/// Releases the references first, then applies one pattern to each of the four registries:
		/// for every key, dispose each action that implements IDisposable, clear its list, and
		/// after the loop clear the dictionary.
		/// </summary>
		public void Dispose()
		{
			// Both fields start as null, so clearing them returns the object to its state before
			// Init; a later Init can bind them again.
			Document = null;
			this.Manager = null;

			// The dictionaries are protected, so a derived class can set one to null; this check
			// then skips that registry instead of throwing.
			if (actions_field != null)
			{
				// Only the value lists are cleared during the foreach, so the dictionary being
				// enumerated is not modified inside the loop.
				foreach (var item in actions_field)
				{
					for (int i=0;i<item.Value.Count;i++)
					{
						var action = item.Value[i];
						// Actions that do not implement IDisposable are dropped when their list is
						// cleared.
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				// The same dictionary instance stays in place, empty, so a later Init fills it
				// again.
				actions_field.Clear();
			}


			// Row actions get the same dispose-and-clear treatment; their keys are "<part>_Row".
			if (actions_row != null)
			{
				foreach (var item in actions_row)
				{
					for (int i=0;i<item.Value.Count;i++)
					{
						var action = item.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_row.Clear();
			}


			// Row-collection actions, keyed "<part>_RowCollection".
			if (actions_rowcollection != null)
			{
				foreach (var item in actions_rowcollection)
				{
					for (int i=0;i<item.Value.Count;i++)
					{
						var action = item.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_rowcollection.Clear();
			}


			// Document actions, keyed by the bare event name.
			if (actions_document != null)
			{
				foreach (var item in actions_document)
				{
					for (int i=0;i<item.Value.Count;i++)
					{
						var action = item.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_document.Clear();
			}
      
		}

		/// <summary>
		/// Assigned in Init and set to null in Dispose; code reading it outside that window sees
		/// null.
		/// </summary>
		public BELLERIA.BLL.Document.IDocument Document = null;
		/// <summary>
		/// Has the same lifetime as Document.
		/// </summary>
		public IDocumentManager Manager = null;

		/// <summary>
		/// Stores manager and document before the four Register calls, so any registration step can
		/// already read Manager and Document.
		/// </summary>
		public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
		{
			this.Manager = manager;
			this.Document = document;

			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}

		#region Set of BLL Events

		/// <summary>
		/// Keys are "&lt;part&gt;_&lt;field&gt;"; for example part "WP2_FILTERITEM" and field
		/// "Name" give "WP2_FILTERITEM_Name". Each key owns a list, so several actions can attach
		/// to one field.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field= new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();
		/// <summary>
		/// Keys are "&lt;part&gt;_Row", for example "WP2_2Libs_Row".
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row= new Dictionary<string, List<BELLERIA.IBLLRowAction>>();
		/// <summary>
		/// Keys are "&lt;part&gt;_RowCollection".
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection= new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();
		/// <summary>
		/// Keys are the event name as given, with no part prefix or suffix.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document= new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();

		#region  ActionList operations

		/// <summary>
		/// Get-or-create: returns the list stored under part+"_"+field, or adds and returns a new
		/// empty one, so callers can append without checking. The key is a plain join, so part
		/// "A_B" with field "C" and part "A" with field "B_C" both map to "A_B_C" and share one
		/// list.
		/// </summary>
		private List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname+"_"+fieldname))
			{
				return actions_field[partname+"_"+fieldname];
			}
			else
			{
				List<BELLERIA.IBLLFieldAction> newActionList = new List<BELLERIA.IBLLFieldAction>();
				actions_field.Add(partname+"_"+fieldname, newActionList);
				return newActionList;
			}
		}


		/// <summary>
		/// Same get-or-create pattern with the fixed "_Row" suffix; a null partname joins as empty,
		/// giving the key "_Row".
		/// </summary>
		private List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname+"_Row"))
			{
				return actions_row[partname+"_Row"];
			}
			else
			{
				List<BELLERIA.IBLLRowAction> newActionList = new List<BELLERIA.IBLLRowAction>();
				actions_row.Add(partname+"_Row", newActionList);
				return newActionList;
			}
		}


		/// <summary>
		/// Get-or-create under part+"_RowCollection". These keys live in their own dictionary, so
		/// they never meet field or row keys even if the strings match.
		/// </summary>
		private List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname+"_RowCollection"))
			{
				return actions_rowcollection[partname+"_RowCollection"];
			}
			else
			{
				List<BELLERIA.IBLLRowCollectionAction> newActionList = new List<BELLERIA.IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname+"_RowCollection", newActionList);
				return newActionList;
			}
		}


        /// <summary>
        /// Keyed by the event name alone. A null docevent makes ContainsKey throw
        /// ArgumentNullException, unlike the suffixed helpers, whose joined keys are never null.
        /// </summary>
        private List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<BELLERIA.IBLLDocumentAction> newActionList = new List<BELLERIA.IBLLDocumentAction>();
                actions_document.Add(docevent, newActionList);
                return newActionList;
            }
        }

		#endregion

		/// <summary>
		/// Has a section for each of the twelve parts; no statement adds an action, so
		/// actions_field has no keys after Init.
		/// </summary>
		private void RegisterFieldBLLActions()
		{
		IBLLFieldAction bfa= null;

            //---------------PART(Main part)WorkPlace2_2------------//

            //---------------PART(Main part)WP2_2EntryPoints------------//

            //---------------PART(Main part)WP2_FILTERGROUP------------//

            //---------------PART(Main part)WP2_FILTERITEM------------//

            //---------------PART(Main part)WP2_EXTENDERS------------//

            //---------------PART(Main part)WP2_2DocTypes------------//

            //---------------PART(Main part)WP2_2DTImplementation------------//

            //---------------PART(Main part)WP2_ADITIONAL_DOCS------------//

            //---------------PART(Main part)WP2_FDApplication------------//

            //---------------PART(Main part)WP2_2Implementation------------//

            //---------------PART(Main part)WP2_2ImplementationValues------------//

            //---------------PART(Main part)WP2_2Libs------------//

		}

		/// <summary>
		/// Has sections for the same twelve parts; nothing is added, so actions_row stays empty.
		/// </summary>
		private void RegisterRowBLLActions()
		{
		IBLLRowAction bra= null;

            //---------------PART(Main part)WorkPlace2_2------------//

            //---------------PART(Main part)WP2_2EntryPoints------------//

            //---------------PART(Main part)WP2_FILTERGROUP------------//

            //---------------PART(Main part)WP2_FILTERITEM------------//

            //---------------PART(Main part)WP2_EXTENDERS------------//

            //---------------PART(Main part)WP2_2DocTypes------------//

            //---------------PART(Main part)WP2_2DTImplementation------------//

            //---------------PART(Main part)WP2_ADITIONAL_DOCS------------//

            //---------------PART(Main part)WP2_FDApplication------------//

            //---------------PART(Main part)WP2_2Implementation------------//

            //---------------PART(Main part)WP2_2ImplementationValues------------//

            //---------------PART(Main part)WP2_2Libs------------//

		}

		/// <summary>
		/// Has sections only for WorkPlace2_2 and WP2_2Implementation, the two type names that
		/// SubScribe_RowCollection also lists.
		/// </summary>
		private void RegisterRowCollectionBLLActions()
		{
		IBLLRowCollectionAction bra= null;

            //---------------PART(Main part)WorkPlace2_2------------//

            //---------------PART(Main part)WP2_2Implementation------------//

		}

        /// <summary>
        /// Has sections for BeforeSave and AfterSave; no action is added and GetDocumentActionList
        /// is not called here.
        /// </summary>
        private void RegisterDocumentBLLActions()
        {
		IBLLDocumentAction bda= null;

            //---------------DOCUMENT BeforeSave's ------------//
            //---------------DOCUMENT AfterSave's ------------//
        }

		#endregion

		#region Subscribes


        /// <summary>
        /// Routes by the row's part type name to that part's field method, which then switches on
        /// field.Name. A null row throws NullReferenceException at row.TypeName, and an unlisted
        /// type name matches no case, so nothing happens. A null field throws only once a listed
        /// part's method reads field.Name.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "WorkPlace2_2":
                    SubScribe_WorkPlace2_2_Field(row, field);
                    break;
                case "WP2_2EntryPoints":
                    SubScribe_WP2_2EntryPoints_Field(row, field);
                    break;
                case "WP2_FILTERGROUP":
                    SubScribe_WP2_FILTERGROUP_Field(row, field);
                    break;
                case "WP2_FILTERITEM":
                    SubScribe_WP2_FILTERITEM_Field(row, field);
                    break;
                case "WP2_EXTENDERS":
                    SubScribe_WP2_EXTENDERS_Field(row, field);
                    break;
                case "WP2_2DocTypes":
                    SubScribe_WP2_2DocTypes_Field(row, field);
                    break;
                case "WP2_2DTImplementation":
                    SubScribe_WP2_2DTImplementation_Field(row, field);
                    break;
                case "WP2_ADITIONAL_DOCS":
                    SubScribe_WP2_ADITIONAL_DOCS_Field(row, field);
                    break;
                case "WP2_FDApplication":
                    SubScribe_WP2_FDApplication_Field(row, field);
                    break;
                case "WP2_2Implementation":
                    SubScribe_WP2_2Implementation_Field(row, field);
                    break;
                case "WP2_2ImplementationValues":
                    SubScribe_WP2_2ImplementationValues_Field(row, field);
                    break;
                case "WP2_2Libs":
                    SubScribe_WP2_2Libs_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same twelve cases and forwards to the UnSubScribe_
        /// counterparts; both switches must list the same parts.
        /// </summary>
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (row.TypeName)
            {
                case "WorkPlace2_2":
                    UnSubScribe_WorkPlace2_2_Field(row, field);
                    break;
                case "WP2_2EntryPoints":
                    UnSubScribe_WP2_2EntryPoints_Field(row, field);
                    break;
                case "WP2_FILTERGROUP":
                    UnSubScribe_WP2_FILTERGROUP_Field(row, field);
                    break;
                case "WP2_FILTERITEM":
                    UnSubScribe_WP2_FILTERITEM_Field(row, field);
                    break;
                case "WP2_EXTENDERS":
                    UnSubScribe_WP2_EXTENDERS_Field(row, field);
                    break;
                case "WP2_2DocTypes":
                    UnSubScribe_WP2_2DocTypes_Field(row, field);
                    break;
                case "WP2_2DTImplementation":
                    UnSubScribe_WP2_2DTImplementation_Field(row, field);
                    break;
                case "WP2_ADITIONAL_DOCS":
                    UnSubScribe_WP2_ADITIONAL_DOCS_Field(row, field);
                    break;
                case "WP2_FDApplication":
                    UnSubScribe_WP2_FDApplication_Field(row, field);
                    break;
                case "WP2_2Implementation":
                    UnSubScribe_WP2_2Implementation_Field(row, field);
                    break;
                case "WP2_2ImplementationValues":
                    UnSubScribe_WP2_2ImplementationValues_Field(row, field);
                    break;
                case "WP2_2Libs":
                    UnSubScribe_WP2_2Libs_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Reads TypeName once into rt; each of the twelve cases only breaks, and unlisted names
        /// fall through, so beyond reading row.TypeName the call does nothing.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            string rt= row.TypeName;
            #region RowTypeName
            switch(rt)
            {
                case "WorkPlace2_2":
                    break;
                case "WP2_2EntryPoints":
                    break;
                case "WP2_FILTERGROUP":
                    break;
                case "WP2_FILTERITEM":
                    break;
                case "WP2_EXTENDERS":
                    break;
                case "WP2_2DocTypes":
                    break;
                case "WP2_2DTImplementation":
                    break;
                case "WP2_ADITIONAL_DOCS":
                    break;
                case "WP2_FDApplication":
                    break;
                case "WP2_2Implementation":
                    break;
                case "WP2_2ImplementationValues":
                    break;
                case "WP2_2Libs":
                    break;
            }
			#endregion
        }

        /// <summary>
        /// Has the same twelve-case shape as SubScribe_Row; every case breaks without acting.
        /// </summary>
        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            string rt= row.TypeName;
            #region RowTypeName
            switch(rt)
            {
                case "WorkPlace2_2":
                    break;
                case "WP2_2EntryPoints":
                    break;
                case "WP2_FILTERGROUP":
                    break;
                case "WP2_FILTERITEM":
                    break;
                case "WP2_EXTENDERS":
                    break;
                case "WP2_2DocTypes":
                    break;
                case "WP2_2DTImplementation":
                    break;
                case "WP2_ADITIONAL_DOCS":
                    break;
                case "WP2_FDApplication":
                    break;
                case "WP2_2Implementation":
                    break;
                case "WP2_2ImplementationValues":
                    break;
                case "WP2_2Libs":
                    break;
            }
			#endregion
        }

		/// <summary>
		/// Lists the same two type names as RegisterRowCollectionBLLActions; both cases break
		/// without acting.
		/// </summary>
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			string rc=rowCollection.TypeName;
			#region RowCollectionTypeName
			switch(rc)
			{
                case "WorkPlace2_2":
                    break;
                case "WP2_2Implementation":
                    break;
			}
			#endregion
		}

        /// <summary>
        /// Mirrors SubScribe_RowCollection over the same two type names.
        /// </summary>
        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
			string rc=rowCollection.TypeName;
			#region RowCollectionTypeName
			switch(rc)
			{
                case "WorkPlace2_2":
                    break;
                case "WP2_2Implementation":
                    break;
			}
			#endregion
         }


        #region Subscribes_Rows

        #region WorkPlace2_2

        /// <summary>
        /// Switches on field.Name for WorkPlace2_2 rows. The switch has no cases, so every name
        /// passes through, but a null field still throws when Name is read.
        /// </summary>
        private void SubScribe_WorkPlace2_2_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        /// <summary>
        /// The unsubscribe side for WorkPlace2_2 has the same empty field-name switch.
        /// </summary>
        private void UnSubScribe_WorkPlace2_2_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2EntryPoints

        /// <summary>
        /// Field-name switch for WP2_2EntryPoints rows, reached only through SubScribe_Field; it
        /// has no cases.
        /// </summary>
        private void SubScribe_WP2_2EntryPoints_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_2EntryPoints_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_FILTERGROUP

        /// <summary>
        /// Field-name switch for WP2_FILTERGROUP rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_FILTERGROUP_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_FILTERGROUP_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_FILTERITEM

        /// <summary>
        /// Field-name switch for WP2_FILTERITEM rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_FILTERITEM_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_FILTERITEM_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_EXTENDERS

        /// <summary>
        /// Field-name switch for WP2_EXTENDERS rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_EXTENDERS_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_EXTENDERS_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2DocTypes

        /// <summary>
        /// Field-name switch for WP2_2DocTypes rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_2DocTypes_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_2DocTypes_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2DTImplementation

        /// <summary>
        /// Field-name switch for WP2_2DTImplementation rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_2DTImplementation_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_2DTImplementation_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_ADITIONAL_DOCS

        /// <summary>
        /// Field-name switch for WP2_ADITIONAL_DOCS rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_ADITIONAL_DOCS_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_ADITIONAL_DOCS_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_FDApplication

        /// <summary>
        /// Field-name switch for WP2_FDApplication rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_FDApplication_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_FDApplication_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2Implementation

        /// <summary>
        /// Field-name switch for WP2_2Implementation rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_2Implementation_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_2Implementation_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2ImplementationValues

        /// <summary>
        /// Field-name switch for WP2_2ImplementationValues rows; it has no cases.
        /// </summary>
        private void SubScribe_WP2_2ImplementationValues_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        private void UnSubScribe_WP2_2ImplementationValues_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #region WP2_2Libs

        /// <summary>
        /// Field-name switch for WP2_2Libs rows, the last of the twelve parts; it has no cases.
        /// </summary>
        private void SubScribe_WP2_2Libs_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {

			switch(field.Name)
			{
			}
        }
		#endregion
        /// <summary>
        /// The matching UnSubScribe_ methods above take the same arguments and have the same empty
        /// switch.
        /// </summary>
        private void UnSubScribe_WP2_2Libs_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            switch (field.Name)
            {
            }
        }

        #endregion

        #region Subscribes_Documents

		#region DOCUMENT

        /// <summary>
        /// Takes the document as a parameter instead of reading the Document field; the body is
        /// empty.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }

        /// <summary>
        /// The body is empty, so it neither reads nor clears Document.
        /// </summary>
        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }
		#endregion
		#endregion
		#endregion

	}
}
