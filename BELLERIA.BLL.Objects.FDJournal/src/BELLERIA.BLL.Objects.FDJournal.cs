/*
 * Manages the JournalSrc rows that belong to a document, and defines the enums for aggregation,
 * sort type, journal type and row-click action. Every constructor calls initRowCollection, which
 * subscribes the collection to its document once, if the document is an IObjectSubscriber. NewRow
 * rejects template, virtual, detached and read-only cases. It then raises a cancellable
 * before-event, adds the row and raises new-row events. During loading the events are skipped and
 * read-only is ignored. The typed indexers and RowsQueryable cast base results to JournalSrc, and
 * the indexers return null in template mode.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using System.ComponentModel;


using asdCommon = BELLERIA.Common.SystemUtils;


namespace BELLERIA.BLL.Objects.FDJournal
	{
		public class JournalSrcCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection

		{
			
			/// <summary>
			/// Guards registerRowCollection so one instance subscribes to its document at most
			/// once.
			/// </summary>
			private bool				   registered=false;
			public JournalSrcCollection(string name, Document document, BELLERIA.BLL.Document.IRow	parentRow) : base(name, document, parentRow)
				{
				initRowCollection();
				}


			public JournalSrcCollection(string name, Document document, BELLERIA.BLL.Document.IRow	parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
				{
				initRowCollection();
				}

			public JournalSrcCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow	parentRow) : base(name, row, parentRow)
				{
				initRowCollection();
				}


			public JournalSrcCollection(string name, BELLERIA.BLL.Document.IRow  row, BELLERIA.BLL.Document.IRow	parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
				{
				initRowCollection();
				}
		
			
			
			
			
			
			
			#region template
		public JournalSrcCollection(string name, Document document, BELLERIA.BLL.Document.IRow	parentRow, bool template) : base(name, document, parentRow, template)
				{
				initRowCollection();
				}


			public JournalSrcCollection(string name, Document document, BELLERIA.BLL.Document.IRow	parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
				{
				initRowCollection();
				}

			public JournalSrcCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow	parentRow, bool template) : base(name, row, parentRow, template)
				{
				initRowCollection();
				}


			public JournalSrcCollection(string name, BELLERIA.BLL.Document.IRow  row, BELLERIA.BLL.Document.IRow	parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
				{
				initRowCollection();
				}
			#endregion

		private void initRowCollection()
			{
			
			registerRowCollection();

			}
		private void registerRowCollection() 
			{
			
			if (registered) return;
			// Documents that are not subscribers are skipped, but registered is still set, so no
			// later attempt is made.
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
				{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			
				}
			registered=true;
			}

		
		public override int	Version  {
				get {
					
					return 1;
					}
				}

		protected override string getTypeNameCaption()
		{
			// The caption is kept Base64-encoded and decoded by the common helper on every call.
			return asdCommon.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw");
		}						

		
			/// <summary>
			/// Virtual collections, a missing document and read-only documents return false without
			/// reaching base.Remove; in every other case the base class decides.
			/// </summary>
			public	override bool Remove(BELLERIA.BLL.Document.IRow row)
				{
				if (virtual_) return false;

				if ((document==null) || (document.ReadOnly)) return false;
				if (row.IsNew) 
					{
				
					}

				return base.Remove (row);
				}

			/// <summary>
			/// The explicit interface members forward to the typed overloads, so callers using
			/// IRowCollection still get the same checks and events.
			/// </summary>
			BELLERIA.BLL.Document.IRow  BELLERIA.BLL.Document.IRowCollection.NewRow()
				{

				return this.NewRow();

				}
			BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
				{
			
				return this.NewRow(rowID);

				}
			public JournalSrc		  NewRow()
				{
				if (isTemplate_) return null;
				


				// Each call makes a fresh Guid; NewRow(Guid) repeats the template check, so
				// calling it directly is guarded too.
				return this.NewRow(System.Guid.NewGuid());

				}

		
			public JournalSrc		  NewRow(Guid rowID)
				{
				if (isTemplate_) return null;

				if (virtual_) return null;

				if (document==null) return null;

				// Read-only documents refuse new rows, except while loading, when rows may
				// be added even though the document is read-only.
				if ((document.DocumentStateMode!=DocumentStateModeResult.loading) && (base.Document.ReadOnly)) 
					{
				
					return null;
					}

				// While loading no before-event is raised, so nothing can cancel the add,
				// and no new-row events follow.
				bool doNeedrb=true;
				if (document.DocumentStateMode==DocumentStateModeResult.loading)doNeedrb=false;

				// The row is built before the before-event so handlers can inspect it; if they
				// cancel, the row is disposed, the reason is reported as error information and
				// null is returned.
				JournalSrc row=new JournalSrc(this, base.ParentRow, rowID);

				if (doNeedrb)
					{		
					BELLERIA.BLL.Document.Events.RowCancelArgs e=new BELLERIA.BLL.Document.Events.RowCancelArgs (row);
					
					

					Rise_OnBeforeNewRow( this, e);
					if (e.Cancel) 
						{
						Rise_OnInformation( this, new BELLERIA.BLL.Document.Events.InfoEventArg(((BELLERIA.BLL.Document.Events.FDCancelEvetnArgs)e).Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error) );
						row.Dispose();
						row=null;
						return null;
						}
					}


				// IsNew is set before Add so the base collection sees the row as new when it is
				// added.
				row.IsNew=true;
				Add(row);

				
				if (!(document.DocumentStateMode==DocumentStateModeResult.loading)) 
				{
				}
				
				if (doNeedrb) 
					{
					// The collection's event is raised before the row's own event, so
					// collection-level handlers run first.
					Rise_OnNewRow( this, new BELLERIA.BLL.Document.Events.RowArgs	(row));
					row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs	(row));
					}

				return row;
				}



		/// <summary>
		/// A new detached row is built on each read and is never added to the collection. It
		/// receives ParentTreeRow where NewRow passes a row id.
		/// </summary>
		public	override BELLERIA.BLL.Document.IRow getTemplateRow
			{
			get	{
				JournalSrc row=new JournalSrc(this, base.ParentRow, base.ParentTreeRow);
				return row;
				}
			}

	/// <summary>
	/// These indexers hide the base ones and cast the result to JournalSrc; in template mode they
	/// return null without touching the base.
	/// </summary>
	new public	JournalSrc this[Guid id]
		{
		get {	if (isTemplate_) return null;

			return (JournalSrc)base[id]; 
			}
		
		}	
		
		
		new public	JournalSrc this[Guid id, bool unfiltered]
		{
		get {	if (isTemplate_) return null;

			return (JournalSrc)base[id, unfiltered]; 
			}
		
		}
		
		
		new public	JournalSrc this[int index]
		{
		get {	if (isTemplate_) return null;

			return (JournalSrc)base[index]; 
			}
		
		}
		
		new public	JournalSrc this[int index, bool unfiltered]
		{
		get {	if (isTemplate_) return null;

			return (JournalSrc)base[index, unfiltered]; 
			}
		
		}
		
		new public	JournalSrc this[string key]
			{
			get { if (isTemplate_) return null;

			
					return (JournalSrc)base[key]; 
					}
			
			}


		public	override bool AllowMultiRows
			{
			get {
				return true;
				}
			}
		
		/// <summary>
		/// Rows in this collection cannot hold child rows, while AllowMultiRows permits any number
		/// of sibling rows.
		/// </summary>
		public	override bool AllowChildRows
			{
			get {
				return false;
				}
			}

		/// <summary>
		/// Reports success for every row, new or not.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
			{
			if (row.IsNew)
				{
				}
			return true;
			}
					


		/// <summary>
		/// The Cast is lazy, so each element is converted only when the query is enumerated.
		/// </summary>
		public			IQueryable<JournalSrc>										RowsQueryable
			{
			get	{
				return Rows.Cast<JournalSrc>().AsQueryable<JournalSrc>();
				}
			}





		}



	
	}



namespace BELLERIA.BLL.Objects.FDJournal
	{
	
		/// <summary>
		/// The explicit values tie each member to a fixed integer, so reordering members does not
		/// change stored numbers.
		/// </summary>
		public	enum  enumAggregationType
		{
		none = 0,
		AVG = 1,
		COUNT = 2,
		SUM = 3,
		MIN = 4,
		MAX = 5,
		CUSTOM = 6
		}
	
		public	enum  enumColumnSortType
		{
		AsString = 0,
		AsNumeric = 1,
		AsDate = 2
		}
	
		public	enum  enumFDJournalType
		{
		Simple = 0,
		Agenda = 1
		}
	
		public	enum  enumOnJournalRowClick
		{
		Nichegonedelatj = 0,
		Otkritjstroku = 1,
		Otkritjdokument = 2
		}
	}
