/*
 * Keeps per-document registries of business-rule actions, grouped by field, row, row collection
 * and document, and routes subscribe and unsubscribe calls to handlers chosen by type name and
 * then field name. Init must run first: it stores the manager and document, then fills the
 * registries through the four Register methods, which get their lists from the Get...ActionList
 * helpers. Each helper creates and stores an empty list on first use. Dispose disposes every
 * registered action that implements IDisposable and clears all lists and dictionaries, after
 * dropping the Manager and Document references.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.SELTAREN.Resources;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.SELTAREN
{
  public class SELTARENEvents: IObjectSubscriber, IDisposable
  {
		/// <summary>
    /// Документ
    /// </summary>
		public IDocument Document = null;

		/// <summary>
		/// Объект, работающий с внешними БД
		/// </summary>
		public IDocumentManager Manager=null;

		/// <summary>
		/// Правила работы с полями
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Правила работы со строкой
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Правила работы с коллекцией строк
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Правила работы с документом
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

    /// <summary>
    /// Each registry is handled the same way: every item is disposed before its list is cleared,
    /// and the dictionary is cleared last. A second call finds empty dictionaries and only resets
    /// the two references again.
    /// </summary>
    public void Dispose()
    {
      Document = null;
			Manager = null;
      if (actions_field != null)
      {
        foreach (KeyValuePair<string, List<IBLLFieldAction>> v in actions_field)
        {
          for (int i = 0; i < v.Value.Count; i++)
          {
            IBLLFieldAction item = v.Value[i];
            if (item is IDisposable)
              (item as IDisposable).Dispose();
            item = null;
          }
          // Clearing the list inside the foreach over the dictionary is allowed because it changes
          // the list, not the dictionary, so the dictionary enumerator is not invalidated.
          v.Value.Clear();
        }
        actions_field.Clear();
      }
			if (actions_row != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowAction>> v in actions_row)
				{
					for (int i = 0; i < v.Value.Count; i++)
					{
						IBLLRowAction item = v.Value[i];
						if (item is IDisposable)
							(item as IDisposable).Dispose();
						item = null;
					}
					v.Value.Clear();
				}
				actions_row.Clear();
			}
			if (actions_rowcollection != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> v in actions_rowcollection)
				{
					for (int i = 0; i < v.Value.Count; i++)
					{
						IBLLRowCollectionAction item = v.Value[i];
						if (item is IDisposable)
							(item as IDisposable).Dispose();
						item = null;
					}
					v.Value.Clear();
				}
				actions_rowcollection.Clear();
			}

			if (actions_document != null)
			{
				foreach (KeyValuePair<string, List<IBLLDocumentAction>> v in actions_document)
				{
					for (int i = 0; i < v.Value.Count; i++)
					{
						IBLLDocumentAction item = v.Value[i];
						if (item is IDisposable)
							(item as IDisposable).Dispose();
						item = null;
					}
					v.Value.Clear();
				}
				actions_document.Clear();
			}
		}

    /// <summary>
    /// Manager and Document are assigned before the Register calls, so those methods see both
    /// references. Because the Get helpers return existing lists, a second Init would append to the
    /// registered actions rather than replace them.
    /// </summary>
    public void Init(IDocumentManager manager, IDocument document)
    {
			Manager = manager;
      Document = document;

      RegisterFieldBLLActions();
      RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
    }

		/// <summary>
		/// The key joins part and field with an underscore. For example, part "SELTAREN_LIST" and
		/// field "DRAROLIORef" give "SELTAREN_LIST_DRAROLIORef". A missing key gets a new list that
		/// is stored before it is returned, so whatever the caller adds to it stays registered.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      if (actions_field.ContainsKey(partname + "_" + fieldname))
      {
        return actions_field[partname + "_" + fieldname];
      }
      else
      {
				List<IBLLFieldAction> result = new List<IBLLFieldAction>();
        actions_field.Add(partname + "_" + fieldname, result);
        return result;
      }
    }

		/// <summary>
		/// Row lists use the key part + "_Row", for example "SELTAREN_LIST_Row".
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname+"_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IBLLRowAction> result = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", result);
				return result;
			}
		}

		/// <summary>
		/// Row-collection lists use the key part + "_RowCollection", for example
		/// "SELTAREN_LIST_RowCollection".
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> result = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", result);
				return result;
			}
		}

		/// <summary>
		/// Document lists are keyed by the event name exactly as given, with no suffix added.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> result = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, result);
				return result;
			}
		}

    private void RegisterFieldBLLActions()
    {
		}

    private void RegisterRowBLLActions()
    {
    }

		private void RegisterRowCollectionBLLActions()
		{
		}

		private void RegisterDocumentBLLActions()
		{
		}

		#region IObjectSubscriber
		/// <summary>
		/// Rows of type "SELTAREN" go to the main-part handler and rows with the list type name go
		/// to the list handler. Any other type name matches no case and the call has no effect.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
    {
      switch (row.TypeName)
      {
        case "SELTAREN": SubScribe_SELTAREN_Field(row, field); break;
        case SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName: SubScribe_SELTAREN_LIST_Field(row, field); break;
      }
    }

    /// <summary>
    /// Uses the same routing as SubScribe_Field, so a field is detached through the same per-type
    /// handler that attached it.
    /// </summary>
    public void UnSubScribe_Field(IRow row, IField field)
    {
      switch (row.TypeName)
      {
        case "SELTAREN": UnSubScribe_SELTAREN_Field(row, field); break;
        case SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName: UnSubScribe_SELTAREN_LIST_Field(row, field); break;
      }
    }
		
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

		#endregion

		#region Подписки
		/// <summary>
		/// Reached from SubScribe_Field only for rows whose TypeName is "SELTAREN". Within it, the
		/// choice goes by field.Name.
		/// </summary>
		private void SubScribe_SELTAREN_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }

    private void UnSubScribe_SELTAREN_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
		/// <summary>
		/// Reached only for rows whose TypeName equals
		/// SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName.
		/// </summary>
		private void SubScribe_SELTAREN_LIST_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }

    private void UnSubScribe_SELTAREN_LIST_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }

		#endregion

		#region IObjectSubscriber Members

		/// <summary>
		/// Receives the document as a parameter, independently of the Document field set by Init.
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
