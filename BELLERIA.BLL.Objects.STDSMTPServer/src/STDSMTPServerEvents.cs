/*
 * Keeps per-document lists of business actions for fields, rows, row collections and document
 * events, each list in a dictionary keyed by a built string. Init stores the manager and document
 * and then runs the four Register methods, which add no actions, so the lists stay empty. The
 * Get...ActionList helpers create a list on first use. The SubScribe and UnSubScribe methods
 * dispatch on the row or collection TypeName and, for fields, on the field name. Dispose drops the
 * references, disposes every stored action that implements IDisposable and empties all four
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;


using System.Resources;
using BELLERIA.BLL.Document;
	
namespace BELLERIA.BLL.Objects.STDSMTPServer
{
	public class STDSMTPServerEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable
{
	/// <summary>
	/// Set by Init and cleared to null by Dispose.
	/// </summary>
	public BELLERIA.BLL.Document.IDocument Document = null;
	public IDocumentManager Manager = null;

	/// <summary>
	/// References are dropped first, then each of the four dictionaries is walked the same way. A
	/// second call finds them empty and only re-nulls the references.
	/// </summary>
	public void Dispose()
	{
		Document=null;
		Manager=null;
		if (actions_field != null) 
		{
			foreach (var fa in actions_field) 
			{
				for (int i=0; i<fa.Value.Count; i++)
				{
					var action=fa.Value[i];
					// Only actions that implement IDisposable are disposed; all entries are
					// removed by the Clear below, and setting the local to null does not change
					// the list.
					if (action is IDisposable) (action as IDisposable).Dispose();
					action = null;
				}
				fa.Value.Clear();
			}
			actions_field.Clear();
		}

		if (actions_row != null) 
		{
			foreach (var fa in actions_row) 
			{
				for (int i=0; i<fa.Value.Count; i++)
				{
					var action=fa.Value[i];
					if (action is IDisposable) (action as IDisposable).Dispose();
					action = null;
				}
				fa.Value.Clear();
			}
			actions_row.Clear();
		}

		if (actions_rowcollection != null) 
		{
			foreach (var fa in actions_rowcollection) 
			{
				for (int i=0; i<fa.Value.Count; i++)
				{
					var action=fa.Value[i];
					if (action is IDisposable) (action as IDisposable).Dispose();
					action = null;
				}
				fa.Value.Clear();
			}
			actions_rowcollection.Clear();
		}

		if (actions_document != null) 
		{
			foreach (var fa in actions_document) 
			{
				for (int i=0; i<fa.Value.Count; i++)
				{
					var action=fa.Value[i];
					if (action is IDisposable) (action as IDisposable).Dispose();
					action = null;
				}
				fa.Value.Clear();
			}
			actions_document.Clear();
		}
	}

	public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
	{
		// Assigned before the Register calls, so both are already set while those methods run.
		Manager = manager;
		Document = document;

		// Заполнение Менеджера обработчиков событий
		RegisterFieldBLLActions();
		RegisterRowBLLActions();
		RegisterRowCollectionBLLActions();
		RegisterDocumentBLLActions();
	}

			protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field = new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();
		/// <summary>
		/// Returns the list for the key part + "_" + field, e.g. part "P" and field "F" give "P_F".
		/// On a miss an empty list is stored and returned, so a later call with the same names gets
		/// that same list to add to.
		/// </summary>
		private List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname+"_"+fieldname))
			{
				return actions_field[partname+"_"+fieldname];
			}
			else 
			{
				List<BELLERIA.IBLLFieldAction> res = new List<BELLERIA.IBLLFieldAction>();
				actions_field.Add(partname+"_"+fieldname, res);
				return res;
			}
		}
		
		protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row = new Dictionary<string, List<BELLERIA.IBLLRowAction>>();
		/// <summary>
		/// Same pattern with the suffix "_Row", e.g. part STD_SMTPServerMain gives
		/// "STD_SMTPServerMain_Row".
		/// </summary>
		private List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname+"_Row"))
			{
				return actions_row[partname+"_Row"];
			}
			else 
			{
				List<BELLERIA.IBLLRowAction> res = new List<BELLERIA.IBLLRowAction>();
				actions_row.Add(partname+"_Row", res);
				return res;
			}
		}

		protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();
		/// <summary>
		/// Same pattern with the suffix "_RowCollection".
		/// </summary>
		private List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname+"_RowCollection"))
			{
				return actions_rowcollection[partname+"_RowCollection"];
			}
			else 
			{
				List<BELLERIA.IBLLRowCollectionAction> res = new List<BELLERIA.IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname+"_RowCollection", res);
				return res;
			}
		}		
		protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document = new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();
		/// <summary>
		/// Here the document event name is used as the key as it is, with no suffix.
		/// </summary>
		private List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else 
			{
				List<BELLERIA.IBLLDocumentAction> res = new List<BELLERIA.IBLLDocumentAction>();
				actions_document.Add(docevent, res);
				return res;
			}
		}		



        // Регистрация обработчиков для объекта
				private void RegisterFieldBLLActions()
		{
			// Declares a null action and adds nothing, so actions_field stays empty after Init;
			// the other three Register methods below do the same for their lists.
			BELLERIA.IBLLFieldAction action = null;
			}
		private void RegisterRowBLLActions()
		{
			BELLERIA.IBLLRowAction action = null;
			}
		private void RegisterRowCollectionBLLActions()
		{
		BELLERIA.IBLLRowCollectionAction action = null;
		}
		private void RegisterDocumentBLLActions()
		{
			BELLERIA.IBLLDocumentAction action = null;
		}
		// Привязка Событий 
	
		//STD_SMTPServerMain
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
		// Dispatches on the row's TypeName, compared case-sensitively, and ignores fields of rows
		// of any other type. A null row throws NullReferenceException on this read.
		string _typename = row.TypeName;
        switch (_typename)
        {
		        case "STD_SMTPServerMain": 
                {
                    SubScribe_STD_SMTPServerMain_Field(row, field);
				break;
				}
            	default:
            	{
            		break;
            	}
		} // switch
		} // SubScribe_Field
		
		/// <summary>
		/// Mirrors SubScribe_Field, routing to the per-part unsubscribe method.
		/// </summary>
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
		string _typename = row.TypeName;
        switch (_typename)
        {
		        
		        case "STD_SMTPServerMain": 
                {
                    UnSubScribe_STD_SMTPServerMain_Field(row, field);
				break;
				}
            	default:
            	{
            		break;
            	}
		} // switch
		} // UnSubScribe_Field
		
		/// <summary>
		/// Both branches only break, so subscribing a row has no effect for any type name.
		/// UnSubScribe_Row and both row-collection methods below behave the same way.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row) 
		{
		string _typename = row.TypeName;
        switch (_typename)
        {
		   		        case "STD_SMTPServerMain": 
                {
                    break;
				}
		            	        default:
            	{
            		break;
            	}
		   } // switch
		   } // SubscrbeRow

		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row) 
		{
		string _typename = row.TypeName;
        switch (_typename)
        {
		   		        case "STD_SMTPServerMain": 
                {
                    break;
				}
		            	        default:
            	{
            		break;
            	}
		   } // switch
		   } // UnSubsrbeRow

		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) 
		{
		string _typename = rowCollection.TypeName;
        switch (_typename)
        {
		   		        case "STD_SMTPServerMain": 
                {
                    break;
				}
		            	        default:
            	{
            		break;
            	}
		   } // switch
		   } // SubScribe_RowCollection

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) 
		{
		string _typename = rowCollection.TypeName;
        switch (_typename)
        {
		   		        case "STD_SMTPServerMain": 
                {
                    break;
				}
		            	        default:
            	{
            		break;
            	}
		   } // switch
		   } // UnSubScribe_RowCollection

		
        		//STD_SMTPServerMain
		private void SubScribe_STD_SMTPServerMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
		// The switch on the field name has only a default branch, so no field gets a handler; the
		// unsubscribe twin below is the same.
		string fieldname=field.Name;
		switch (fieldname)
           	{
           		           		           		default:
           			{
           				break;
           			}

		}
		} // SubScribe_STD_SMTPServerMain_Field
		
		private void UnSubScribe_STD_SMTPServerMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
				string fieldname=field.Name;
		switch (fieldname)
           	{
           		           		           		default:
           			{
           				break;
           			}

		}
		} // UnSubScribe_STD_SMTPServerMain_Field


        /// <summary>
        /// Empty body, although Document calls it from initDocument and from its own
        /// SubScribe_Document. The matching UnSubScribe_Document below is empty too.
        /// </summary>
        public  void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
	}

	public  void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
	}


}
}
