/*
 * Receives the program's UI subscription calls and routes them by the type name of the row or row
 * collection, for ten FDGen types. Field subscriptions go to a per-type method that switches on
 * the field name. Row, row collection and document subscriptions end within their own method. Init
 * stores the document manager, GUI manager and document control, then runs the four Register
 * methods meant to fill string-keyed action lists, which the Get methods create on first request.
 * No switch on a field name has a case and the Register methods add no action, so each
 * subscription call returns without attaching anything.
 */
using System.Collections.Generic;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	public class FDGenerationPackUIEvents : IObjectUISubscriber
	{

		/// <summary>
		/// These three references are set only by Init and stay null until then.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		public IDocumentControl document_control = null;

		/// <summary>
		/// Field actions are keyed as part + "_" + field name; for part FDGenGenerators and field F
		/// the key is "FDGenGenerators_F".
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		/// <summary>
		/// Row and row collection lists use the part name plus "_Row" or "_RowCollection", so the
		/// two kinds never share a key, even for the same part.
		/// </summary>
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		/// <summary>
		/// Document actions are keyed by the document event name alone, with no suffix.
		/// </summary>
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();


		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			this.Manager = manager;
			this.GUIManager = guimanager;
			this.document_control = documentControl;

			// The registries are filled only after the references are stored, so any registration
			// step can read Manager, GUIManager and document_control.
			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		/// <summary>
		/// Both document hooks have empty bodies, so subscribing or unsubscribing a document
		/// changes nothing here.
		/// </summary>
		public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
		}

		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Type names are compared exactly and case-sensitively. A name outside the ten listed,
			// or a null TypeName, matches no case and the call returns. A null Row throws before
			// the switch is reached.
			switch (Row.TypeName) {
			case "FDGenPackSettings":
				SubScribe_FDGenPackSettings_Field(Row, FieldControl, Field);
				break;
			case "FDGenGenerators":
				SubScribe_FDGenGenerators_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackWP":
				SubScribe_FDGenPackWP_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackDoc":
				SubScribe_FDGenPackDoc_Field(Row, FieldControl, Field);
				break;
			case "FDGen_FDApp":
				SubScribe_FDGen_FDApp_Field(Row, FieldControl, Field);
				break;
			case "FDGenInstallers":
				SubScribe_FDGenInstallers_Field(Row, FieldControl, Field);
				break;
			case "FDGPARMList":
				SubScribe_FDGPARMList_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackLibs":
				SubScribe_FDGenPackLibs_Field(Row, FieldControl, Field);
				break;
			case "FDGenDocToDB":
				SubScribe_FDGenDocToDB_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackAPP":
				SubScribe_FDGenPackAPP_Field(Row, FieldControl, Field);
				break;
			}
		}

		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Mirrors SubScribe_Field case for case, so each type's unsubscribe method pairs with
			// its subscribe method.
			switch (Row.TypeName) {
			case "FDGenPackSettings":
				UnSubScribe_FDGenPackSettings_Field(Row, FieldControl, Field);
				break;
			case "FDGenGenerators":
				UnSubScribe_FDGenGenerators_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackWP":
				UnSubScribe_FDGenPackWP_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackDoc":
				UnSubScribe_FDGenPackDoc_Field(Row, FieldControl, Field);
				break;
			case "FDGen_FDApp":
				UnSubScribe_FDGen_FDApp_Field(Row, FieldControl, Field);
				break;
			case "FDGenInstallers":
				UnSubScribe_FDGenInstallers_Field(Row, FieldControl, Field);
				break;
			case "FDGPARMList":
				UnSubScribe_FDGPARMList_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackLibs":
				UnSubScribe_FDGenPackLibs_Field(Row, FieldControl, Field);
				break;
			case "FDGenDocToDB":
				UnSubScribe_FDGenDocToDB_Field(Row, FieldControl, Field);
				break;
			case "FDGenPackAPP":
				UnSubScribe_FDGenPackAPP_Field(Row, FieldControl, Field);
				break;
			}
		}

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// All ten names share one break, so listed and unlisted types end the same way and
			// RowControl is never touched.
			switch (Row.TypeName) {
			case "FDGenPackSettings":
			case "FDGenGenerators":
			case "FDGenPackWP":
			case "FDGenPackDoc":
			case "FDGen_FDApp":
			case "FDGenInstallers":
			case "FDGPARMList":
			case "FDGenPackLibs":
			case "FDGenDocToDB":
			case "FDGenPackAPP":
				break;
			}
		}

		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName) {
			case "FDGenPackSettings":
			case "FDGenGenerators":
			case "FDGenPackWP":
			case "FDGenPackDoc":
			case "FDGen_FDApp":
			case "FDGenInstallers":
			case "FDGPARMList":
			case "FDGenPackLibs":
			case "FDGenDocToDB":
			case "FDGenPackAPP":
				break;
			}
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			// As with row controls, every collection type name reaches the same break, so
			// rowCollectionControl is left as it was.
			switch (rowCollection.TypeName) {
			case "FDGenPackSettings":
			case "FDGenGenerators":
			case "FDGenPackWP":
			case "FDGenPackDoc":
			case "FDGen_FDApp":
			case "FDGenInstallers":
			case "FDGPARMList":
			case "FDGenPackLibs":
			case "FDGenDocToDB":
			case "FDGenPackAPP":
				break;
			}
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName) {
			case "FDGenPackSettings":
			case "FDGenGenerators":
			case "FDGenPackWP":
			case "FDGenPackDoc":
			case "FDGen_FDApp":
			case "FDGenInstallers":
			case "FDGPARMList":
			case "FDGenPackLibs":
			case "FDGenDocToDB":
			case "FDGenPackAPP":
				break;
			}
		}

		/////
		/// 
		/// working with actions lists
		/// 
		/////

		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// Returns the list stored under the combined key, creating and storing an empty one on
			// first request, so whatever a caller adds stays in the dictionary. Keys are plain
			// joins, so part "A_B" with field "C" and part "A" with field "B_C" both give "A_B_C"
			// and share one list.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
				return actions_field[partname + "_" + fieldname];
			else {
				List<IGUIFieldAction> newlist = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, newlist);
				return newlist;
			}
		}


		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			// Uses the same get-or-create rule with the key part + "_Row"; for part FDGenPackWP
			// the key is "FDGenPackWP_Row".
			if (actions_row.ContainsKey(partname + "_Row"))
				return actions_row[partname + "_Row"];
			else {
				List<IGUIRowAction> newlist = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", newlist);
				return newlist;
			}
		}

		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			// Uses the same get-or-create rule with the key part + "_RowCollection".
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return actions_rowcollection[partname + "_RowCollection"];
			else {
				List<IGUIRowCollectionAction> newlist = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", newlist);
				return newlist;
			}
		}

		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			// Uses the event name directly as the key, with the same get-or-create rule.
			if (actions_document.ContainsKey(docevent))
				return actions_document[docevent];
			else {
				List<IGUIDocumentAction> newlist = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, newlist);
				return newlist;
			}
		}


		/////
		/// 
		/// register actions
		/// 
		/////

		private void RegisterFieldGUIActions()
		{
			// Each Register method declares a null action of its kind and returns without adding
			// an entry, so all four dictionaries are still empty after Init.
			IGUIFieldAction action = null;

		}
		private void RegisterRowGUIActions()
		{
			IGUIRowAction action = null;

		}
		private void RegisterRowCollectionGUIActions()
		{
			IGUIRowCollectionAction action = null;

		}

		private void RegisterDocumentGUIActions()
		{
			IGUIDocumentAction action = null;

		}

		/////
		/// 
		/// Part: FDGenPackSettings
		/// 
		/////

		private void SubScribe_FDGenPackSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Reads Field.Name, so a null Field throws here. With no cases, every field name
			// returns without a subscription.
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenPackSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// The unsubscribe side matches no field name either, so nothing is detached.
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenGenerators
		/// 
		/////

		private void SubScribe_FDGenGenerators_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// No FDGenGenerators field name is matched, so subscribing changes nothing on the
			// field control.
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenGenerators_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenPackWP
		/// 
		/////

		private void SubScribe_FDGenPackWP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenPackWP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenPackDoc
		/// 
		/////

		private void SubScribe_FDGenPackDoc_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Like the other part handlers, this switch on the FDGenPackDoc field name has no
			// cases and returns for every field.
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenPackDoc_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGen_FDApp
		/// 
		/////

		private void SubScribe_FDGen_FDApp_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGen_FDApp_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenInstallers
		/// 
		/////

		private void SubScribe_FDGenInstallers_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenInstallers_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGPARMList
		/// 
		/////

		private void SubScribe_FDGPARMList_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// FDGPARMList fields pass through this switch without a match.
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGPARMList_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenPackLibs
		/// 
		/////

		private void SubScribe_FDGenPackLibs_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenPackLibs_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenDocToDB
		/// 
		/////

		private void SubScribe_FDGenDocToDB_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenDocToDB_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

		/////
		/// 
		/// Part: FDGenPackAPP
		/// 
		/////

		private void SubScribe_FDGenPackAPP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// The last of the ten part handlers; for every FDGenPackAPP field it returns after
			// reading Field.Name.
			switch (Field.Name) {
			}
		}

		private void UnSubScribe_FDGenPackAPP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name) {
			}
		}

	}
}
