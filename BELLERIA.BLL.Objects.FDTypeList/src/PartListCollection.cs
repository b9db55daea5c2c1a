/*
 * Holds PartList rows for a document and creates them through NewRow. NewRow is refused on
 * template or virtual collections, on collections without a document, and on read-only documents
 * that are not loading. It raises cancellable before-new and new-row events except while the
 * document is loading. Each instance subscribes itself to the document once, and the typed
 * indexers cast base lookups to PartList.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.Common;
using BELLERIA.BLL.Document;

using System.Linq;
namespace BELLERIA.BLL.Objects.FDTypeList
{
	public class PartListCollection : BELLERIA.BLL.Document.RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the document subscription happens at most once per
		/// instance.
		/// </summary>
		private bool registered=false;

		public PartListCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public PartListCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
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
			if(registered) return;
			// Only documents implementing IObjectSubscriber are told about the collection, but
			// registered is set either way.
			if(document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		public override int Version
		{
			get
			{
				return 1;
			}
		}

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQv9C40YHQvtC6INGH0LDRgdGC0LXQuQ==");
		}



		/// <summary>
		/// Removal is refused for virtual collections and for missing or read-only documents. New
		/// rows take the same path into base.Remove as saved ones.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if(this.document == null || this.document.ReadOnly) return false;
			
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}

		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}

		public PartList NewRow()
		{
			if (isTemplate_)
				return null;
			// Each call generates a new random GUID as the row ID.
			return NewRow(System.Guid.NewGuid());
		}
		
		public PartList NewRow(System.Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;

			if(document == null) return null;
			// Read-only documents block new rows except while loading. During loading, rows are
			// added without raising any events.
			if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) return null;
			
			bool raisEvent=true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				raisEvent = false;
			}
			// The row is built before the before-new event so handlers can inspect it. A cancel
			// reports the reason as an error, disposes the row and returns null without adding it.
			PartList result = new PartList(this, ParentRow, rowID);
            if (raisEvent)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs ca = new BELLERIA.BLL.Document.Events.RowCancelArgs(result);
                Rise_OnBeforeNewRow(this, ca);
                if (ca.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(ca.Reason, InfoEventArg.InfoEventType.error));
					result.Dispose();
					result = null;
					return null;
				}
            }
			// The row is marked new and added before the new-row events fire, so handlers on the
			// collection and then on the row itself find it already in the collection.
			result.IsNew=true;
			Add(result);
			if(document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}

			if (raisEvent)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			return result;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Each read constructs a new non-template PartList with this collection as parent.
				// Nothing is cached, and the row is not added to the collection.
				PartList templateRow = new PartList(this, ParentRow, ParentTreeRow);
				return templateRow;			
			}
		}

		public PartList this[System.Guid id]
		{
			get
			{
				// Every indexer returns null on template collections and otherwise casts the base
				// lookup to PartList.
				if (isTemplate_)
					return null;
				return (PartList)base[id];
			}
		}

		public PartList this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (PartList)base[id, unfiltered];
			}
		}

		public PartList this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (PartList)base[index];
			}
		}

		public PartList this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (PartList)base[index, unfiltered];
			}
		}

		public PartList this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (PartList)base[key];
			}
		}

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
		/// Returns true for every row, new or saved.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		public IQueryable<PartList> RowsQueryable
		{
			get
			{
				// Wraps the in-memory Rows with LINQ-to-objects, so queries on it run in memory
				// rather than against a database.
				return Rows.Cast<PartList>().AsQueryable();
			}
		}
	}
}
