using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using System.Runtime.CompilerServices;


namespace BELLERIA.BLL.Objects.STDScheduleStop
{
	#region STDScheduleStopMainCollection definitions
	
	
	/// <summary>
	/// Строки - остановить через
	/// </summary>
	public class STDScheduleStopMainCollection : RowCollection, IRowCollection
	{
		bool registered = false;		
		public STDScheduleStopMainCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		//
		public STDScheduleStopMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public STDScheduleStopMainCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		//
		public STDScheduleStopMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public STDScheduleStopMainCollection(string name, Document document, IRow parentRow, Boolean template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		//
		public STDScheduleStopMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, Boolean template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public STDScheduleStopMainCollection(string name, IRow row, IRow parentRow, Boolean template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		//
		public STDScheduleStopMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, Boolean template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			// The flag makes registration run at most once per instance, whichever constructor is
			// used.
			if (registered) return;
			// Subscription happens only when the document itself implements IObjectSubscriber;
			// otherwise the collection is left unsubscribed.
			if (document is IObjectSubscriber) 
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			// The flag is set even when the document is not a subscriber, so such a collection is
			// never offered for subscription later.
			registered = true;
		}
		
		/// <summary>
		/// Fixed at 1 for this collection type.
		/// </summary>
		public override int Version
		{
			get { return 1;}
		}
		

		
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDQvtGB0YLQsNC90L7QstC40YLRjCDRh9C10YDQtdC3");
		}
		
		public override bool Remove(IRow row)
		{
			// Removal is refused on a virtual collection, returning false rather than throwing.
			if (virtual_) return false;
			// Unlike NewRow, removal is refused for any read-only document, including one in
			// one that is loading.
			if (document == null || document.ReadOnly) return false;
			if (row.IsNew) 
			{
				 
			} 
			return base.Remove(row);
		}
		
		
		
		
		#region Создание строк
		IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}
		
		IRow IRowCollection.NewRow(Guid rowID)
		{
			  return this.NewRow(rowID);
		}
		
		public STDScheduleStopMain NewRow()
		{
			if (isTemplate_) return null;
			// Each call gets a fresh Guid as the row ID, so repeated calls never share an ID.
			return NewRow(Guid.NewGuid());
		}
		
		public STDScheduleStopMain NewRow(Guid rowID)
		{
			// Template and virtual collections, or ones with no document, never create rows and
			// return null.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// A new row is refused only when the document is read-only and not loading
			// so while loading rows are added even to a read-only document.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly == true)) 
			{
				return null;
			}
	

			// While loading, init stays false. The row then skips the before-new-row
			// event, cannot be cancelled by a handler, and raises no new-row events after it is
			// added.
			bool init = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				init = false;
			}

            STDScheduleStopMain row = new STDScheduleStopMain(this, ParentRow, rowID);

			if (init)
			{
				// Handlers of the before-new-row event may cancel creation. The row is built first
				// so handlers can inspect it.
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if(e.Cancel)
				{
					// On cancel, the handler's reason is raised as an error message, the unadded
					// row is disposed, and the caller gets null instead of an exception.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));	
					row.Dispose();
					row = null;
					return null;
				}
			}

			// IsNew is set before Add so the collection and any handlers triggered by Add already
			// see the row as new.
			row.IsNew = true; 
			Add(row);

			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
			if (init)
			{
				// The collection-level event is raised before the row-level one, both only after
				// the row is in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}
		
		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a new, unadded row bound to this collection, so repeated reads
				// return distinct instances.
				STDScheduleStopMain row = new STDScheduleStopMain(this, ParentRow, ParentTreeRow);
				return row;
			}
		}
		
		#endregion
		
		#region Default Index Property
		
		public new STDScheduleStopMain this[Guid id]
		{
			get
			{
				// Every indexer returns null on a template collection instead of looking up rows.
				if (isTemplate_) return null;
				return (STDScheduleStopMain)base[id];
			}
		}
		
		public new STDScheduleStopMain this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDScheduleStopMain)base[id, unfiltered];
			}
		}
		
		public new STDScheduleStopMain this[int index]
		{
			get 
			{
				if (isTemplate_) return null;
				return (STDScheduleStopMain)base[index];
			}
		}
		
		public new STDScheduleStopMain this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_) return null;
				return (STDScheduleStopMain)base[index, unfiltered];
			}
		}
		
		public new STDScheduleStopMain this[string key]
		{
			get 
			{
				if (isTemplate_) return null;
				return (STDScheduleStopMain)base[key];
			}
		}
		

		
		#endregion
		
		/// <summary>
		/// Many rows are allowed, but no child rows beneath them.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}
		
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		
		
		
		

		/// <summary>
		/// Always reports the row's resources as freed, whether or not the row is new.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
            // проверка на выделенные ресурсы строки    
			if (row.IsNew) 
			{
				 
			} 
			return true;
		}
		
		
        #region LINQ
		public IQueryable<STDScheduleStopMain> RowsQueryable { 
			get
			{
				// Cast throws if the collection holds a row of another type. The query runs in
				// memory over the current rows.
				return Rows.Cast<BELLERIA.BLL.Objects.STDScheduleStop.STDScheduleStopMain>().AsQueryable();;
			}
		}
		#endregion
	}
	
	// The row class is built from BELLERIA.BLL.Objects.STDScheduleStop.STDScheduleStopMain.cs (its fields
	// StopName and StopSeconds); this shorter twin, whose fields the row defines nowhere, stays out of the build.
#if STDSCHEDULESTOP_ROW_TWIN
	public class STDScheduleStopMain : BELLERIA.BLL.Document.Row
	{	
		#region Конструкторы/деструктор
		public STDScheduleStopMain(IRowCollection rowCollection, IRow parentRow)
			: base(rowCollection, parentRow)
		{
	
		}
		
		public STDScheduleStopMain(IRowCollection rowCollection, IRow parentRow, Guid rowID)
			: base(rowCollection, parentRow, rowID)
		{
	
		}
		
		public STDScheduleStopMain(IRowCollection rowCollection, IRow parentRow, IRow parentTreeRow)
			: base(rowCollection, parentRow, parentTreeRow)
		{

		}
		
		public STDScheduleStopMain(IRowCollection rowCollection, IRow parentRow, Guid rowID, IRow parentTreeRow)
			: base(rowCollection, parentRow, rowID, parentTreeRow)
		{
	
		}
		#endregion
		
		#region Доступ к полям
		public BELLERIA.BLL.FieldStringLocalized.FieldStringLocalized STDDateAndTime_Text
		{
			get
			{
				// The field is looked up by name at every access and cast to the localized string
				// field type; the name must match the field the row defines.
				return ((BELLERIA.BLL.FieldStringLocalized.FieldStringLocalized)GetFieldBase("STDDateAndTime_Text"));
			}
		}
		
		public BELLERIA.BLL.FieldInt.FieldInt STDTime_Sec
		{
			get
			{
				// Holds a time in seconds as an integer field.
				return ((BELLERIA.BLL.FieldInt.FieldInt)GetFieldBase("STDTime_Sec"));
			}
		}
		
		public BELLERIA.BLL.FieldString.FieldString STDWhatToDo_Text
		{
			get
			{
				return ((BELLERIA.BLL.FieldString.FieldString)GetFieldBase("STDWhatToDo_Text"));
			}
		}
		
		#endregion
	}
#endif
	#endregion

	#region События документа и коллекций

    public class STDScheduleStopEvents : IObjectSubscriber, System.IDisposable
	{
		/// <summary>
		/// Document and Manager are cleared first. Then every registered action that implements
		/// IDisposable is disposed and each list and dictionary is emptied. The dictionaries stay
		/// non-null, so a second Dispose call only walks empty collections.
		/// </summary>
		public void Dispose()
		{
			Document = null;
			Manager = null;

                                    			
        	if (actions_field != null) 
			{
				foreach (KeyValuePair<string, System.Collections.Generic.List<IBLLFieldAction>> pair in actions_field)
				{
					for (int i = 0; i < pair.Value.Count; i++)
					{
						IBLLFieldAction s = pair.Value[i];
						if (s is System.IDisposable) (s as System.IDisposable).Dispose();
						s = null;
					}
					pair.Value.Clear();
				}
			    actions_field.Clear();
			}

            
									if (actions_row != null) 
			{
				foreach (KeyValuePair<string, System.Collections.Generic.List<IBLLRowAction>> pair in actions_row)
				{
					for (int i = 0; i < pair.Value.Count; i++)
					{
						IBLLRowAction s = pair.Value[i];
						if (s is System.IDisposable) (s as System.IDisposable).Dispose();
						s = null;
					}
					pair.Value.Clear();
				}
			    actions_row.Clear();
			}
			if (actions_rowcollection != null) 
			{
				foreach (KeyValuePair<string, System.Collections.Generic.List<IBLLRowCollectionAction>> pair in actions_rowcollection)
				{
					for (int i = 0; i < pair.Value.Count; i++)
					{
						IBLLRowCollectionAction s = pair.Value[i];
						if (s is System.IDisposable) (s as System.IDisposable).Dispose();
						s = null;
					}
					pair.Value.Clear();
				}
			    actions_rowcollection.Clear();
			}
			if (actions_document != null) 
			{
				foreach (KeyValuePair<string, System.Collections.Generic.List<IBLLDocumentAction>> pair in actions_document)
				{
					for (int i = 0; i < pair.Value.Count; i++)
					{
						IBLLDocumentAction s = pair.Value[i];
						if (s is System.IDisposable) (s as System.IDisposable).Dispose();
						s = null;
					}
					pair.Value.Clear();
				}
			    actions_document.Clear();
			}        
		}
		
		public BELLERIA.BLL.Document.IDocument Document = null;
        public IDocumentManager Manager = null;

                    #region методы работы с подпиской событий        
 		protected Dictionary<string, System.Collections.Generic.List<IBLLFieldAction>> actions_field = new Dictionary<string, System.Collections.Generic.List<IBLLFieldAction>>();
		
		protected Dictionary<string, System.Collections.Generic.List<IBLLRowAction>> actions_row = new Dictionary<string, System.Collections.Generic.List<IBLLRowAction>>();
		protected Dictionary<string, System.Collections.Generic.List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, System.Collections.Generic.List<IBLLRowCollectionAction>>();		
		protected Dictionary<string, System.Collections.Generic.List<IBLLDocumentAction>> actions_document = new Dictionary<string, System.Collections.Generic.List<IBLLDocumentAction>>();

 		
		/// <summary>
		/// Manager and Document are assigned before registration so that any registration step can
		/// reach them. Registration runs in the order field, row, collection, document.
		/// </summary>
		public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
		{
            this.Manager = manager;
			this.Document = document;
            RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
  			RegisterDocumentBLLActions();
		}

        /// <summary>
        /// Field lists are keyed by part and field name joined with an underscore, e.g. "Main" and
        /// "Time" give "Main_Time". A missing key creates and stores an empty list, so the result
        /// is never null.
        /// </summary>
        private System.Collections.Generic.List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return (System.Collections.Generic.List<IBLLFieldAction>)actions_field[partname + "_" + fieldname];
			}
			else
			{
				System.Collections.Generic.List<IBLLFieldAction> tmp = new System.Collections.Generic.List<IBLLFieldAction>(); 
				actions_field.Add(partname + "_" + fieldname, tmp);
				return tmp;
			}
		}
		
		/// <summary>
		/// Row lists use the part name plus "_Row", e.g. "Main_Row". A missing list is created on
		/// first request.
		/// </summary>
		private System.Collections.Generic.List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_" + "Row"))
			{
				return (System.Collections.Generic.List<IBLLRowAction>)actions_row[partname + "_" + "Row"];
			}
			else
			{
				System.Collections.Generic.List<IBLLRowAction> tmp = new System.Collections.Generic.List<IBLLRowAction>(); 
				actions_row.Add(partname + "_" + "Row", tmp);
				return tmp;
			}
		}
		
		/// <summary>
		/// Collection lists use the part name plus "_RowCollection". A missing list is created on
		/// first request.
		/// </summary>
		private System.Collections.Generic.List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_" + "RowCollection"))
			{
				return (System.Collections.Generic.List<IBLLRowCollectionAction>)actions_rowcollection[partname + "_" + "RowCollection"];
			}
			else
			{
				System.Collections.Generic.List<IBLLRowCollectionAction> tmp = new System.Collections.Generic.List<IBLLRowCollectionAction>(); 
				actions_rowcollection.Add(partname + "_" + "RowCollection", tmp);
				return tmp;
			}
		}
		
		/// <summary>
		/// Document lists are keyed by the event name as given, without a suffix.
		/// </summary>
		private System.Collections.Generic.List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return (System.Collections.Generic.List<IBLLDocumentAction>)actions_document[docevent];
			}
			else
			{
				System.Collections.Generic.List<IBLLDocumentAction> tmp = new System.Collections.Generic.List<IBLLDocumentAction>(); 
				actions_document.Add(docevent, tmp);
				return tmp;
			}
		}
		
      	private void RegisterFieldBLLActions()
		{
			IBLLFieldAction action = null;
		}
		
		private void RegisterRowBLLActions()
		{
			IBLLRowAction action = null;
		}

		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction action = null;
		}
		
		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction action = null;
		}
		#endregion
		#region подписка на события
		#region методы подписки подписка

		#region Методы подписки

		/// <summary>
		/// Dispatch is by the row's type name string. Rows of any other type are ignored without
		/// error.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
		{
			switch(row.TypeName)
			{
				case "STDScheduleStopMain": 
					SubScribe_STDScheduleStopMain_Field(row, field); 
					break; 
			}
		}
		
		/// <summary>
		/// Mirrors SubScribe_Field. Only rows whose type name matches exactly are routed.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch(row.TypeName)
			{
				case "STDScheduleStopMain": 
					UnSubScribe_STDScheduleStopMain_Field(row, field); 
					break; 
			}
		}

		/// <summary>
		/// No row type is matched, so every row is ignored here.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			switch(row.TypeName)
			{
			}
		}
		
		public void UnSubScribe_Row(IRow row)
		{
			switch(row.TypeName)
			{
			}
		}
		
		/// <summary>
		/// No collection type is matched, so every collection passed in by the collection's
		/// registration is ignored.
		/// </summary>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch(rowCollection.TypeName)
			{
			}
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch(rowCollection.TypeName)
			{
			}
		}

		#endregion		
		
		#region Методы работы с подпиской
		#region STDScheduleStopMain
		
		/// <summary>
		/// No field name is matched, so no field of this row gets a handler.
		/// </summary>
		private void SubScribe_STDScheduleStopMain_Field(IRow row, IField field)
		{
			switch(field.Name)
			{
				
			}
		}
		
				
		private void UnSubScribe_STDScheduleStopMain_Field(IRow row, IField field)
		{
			switch(field.Name)
			{
				
			}
		}
		
		#endregion
		
		
		#endregion
		
		#region Методы работы с подпиской для документа
		/// <summary>
		/// The document is not subscribed to anything here.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
		
		}
		
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
		
		}
		
		#endregion

		#endregion
		#endregion					
	}

	#endregion
}
