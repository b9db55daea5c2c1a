/*
 * Wires GUI actions and BLL subscriptions for STDScheduleRepeatPeriod documents through the
 * IObjectUISubscriber interface. Init stores the document manager, GUI manager and document
 * control, then runs the four Register methods in a fixed order: field, row, row collection,
 * document. Field subscription and unsubscription are dispatched first by row type name and then
 * by field name. Every other row, row collection and document hook returns without acting. Four
 * dictionaries hold lists of actions under string keys, and the Get*ActionList helpers build those
 * keys and create each list the first time it is asked for.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.STDScheduleRepeatPeriod;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	/// <summary>
	/// Событий для объекта STDScheduleRepeatPeriod
	/// </summary>
	public class STDScheduleRepeatPeriodUIEvents : IObjectUISubscriber
	{
		/// <summary>
		/// These three stay null until Init assigns them.
		/// </summary>
		public IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		public IDocumentControl document_control = null;

		/// <summary>
		/// Each value is the one list that a Get*ActionList helper hands out, so adding to a
		/// returned list changes the stored entry.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

		//Инициализация подписчика, регистрация действий на ГПИ
		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			// The references are stored before the Register calls, so they are already set by the
			// time registration runs.
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;
			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		#region BLLEvents
		/// <summary>
		/// Both document hooks have empty bodies, so opening or closing a document adds no handlers
		/// here.
		/// </summary>
		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
		}

		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Only rows of type "STDScheduleRepeatPeriodMain" are dispatched, and rows of any other type
			// are ignored.
			switch (Row.TypeName)
			{
				case "STDScheduleRepeatPeriodMain":
					SubScribe_STDScheduleRepeatPeriodMain_Field(Row, FieldControl, Field);
					return;
			}
		}

		/// <summary>
		/// The cases here mirror SubScribe_Field, so every row type that gets a field subscription
		/// also gets a matching unsubscription.
		/// </summary>
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "STDScheduleRepeatPeriodMain":
					UnSubScribe_STDScheduleRepeatPeriodMain_Field(Row, FieldControl, Field);
					return;
			}
		}

		/// <summary>
		/// Подписка на строку
		/// </summary>
		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// Any row type falls to default and returns, so row controls get no handlers from this
			// subscriber.
			switch (Row.TypeName)
			{
				default:
					return;
 			}
		}

		/// <summary>
		/// Отписка от строки
		/// </summary>
		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
				default:
					return;
			}
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			// As with rows, any collection type returns at once, and so does its unsubscription
			// below.
			switch (rowCollection.TypeName)
			{
				default:
					return;
			}
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
				default:
					return;
			}
		}

		#endregion BLLEvents

		#region Register

		/// <summary>
		/// The key is partname + "_" + fieldname, e.g. "STDScheduleRepeatPeriodMain" and "RepeatSeconds"
		/// give "STDScheduleRepeatPeriodMain_RepeatSeconds". A missing key stores a new empty list, so
		/// the returned list is the live one.
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IGUIFieldAction> result = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, result);
				return result;
			}
		}

		/// <summary>
		/// Row keys get a "_Row" suffix, e.g. "STDScheduleRepeatPeriodMain_Row". It works as a
		/// get-or-create like the field list.
		/// </summary>
		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IGUIRowAction> result = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", result);
				return result;
			}
		}

		/// <summary>
		/// The key is partname + "_RowCollection", for example
		/// "STDScheduleRepeatPeriodMain_RowCollection". Like the other helpers, it gets the list or
		/// creates it.
		/// </summary>
		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IGUIRowCollectionAction> result = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", result);
				return result;
			}
		}

		/// <summary>
		/// Document actions are keyed by the event name exactly as given, with no suffix added.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IGUIDocumentAction> result = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, result);
				return result;
			}
		}

		private void RegisterFieldGUIActions()
		{
			IGUIFieldAction testfieldaction1 = null;
		}

		private void RegisterRowGUIActions()
		{
			IGUIRowAction testrowaction1 = null;
		}

		private void RegisterRowCollectionGUIActions()
		{
			IGUIRowCollectionAction testrowcollectionaction1 = null;
		}

		private void RegisterDocumentGUIActions()
		{
			IGUIDocumentAction testdocumentaction1 = null;
		}
		#endregion Register

		#region DocumentTypeEvents

		private void SubScribe_STDScheduleRepeatPeriodMain_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Each field name of an STDScheduleRepeatPeriodMain row falls to default, so no field
			// gets a handler from this subscriber.
			switch (Field.Name)
			{
				default:
					return;
			}
		}


		private void UnSubScribe_STDScheduleRepeatPeriodMain_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					return;
			}
		}

		#endregion DocumentTypeEvents

	}
}
