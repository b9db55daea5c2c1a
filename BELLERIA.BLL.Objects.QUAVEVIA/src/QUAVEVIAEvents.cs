/*
 * Keeps the QUAVEVIA document's business-rule action tables and routes the document's subscribe
 * and unsubscribe requests for fields, rows, row collections and the document itself. Init stores
 * the manager and the document, then runs four registration steps meant to fill the field, row,
 * row-collection and document tables through the get-or-create helpers. Field requests are routed
 * first by the row's TypeName and then by the field name. Dispose drops both references, disposes
 * every stored action that implements IDisposable and empties every table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	public partial class QUAVEVIAEvents : IObjectSubscriber, IDisposable
	{
		#region Fields...
		/// <summary>
		/// Null until Init assigns it, and set back to null by Dispose.
		/// </summary>
		public IDocument Document = null;
		public IDocumentManager Manager = null;
		/// <summary>
		/// Field actions, keyed by part name and field name joined with an underscore. Each list is
		/// created empty on first lookup by GetFieldActionList and is then reused.
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Row actions, keyed by part name plus the suffix "_Row".
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Row-collection actions, keyed by part name plus the suffix "_RowCollection".
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Document actions, keyed by the document event name exactly as given, with no suffix.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();
		#endregion
		/// <summary>
		/// Releases the manager and the document, disposes every stored action that implements
		/// IDisposable, then clears every list and every table. A later Init therefore starts from
		/// empty tables.
		/// </summary>
		public void Dispose()
		{
			Document = null;
			this.Manager = null;
			// Each of the four tables is walked list by list in the same way. Disposable actions
			// are disposed, then the list is cleared, and the table is cleared after all its lists
			// have been handled.
			if(actions_field != null)
			{
				foreach (var dicItem in actions_field)
				{
					for (int i = 0; i < dicItem.Value.Count; i++)
					{
						IBLLFieldAction action = dicItem.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					dicItem.Value.Clear();
				}
				actions_field.Clear();
			}
			if(actions_row != null)
			{
				foreach (var dicItem in actions_row)
				{
					for (int i = 0; i < dicItem.Value.Count; i++)
					{
						IBLLRowAction action = dicItem.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					dicItem.Value.Clear();
				}
				actions_row.Clear();
			}
			if(actions_rowcollection != null)
			{
				foreach (var dicItem in actions_rowcollection)
				{
					for (int i = 0; i < dicItem.Value.Count; i++)
					{
						IBLLRowCollectionAction action = dicItem.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					dicItem.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			if(actions_document != null)
			{
				foreach (var dicItem in actions_document)
				{
					for (int i = 0; i < dicItem.Value.Count; i++)
					{
						IBLLDocumentAction action = dicItem.Value[i];
						if (action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					dicItem.Value.Clear();
				}
				actions_document.Clear();
			}
		}
		#region Methods...
		/// <summary>
		/// Sets Manager and Document before the registration steps run, then registers in this
		/// order: field, row, row collection, document. A second call adds to the lists already
		/// stored, because the helpers return an existing list when the key is present.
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
		#endregion

		#region Document_Helper_Methods...
		/// <summary>
		/// Returns the list stored under partname + "_" + fieldname, and creates and stores an
		/// empty one if that key is absent. For example, "QUAVEVIA_TREE" and "DRAROLIORef" give the
		/// key "QUAVEVIA_TREE_DRAROLIORef". A null name concatenates as an empty string, so the key
		/// is never null.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				var ls = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, ls);
				return ls;
			}
		}
		/// <summary>
		/// Works like the field lookup, keyed by partname + "_Row". For example,
		/// "QUAVEVIA_DEPARTMENTS" gives "QUAVEVIA_DEPARTMENTS_Row".
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				var ls = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", ls);
				return ls;
			}
		}
		/// <summary>
		/// Works like the field lookup, keyed by partname + "_RowCollection". For example,
		/// "QUAVEVIA_TREE" gives "QUAVEVIA_TREE_RowCollection".
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				var ls = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", ls);
				return ls;
			}
		}
		/// <summary>
		/// Uses docevent itself as the key, so a null event name makes ContainsKey throw
		/// ArgumentNullException. The other helpers cannot hit this, because their concatenated
		/// keys are never null.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				var ls = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, ls);
				return ls;
			}
		}
		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction rule;

		}

		private void RegisterRowBLLActions()
		{
			IBLLRowAction rule;

		}
		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction rule;

		}
		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction rule;

		}
		#endregion

		#region Helper methods...
		/// <summary>
		/// Подписка на событие поль Field в строке Row документа
		/// </summary>
		/// <param name="row">строка документа</param>
		/// <param name="field">поле</param>
		public void SubScribe_Field(IRow row, IField field)
		{
			// Routes by the row's type name to the subscriber method for that row type, which then
			// switches on field.Name. A type name matching none of the six keys is ignored, and a
			// null row throws NullReferenceException here.
			switch (row.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						SubScribe_QUAVEVIA_Field(row, field);
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						SubScribe_QUAVEVIA_Accounts_Field(row, field);
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						SubScribe_QUAVEVIA_DEPARTMENTS_Field(row, field);
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						SubScribe_IXRIFEN_THERAP_DISTRICT_Field(row, field);
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						SubScribe_IXRIFEN_WORK_DISTRICT_Field(row, field);
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						SubScribe_QUAVEVIA_TREE_Field(row, field);
						break;
					}
			}

		}

		/// <summary>
		/// Отписка от события поль Field в строке Row документа
		/// </summary>
		/// <param name="row">строка документа</param>
		/// <param name="field">поле</param>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			// Uses the same six type keys as SubScribe_Field. A subscription made by a
			// SubScribe_..._Field method is meant to be undone by the UnSubScribe_..._Field method
			// for the same row type.
			switch (row.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						UnSubScribe_QUAVEVIA_Field(row, field);
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						UnSubScribe_QUAVEVIA_Accounts_Field(row, field);
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						UnSubScribe_QUAVEVIA_DEPARTMENTS_Field(row, field);
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						UnSubScribe_IXRIFEN_THERAP_DISTRICT_Field(row, field);
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						UnSubScribe_IXRIFEN_WORK_DISTRICT_Field(row, field);
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						UnSubScribe_QUAVEVIA_TREE_Field(row, field);
						break;
					}
			}
		}
		/// <summary>
		/// Подписка на событие строки Row документа
		/// </summary>
		/// <param name="row">строка документа</param>
		public void SubScribe_Row(IRow row)
		{
			// Recognises the same six row type keys as the field routing. Every case only breaks,
			// so no row-level subscription is made for any of them.
			switch (row.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						break;
					}
			}
		}


		/// <summary>
		/// Отписка от события строки Row документа
		/// </summary>
		/// <param name="row">строка документа</param>
		public void UnSubScribe_Row(IRow row)
		{
			// Undoes subscriptions for the same six keys as SubScribe_Row. Each case only breaks.
			switch (row.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						break;
					}
			}
		}

		/// <summary>
		/// Подписка на событие коллекции строк документа
		/// </summary>
		/// <param name="rowCollection">коллекция строк документа</param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			// Switches on the collection's TypeName, not on a row's. Each of the six cases only
			// breaks.
			switch (rowCollection.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						break;
					}
			}
		}

		/// <summary>
		/// Отписка от события коллекции строк документа
		/// </summary>
		/// <param name="rowCollection">коллекция строк документа</param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			// Mirrors SubScribe_RowCollection over the same keys, and each case only breaks.
			switch (rowCollection.TypeName)
			{
				case QUAVEVIA.QUAVEVIAKey:
					{
						break;
					}
				case QUAVEVIA_Accounts.QUAVEVIA_AccountsKey:
					{
						break;
					}
				case QUAVEVIA_DEPARTMENTS.QUAVEVIA_DEPARTMENTSKey:
					{
						break;
					}
				case IXRIFEN_THERAP_DISTRICT.IXRIFEN_THERAP_DISTRICTKey:
					{
						break;
					}
				case IXRIFEN_WORK_DISTRICT.IXRIFEN_WORK_DISTRICTKey:
					{
						break;
					}
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						break;
					}
			}
		}

		//**************
		// QUAVEVIA
		//**************

		#region subscribe_methods...
		private void SubScribe_QUAVEVIA_Field(IRow row, IField field)
		{
			// The field-name switch has no cases, so every field of a QUAVEVIA row is ignored. The
			// same holds for the other per-type field methods below.
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_QUAVEVIA_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion
		//**************
		// QUAVEVIA_Accounts
		//**************

		#region subscribe_methods...
		private void SubScribe_QUAVEVIA_Accounts_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_QUAVEVIA_Accounts_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion
		//**************
		// QUAVEVIA_DEPARTMENTS
		//**************

		#region subscribe_methods...
		private void SubScribe_QUAVEVIA_DEPARTMENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_QUAVEVIA_DEPARTMENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion
		//**************
		// IXRIFEN_THERAP_DISTRICT
		//**************

		#region subscribe_methods...
		private void SubScribe_IXRIFEN_THERAP_DISTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_IXRIFEN_THERAP_DISTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion
		//**************
		// IXRIFEN_WORK_DISTRICT
		//**************

		#region subscribe_methods...
		private void SubScribe_IXRIFEN_WORK_DISTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_IXRIFEN_WORK_DISTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion
		//**************
		// QUAVEVIA_TREE
		//**************

		#region subscribe_methods...
		private void SubScribe_QUAVEVIA_TREE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region unsubscribe_methods...
		private void UnSubScribe_QUAVEVIA_TREE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		#endregion

		#region Document_methods...
		/// <summary>
		/// Подписка на события документа
		/// </summary>
		/// <param name="document">документ</param>
		public void SubScribe_Document(IDocument document)
		{
		}

		/// <summary>
		/// Отписка от событий документа
		/// </summary>
		/// <param name="document">документ</param>
		public void UnSubScribe_Document(IDocument document)
		{
		}
		#endregion
		#endregion
	}
}
