/*
 * Keeps the registries of field, row, row collection and document actions for the journal
 * document, and routes subscription calls to per-part handlers by row type name. Init stores the
 * manager and document, then runs the four registration methods. The Get*ActionList helpers create
 * a list the first time a composed key is requested and return that same list afterwards. The
 * Document class in this program calls the subscribe and unsubscribe methods, which dispatch on
 * TypeName and then on field name. Dispose disposes every registered action that implements
 * IDisposable and empties all four registries, while Document_Constants supplies captions, view
 * names and default view columns for the same four part names.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDJournal
{




	/// <summary>
	/// Сведения по журналу
	/// </summary>

	public class FDJournalEvents : IObjectSubscriber, IDisposable
	{	
		#region Dispose implementation

		/// <summary>
		/// Drops the document and manager references first, then walks each of the four registries
		/// the same way: each action implementing IDisposable is disposed, each list is cleared,
		/// then the dictionary is cleared. Clearing rather than nulling leaves the dictionaries
		/// usable, so a later Get*ActionList call would start a fresh list.
		/// </summary>
		public void Dispose() 
		{
			this.Document = null;
			this.Manager =null;

			if (this.actions_field != null )
			{
				foreach( KeyValuePair<string, List<BELLERIA.IBLLFieldAction>> kvp in this.actions_field)
				{
					for(int i=0; i<kvp.Value.Count;i++)
					{
						var  act = kvp.Value[i];
						if( act is IDisposable  ) (act as IDisposable).Dispose();
						// Only the local variable is reset; the list entry itself is released by
						// the Clear call after the loop.
						act = null;
					}	
					kvp.Value.Clear();
				}
				this.actions_field.Clear();
			}

			if (this.actions_row != null )
			{
				foreach( KeyValuePair<string, List<BELLERIA.IBLLRowAction>> kvp in this.actions_row)
				{
					for(int i=0; i<kvp.Value.Count;i++)
					{
						var  act = kvp.Value[i];
						if( act is IDisposable  ) (act as IDisposable).Dispose();
						act = null;
					}	
					kvp.Value.Clear();
				}
				this.actions_row.Clear();
			}

			if (this.actions_rowcollection != null )
			{
				foreach( KeyValuePair<string, List<BELLERIA.IBLLRowCollectionAction>> kvp in this.actions_rowcollection)
				{
					for(int i=0; i<kvp.Value.Count;i++)
					{
						var  act = kvp.Value[i];
						if( act is IDisposable  ) (act as IDisposable).Dispose();
						act = null;
					}	
					kvp.Value.Clear();
				}
				this.actions_rowcollection.Clear();
			}

			if (this.actions_document != null )
			{
				foreach( KeyValuePair<string, List<BELLERIA.IBLLDocumentAction>> kvp in this.actions_document)
				{
					for(int i=0; i<kvp.Value.Count;i++)
					{
						var  act = kvp.Value[i];
						if( act is IDisposable  ) (act as IDisposable).Dispose();
						act = null;
					}	
					kvp.Value.Clear();
				}
				this.actions_document.Clear();
			}
		}
		#endregion

		/// <summary>
		/// Set by Init and reset to null by Dispose; the registration methods run only after both
		/// Document and Manager are assigned.
		/// </summary>
		public BELLERIA.BLL.Document.IDocument Document = null;
		public IDocumentManager Manager = null;

		/// <summary>
		/// Keys are the part and field name joined by an underscore, for example part "Journal" and
		/// field "Caption" give "Journal_Caption"; each key owns one list of field actions.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field = new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();  
		/// <summary>
		/// Row keys are the part name plus "_Row", so part "JournalSrc" maps to "JournalSrc_Row".
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row = new Dictionary<string, List<BELLERIA.IBLLRowAction>>();   
		/// <summary>
		/// Row collection keys are the part name plus "_RowCollection", so "JournalSrc" maps to
		/// "JournalSrc_RowCollection".
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();   
		/// <summary>
		/// Keyed by the document event name exactly as given, with no part prefix.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document = new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();
		public FDJournalEvents()
		{


		}
		#region Инициализация 

		/// <summary>
		/// Manager and Document must be assigned before the registrations, which run in the order
		/// field, row, row collection, document. Calling Init again re-runs the registrations
		/// against the same dictionaries, which keep any lists already created.
		/// </summary>
		public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
		{
			this.Manager = manager;
			this.Document = document;
			this.RegisterFieldBLLActions();
			this.RegisterRowBLLActions();
			this.RegisterRowCollectionBLLActions();
			this.RegisterDocumentBLLActions();
		}
		#endregion 

		#region Служебные функции для регистраций действий

		// Получаем коллекцию с перечнем событий объекта BLLField
		private List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// Get-or-create: the first request for a key adds an empty list and later requests
			// return that same list, so actions added by callers accumulate in the registry. Keys
			// use the dictionary's default string comparer, which is ordinal and case-sensitive.
			if(actions_field.ContainsKey(partname + "_" + fieldname))
				return actions_field[partname + "_" + fieldname];
			else
			{
				System.Collections.Generic.List<BELLERIA.IBLLFieldAction> r = new System.Collections.Generic.List<BELLERIA.IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, r );
				return r;
			}
		}

		// Получаем коллекцию с перечнем событий объекта BLLRow
        private List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
		{
			// Same get-or-create pattern with a fixed suffix, so all row actions for one part
			// share one list.
			if(actions_row.ContainsKey(partname + "_" + "Row"))
				return actions_row[partname + "_" + "Row"];
			else
			{
				System.Collections.Generic.List<BELLERIA.IBLLRowAction> r = new System.Collections.Generic.List<BELLERIA.IBLLRowAction>();
				actions_row.Add(partname + "_" + "Row", r );
				return r;
			}
		}

		// Получаем коллекцию с перечнем событий объекта BLLRowCollection
        private List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if(actions_rowcollection.ContainsKey(partname + "_" + "RowCollection"))
				return actions_rowcollection[partname + "_" + "RowCollection"];
			else
			{
				System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction> r = new System.Collections.Generic.List<BELLERIA.IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_" + "RowCollection", r );
				return r;
			}
		}

		// Получаем коллекцию с перечнем событий объекта BLLDocument
        private List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(String docevent)
		{
			// The event name is the whole key; two different spellings of an event produce two
			// separate lists.
			if(actions_document.ContainsKey(docevent))
				return actions_document[docevent];
			else
			{
				System.Collections.Generic.List<BELLERIA.IBLLDocumentAction> r = new System.Collections.Generic.List<BELLERIA.IBLLDocumentAction>();
				actions_document.Add(docevent, r );
				return r;
			}
		}
		
		#endregion 

		//==========================================================================
		#region Регистрация BLL событий объектов

		// BLLField
		private void RegisterFieldBLLActions()
		{

        }

		// BLLRow
		private void RegisterRowBLLActions()
		{
        }

		
		// BLLRowCollection
		private void RegisterRowCollectionBLLActions()
		{
        }

		// BLLDocument
		private void RegisterDocumentBLLActions()
		{
        }
        		#endregion
		//==========================================================================

		#region Подписка обработчиков событий объектов

        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
			// Dispatches on row.TypeName with exact, case-sensitive matching; a type name outside
			// the four parts matches no case and the call returns with no effect. A null row
			// throws before the switch because TypeName is read from it.
			switch (row.TypeName)
			{
				case "Journal" : this.SubScribe_Journal_Field(row, field);break;
				case "JournalSrc" : this.SubScribe_JournalSrc_Field(row, field);break;
				case "JournalColumn" : this.SubScribe_JournalColumn_Field(row, field);break;
				case "JColumnSource" : this.SubScribe_JColumnSource_Field(row, field);break;
			}
        }
        
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			// Mirrors SubScribe_Field, so each part's unsubscribe handler receives the same row
			// and field that were subscribed.
			switch (row.TypeName)
			{
				case "Journal" : this.UnSubScribe_Journal_Field(row, field);break;
				case "JournalSrc" : this.UnSubScribe_JournalSrc_Field(row, field);break;
				case "JournalColumn" : this.UnSubScribe_JournalColumn_Field(row, field);break;
				case "JColumnSource" : this.UnSubScribe_JColumnSource_Field(row, field);break;
			}
		}
		
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
			switch (row.TypeName)
			{
			}
        }        

		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			switch (row.TypeName)
			{
			}
		}
		
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
			switch (rowCollection.TypeName)
			{
			}
        }

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		private void SubScribe_Journal_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			// Second dispatch level for Journal rows, keyed by field.Name; the other parts'
			// handlers below follow the same shape.
			switch (field.Name)
			{
			}
		}
			
		private void UnSubScribe_Journal_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}			
			
		private void SubScribe_JournalSrc_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}
			
		private void UnSubScribe_JournalSrc_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}			
			
		private void SubScribe_JournalColumn_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}
			
		private void UnSubScribe_JournalColumn_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}			
			
		private void SubScribe_JColumnSource_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}
			
		private void UnSubScribe_JColumnSource_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
			}
		}			
			
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
		}
			
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
		}
			
		#endregion	
	}
}

#region Детали реализации объектного документа (Constants)

namespace BELLERIA.BLL.Objects.FDJournal
{

	public static class Document_Constants
	{
		#region Константы

		/// <summary>
		/// Maps a part name to the caption from that part's constants class for the given culture.
		/// The match is exact, so "journal" returns null just like an unknown part.
		/// </summary>
		public static string PartCaption(string part, CultureInfo culture)
		{
			switch(part)
			{
				case "Journal" : return Journal_Constants.Journal_Caption(culture);
				case "JournalSrc" : return JournalSrc_Constants.JournalSrc_Caption(culture);
				case "JournalColumn" : return JournalColumn_Constants.JournalColumn_Caption(culture);
				case "JColumnSource" : return JColumnSource_Constants.JColumnSource_Caption(culture);
				default: return null; 
			}		
		}

		public static string Caption(CultureInfo Culture)
		{
			// Reads the "Caption" resource for the requested culture; ResourceManager falls back
			// to parent and neutral resources when that culture has no entry.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournal.Resources.Document.ResourceManager; 
			return rm.GetString("Caption", Culture);
		}

		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			// Builds a new empty dictionary on each call, so a caller that modifies the result
			// does not affect other callers.
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			return statuses;
		}

		/// <summary>
		/// Same part-name dispatch as PartCaption, returning the part's default column set, or null
		/// for an unknown part.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch(part)
			{
				case "Journal" : return Journal_Constants.GetDefaultViewColumns(culture);
				case "JournalSrc" : return JournalSrc_Constants.GetDefaultViewColumns(culture);
				case "JournalColumn" : return JournalColumn_Constants.GetDefaultViewColumns(culture);
				case "JColumnSource" : return JColumnSource_Constants.GetDefaultViewColumns(culture);
				default: return null; 
			}		
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			// Only the view name "viewJournal" is recognized; any other name yields null.
			switch(view_name)
			{
				case "viewJournal" : 
					return Journal_Constants.GetViewColumns_viewJournal(culture);
				default: return null; 
			}		
		}

		public static string GetPartView(string part)
		{
			// Only the Journal part has a view; the other three known parts and unknown names all
			// return null.
			switch(part)
			{
				case "Journal" : 
					return "viewJournal";
				case "JournalSrc" : 
					return null;
				case "JournalColumn" : 
					return null;
				case "JColumnSource" : 
					return null;
				default: return null; 
			}		
		}
		
		/// <summary>
		/// The document as a whole uses the same view as the Journal part.
		/// </summary>
		public static string GetDocumentView()
		{
			return "viewJournal";
		}


		#endregion
	
	}
}
#endregion 
