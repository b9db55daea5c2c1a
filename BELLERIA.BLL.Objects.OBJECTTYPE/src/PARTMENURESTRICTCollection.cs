/*
 * Manages the PARTMENURESTRICT rows of a document: it creates them, finds them by Guid, position
 * or key, and removes them. Every constructor runs initRowCollection, which subscribes the
 * collection to the document once if the document is an IObjectSubscriber. NewRow builds the row,
 * raises a cancelable before-event, adds the row and draws a Sequence number from the document
 * manager's numerator under a fixed Guid. Remove and FreeRowResources hand that number back for
 * rows still marked new. While the document is loading, events and numbering are skipped, and a
 * template collection returns null from row creation and from every indexer.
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
public class PARTMENURESTRICTCollection : RowCollection, global::BELLERIA.BLL.Document.IRowCollection
{
	/// <summary>
	/// Guards registerRowCollection so the document subscription happens at most once per instance,
	/// even if initialisation runs again.
	/// </summary>
	private bool registered = false;
	#region Constructors
	
	
	/// <summary>
	/// All eight constructors differ only in the base constructor they chain to, and each ends in
	/// initRowCollection, so registration happens whichever overload is used.
	/// </summary>
	public PARTMENURESTRICTCollection(string name, Document document, IRow parentRow)
		: base(name, document, parentRow)
	{
		initRowCollection();
	}
	
	public PARTMENURESTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
		: base(name, document, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

	public PARTMENURESTRICTCollection(string name, IRow row, IRow parentRow)
		: base(name, row, parentRow)
	{
		initRowCollection();
	}

	public PARTMENURESTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
		: base(name, row, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

	public PARTMENURESTRICTCollection(string name, Document document, IRow parentRow, bool template) 
		: base(name, document, parentRow,template)
	{
		initRowCollection();
	}
	
	public PARTMENURESTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
		: base(name, document, parentRow, parentTreeRow, template)
	{
		initRowCollection();
	}

	public PARTMENURESTRICTCollection(string name, IRow row, IRow parentRow, bool template)
		: base(name, row, parentRow, template)
	{
		initRowCollection();
	}

	public PARTMENURESTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
/// Subscribes only when the document implements IObjectSubscriber, but the flag is set either way,
/// so a later call never retries.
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
		/// Returns the text that SystemUtils.StringFromBase64String produces from a fixed encoded
		/// string, converted again on each call.
		/// </summary>
		protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA="); ;}


#endregion //Constructors
	#region Row	

	#region Rows overrides

		/// <summary>
		/// Remove row from collection	
		/// </summary>
		public override bool Remove(IRow row)
		{
			#region Manual Code
		   // Virtual collections and missing or read-only documents refuse removal with false
		   // before the row is touched, so no sequence number is released for them.
		   if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
		   if (row.IsNew)
		   {
		   		long index = 0;
			   // The Sequence value is read back as text and parsed. A value of 17 releases number
			   // 17 to the numerator; an empty or non-numeric value fails TryParse, and nothing is
			   // released.
			   if (long.TryParse(((global::BELLERIA.BLL.Fields.FieldBase)((PARTMENURESTRICT)row).FIELD_Sequence).FieldValue.ToString(), out index))
			   	{
			   		   // Uses the same Guid and numerator as NewRow, so a number drawn for a new
			   		   // row is handed back when the row is removed.
			   		   base.Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), index);
			   	}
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
		/// <returns>Created instance PARTMENURESTRICT object</returns>
 		public PARTMENURESTRICT NewRow()
		{

			#region Manual code
			// Template collections never produce rows; otherwise a fresh random Guid becomes the
			// row ID.
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
			#endregion  //Manual code
		 }

		/// <summary>
		/// 	Create new row with ID.
		/// </summary>
		/// <param name="rowID">REQUIRED ID of new row. REQUIRED</param>
		/// <returns>Created instance PARTMENURESTRICT</returns>
		public PARTMENURESTRICT NewRow(System.Guid rowID)
		{

			 #region Manual code
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
		 	if (document == null)
				return null;
			// The read-only check applies only outside loading, so rows can still be added while a
			// read-only document is being loaded.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				if (Document.ReadOnly)
				{
					return null;
				}
			bool preEvent = true;
			// During loading the before and after events are skipped; the numbering step below
			// checks the same document state on its own.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				preEvent = false;
			}

			 // The row is built before the before-event so that handlers receive the actual row in
			 // RowCancelArgs.
			 PARTMENURESTRICT result = new PARTMENURESTRICT(this, ParentRow, rowID);
			if (preEvent)
			{
					RowCancelArgs e1 = new RowCancelArgs(result);
					Rise_OnBeforeNewRow(this, e1);
					// A cancelled row is reported as a warning carrying the handler's Reason, then
					// disposed and never added, and the caller gets null.
					if (e1.Cancel)
					{
						Rise_OnInformation(this, new global::BELLERIA.BLL.Document.Events.InfoEventArg(e1.Reason, global::BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
						result.Dispose();
						result = null;
						return null;
					}
			}
		// IsNew is set before Add; Remove and FreeRowResources test it to decide whether to
		// release the sequence number.
		result.IsNew = true;

			Add(result);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
		   // Runs after Add, so the row is already in the collection when the numerator is asked
		   // for the next number under the fixed Guid and format string; the result is stored in
		   // Sequence as an int.
		   result.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(result, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), "PS%P");
			}

			if (preEvent)
			{
				// The collection's new-row event fires first, then the row's own.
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
				// Each access builds a new row for this parent that is not added to the collection
				// and gets no sequence number.
				PARTMENURESTRICT record = new PARTMENURESTRICT(this, ParentRow, ParentTreeRow);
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
		public new PARTMENURESTRICT this[System.Guid id]
		{
			get
			{
				// Every indexer returns null on a template collection; otherwise the base lookup
				// result is cast, and a null from the base stays null.
				if (isTemplate_)
					return null;
 				 return (PARTMENURESTRICT)base[id];
			}
		}

		/// <summary>
		/// Indexer  <s>via search .NET 2</s>
		/// </summary>
		public new PARTMENURESTRICT this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTMENURESTRICT)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Indexer  <s>via search numeric .NET 2</s>
		/// </summary>
		public new PARTMENURESTRICT this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTMENURESTRICT)base[index];
			}
		}

		/// <summary>
		/// Indexer  <s>via search numeric .NET 2</s>
		/// </summary>
		public new PARTMENURESTRICT this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTMENURESTRICT)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Indexator on collection  Code
		/// </summary>
		public new PARTMENURESTRICT this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
 				return (PARTMENURESTRICT)base[key];
			}
		}
		#endregion //indexator

		#region Properties

		/// <summary>
		/// Several rows are allowed in this collection, but no tree child rows under them.
		/// </summary>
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
                   // Mirrors the release in Remove for rows still marked new, and reports true
                   // whether or not a number was released.
                   if (((IRow)row).IsNew)
		   {
		   		long index = 0;
			   if (long.TryParse(((global::BELLERIA.BLL.Fields.FieldBase)((PARTMENURESTRICT)row).FIELD_Sequence).FieldValue.ToString(), out index))
			   	{
			   		base.Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), index);
			   	}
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
		public IQueryable<PARTMENURESTRICT> RowsQueryable
		{
			get 
			{
				// Builds a LINQ-to-objects query over the current Rows; the cast runs lazily,
				// during enumeration.
				return Rows.Cast<PARTMENURESTRICT>().AsQueryable();
			}
		}
		#endregion //RowsQueryable

		#endregion //LINQ
}
