/*
 * Holds Filters rows and mirrors FilterFieldGroupCollection. Each constructor subscribes it once
 * to an IObjectSubscriber document. NewRow(Guid) applies the template, virtual, document and
 * read-only gates, and outside loading it adds a cancellable before-event and new-row events.
 * Typed indexers cast base lookups to Filters. It differs from the group collection in its caption
 * and in reporting AllowMultiRows as false.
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
	/// Коллекция фильтров
	/// </summary>
	public class FiltersCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first attempt, so the collection subscribes to its document at most once.
		/// </summary>
		private bool registered = false;
		
		#region Constructors

		public FiltersCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
       
		public FiltersCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public FiltersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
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
            
			// A document that is not an IObjectSubscriber is skipped, yet registered is still set,
			// so no retry follows.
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
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
		}

		#endregion
		
		#region Remove
		
		/// <summary>
		/// Refuses removal with false for a virtual collection, a missing document or a read-only
		/// one; otherwise the base decides.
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
		/// Forwards to the typed overload so interface callers get the same gates and events.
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
		/// Delegates with a fresh Guid, so a template collection returns null from either overload.
		/// </summary>
		public Filters NewRow()
		{
			if (isTemplate_)
				return null;

			return NewRow(Guid.NewGuid());
		}
		
		/// <summary>
		/// Every refusal, including a before-event veto, returns null rather than throwing.
		/// </summary>
		public Filters NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			
			if (virtual_)
				return null;
			
			if (document == null)
				return null;
            
			// The same rule applies as for group rows: a read-only document accepts new rows only
			// while loading.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
				return null;
            
			// While loading rows are created silently, with no veto and no new-row events.
			bool isnearcopy = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
				isnearcopy = false;
			
			// Built with the caller's Guid before any event, so handlers can inspect the concrete
			// row.
			Filters result = new Filters(this,ParentRow,rowID);
			
			if (isnearcopy)
			{	
				RowCancelArgs rca = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this,rca);
				if (rca.Cancel)
				{
					// A vetoed row is reported as a warning with the handler's reason and disposed
					// without ever joining the collection.
					Rise_OnInformation(this,new InfoEventArg(rca.Reason,InfoEventArg.InfoEventType.warning));
                    
					result.Dispose();
					result = null;
					return null;
				}
			}
			
			result.IsNew = true;
			Add(result);

			if (isnearcopy)
			{
				// Both events fire after Add: the collection's first, then the row's.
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
                // Each get returns a new unattached Filters built through the parent-tree
                // overload, with no events.
                Filters result = new Filters(this,ParentRow,ParentTreeRow);
			
                return result;
            }
		}

		/// <summary>
		/// По GUID.
		/// </summary>
		public new Filters this[Guid id]
		{
			get
			{
				// Returns null on a template collection and otherwise casts the base lookup; a row
				// of another type throws InvalidCastException.
				if (isTemplate_)
					return null;
				
				return (Filters)base[id];
			}
		}
		/// <summary>
		/// По GUID.
		/// </summary>
		public new Filters this[Guid id,bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (Filters)base[id,unfiltered];
			}
		}
        
		/// <summary>
		/// По индексу.
		/// </summary>
		public new Filters this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (Filters)base[index];
			}
		}

		/// <summary>
		/// По индексу.
		/// </summary>
		public new Filters this[int index,bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (Filters)base[index,unfiltered];
			}
		}
        
		/// <summary>
		/// По ключу.
		/// </summary>
		public new Filters this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (Filters)base[key];
			}
		}

		#endregion

		#region Properties

		public override bool AllowMultiRows
		{
			get
			{
				// Reports false where the group collection reports true.
				return false;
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

            // Reports success for every row without releasing anything.
            return true;
        }

        public IQueryable<Filters> RowsQueryable
        {
            get
            {
                // Cast is deferred, so a wrong element type throws only when the query is
                // enumerated.
                var targetList = Rows.Cast<Filters>();

                return targetList?.AsQueryable();
            }
        }
	}
}
