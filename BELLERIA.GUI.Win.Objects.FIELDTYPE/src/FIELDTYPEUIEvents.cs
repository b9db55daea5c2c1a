/*
 * Routes the GUI's subscribe and unsubscribe calls for a FIELDTYPE document to handlers chosen by
 * the row's type name and then by the field name. Init stores the document manager, GUI manager
 * and document control, then runs the four registration steps for field, row, row-collection and
 * document actions. Each action kind is kept in a dictionary of lists that the Get methods create
 * on first request. The only wired event is after-edit on the Name field of a FIELDTYPE row, which
 * renames the owning document and saves its definition.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	public class FIELDTYPEUIEvents : IObjectUISubscriber
	{
		/// <summary>
		/// Set only by Init, so these stay null until Init has run.
		/// </summary>
		public IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		public IDocumentControl document_control = null;
		/// <summary>
		/// Keys are built by the Get methods below: part name, underscore, field name for fields;
		/// part name plus "_Row" or "_RowCollection" for rows and collections; the bare event name
		/// for documents.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

		#region IObjectUISubscriber members

		/// <summary>
		/// The three collaborators are stored before the registration steps run, so any
		/// registration that reads them finds them already set.
		/// </summary>
		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;

			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}
		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}

		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Only these three row type names are dispatched, and the match is case-sensitive; a
			// row of any other type gets no field subscriptions.
			switch (Row.TypeName)
			{
				case "FIELDTYPE": SubScribe_FIELDTYPE_Field(Row, FieldControl, Field); break;
				case "ENUMITEM": SubScribe_ENUMITEM_Field(Row, FieldControl, Field); break;
				case "FIELDTYPEKEY": SubScribe_FIELDTYPEKEY_Field(Row, FieldControl, Field); break;
			}
		}
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "FIELDTYPE": UnSubScribe_FIELDTYPE_Field(Row, FieldControl, Field); break;
				case "ENUMITEM": UnSubScribe_ENUMITEM_Field(Row, FieldControl, Field); break;
				case "FIELDTYPEKEY": UnSubScribe_FIELDTYPEKEY_Field(Row, FieldControl, Field); break;
			}
		}

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// No row type has row-level handlers, so every row reaches the default case and
			// nothing is attached; the collection methods below behave the same way.
			switch (Row.TypeName)
			{
				default: break;
			}
		}
		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
				default: break;
			}
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
				default: break;
			}
		}
		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
				default: break;
			}
		}

		#endregion

        
		#region actions GUI

		/// <summary>
		/// Get-or-create: the first call for a key adds an empty list, and later calls return that
		/// same list object, so items added through it stay in the dictionary. Example:
		/// ("FIELDTYPE", "Name") uses the key "FIELDTYPE_Name".
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
				return this.actions_field[partname + "_" + fieldname];
			else
			{
				List<IGUIFieldAction> newlist = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, newlist);
				return newlist;
			}
		}

		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
				return this.actions_row[partname + "_Row"];
			else
			{
				List<IGUIRowAction> newlist = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", newlist);
				return newlist;
			}
		}

		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return this.actions_rowcollection[partname + "_RowCollection"];
			else
			{
				List<IGUIRowCollectionAction> newlist = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", newlist);
				return newlist;
			}
		}

		/// <summary>
		/// The document event name is used as the key unchanged, with no suffix.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
				return this.actions_document[docevent];
			else
			{
				List<IGUIDocumentAction> newlist = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, newlist);
				return newlist;
			}
		}

		private void RegisterFieldGUIActions()
		{
		}

		private void RegisterRowGUIActions()
		{
		}

		private void RegisterRowCollectionGUIActions()
		{
		}

		private void RegisterDocumentGUIActions()
		{
		}

		#endregion

		#region Field Event Sbuscriptions and implementations

		#region FIELDTYPE Partname

			private void SubScribe_FIELDTYPE_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					// Only the Name field of a FIELDTYPE row gets after-edit handling; every other
					// field is left unwired.
					case "Name"			: FieldControl.OnAfterEdit += new FieldEventHandler(FIELDTYPE_Name_OnAfterEdit); break;

					default				: break;
				}
			}
			private void UnSubScribe_FIELDTYPE_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					// Removing with a newly built delegate still detaches the handler added above,
					// because delegates compare equal when they share the same target and method.
					case "Name"			: FieldControl.OnAfterEdit -= new FieldEventHandler(FIELDTYPE_Name_OnAfterEdit); break;

					default				: break;
				}
			}


		#region Name

			/// <summary>
			/// Uses the row carried in the event argument to reach the owning document, not the
			/// stored Manager. FieldValue must be non-null, since ToString is called on it.
			/// </summary>
			private void FIELDTYPE_Name_OnAfterEdit(object sender, FieldEventArgument e)
			{
				e.Row.Document.Name = e.Field.FieldValue.ToString();
				e.Row.Document.SaveDocumentDefinition();
				e.Row.Document.Name = e.Field.FieldValue.ToString();
				e.Row.Document.SaveDocumentDefinition();
			}
		#endregion


		#endregion
		#region ENUMITEM Partname

			/// <summary>
			/// ENUMITEM and FIELDTYPEKEY fields have no cases, so every field falls to the default
			/// case and nothing is attached or removed.
			/// </summary>
			private void SubScribe_ENUMITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					default				: break;
				}
			}
			private void UnSubScribe_ENUMITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					default				: break;
				}
			}



		#endregion
		#region FIELDTYPEKEY Partname

			private void SubScribe_FIELDTYPEKEY_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					default				: break;
				}
			}
			private void UnSubScribe_FIELDTYPEKEY_Field(IRow Row, IFieldControl FieldControl, IField Field)
			{
				switch(Field.Name)
				{
					default				: break;
				}
			}



		#endregion

		#endregion

		}
}
