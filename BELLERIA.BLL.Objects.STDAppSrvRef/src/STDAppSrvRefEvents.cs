// DEVPARTNER: {"deploy":false}
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	/// <summary>
	/// Implements IObjectSubscriber for this module's row types. It keeps four dictionaries of
	/// action lists, keyed by composed strings, and disposes them together.
	/// </summary>
	public class STDAppSrvRefEvents : IObjectSubscriber, IDisposable
	{
		#region IDisposable Members

		/// <summary>
		/// Document and Manager are released first. Then each of the four action dictionaries is
		/// walked: every IDisposable action is disposed, each list is cleared, and the dictionary
		/// itself is cleared.
		/// </summary>
		public void Dispose()
		{
			Document = null;
			Manager = null;

			// Each dictionary is null-checked before use. A dictionary that is already cleared is
			// walked with no effect.
			if (actions_field != null)
			{
				foreach (var item in actions_field)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						var o = item.Value[i];
						if (o is IDisposable)
							(o as IDisposable).Dispose();
						o = null;
					}

					item.Value.Clear();
				}

				actions_field.Clear();
			}

			if (actions_row != null)
			{
				foreach (var item in actions_row)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						var o = item.Value[i];
						if (o is IDisposable)
							(o as IDisposable).Dispose();
						o = null;
					}

					item.Value.Clear();
				}

				actions_row.Clear();
			}

			if (actions_rowcollection != null)
			{
				foreach (var item in actions_rowcollection)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						var o = item.Value[i];
						if (o is IDisposable)
							(o as IDisposable).Dispose();
						o = null;
					}

					item.Value.Clear();
				}

				actions_rowcollection.Clear();
			}

			if (actions_document != null)
			{
				foreach (var item in actions_document)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						var o = item.Value[i];
						if (o is IDisposable)
							(o as IDisposable).Dispose();
						o = null;
					}

					item.Value.Clear();
				}

				actions_document.Clear();
			}
		}

		#endregion

		public IDocument Document = null;


		public IDocumentManager Manager = null;

		#region Init

		/// <summary>
		/// Manager and Document are stored before the four registration methods run, so those
		/// methods can use them. They run in the order field, row, collection, document.
		/// </summary>
		public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			this.Document = document;

			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}

		#endregion


		#region ActionLists


		/// <summary>
		/// Keys have the form partname + "_" + fieldname.
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field =
			new Dictionary<string, List<IBLLFieldAction>>();

		/// <summary>
		/// Returns the existing list for the key or creates it. For example, "STDAppSrvLIBType" and
		/// "Code" give the key "STDAppSrvLIBType_Code". The first call adds an empty list, so
		/// actions added to the returned list stay in the dictionary.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IBLLFieldAction> lst = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, lst);
				return lst;
			}
		}


		/// <summary>
		/// Keys have the form partname + "_Row".
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();

		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_" + "Row"))
			{
				return actions_row[partname + "_" + "Row"];
			}
			else
			{
				List<IBLLRowAction> lst = new List<IBLLRowAction>();
				actions_row.Add(partname + "_" + "Row", lst);
				return lst;
			}
		}


		/// <summary>
		/// Keys have the form partname + "_RowCollection".
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection =
			new Dictionary<string, List<IBLLRowCollectionAction>>();

		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_" + "RowCollection"))
			{
				return actions_rowcollection[partname + "_" + "RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> lst = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_" + "RowCollection", lst);
				return lst;
			}
		}


		/// <summary>
		/// Keys are the document event name alone, with no part prefix.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document =
			new Dictionary<string, List<IBLLDocumentAction>>();

		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> lst = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, lst);
				return lst;
			}
		}

		#endregion

		#region BLL

		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction f = null;
		}

		private void RegisterRowBLLActions()
		{
			IBLLRowAction f = null;
		}

		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction f = null;
		}


		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction f = null;
		}

		#endregion


		#region SubScribe

		//auto generated

		public void SubScribe_Field(IRow row, IField field)
		{
			// Dispatches on the row's type name to the per-type field handler. A type name that
			// matches none of the three cases is ignored.
			switch (row.TypeName)
			{
				case STDAppSrvTaskType_Constants.STDAppSrvTaskType_TypeName:
					SubScribe_STDAppSrvTaskType_Field(row, field);
					break;
				case STDAppSrvTaskLOGType_Constants.STDAppSrvTaskLOGType_TypeName:
					SubScribe_STDAppSrvTaskLOGType_Field(row, field);
					break;
				case STDAppSrvLIBType_Constants.STDAppSrvLIBType_TypeName:
					SubScribe_STDAppSrvLIBType_Field(row, field);
					break;
			}
		}

		/// <summary>
		/// Mirrors SubScribe_Field, routing each known row type to its unsubscribe handler.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case STDAppSrvTaskType_Constants.STDAppSrvTaskType_TypeName:
					UnSubScribe_STDAppSrvTaskType_Field(row, field);
					break;
				case STDAppSrvTaskLOGType_Constants.STDAppSrvTaskLOGType_TypeName:
					UnSubScribe_STDAppSrvTaskLOGType_Field(row, field);
					break;
				case STDAppSrvLIBType_Constants.STDAppSrvLIBType_TypeName:
					UnSubScribe_STDAppSrvLIBType_Field(row, field);
					break;
			}
		}

		/// <summary>
		/// The switch has no case labels, so no row type triggers any subscription here.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			}
		}

		public void UnSubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			}
		}

		/// <summary>
		/// The switch has no case labels, so no collection type triggers any subscription here.
		/// </summary>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		/// <summary>
		/// The per-type field handlers switch on field.Name with no cases, so no field triggers any
		/// action.
		/// </summary>
		private void SubScribe_STDAppSrvTaskType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		private void UnSubScribe_STDAppSrvTaskType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		private void SubScribe_STDAppSrvTaskLOGType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		private void UnSubScribe_STDAppSrvTaskLOGType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		private void SubScribe_STDAppSrvLIBType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		private void UnSubScribe_STDAppSrvLIBType_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}


		/// <summary>
		/// Document-level subscribe and unsubscribe do nothing.
		/// </summary>
		public void SubScribe_Document(IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocument document)
		{
		}

		#endregion
	}
}
