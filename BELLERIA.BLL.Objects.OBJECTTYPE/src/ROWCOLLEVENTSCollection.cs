/*
 * Typed collection of ROWCOLLEVENTS rows. Every constructor forwards to the matching RowCollection
 * overload and then subscribes the collection to its document once. NewRow decides whether a row
 * may be created and whether the before and after new-row events fire. The typed indexers and
 * RowsQueryable cast the base storage to ROWCOLLEVENTS.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Runtime.CompilerServices;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System.Linq;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class ROWCOLLEVENTSCollection : RowCollection,IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the collection subscribes to the document at most once
		/// per instance, even if the method is called again.
		/// </summary>
		private bool registered = false;
		/// <summary>
		/// The eight constructors differ only in which base overload they call; each one ends in
		/// initRowCollection, so subscription happens whichever overload is used.
		/// </summary>
		public ROWCOLLEVENTSCollection(string name, Document document, IRow parentRow): 
			base(name,document,parentRow)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, Document document, IRow parentRow,IRow parentTreeRow): 
			base(name,document,parentRow,parentTreeRow)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, IRow row, IRow parentRow): 
			base(name,row,parentRow)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow): 
			base(name,row,parentRow,parentTreeRow)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, Document document, IRow parentRow, bool template): 
			base(name,document,parentRow,template)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, Document document, IRow parentRow,IRow parentTreeRow, bool template): 
			base(name,document,parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, IRow row, IRow parentRow, bool template): 
			base(name,row,parentRow, template)
		{
			initRowCollection();
		}
		public ROWCOLLEVENTSCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow, bool template): 
			base(name,row,parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// The subscription is made only when the document implements IObjectSubscriber. The flag
		/// is set either way, so a collection whose document does not subscribe is never retried.
		/// </summary>
		private void registerRowCollection()
		{
			if(registered)
				return;
			if(document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		public override int Version
		{
		    get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
		    // The caption is decoded from Base64 by SystemUtils on every call rather than cached.
		    return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LrQvtC70LvQtdC60YbQuNC4");
		}

		/// <summary>
		/// Repeats the template check done by the Guid overload, then hands over a freshly
		/// generated Guid.
		/// </summary>
		public new ROWCOLLEVENTS NewRow()
		{
			if(isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
		}

		public new ROWCOLLEVENTS NewRow(Guid rowID)
		{
			if(isTemplate_)
				return null;
			if(virtual_)
				return null;
			if(document == null)
				return null;
			// A read-only document refuses new rows except while it is loading, so rows can still
			// be filled in during a load.
			if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			// flag decides whether events fire. It is false only in the loading state, so rows
			// created by a load are added without raising before or after new-row events.
			bool flag = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				flag = false;
			}

			ROWCOLLEVENTS row = new ROWCOLLEVENTS(this, ParentRow, rowID );

			if(flag)
			{
				// Before-handlers may cancel. The reason is passed on as a warning, the row is
				// disposed, and null is returned without the row ever being added.
				RowCancelArgs arg = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, arg);
				if (arg.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(arg.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// The row is marked new before Add puts it into the collection.
			row.IsNew = true;
			Add(row);
			if(flag)
			{
				// The collection's event fires first and the row's own event second. Both fire
				// after Add, so handlers already find the row in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}
		#region IRowCollection methods

		/// <summary>
		/// Explicit interface members send untyped callers through the typed NewRow, so the same
		/// refusals and events apply.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		#endregion
		/// <summary>
		/// Unlike NewRow, removal has no exception for loading: it returns false whenever the
		/// collection is virtual, has no document or the document is read-only.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if(virtual_)
				return false;
			if(document == null || document.ReadOnly)
				return false;
			return base.Remove(row);
		}

		/// <summary>
		/// Reports success without doing any extra work per row.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a new row with the parent tree constructor. That row is not
				// added to the collection.
				ROWCOLLEVENTS row = new ROWCOLLEVENTS(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		new public ROWCOLLEVENTS this[Guid id]
		{
			get
			{
				// On a template collection every typed indexer returns null. Otherwise the base
				// result is cast, which throws InvalidCastException if the stored row is of
				// another type.
				if(isTemplate_)
					return null;
				return (ROWCOLLEVENTS)base[id];
			}
		}

		new public ROWCOLLEVENTS this[Guid id,bool unfiltered]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (ROWCOLLEVENTS)base[id,unfiltered];
			}
		}

		new public ROWCOLLEVENTS this[int index]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (ROWCOLLEVENTS)base[index];
			}
		}

		new public ROWCOLLEVENTS this[int index,bool unfiltered]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (ROWCOLLEVENTS)base[index,unfiltered];
			}
		}

		new public ROWCOLLEVENTS this[string key]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (ROWCOLLEVENTS)base[key];
			}
		}

    // Св-ва возможностей
		public override bool AllowMultiRows
		{
			get
			{
				// The collection may hold many rows but no child rows.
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


    public IQueryable<ROWCOLLEVENTS> RowsQueryable
    {
        get
        {
            // Cast is lazy, so a row of another type fails only when the query is enumerated.
            return Rows.Cast<ROWCOLLEVENTS>().AsQueryable();
        }
    }
	}
}
