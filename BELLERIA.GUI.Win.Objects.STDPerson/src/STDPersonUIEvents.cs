/*
 * Connects the person editing screen's GUI events to handlers chosen by which part of the person
 * record a row belongs to. Init stores the document manager, GUI manager and document control,
 * then runs the field, row, row-collection and document registration steps in that order. Field
 * subscribe and unsubscribe calls are routed by the row's type name to one private handler pair
 * per part, covering eleven parts. Actions of four kinds are kept in dictionaries of lists keyed
 * by part, field or event name, and the Get helpers create each list the first time its key is
 * asked for.
 */
using System.Collections.Generic;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Implements IObjectUISubscriber, so a host calls Init once and then the subscribe and
	/// unsubscribe methods as document, row, row-collection and field controls are attached or
	/// detached.
	/// </summary>
	public class STDPersonUIEvents: IObjectUISubscriber
	{
		#region members
		/// <summary>
		/// These three public references stay null until Init assigns them from its arguments.
		/// </summary>
		public IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		public IDocumentControl document_control = null;

		/// <summary>
		/// Keyed by part name, an underscore and field name, so part "STDPersonPhones" with field
		/// "Number" uses the key "STDPersonPhones_Number"; because the key is a plain join, two
		/// part/field pairs that concatenate to the same text share one list.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		/// <summary>
		/// Row actions use the part name plus "_Row", for example "STDPersonEMails_Row", and
		/// row-collection actions use the part name plus "_RowCollection".
		/// </summary>
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		/// <summary>
		/// Document actions are keyed by the event name alone, with no suffix added.
		/// </summary>
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();
		#endregion

		#region IObjectUISubscriber Members

		/// <summary>
		/// The references are assigned before the registration steps, so any registration code can
		/// already read Manager, GUIManager and document_control.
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

		/// <summary>
		/// Row must not be null, since its TypeName is read first and a null row throws
		/// NullReferenceException.
		/// </summary>
		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// The match is exact and case-sensitive; a type name outside the eleven listed cases
			// falls through the switch and the call has no effect.
			switch (Row.TypeName)
			{
				case "STDPersonMain": SubScribe_STDPersonMain_Field(Row, FieldControl, Field); break;
				case "STDPersonPassport": SubScribe_STDPersonPassport_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportRegistration": SubScribe_STDPersonPassportRegistration_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportMeritalStatus": SubScribe_STDPersonPassportMeritalStatus_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportPassportChildren": SubScribe_STDPersonPassportPassportChildren_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportOthers": SubScribe_STDPersonPassportOthers_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportImage": SubScribe_STDPersonPassportImage_Field(Row, FieldControl, Field); break;
				case "STDPersonPhones": SubScribe_STDPersonPhones_Field(Row, FieldControl, Field); break;
				case "STDPersonEMails": SubScribe_STDPersonEMails_Field(Row, FieldControl, Field); break;
				case "STDPersonDocuments": SubScribe_STDPersonDocuments_Field(Row, FieldControl, Field); break;
				case "STDPersonDocumentImages": SubScribe_STDPersonDocumentImages_Field(Row, FieldControl, Field); break;
			}
		}

		/// <summary>
		/// Mirrors SubScribe_Field case for case, so each part routed on subscribe is routed to its
		/// matching UnSubScribe handler on detach.
		/// </summary>
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "STDPersonMain": UnSubScribe_STDPersonMain_Field(Row, FieldControl, Field); break;
				case "STDPersonPassport": UnSubScribe_STDPersonPassport_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportRegistration": UnSubScribe_STDPersonPassportRegistration_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportMeritalStatus": UnSubScribe_STDPersonPassportMeritalStatus_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportPassportChildren": UnSubScribe_STDPersonPassportPassportChildren_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportOthers": UnSubScribe_STDPersonPassportOthers_Field(Row, FieldControl, Field); break;
				case "STDPersonPassportImage": UnSubScribe_STDPersonPassportImage_Field(Row, FieldControl, Field); break;
				case "STDPersonPhones": UnSubScribe_STDPersonPhones_Field(Row, FieldControl, Field); break;
				case "STDPersonEMails": UnSubScribe_STDPersonEMails_Field(Row, FieldControl, Field); break;
				case "STDPersonDocuments": UnSubScribe_STDPersonDocuments_Field(Row, FieldControl, Field); break;
				case "STDPersonDocumentImages": UnSubScribe_STDPersonDocumentImages_Field(Row, FieldControl, Field); break;
			}
		}

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			string simpleId = Row.TypeName;
		}

		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			string simpleId = Row.TypeName;
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			string simpleId = rowCollection.TypeName;
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			string simpleId = rowCollection.TypeName;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Returns the stored list itself rather than a copy, so actions added to the result are
		/// kept in actions_field for later lookups with the same key.
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// The key is built again at each use; on a miss a new empty list is added under it, so
			// repeated calls with the same names always return one shared list.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
				return actions_field[partname + "_" + fieldname];
			else
			{
				List<IGUIFieldAction> actions = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, actions);
				return actions;
			}
		}

		/// <summary>
		/// Works like GetFieldActionList but keys by part only, appending "_Row"; the first request
		/// for a part creates and stores its empty list.
		/// </summary>
		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
				return actions_row[partname + "_Row"];
			else
			{
				List<IGUIRowAction> actions = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", actions);
				return actions;
			}
		}

		/// <summary>
		/// Same lazy create-and-store pattern, using the part name plus "_RowCollection" as the key
		/// in actions_rowcollection.
		/// </summary>
		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return actions_rowcollection[partname + "_RowCollection"];
			else
			{
				List<IGUIRowCollectionAction> actions = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", actions);
				return actions;
			}
		}

		/// <summary>
		/// A null docevent makes Dictionary.ContainsKey throw ArgumentNullException, unlike the
		/// other helpers, whose string concatenation never yields a null key.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			// The first request for an event creates and stores its empty list, so later requests
			// for the same event return that same list.
			if (actions_document.ContainsKey(docevent))
				return actions_document[docevent];
			else
			{
				List<IGUIDocumentAction> actions = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, actions);
				return actions;
			}
		}

		private void RegisterFieldGUIActions()
		{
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
		#endregion

		#region Utils
		/// <summary>
		/// Reached only through SubScribe_Field when Row.TypeName is "STDPersonMain"; each
		/// part-specific handler below receives the same row, control and field that the public
		/// method received.
		/// </summary>
		private void SubScribe_STDPersonMain_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		/// <summary>
		/// Reached only through UnSubScribe_Field for "STDPersonMain" rows, pairing with the
		/// subscribe handler above.
		/// </summary>
		private void UnSubScribe_STDPersonMain_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassport_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassport_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassportRegistration_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassportRegistration_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassportMeritalStatus_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassportMeritalStatus_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassportPassportChildren_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassportPassportChildren_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassportOthers_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassportOthers_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonPassportImage_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPassportImage_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		/// <summary>
		/// Handles fields of rows typed "STDPersonPhones", chosen by the Subscribe switch in
		/// SubScribe_Field.
		/// </summary>
		private void SubScribe_STDPersonPhones_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonPhones_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonEMails_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonEMails_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void SubScribe_STDPersonDocuments_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		private void UnSubScribe_STDPersonDocuments_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		/// <summary>
		/// Handles fields of rows typed "STDPersonDocumentImages", the last case routed by
		/// SubScribe_Field.
		/// </summary>
		private void SubScribe_STDPersonDocumentImages_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}

		/// <summary>
		/// Paired with the handler above; UnSubScribe_Field routes "STDPersonDocumentImages" rows
		/// here when their field controls are detached.
		/// </summary>
		private void UnSubScribe_STDPersonDocumentImages_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			string simpleId = Field.Name;
		}
		#endregion
	}
}
