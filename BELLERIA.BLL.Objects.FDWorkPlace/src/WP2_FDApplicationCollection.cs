/*
 * Holds the WP2_FDApplication rows of a document and controls how they are created, looked up and
 * removed. Each constructor runs the base constructor and then subscribes the collection to its
 * document once, if the document is an IObjectSubscriber. NewRow builds a row, lets subscribers
 * cancel it, adds it, and outside loading gives it the next Sequence number from the document
 * manager's numerator. Remove and FreeRowResources return a new row's Sequence number to that same
 * numerator, keyed by the same fixed Guid. Typed indexers and RowsQueryable cast base results to
 * WP2_FDApplication, and the indexers return null on template collections.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDWorkPlace.Resources;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{	
	public class WP2_FDApplicationCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first registration so that a later call to registerRowCollection does not
		/// subscribe the collection to its document a second time.
		/// </summary>
		private bool registered = false;
		
		// TableRows Constructors
		public WP2_FDApplicationCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			// Every constructor ends with this call, so registration happens after the base
			// constructor has run.
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public WP2_FDApplicationCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		#region ВспомогательныеМетоды
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			if (registered) return;
			
            // A document that is not an IObjectSubscriber gets no subscription, but the flag is
            // still set below, so the type check is not repeated.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
			
			registered = true;
		}
		#endregion
		
		public override int Version
		{
			get
			{
				return 1;
			}
		}
		
		protected override string getTypeNameCaption()
		{
            // The caption is stored Base64-encoded and decoded on each call;
            // WP2_FDApplication.initRow decodes the same string for its row caption.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLINC/0YDQuNC70L7QttC10L3QuNC5");
		}
		
        /// <summary>
        /// Virtual collections and missing or read-only documents refuse removal and return false
        /// before anything is released.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
				return false;

            if ((document == null) || (document.ReadOnly))
                return false;

            // Only rows not yet saved give their number back. The value goes through ToString and
            // TryParse, so an empty or non-numeric Sequence skips the release instead of throwing.
            // Example: a new row with Sequence 7 releases 7 to the numerator keyed by the Guid
            // that NewRow draws from.
            if (row.IsNew)
            {
                long valueNumerator = 0;
                if (long.TryParse(((WP2_FDApplication)row).FIELD_Sequence.FieldValue.ToString(), out valueNumerator))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("4dabfefb-44a5-4912-9c7f-b82951e4d3d7"), valueNumerator);
                }

            }

            return base.Remove(row);
        }

        
        /// <summary>
        /// These explicit IRowCollection members forward to the typed overloads, so callers through
        /// the interface get the same checks.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        
        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return NewRow(rowID);
        }
        
		public WP2_FDApplication NewRow()
		{
			if (isTemplate_) return null;
			
			Guid newGuid = Guid.NewGuid();
			return NewRow(newGuid);
		}
		
		/// <summary>
		/// Returns null for template or virtual collections and when there is no document. A
		/// read-only document blocks creation only outside loading, so rows can still be built
		/// while a read-only document loads.
		/// </summary>
		public WP2_FDApplication NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_)
				return null;

            if (document == null)
                return null;
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
            {
                return null;
            }

            bool genEvents = true;
            
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                genEvents = false; //это событие нужно генерировать только после окончательной загрузки строки

            }
			
			WP2_FDApplication result = new WP2_FDApplication(this, this.ParentRow, rowID);
          
            // Subscribers can veto the new row. On cancel their reason goes out as a warning info
            // event, and the row is disposed before it is ever added.
            if (genEvents)
            {
                RowCancelArgs ce = new RowCancelArgs(result);
                this.Rise_OnBeforeNewRow(this, ce);
                if (ce.Cancel)
                {

                    this.Rise_OnInformation(this, new InfoEventArg(ce.Reason, InfoEventArg.InfoEventType.warning));
                    result.Dispose();
                    result = null;
                    return null;
                }
            }

            result.IsNew = true;
			Add(result);

            // Outside loading, the row takes the next number from the numerator keyed by the same
            // Guid that Remove and FreeRowResources release to. The long result is cast to int for
            // the FieldInt.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                result.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(result, new Guid("4dabfefb-44a5-4912-9c7f-b82951e4d3d7"), string.Empty);
            }
			
			// The collection-level event fires before the row's own event, and neither fires
			// during loading.
			if (genEvents)
            {
            	base.Rise_OnNewRow(this, new RowArgs(result));
            	result.Rise_OnNewRow(result, new RowArgs(result));
			}
			
			return result;
		}
		
        
		/// <summary>
		/// Each read builds a new row with the (parent, parentRow, parentTreeRow) constructor. That
		/// row is not added to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				WP2_FDApplication temp = new WP2_FDApplication(this, base.ParentRow, base.ParentTreeRow);
				return temp;
			}
		}
		
		/// <summary>
		/// The base lookup result is cast to WP2_FDApplication. A template collection returns null
		/// without consulting the base.
		/// </summary>
		public WP2_FDApplication this[Guid id]
		{
		    get
		    {
		    	if (isTemplate_) return null;
				return (WP2_FDApplication)base[id];
		    }
       	}
		
		/// <summary>
		/// The unfiltered flag is passed unchanged to the base lookup.
		/// </summary>
		public WP2_FDApplication this[Guid id, bool unfiltered]
		{
		    get
		    {
		    	if (isTemplate_) return null;
				return (WP2_FDApplication)base[id, unfiltered];
		    }
       	}
		
		public WP2_FDApplication this[int index]
		{
		    get
		    {
		    	if (isTemplate_) return null;
				return (WP2_FDApplication)base[index];
		    }
       	}
		
		public WP2_FDApplication this[int index, bool unfiltered]
		{
		    get
		    {
		    	if (isTemplate_) return null;
				return (WP2_FDApplication)base[index, unfiltered];
		    }
       	}

		
		public WP2_FDApplication this[string key]
		{
		    get
		    {
		    	if (isTemplate_) return null;
				return (WP2_FDApplication)base[key];
		    }
       	}

        /// <summary>
        /// Many rows are allowed, but no child rows.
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
        /// Releases a new row's Sequence number the same way Remove does, and reports true in every
        /// case.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                long valueNumerator = 0;
                if (long.TryParse(((WP2_FDApplication)row).FIELD_Sequence.FieldValue.ToString(), out valueNumerator))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("4dabfefb-44a5-4912-9c7f-b82951e4d3d7"), valueNumerator);
                }
            }

            return true;
        }
		
        
		/// <summary>
		/// The Cast is lazy, so a row of another type fails only when the query is enumerated.
		/// </summary>
		public IQueryable<WP2_FDApplication> RowsQueryable
        {
            get
            {
                var raw = Rows.Cast<WP2_FDApplication>();
        
				return raw?.AsQueryable();
            }
        }
        
	}
	
	
}
