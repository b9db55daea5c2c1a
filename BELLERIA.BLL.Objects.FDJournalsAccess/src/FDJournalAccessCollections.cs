/*
 * Two row collections hold the rows of an FDJournalsAccess document: FDJournalAccessMainCollection
 * holds FDJournalAccessMain rows and reports AllowMultiRows false, while
 * FDJournalAccessDataCollection holds FDJournalAccessData rows and reports true. Every constructor
 * forwards to RowCollection and then hands the collection to the document when the document is an
 * IObjectSubscriber. New rows go through NewRow(Guid). It refuses template, virtual, document-less
 * and read-only cases, raises a cancellable before-event outside loading, adds the row, and then
 * raises the new-row events on the collection and on the row. The typed indexers and RowsQueryable
 * cast the stored rows to the collection's row type.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

// The collections of the two parts of FDJournalsAccess, which the document builds; written in the shape of the
// FDJournal collections.
namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
	#region class FDJournalAccessMainCollection
	
	/// <summary>
	/// Collection of FDJournalAccessMain rows; the base RowCollection keeps storage, lookup and
	/// removal, and this class adds typed creation, typed lookups and registration with the
	/// document.
	/// </summary>
	public class FDJournalAccessMainCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		#region Constructors
		/// <summary>
		/// The eight constructors differ only in which base constructor they call (document or
		/// owning row, with or without a parent tree row and a template flag); each ends with the
		/// same registration step.
		/// </summary>
		public FDJournalAccessMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion Constructors
		
		/// <summary>
		/// Lets registerRowCollection hand this collection to the subscriber at most once per
		/// instance, even if initialization runs again.
		/// </summary>
		private bool registered = false;
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			// The flag is set after the subscriber check whether or not the document is an
			// IObjectSubscriber, so a collection of a non-subscribing document is also marked as
			// registered.
			if (registered)
				return;
				
			//Notify subscriber of creation of new row collection!
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
	
			registered = true;
		}
		
		public override int Version { get { return 1; } }
		
		protected override string getTypeNameCaption()
		{
			// The caption is kept as a Base64 literal and decoded by SystemUtils on every call;
			// FDJournalAccessMain.initRow uses the same literal for the row caption.
			return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JbRg9GA0L3QsNC7");
		}
		
		public override bool Remove(IRow row)
		{
			// Removal returns false for virtual collections and when there is no document or the
			// document is read-only; in every other case the base Remove decides.
			if (virtual_)
				return false;
			
			if (document == null || document.ReadOnly)
				return false;
			
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}
		
		/// <summary>
		/// These explicit IRowCollection members send interface callers to the typed NewRow
		/// overloads, so those callers pass through the same checks and events.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
			
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		public new FDJournalAccessMain NewRow()
		{
			// Template collections never create rows; otherwise a fresh Guid becomes the new row's
			// ID.
			if (isTemplate_)
				return null;
				
			return NewRow(Guid.NewGuid());
			
		}
		
		public new FDJournalAccessMain NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
				
			if (virtual_)
				return null;
				
			if (document == null)
				return null;
			
			// During loading the read-only check is skipped, so rows are still added to a
			// read-only document while it loads; outside loading a read-only document gets null.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			
			bool notifyDoc = true;
			// While the document loads no before or after events are raised, so handlers
			// cannot cancel the row and are not told about it.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				notifyDoc = false;
			}
				
			// The row is built before the before-event so that handlers receive it in
			// RowCancelArgs; the constructor that takes an ID marks the row new and writes the ID
			// into its ID field.
			FDJournalAccessMain row = new FDJournalAccessMain(this, base.ParentRow, rowID);
	
			if (notifyDoc)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs rowCancelArgs = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, rowCancelArgs);
				//Вызываем событие Rise_OnBeforeNewRow
				//Если подписанные обработчики события отменили добавление строки (rowCancelArgs.Cancel == True),
				//то добавление новой строки отменяется
				if (rowCancelArgs.Cancel)
				{
					// On cancel, the Reason set by the handlers is passed on as a warning
					// information event, and the row, which was never added, is disposed. A null
					// result can therefore mean a cancellation as well as a refused precondition.
					Rise_OnInformation(this, new InfoEventArg(rowCancelArgs.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
		
			// IsNew is set only once the row has survived the before-event. Add follows it, so the
			// row is already in the collection when the new-row events fire.
			row.IsNew = true;
		
			Add(row);
			
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
				
			

			if (notifyDoc)
			{
				// The collection's event fires first and then the row's own event, each with its
				// own RowArgs; while the document loads, neither of them fires.
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
				row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
			}

			return row;
		}
		
		public override IRow getTemplateRow
		{
			get 
			{
				// Each read builds a new template row through the three-argument constructor,
				// which neither sets isNew nor assigns an ID, so every access returns a separate
				// instance.
				return new FDJournalAccessMain(this, base.ParentRow, base.ParentTreeRow);
			}
		}

		/// <summary>
		/// For template collections the indexers return null; otherwise the cast throws if the
		/// stored row is not a FDJournalAccessMain.
		/// </summary>
		public new FDJournalAccessMain this[Guid id]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessMain)base[id];
			}
					
		}
		public new FDJournalAccessMain this[Guid id, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessMain)base[id, unfiltered];
			}
					
		}
		public new FDJournalAccessMain this[int index]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessMain)base[index];
			}
					
		}
		public new FDJournalAccessMain this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessMain)base[index, unfiltered];
			}
					
		}
		public new FDJournalAccessMain this[string key]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessMain)base[key];
			}
					
		}
		
		/// <summary>
		/// The header collection reports that it does not allow multiple rows, unlike the data
		/// collection; neither collection allows child rows.
		/// </summary>
		public override bool AllowMultiRows{get {return false;}}
		
		public override bool AllowChildRows{get {return false;}}

		/// <summary>
		/// Reports success for every row, new or not, and frees nothing itself.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		#region Queryale Extention
        /// <summary>
        /// Every row is cast to FDJournalAccessMain, so a row of another type would throw during
        /// enumeration.
        /// </summary>
        public IQueryable<FDJournalAccessMain> RowsQueryable { get {return this.Rows.Cast<FDJournalAccessMain>()?.AsQueryable();} }

        #endregion Queryable Extention
    }
	#endregion class FDJournalAccessMainCollection

	#region class FDJournalAccessDataCollection
	
	/// <summary>
	/// Same shape as the main collection but for FDJournalAccessData rows; it differs in its
	/// caption literal, its row type and AllowMultiRows returning true.
	/// </summary>
	public class FDJournalAccessDataCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		#region Constructors
		public FDJournalAccessDataCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public FDJournalAccessDataCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion Constructors
		
		/// <summary>
		/// As in the main collection, this flag limits registration with the subscriber to once per
		/// instance.
		/// </summary>
		private bool registered = false;
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			if (registered)
				return;
				
			//Notify subscriber of creation of new row collection!
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
	
			registered = true;
		}
		
		public override int Version { get { return 1; } }
		
		protected override string getTypeNameCaption()
		{
			// The caption is a Base64 literal, decoded by SystemUtils on each call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JbRg9GA0L3QsNC7INC00L7RgdGC0YPQv9Cw");
		}
		
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			
			if (document == null || document.ReadOnly)
				return false;
			
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}
		
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
			
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		public new FDJournalAccessData NewRow()
		{
			if (isTemplate_)
				return null;
				
			return NewRow(Guid.NewGuid());
			
		}
		
		/// <summary>
		/// Follows the same sequence as FDJournalAccessMainCollection.NewRow(Guid): template,
		/// virtual, missing-document and (outside loading) read-only cases return null before any
		/// row exists.
		/// </summary>
		public new FDJournalAccessData NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
				
			if (virtual_)
				return null;
				
			if (document == null)
				return null;
			
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			
			bool notifyDoc = true;
			// While the document loads no before or after events are raised, so handlers
			// cannot cancel the row and are not told about it.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				notifyDoc = false;
			}
				
			// The row is created with this collection and its ParentRow before handlers get the
			// chance to cancel it.
			FDJournalAccessData row = new FDJournalAccessData(this, base.ParentRow, rowID);
	
			if (notifyDoc)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs rowCancelArgs = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, rowCancelArgs);
				//Вызываем событие Rise_OnBeforeNewRow
				//Если подписанные обработчики события отменили добавление строки (rowCancelArgs.Cancel == True),
				//то добавление новой строки отменяется
				if (rowCancelArgs.Cancel)
				{
					// A cancelled row is reported as a warning carrying the handlers' Reason,
					// disposed without ever being added, and null is returned.
					Rise_OnInformation(this, new InfoEventArg(rowCancelArgs.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
		
			// IsNew is set only after the cancel check, and Add runs before the new-row events.
			row.IsNew = true;
		
			Add(row);
			
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
				
			

			if (notifyDoc)
			{
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
				row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
			}

			return row;
		}
		
		public override IRow getTemplateRow
		{
			get 
			{
				// Every read returns a fresh template row built from this collection and its
				// parent and parent tree rows.
				return new FDJournalAccessData(this, base.ParentRow, base.ParentTreeRow);
			}
		}

		/// <summary>
		/// For template collections the indexers return null; otherwise the cast throws if the
		/// stored row is not a FDJournalAccessData.
		/// </summary>
		public new FDJournalAccessData this[Guid id]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessData)base[id];
			}
					
		}
		public new FDJournalAccessData this[Guid id, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessData)base[id, unfiltered];
			}
					
		}
		public new FDJournalAccessData this[int index]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessData)base[index];
			}
					
		}
		public new FDJournalAccessData this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessData)base[index, unfiltered];
			}
					
		}
		public new FDJournalAccessData this[string key]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (FDJournalAccessData)base[key];
			}
					
		}
		
		/// <summary>
		/// The data collection allows several rows, unlike the header collection; neither allows
		/// child rows.
		/// </summary>
		public override bool AllowMultiRows{get {return true;}}
		
		public override bool AllowChildRows{get {return false;}}

		/// <summary>
		/// Returns true for every row without freeing anything here.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		#region Queryale Extention
        /// <summary>
        /// Every row is cast to FDJournalAccessData, so a row of another type would throw during
        /// enumeration.
        /// </summary>
        public IQueryable<FDJournalAccessData> RowsQueryable { get {return this.Rows.Cast<FDJournalAccessData>()?.AsQueryable();} }

        #endregion Queryable Extention
    }
	#endregion class FDJournalAccessDataCollection

}
