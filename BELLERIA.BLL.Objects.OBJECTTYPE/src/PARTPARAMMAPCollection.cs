/*
 * Manages the PARTPARAMMAP rows of a document: it creates them, finds them by Guid, position or
 * key, and removes them. Each constructor runs initRowCollection, which subscribes the collection
 * to the document once when the document is an IObjectSubscriber. NewRow builds the row, raises a
 * cancelable before-event, marks the row new, adds it and then raises the new-row events. No
 * sequence numbering takes place here, so Remove and FreeRowResources only check their guards and
 * report. While the document is loading, events are skipped, and a template collection returns
 * null from row creation and from every indexer.
 */
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.ComponentModel;
using System;
using BELLERIA.Common;
using Document = BELLERIA.BLL.Objects.OBJECTTYPE.Document;

namespace BELLERIA.BLL.Objects.OBJECTTYPE;
public class PARTPARAMMAPCollection : RowCollection, global::BELLERIA.BLL.Document.IRowCollection
{
	/// <summary>
	/// Set after the first registration attempt so that the document subscription is never repeated
	/// for this instance.
	/// </summary>
	private bool registered = false;
	#region Constructors
	
	
	/// <summary>
	/// The eight constructors differ only in the base constructor they call; all of them finish
	/// with initRowCollection.
	/// </summary>
	public PARTPARAMMAPCollection(string name, Document document, IRow parentRow)
		: base(name, document, parentRow)
	{
		initRowCollection();
	}
	
	public PARTPARAMMAPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
		: base(name, document, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

	public PARTPARAMMAPCollection(string name, IRow row, IRow parentRow)
		: base(name, row, parentRow)
	{
		initRowCollection();
	}

	public PARTPARAMMAPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
		: base(name, row, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

	public PARTPARAMMAPCollection(string name, Document document, IRow parentRow, bool template) 
		: base(name, document, parentRow,template)
	{
		initRowCollection();
	}
	
	public PARTPARAMMAPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
		: base(name, document, parentRow, parentTreeRow, template)
	{
		initRowCollection();
	}

	public PARTPARAMMAPCollection(string name, IRow row, IRow parentRow, bool template)
		: base(name, row, parentRow, template)
	{
		initRowCollection();
	}

	public PARTPARAMMAPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
		: base(name, row, parentRow, parentTreeRow, template)
	{
		initRowCollection();
	}
	


void initRowCollection()
{
	registerRowCollection();
	
	#region Manual code RowCollection constructors
	
	#endregion //Manual code
}

/// <summary>
/// The subscription happens only when the document implements IObjectSubscriber, yet the flag is
/// set in every case.
/// </summary>
void registerRowCollection()
{
	if (registered)
		return;
	if (document is IObjectSubscriber)
	{
		((IObjectSubscriber)document).SubScribe_RowCollection(this);
	}
	registered = true;
}



	public override int Version { get { return 1; } }



		/// <summary>
		/// The caption comes from SystemUtils.StringFromBase64String on a fixed encoded string,
		/// evaluated on each call.
		/// </summary>
		protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="); ;}


#endregion //Constructors
	#region Row	

	#region Rows overrides

		/// <summary>
		/// Remove row from collection	
		/// </summary>
		public override bool Remove(IRow row)
		{
			#region Manual Code
		   // Returns false without touching the row for virtual collections and for missing or
		   // read-only documents; otherwise the base class does the removal.
		   if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
		   if (row.IsNew)
		   {
		   }

		return base.Remove(row);
			#endregion //Manual Code
		}
			/// <summary>
			/// Create new row 
			/// </summary>
 		/// <returns>New row, or null</returns>
		IRow IRowCollection.NewRow()
		 {
			#region Manual Code
			 return NewRow();
			#endregion //Manual Code
		}
			/// <summary>
			/// Create new row 
			/// </summary>
  		/// <param name="rowID">REQUIRED ID of new row. REQUIRED</param>
		/// <returns>New row, or null</returns>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			#region Manual Code
			return NewRow(rowID);
			#endregion //Manual Code
		 }

		/// <summary>
		/// Create new row
		/// </summary>
		/// <returns>Created instance PARTPARAMMAP object</returns>
 		public PARTPARAMMAP NewRow()
		{

			#region Manual code
			// A template collection yields null; otherwise a new random Guid is passed to
			// NewRow(Guid).
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
			#endregion  //Manual code
		 }

		/// <summary>
		/// 	Create new row with ID.
		/// </summary>
		/// <param name="rowID">REQUIRED ID of new row. REQUIRED</param>
		/// <returns>Created instance PARTPARAMMAP</returns>
		public PARTPARAMMAP NewRow(System.Guid rowID)
		{

			 #region Manual code
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
		 	if (document == null)
				return null;
			// Read-only is enforced only outside loading, so loading can still fill a read-only
			// document.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				if (Document.ReadOnly)
				{
					return null;
				}
			bool preEvent = true;
			// With preEvent false, neither the cancelable before-event nor the new-row events are
			// raised for rows created during loading.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				preEvent = false;
			}

			 PARTPARAMMAP result = new PARTPARAMMAP(this, ParentRow, rowID);
			if (preEvent)
			{
					RowCancelArgs e1 = new RowCancelArgs(result);
					Rise_OnBeforeNewRow(this, e1);
					// On cancel the handler's Reason is raised as a warning, the unadded row is
					// disposed, and null is returned.
					if (e1.Cancel)
					{
						Rise_OnInformation(this, new global::BELLERIA.BLL.Document.Events.InfoEventArg(e1.Reason, global::BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
						result.Dispose();
						result = null;
						return null;
					}
			}
		// The row is marked new before Add, so it is already flagged when it enters the
		// collection.
		result.IsNew = true;

			Add(result);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}

			if (preEvent)
			{
				// The collection event is raised before the row's own event.
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			return result;
			#endregion //Manual code
		 }



  		/// <summary>
		 /// Row created in collection NEW.
		 /// </summary>
		 /// <returns>New empty row</returns>
		 public override IRow getTemplateRow
		 {
			#region Manual code
			get
			{
				// Uses the PARTPARAMMAP constructor that neither marks the row new nor assigns an
				// ID; each access makes a new instance that is not added to the collection.
				PARTPARAMMAP record = new PARTPARAMMAP(this, ParentRow, ParentTreeRow);
				return record;
			}
			#endregion  //Manual code 
		}

		#endregion //Rows
		#endregion

		#region this[...]
		/// <summary>
		/// Indexer  <s>via search .NET 2</s>
		/// </summary>
		public new PARTPARAMMAP this[System.Guid id]
		{
			get
			{
				// All five indexers return null for a template collection; otherwise they cast the
				// base result, and a null result stays null.
				if (isTemplate_)
					return null;
 				 return (PARTPARAMMAP)base[id];
			}
		}

		/// <summary>
		/// Indexer  <s>via search .NET 2</s>
		/// </summary>
		public new PARTPARAMMAP this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTPARAMMAP)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Indexer  <s>via search numeric .NET 2</s>
		/// </summary>
		public new PARTPARAMMAP this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTPARAMMAP)base[index];
			}
		}

		/// <summary>
		/// Indexer  <s>via search numeric .NET 2</s>
		/// </summary>
		public new PARTPARAMMAP this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTPARAMMAP)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Indexator on collection  Code
		/// </summary>
		public new PARTPARAMMAP this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTPARAMMAP)base[key];
			}
		}
		#endregion //indexator

		#region Properties

		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }
 		#endregion 


		#region Collection


		/// <summary>
        /// Destructor row
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            #region Manual code
                   // Always reports success, whether or not the row is new.
                   if (((IRow)row).IsNew)
		   {
		   }

                return true;
            #endregion //Manual code
        }

        #endregion //Collection

		#region LINQ
				
		
		#region RowsQueryable
		/// <summary>
		/// Строки представления в IQueryable
		/// </summary>
		public IQueryable<PARTPARAMMAP> RowsQueryable
		{
			get 
			{
				// Wraps the in-memory Rows in a LINQ-to-objects query; the cast to PARTPARAMMAP
				// happens only when the query is enumerated.
				return Rows.Cast<PARTPARAMMAP>().AsQueryable();
			}
		}
		#endregion //RowsQueryable

		#endregion //LINQ
}
