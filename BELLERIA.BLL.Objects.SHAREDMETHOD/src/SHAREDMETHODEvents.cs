/*
 * Keeps per-document maps of business-logic actions, keyed by part, field or event name, and
 * receives subscribe and unsubscribe calls for fields, rows, row collections and the document.
 * Init stores the manager and document, then runs the four registration steps in turn. The
 * Get*List helpers create an empty list on first lookup so a registration step can append to it.
 * Field calls are routed by the row's type name, and Dispose releases every stored action and
 * empties the maps.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
	/// <summary>
	/// ОО "Повторно используемый метод"
	/// </summary>
    public class SHAREDMETHODEvents : IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Document and Manager are set together by Init and reset to null together by Dispose.
		/// </summary>
		public IDocument Document = null;

		public IDocumentManager Manager = null;

		//карты обработчиков событий
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Row actions are keyed by part name plus "_Row", for example "PARAMETERS_Row".
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Row collection actions are keyed by part name plus "_RowCollection".
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Document actions are keyed by the event name as given, with no suffix.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

		//освобождение ресурсов
        public void Dispose()
        {
			// The references are dropped first. The maps are then emptied but stay allocated, so a
			// later Init can register into them again.
			Document = null;
			Manager = null;
			if (actions_field != null)
			{
				foreach (KeyValuePair<string, List<IBLLFieldAction>> kv in actions_field)
				{
					for (int i = 0; i < kv.Value.Count; i++)
					{
						IBLLFieldAction _event = kv.Value[i];
						// Only actions that implement IDisposable are disposed; the rest are just
						// removed when the list is cleared.
						if (_event is IDisposable)
							(_event as IDisposable).Dispose();
						_event = null;
					}
					// Clearing here is allowed during the foreach because it changes a list value,
					// not the dictionary being enumerated; the dictionary itself is cleared only
					// after the loop ends.
					kv.Value.Clear();
				}
				actions_field.Clear();
			}
			if (actions_row != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowAction>> kv in actions_row)
				{
					for (int i = 0; i < kv.Value.Count; i++)
					{
						IBLLRowAction _event = kv.Value[i];
						if (_event is IDisposable)
							(_event as IDisposable).Dispose();
						_event = null;
					}
					kv.Value.Clear();
				}
				actions_row.Clear();
			}
			if (actions_rowcollection != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> kv in actions_rowcollection)
				{
					for (int i = 0; i < kv.Value.Count; i++)
					{
						IBLLRowCollectionAction _event = kv.Value[i];
						if (_event is IDisposable)
							(_event as IDisposable).Dispose();
						_event = null;
					}
					kv.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			if (actions_document != null)
			{
				foreach (KeyValuePair<string, List<IBLLDocumentAction>> kv in actions_document)
				{
					for (int i = 0; i < kv.Value.Count; i++)
					{
						IBLLDocumentAction _event = kv.Value[i];
						if (_event is IDisposable)
							(_event as IDisposable).Dispose();
						_event = null;
					}
					kv.Value.Clear();
				}
				actions_document.Clear();
			}
		}

		//процедура инициализации событий
		public void Init(IDocumentManager manager, IDocument document)
		{
			// Manager and Document are assigned before the registration steps so that those steps
			// can read them.
			Manager = manager;
			Document = document;
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}


        //получить список BLLaction для определенного поля
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// The key is the part name and field name joined by an underscore, so "PARAMETERS" and
			// "Name" give "PARAMETERS_Name". A missing key gets a new empty list that is stored
			// and returned, so the caller never gets null and later additions land in the map.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
			    List<IBLLFieldAction> _actions = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, _actions);
				return _actions;
			}
		}
		
		//получить список BLLaction для определенной строки
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			// This works like the field lookup but with the key part + "_Row", for example
			// "SCRIPT_Row".
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
			    List<IBLLRowAction> _actions = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", _actions);
				return _actions;
			}
		}
		
		//получить список BLLaction для определенной строковой коллекции
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
			    List<IBLLRowCollectionAction> _actions = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", _actions);
				return _actions;
			}
		}
		
		//получить список BLLaction для определенного события
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			// The event name is used as the key directly, and an unknown name gets a fresh empty
			// list.
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
			    List<IBLLDocumentAction> _actions = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, _actions);
				return _actions;
			}
		}

        //регистрация BLLaction для полей
        private void RegisterFieldBLLActions()
        {
	        IBLLFieldAction action = null;
        }

        //регистрация BLLaction для строк
        private void RegisterRowBLLActions()
        {
	        IBLLRowAction action = null;
        }

        //регистрация BLLaction для строковых коллекций
        private void RegisterRowCollectionBLLActions()
        {
	        IBLLRowCollectionAction action = null;
        }

        //регистрация BLLaction для событий документа
        private void RegisterDocumentBLLActions()
        {
	        IBLLDocumentAction action = null;
        }

        #region Подписка на события

		public void SubScribe_Field(IRow row, IField field)
		{
		    // Only rows whose type name is exactly "SCRIPT" or "PARAMETERS" are routed, since the
		    // string switch is case-sensitive. Any other type name falls through and does nothing.
		    switch (row.TypeName)
			{
				case "SCRIPT":
					SubScribe_SCRIPT_Field(row, field);
					break;
				case "PARAMETERS":
					SubScribe_PARAMETERS_Field(row, field);
					break;
			}
		}

		public void UnSubScribe_Field(IRow row, IField field)
		{
		    // This mirrors SubScribe_Field with the same two type names, so each field is
		    // unsubscribed through the counterpart of the handler that subscribed it.
		    switch (row.TypeName)
			{
				case "SCRIPT":
					UnSubScribe_SCRIPT_Field(row, field);
					break;
				case "PARAMETERS":
					UnSubScribe_PARAMETERS_Field(row, field);
					break;
			}
		}
		
		public void SubScribe_Row(IRow row)
		{
			string parttypename = row.TypeName;
		}

		public void UnSubScribe_Row(IRow row)
		{
			string parttypename = row.TypeName;
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			string collectiontypename = rowCollection.TypeName;
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			string collectiontypename = rowCollection.TypeName;
		}


		private void SubScribe_SCRIPT_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
		}
		
		private void UnSubScribe_SCRIPT_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
		}
		private void SubScribe_PARAMETERS_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
		}
		
		private void UnSubScribe_PARAMETERS_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
		}
		
		public void SubScribe_Document(IDocument document)
		{
		}
		
		public void UnSubScribe_Document(IDocument document)
		{
		}

        #endregion
    }
}
