/*
 * Routes STDMail GUI subscription calls to handlers chosen first by the row's type name and then
 * by the field name. It also keeps four string-keyed registries of GUI actions, one each for
 * fields, rows, row collections and document events. Init stores the document manager, GUI manager
 * and document control, then runs the four Register methods in turn. Each registry is filled
 * through a get-or-create helper, so repeated lookups of one key share a single list. Subscribe
 * and UnSubscribe calls pair up per field, row and row collection, and both sides dispatch on the
 * same keys.
 */
namespace BELLERIA.GUI.Win.Objects.STDMail
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Objects.STDMail;
	using BELLERIA.BLL.Common.Utils;
	using BELLERIA.BLL.Document;

	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.Win.Fields;
	using BELLERIA.GUI.GUIEvents;

	using BELLERIA.Resources;
	using BELLERIA.Common;
	using BELLERIA.GUI.Common;

	using BELLERIA.BLL;


	public class STDMailUIEvents: IObjectUISubscriber
	{
		/// <summary>
		/// These three references are null until Init assigns them from its arguments.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		
		public IDocumentControl document_control = null;

		/// <summary>
		/// Field actions are keyed by the row part name and the field name joined by an underscore.
		/// Each value collects the actions for that field and is created empty on first lookup.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		/// <summary>
		/// Row actions are keyed by the part name plus the suffix "_Row". Row collection actions
		/// use the part name plus "_RowCollection", and document actions use the event name as it
		/// is.
		/// </summary>
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			// The references are stored before registration, so the Register methods run with the
			// managers and document control already in place.
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;

			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		#region Object works

		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}

		#endregion

		/*#####################################################################################*/

		#region Field works

		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Only the three STDMail row types reach a handler. Any other TypeName falls through
			// with no effect, and a null Row throws before the switch.
			switch (Row.TypeName)
			{
				case "STDMail_Info":
					SubScribe_STDMail_Info_Field(Row, FieldControl, Field); 
					break;
				case "STDMail_Attach":
					SubScribe_STDMail_Attach_Field(Row, FieldControl, Field); 
					break;
				case "STDMail_To":
					SubScribe_STDMail_To_Field(Row, FieldControl, Field); 
					break;
					
			}
		}

		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Mirrors SubScribe_Field with the same three row types, so each field subscribed
			// there has a matching teardown path here.
			switch (Row.TypeName)
			{
				case "STDMail_Info":
					UnSubScribe_STDMail_Info_Field(Row, FieldControl, Field); 
					break;
				case "STDMail_Attach":
					UnSubScribe_STDMail_Attach_Field(Row, FieldControl, Field); 
					break;
				case "STDMail_To":
					UnSubScribe_STDMail_To_Field(Row, FieldControl, Field); 
					break;
					
			}
		}

		/// <summary>
		/// Get-or-create: the first call for a key adds a new empty list and returns it, and later
		/// calls return that same list, so additions made by callers accumulate. Example:
		/// ("STDMail_To", "Address") looks up the key "STDMail_To_Address" and stores it if absent.
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(String partname, String fieldname)
		{
			if (actions_field.ContainsKey(partname + "_"+fieldname))
				return actions_field[partname + "_"+fieldname];

			List<IGUIFieldAction> actList = new List<IGUIFieldAction>();
			actions_field.Add(partname + "_"+fieldname, actList);
			return actList;
		}
		
		private void RegisterFieldGUIActions()
		{

			IGUIFieldAction action = null;

		}



		private void SubScribe_STDMail_Info_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			// The field name is the second dispatch key, after the row type name chosen in
			// SubScribe_Field.
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}

		private void UnSubScribe_STDMail_Info_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}


		private void SubScribe_STDMail_Attach_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}

		private void UnSubScribe_STDMail_Attach_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}


		private void SubScribe_STDMail_To_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}

		private void UnSubScribe_STDMail_To_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			
			String fieldName = String.Empty;
			fieldName = Field.Name;
			switch (fieldName)
			{
					
			}
		}

		#endregion

		/*#####################################################################################*/

		#region Row works

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// Row controls are dispatched on the row's TypeName, the same key SubScribe_Field
			// uses.
			String rowName = String.Empty;
			rowName = Row.TypeName;
			switch (rowName)
			{
			}
	       }

		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			
			String rowName = String.Empty;
			rowName = Row.TypeName;
			switch (rowName)
			{
			}
		}
		/// <summary>
		/// Same get-or-create scheme as GetFieldActionList; for example, "STDMail_Attach" maps to
		/// the key "STDMail_Attach_Row".
		/// </summary>
		private List<IGUIRowAction> GetRowActionList(String partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
				return actions_row[partname + "_Row"];

			List<IGUIRowAction> actList = new List<IGUIRowAction>();
			actions_row.Add(partname + "_Row", actList);
			return actList;
		}
		
		private void RegisterRowGUIActions()
		{

			IGUIRowAction action = null;


		}

		#endregion

		/*#####################################################################################*/

		#region RowCollection works

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			
			// Row collection controls dispatch on the collection's own TypeName rather than on a
			// row's.
			String rowCollectionName = String.Empty;
			rowCollectionName = rowCollection.TypeName;
			switch (rowCollectionName)
			{
					
			}
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			String rowCollectionName = String.Empty;
			rowCollectionName = rowCollection.TypeName;
			switch (rowCollectionName)
			{
					
			}
		} 
		/// <summary>
		/// Same get-or-create scheme; "STDMail_Info" maps to the key "STDMail_Info_RowCollection".
		/// </summary>
		private List<IGUIRowCollectionAction> GetRowCollectionActionList(String partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return actions_rowcollection[partname + "_RowCollection"];

			List<IGUIRowCollectionAction> actList = new List<IGUIRowCollectionAction>();
			actions_rowcollection.Add(partname + "_RowCollection", actList);
			return actList;
		}
		
		private void RegisterRowCollectionGUIActions()
		{

			IGUIRowCollectionAction action = null;


		}
		#endregion

		/*#####################################################################################*/

		#region Document works

		private List<IGUIDocumentAction> GetDocumentActionList(String docevent)
		{
			// The event name is used unchanged as the key, so unlike the other registries no
			// suffix is appended.
			if (actions_document.ContainsKey(docevent))
				return actions_document[docevent];

			List<IGUIDocumentAction> actList = new List<IGUIDocumentAction>();
			actions_document.Add(docevent, actList);
			return actList;
		}
		




		private void RegisterDocumentGUIActions()
		{

			IGUIDocumentAction action = null;

		}

		#endregion
	}
}
