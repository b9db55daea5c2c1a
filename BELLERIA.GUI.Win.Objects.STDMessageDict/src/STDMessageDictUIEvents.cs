/*
 * Keeps the document manager, GUI manager and document control given to Init, then runs one
 * registration step for each of four kinds of GUI action. Field subscription and unsubscription
 * are routed by the row's type name, and only "STDMessageDictType" reaches a handler. Action lists
 * live in four dictionaries keyed by strings built from part and field names, and each list is
 * created the first time it is requested.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.BLL;


namespace BELLERIA.GUI.Win.Objects.STDMessageDict
{
	public class STDMessageDictUIEvents : IObjectUISubscriber
	{

		/// <summary>
		/// Set by Init; stays null until Init is called.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		public IDocumentControl document_control = null;

		/// <summary>
		/// Key forms: "part_field" for fields, "part_Row" for rows, "part_RowCollection" for
		/// collections, and the bare event name for document actions.
		/// </summary>
		protected Dictionary<String, List<IGUIFieldAction>> actions_field = new Dictionary<String, List<IGUIFieldAction>>();
		protected Dictionary<String, List<IGUIRowAction>> actions_row = new Dictionary<String, List<IGUIRowAction>>();
		protected Dictionary<String, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<String, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();


		/// <summary>
		/// The three references are stored first so the registration steps that follow can use
		/// them.
		/// </summary>
		public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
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
		/// Uses an exact match on Row.TypeName, so rows of other types are ignored. A null Row
		/// throws.
		/// </summary>
		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "STDMessageDictType":
					SubScribe_STDMessageDictType_Field(Row, FieldControl, Field);
					break;
			}
		}

		/// <summary>
		/// Mirrors SubScribe_Field and routes by the same type name.
		/// </summary>
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "STDMessageDictType":
					UnSubScribe_STDMessageDictType_Field(Row, FieldControl, Field);
					break;
			}
		}

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
			}
		}

		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
			}
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
			}
		}


		#region работа со списками объектов действий

		/// <summary>
		/// Get-or-create. For partname "STDMessageDictType" and fieldname "Name" the key is
		/// "STDMessageDictType_Name". The first call stores an empty list and returns it, and later
		/// calls return that same instance, so anything a caller adds to it is kept in the
		/// dictionary.
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(String partname, String fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IGUIFieldAction> actionList = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, actionList);
				return actionList;
			}
		}
		/// <summary>
		/// The key is partname plus "_Row", for example "STDMessageDictType_Row". A list is created
		/// and stored on first use.
		/// </summary>
		private List<IGUIRowAction> GetRowActionList(String partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IGUIRowAction> actionList = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", actionList);
				return actionList;
			}
		}
		/// <summary>
		/// The key is partname plus "_RowCollection". Repeated calls share one stored list.
		/// </summary>
		private List<IGUIRowCollectionAction> GetRowCollectionActionList(String partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IGUIRowCollectionAction> actionList = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", actionList);
				return actionList;
			}
		}
		/// <summary>
		/// The event name itself is the key, with no suffix, and the list is created on first
		/// request.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(String docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IGUIDocumentAction> actionList = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, actionList);
				return actionList;
			}
		}
		#endregion

		#region регистрация событий обновления GUI в зависимости от значения полей

		#region события полей
		private void RegisterFieldGUIActions()
		{
			IGUIFieldAction gui_action = null;
		}
		#endregion

		#region события блоков
		private void RegisterRowGUIActions()
		{
			IGUIRowAction gui_action = null;
		}
		#endregion

		#region события коллекций данных
		private void RegisterRowCollectionGUIActions()
		{
			IGUIRowCollectionAction gui_action = null;
		}
		#endregion

		#region события документа в целом
		private void RegisterDocumentGUIActions()
		{
			IGUIDocumentAction gui_action = null;
		}
		#endregion

		#endregion
		#region подписка на поля объекта

		/// <summary>
		/// Reached only through SubScribe_Field, for rows whose TypeName is "STDMessageDictType".
		/// It branches on the field's name.
		/// </summary>
		private void SubScribe_STDMessageDictType_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		/// <summary>
		/// Reached only through UnSubScribe_Field for the same row type, and branches on
		/// Field.Name.
		/// </summary>
		private void UnSubScribe_STDMessageDictType_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		#endregion
	}
	
}
