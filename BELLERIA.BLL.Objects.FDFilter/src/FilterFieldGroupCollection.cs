/*
 * Holds FilterFieldGroup rows under a parent row and document, and creates, removes and looks them
 * up on top of RowCollection. Every constructor calls initRowCollection, which subscribes the
 * collection to an IObjectSubscriber document once, guarded by the registered flag. NewRow(Guid)
 * creates the rows that join the collection. It checks the template, virtual, document and
 * read-only gates. Outside loading it also raises a cancellable before-event, adds the row marked
 * new, then raises the collection's and the row's new-row events. The typed indexers cast base
 * lookups to FilterFieldGroup and return null on a template collection.
 */
using System;
using System.Collections.Generic;
#nullable enable
using System.Linq;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.ComponentModel;
using System.Collections.Concurrent;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDFilter.Resources;
using BELLERIA.BLL.Objects.FDJournal;
using static BELLERIA.BLL.Objects.FDFilter.Filters_Constants;
using BELLERIA.Constants;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace BELLERIA.BLL.Objects.FDFilter
{
	/// <summary>
	/// Коллекция групп полей фильтра
	/// </summary>
	public class FilterFieldGroupCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first attempt so registerRowCollection subscribes the collection to its
		/// document at most once, however often it is called.
		/// </summary>
		private bool registered = false;
		
		#region Constructors

		public FilterFieldGroupCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
       
		public FilterFieldGroupCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public FilterFieldGroupCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			if (registered)
				return;
            
			// A document that does not implement IObjectSubscriber is skipped, but registered is
			// still set, so no later call retries the subscription.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)(object)document).SubScribe_RowCollection(this);
            
			registered = true;
		}

		#endregion

		#region Version

		/// <summary>
		/// Версия конструктора
		/// </summary>
		public override int Version => 1;

		#endregion

		#region Captions

		protected override string getTypeNameCaption()
		{
            // The caption is held as a Base64 literal and is passed through
            // SystemUtils.StringFromBase64String on every call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC/0L7Qu9C10Lkg0YTQuNC70YzRgtGA0LA=");
		}

		#endregion
		
		#region Remove
		
		/// <summary>
		/// Returns false without reaching the base when the collection is virtual, has no document,
		/// or the document is read-only; otherwise the base result is returned.
		/// </summary>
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
		
		#endregion
		
		#region NewRow

		/// <summary>
		/// The explicit IRowCollection members forward to the typed overloads, so callers holding
		/// the interface get the same gates and events, with the FilterFieldGroup returned as IRow.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Generates a fresh Guid and delegates to NewRow(Guid), so a template collection gets null
		/// from either overload.
		/// </summary>
		public FilterFieldGroup NewRow()
		{
			if (isTemplate_)
				return null;

			return NewRow(Guid.NewGuid());
		}
		
		/// <summary>
		/// Every refusal returns null rather than throwing: template, virtual, no document,
		/// read-only outside loading, or a veto from a before-event handler. Callers must check for
		/// null.
		/// </summary>
		public FilterFieldGroup NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			
			if (virtual_)
				return null;
			
			if (document == null)
				return null;
            
			// Unless loading, a read-only document refuses new rows; while loading a row
			// is added even to a read-only document.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
				return null;
            
			// Loading skips the cancellable before-event and both new-row events, so
			// subscribers never see or veto rows built while loading.
			bool isnearcopy = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
				isnearcopy = false;
			
			// The row is built with the caller's Guid before any event, so before-event handlers
			// receive the concrete row they may cancel.
			FilterFieldGroup result = new FilterFieldGroup(this,ParentRow,rowID);
			
			if (isnearcopy)
			{	
				RowCancelArgs rca = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this,rca);
				if (rca.Cancel)
				{
					// On a veto the handler's reason is reported as a warning through the
					// information event, and the row, never added, is disposed.
					Rise_OnInformation(this,new InfoEventArg(rca.Reason,InfoEventArg.InfoEventType.warning));
                    
					result.Dispose();
					result = null;
					return null;
				}
			}
			
			// IsNew is set and the row is added in both modes; only the events depend on loading.
			result.IsNew = true;
			Add(result);

			if (isnearcopy)
			{
				// The collection's event fires before the row's own, and both fire after Add, so
				// handlers already find the row in the collection.
				Rise_OnNewRow(this,new RowArgs(result));
				result.Rise_OnNewRow(result,new RowArgs(result));
			}
			
			return result;
		}
        
		/// <summary>
		/// (virtual method, override requried) Get Template Row as IRow
		/// </summary>
		/// <returns></returns>
		public override IRow getTemplateRow
		{
            get
            {
                // Each get builds a new FilterFieldGroup through the parent-tree overload rather
                // than the Guid one NewRow uses; it is not added to the collection and raises no
                // events.
                FilterFieldGroup result = new FilterFieldGroup(this,ParentRow,ParentTreeRow);
			
                return result;
            }
		}

		/// <summary>
		/// По GUID.
		/// </summary>
		public new FilterFieldGroup this[Guid id]
		{
			get
			{
				// Like the other typed indexers, this returns null on a template collection and
				// otherwise casts the base result; a null base result stays null, and a row of
				// another type throws InvalidCastException.
				if (isTemplate_)
					return null;
				
				return (FilterFieldGroup)base[id];
			}
		}
		/// <summary>
		/// По GUID.
		/// </summary>
		public new FilterFieldGroup this[Guid id,bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (FilterFieldGroup)base[id,unfiltered];
			}
		}
        
		/// <summary>
		/// По индексу.
		/// </summary>
		public new FilterFieldGroup this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (FilterFieldGroup)base[index];
			}
		}

		/// <summary>
		/// По индексу.
		/// </summary>
		public new FilterFieldGroup this[int index,bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (FilterFieldGroup)base[index,unfiltered];
			}
		}
        
		/// <summary>
		/// По ключу.
		/// </summary>
		public new FilterFieldGroup this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (FilterFieldGroup)base[key];
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Group rows report multiple rows allowed, whereas FiltersCollection reports false; both
		/// report no child rows.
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

        #endregion

        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }

            // Reports success for every row, new or not, without releasing anything.
            return true;
        }

        public IQueryable<FilterFieldGroup> RowsQueryable
        {
            get
            {
                // Cast is deferred, so a row of another type throws InvalidCastException only when
                // the query is enumerated. AsQueryable wraps the in-memory sequence, so queries
                // run as LINQ to Objects.
                var targetList = Rows.Cast<FilterFieldGroup>();

                return targetList?.AsQueryable();
            }
        }
	}
}
