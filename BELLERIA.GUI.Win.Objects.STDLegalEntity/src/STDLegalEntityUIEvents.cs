/*
 * Routes UI subscription requests for four row types of the legal entity document to per-type
 * handlers, and keeps registries of GUI actions keyed by part, field or event. Init stores the
 * document manager, GUI manager and document control. It then runs the registration steps in a
 * fixed order: field, row, row collection, document. SubScribe_Field and UnSubScribe_Field switch
 * first on Row.TypeName and then on Field.Name. The Get*ActionList helpers create the list for a
 * key on first request, so callers can always append to the returned list.
 */
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.Resources;
namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/// <summary>
	/// Holds the three references set in Init and the four action registries.
	/// </summary>
	public class STDLegalEntityUIEvents:IObjectUISubscriber
	{

		/// <summary>
		/// Set only by Init; null until it runs.
		/// </summary>
		public IDocumentManager Manager				= null;
		public IGUIManager		GUIManager			= null;
		public IDocumentControl document_control	= null;

		/// <summary>
		/// Stores the references before the Register calls so those steps can read them. The
		/// registries are created with the instance, not here, so a second Init keeps whatever they
		/// already hold.
		/// </summary>
		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			this.Manager = manager;
			this.GUIManager = guimanager;
			this.document_control = documentControl;

			this.RegisterFieldGUIActions();
			this.RegisterRowGUIActions();
			this.RegisterRowCollectionGUIActions();
			this.RegisterDocumentGUIActions();
		}

		public void  SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}

		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}

		/// <summary>
		/// Picks a per-part handler by Row.TypeName. Row must be non-null, and a type name outside
		/// the four listed, or differing in case, is ignored.
		/// </summary>
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch(Row.TypeName)
			{
				case "STDLegalEntityMain"			: this.SubScribe_STDLegalEntityMain_Field(Row, FieldControl, Field); break;
				case "STDEntityLeaderShip"			: this.SubScribe_STDEntityLeaderShip_Field(Row, FieldControl, Field); break;
				case "STDLegalEntityOfficialAddress" : this.SubScribe_STDLegalEntityOfficialAddress_Field(Row, FieldControl, Field); break;
				case "STDLegalEntityAddress"		: this.SubScribe_STDLegalEntityAddress_Field(Row, FieldControl, Field); break;
			}
		}

		/// <summary>
		/// Detach counterpart of SubScribe_Field, with the same four type names, so every attach
		/// has a matching detach route.
		/// </summary>
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch(Row.TypeName)
			{
				case "STDLegalEntityMain"			: this.UnSubScribe_STDLegalEntityMain_Field(Row, FieldControl, Field); break;
				case "STDEntityLeaderShip"			: this.UnSubScribe_STDEntityLeaderShip_Field(Row, FieldControl, Field); break;
				case "STDLegalEntityOfficialAddress" : this.UnSubScribe_STDLegalEntityOfficialAddress_Field(Row, FieldControl, Field); break;
				case "STDLegalEntityAddress"		: this.UnSubScribe_STDLegalEntityAddress_Field(Row, FieldControl, Field); break;
			}
		}

		public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
		{
			switch(Row.TypeName)
			{
 			}
		}

		public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
		{
			switch(Row.TypeName)
			{
            }
		}

		public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch(rowCollection.TypeName)
			{
 			}
		}

		public void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch(rowCollection.TypeName)
			{
			}
		}


		/// <summary>
		/// Registries whose keys are built in the Get*ActionList helpers:
		/// "&lt;part&gt;_&lt;field&gt;" for fields, "&lt;part&gt;_Row",
		/// "&lt;part&gt;_RowCollection", and the raw event name for documents. Each key maps to the
		/// list of actions for that target.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIFieldAction>> actions_field = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<IGUIFieldAction>>();
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowAction>> actions_row = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<IGUIRowAction>>();
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowCollectionAction>> actions_rowcollection = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<IGUIRowCollectionAction>>();
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIDocumentAction>> actions_document = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<IGUIDocumentAction>>();
 
 
		/// <summary>
		/// Returns the list stored under partname + "_" + fieldname, creating and storing an empty
		/// one on first request so later calls for the same pair get the same list. For example,
		/// partname "STDLegalEntityOfficialAddress" and fieldname "IsDefault" give the key
		/// "STDLegalEntityOfficialAddress_IsDefault".
		/// </summary>
		private System.Collections.Generic.List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if(actions_field.ContainsKey(partname+"_"+fieldname)) return actions_field[partname+"_"+fieldname];
			else
			{
				System.Collections.Generic.List<IGUIFieldAction> action_list = new System.Collections.Generic.List<IGUIFieldAction>();
				actions_field.Add(partname+"_"+fieldname,action_list);
				return action_list;
			}
		}

		/// <summary>
		/// Same create-on-first-request pattern with key partname + "_Row", for example
		/// "STDLegalEntityMain_Row".
		/// </summary>
		private System.Collections.Generic.List<IGUIRowAction> GetRowActionList(string partname)
		{
			if(actions_row.ContainsKey(partname+"_Row")) return actions_row[partname+"_Row"];
			else
			{
				System.Collections.Generic.List<IGUIRowAction> action_list = new System.Collections.Generic.List<IGUIRowAction>();
				actions_row.Add(partname+"_Row",action_list);
				return action_list;
			}
		}
		
		/// <summary>
		/// Same pattern with key partname + "_RowCollection", kept in its own dictionary so it
		/// never meets row or field keys.
		/// </summary>
		private System.Collections.Generic.List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if(actions_rowcollection.ContainsKey(partname+"_RowCollection")) return actions_rowcollection[partname+"_RowCollection"];
			else
			{
				System.Collections.Generic.List<IGUIRowCollectionAction> action_list = new System.Collections.Generic.List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname+"_RowCollection",action_list);
				return action_list;
			}
		}

		/// <summary>
		/// Same pattern, but docevent is used as the key unchanged.
		/// </summary>
		private System.Collections.Generic.List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			if(actions_document.ContainsKey(docevent)) return actions_document[docevent];
			else
			{
				System.Collections.Generic.List<IGUIDocumentAction> action_list = new System.Collections.Generic.List<IGUIDocumentAction>();
				actions_document.Add(docevent,action_list);
				return action_list;
			}
		}


 

		/// <summary>
		/// First of the four registration steps Init runs.
		/// </summary>
		private void RegisterFieldGUIActions()
		{
		    BELLERIA.GUI.Win.IGUIFieldAction action = null;
		}

		private void RegisterRowGUIActions()
		{
  		    BELLERIA.GUI.Win.IGUIRowAction action = null;
 		}

		private void RegisterRowCollectionGUIActions()
		{
			BELLERIA.GUI.Win.IGUIRowCollectionAction action = null;
 		}

		private void RegisterDocumentGUIActions()
		{
  		    BELLERIA.GUI.Win.IGUIDocumentAction action = null;
		}


		

		/// <summary>
		/// Per-field dispatch for STDLegalEntityMain rows. A field name with no case reaches
		/// default and nothing is attached; the other part handlers below follow the same shape.
		/// </summary>
		private void SubScribe_STDLegalEntityMain_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
		    switch(Field.Name)
		    {

				default: break;
 			}
		}

		private void UnSubScribe_STDLegalEntityMain_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
	   	    switch(Field.Name)
		    {
				default: break;
  			}
		}


		private void SubScribe_STDEntityLeaderShip_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
		    switch(Field.Name)
		    {

				default: break;
 			}
		}

		private void UnSubScribe_STDEntityLeaderShip_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
	   	    switch(Field.Name)
		    {
				default: break;
  			}
		}


		/// <summary>
		/// Per-field dispatch for STDLegalEntityOfficialAddress rows, the type edited by the row
		/// control in the other file.
		/// </summary>
		private void SubScribe_STDLegalEntityOfficialAddress_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
		    switch(Field.Name)
		    {

				default: break;
 			}
		}

		private void UnSubScribe_STDLegalEntityOfficialAddress_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
	   	    switch(Field.Name)
		    {
				default: break;
  			}
		}


		private void SubScribe_STDLegalEntityAddress_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
		    switch(Field.Name)
		    {

				default: break;
 			}
		}

		/// <summary>
		/// Detach handler for STDLegalEntityAddress rows; its cases mirror the subscribe handler so
		/// attach and detach stay paired.
		/// </summary>
		private void UnSubScribe_STDLegalEntityAddress_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
	   	    switch(Field.Name)
		    {
				default: break;
  			}
		}


 
   }
}
