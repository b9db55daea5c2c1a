/*
 * Holds the JournalColumn rows of a document and ties each new row to a numerator identified by a
 * fixed Guid. Every constructor registers the collection with its document once. NewRow(Guid)
 * builds a row, lets a before-new-row handler cancel it, adds it, draws a sequence number from the
 * document manager and then raises the new-row events. Remove and FreeRowResources give that
 * number back for rows still marked new. The typed indexers cast base lookups to JournalColumn and
 * return null on a template collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;

using BELLERIA.Common;

using BELLERIA.Constants;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
namespace BELLERIA.BLL.Objects.FDJournal
{
	public class JournalColumnCollection : RowCollection, IRowCollection
	{
/// <summary>
/// Guards registerRowCollection so the collection subscribes to its document at most once.
/// </summary>
private bool registered=false;
/// <summary>
/// Each constructor forwards to the matching base constructor and then registers the collection.
/// </summary>
public JournalColumnCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow){ initRowCollection();}
public JournalColumnCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow){ initRowCollection();}
public JournalColumnCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow){ initRowCollection();}
public JournalColumnCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow){ initRowCollection();}
public JournalColumnCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template){ initRowCollection();}
public JournalColumnCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template){ initRowCollection();}
public JournalColumnCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template){ initRowCollection();}
public JournalColumnCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template){ initRowCollection();}

		

		private void initRowCollection()
		{
			
			registerRowCollection();
		}

		/// <summary>
		/// Subscribes only when the document implements IObjectSubscriber, but the flag is set
		/// either way, so such a document is not checked again.
		/// </summary>
		private void registerRowCollection()
		{
			if(registered) return;
			if(document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered=true;
		}
		

		#region IRowCollection Members
		public override int Version
		{
			get { return  1; }
		}

		/// <summary>
		/// The caption is decoded from Base64 on every call.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA=");
		}

		/// <summary>
		/// Returns false without touching the row when the collection is virtual, has no document
		/// or the document is read-only.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if(virtual_) return false;
			if(document == null || document.ReadOnly) return false;

			if(row.IsNew)
			{
				long longNumber=0;
				// The sequence value may be empty or not numeric, for example on a row created in
				// loading; TryParse then fails and no number is released.
				if(long.TryParse(((JournalColumn)row).FIELD_sequence.FieldValue.ToString(),out longNumber))
				{
					// Uses the same Guid as NewRow, so the number goes back to the numerator that
					// issued it.
					Document.Manager.NumeratorReleaseNumber(row,new Guid("a542f8fb-1b5e-42bc-a5ea-3ffefbdfbf1c"),longNumber);
				}
			}

			return base.Remove (row);
		}

		/// <summary>
		/// Both interface overloads route to the typed NewRow, so interface callers pass the same
		/// checks and events.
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
		/// Returns null for a template before a Guid is drawn.
		/// </summary>
		public JournalColumn NewRow()
		{
			if(isTemplate_) return null;
		
			return NewRow(Guid.NewGuid());			
		}

		/// <summary>
		/// Returns null instead of a row when the collection is a template, virtual, has no
		/// document, or is read-only unless it is loading. Callers must check for null.
		/// </summary>
		public JournalColumn NewRow(Guid rowID)
		{
			if(isTemplate_) return null;
		
			if(virtual_)  return null;

			if(document == null) return null;

			// While loading a read-only document still accepts new rows.
			if(document.DocumentStateMode != DocumentStateModeResult.loading  && Document.ReadOnly )
			{
				return null;
			}

			// Read once here; both event blocks below test this flag.
			bool isNotDesigner=true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				isNotDesigner=false;
			}

			// The row is not in the collection yet, so a veto below only has to dispose it.
			JournalColumn row = new JournalColumn(this, ParentRow, rowID);

			// Rows made while loading skip the before-new-row veto and the new-row events.
			if (isNotDesigner)

			{

				RowCancelArgs rtc = new RowCancelArgs(row);

				Rise_OnBeforeNewRow(this, rtc);

				if (rtc.Cancel)

				{

					// A cancelling handler's Reason is passed on as a warning, and the caller gets
					// null.
					Rise_OnInformation(this, new InfoEventArg(rtc.Reason, InfoEventArg.InfoEventType.warning));

					row.Dispose();

					row = null;

					return null;

				}



			}



			// IsNew is set before Add, so a later Remove or FreeRowResources on this row releases
			// its sequence number.
			row.IsNew = true;
			Add (row);			

			// The number is drawn only after the row is in the collection and not
			// while loading. Rows made while loading keep an empty sequence.
			if (document.DocumentStateMode != DocumentStateModeResult.loading ) {row.FIELD_sequence.Value=(int)document.Manager.NumeratorGetNewNumber(row,new System.Guid("a542f8fb-1b5e-42bc-a5ea-3ffefbdfbf1c"),"%P");}


			// The events run after the number is set, so handlers see a filled sequence; the
			// collection is told first, then the row itself.
			if (isNotDesigner)

			{

				Rise_OnNewRow(this, new RowArgs(row));

				row.Rise_OnNewRow(row, new RowArgs(row));

			}



			return row;
		}

		/// <summary>
		/// Each read builds a fresh row with ParentTreeRow; the getter never calls Add.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				JournalColumn row = new JournalColumn(this, ParentRow, ParentTreeRow);

				return row;
			}

		}

		/// <summary>
		/// The typed indexers cast the base result; a stored row of another type throws
		/// InvalidCastException.
		/// </summary>
		public new JournalColumn this[Guid id]
		{
			get
			{
				if(isTemplate_) return null;

				return (JournalColumn)base[id];
			}

		}

		public new JournalColumn this[Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;

				return (JournalColumn)base[id, unfiltered];
			}

		}


		public new JournalColumn this[int index]
		{
			get
			{
				if(isTemplate_) return null;

				return (JournalColumn)base[index];
			}

		}


		public new JournalColumn this[int index, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;

				return (JournalColumn)base[index, unfiltered];
			}

		}


		public new JournalColumn this[string key]
		{
			get
			{
					if(isTemplate_) return null;

					return (JournalColumn)base[key];
			}

		}

 
		public override bool AllowMultiRows
		{
			get { return true; }
		}

		public override bool AllowChildRows
		{
			get { return false; }
		}

		/// <summary>
		/// Releases the number just as Remove does, without Remove's checks, and reports true
		/// whether or not a number was released.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if(row.IsNew)
			{
				long longNumber=0;
				if(long.TryParse(((JournalColumn)row).FIELD_sequence.FieldValue.ToString(),out longNumber))
				{
					Document.Manager.NumeratorReleaseNumber(row,new Guid("a542f8fb-1b5e-42bc-a5ea-3ffefbdfbf1c"),longNumber);
				}
			}

			return true;
		}

		#endregion

		#region linq

		/// <summary>
		/// Cast is lazy, so rows are read and cast only when the query is enumerated, in memory
		/// through AsQueryable.
		/// </summary>
		public IQueryable<JournalColumn> RowsQueryable
		{
			get
			{
				IEnumerable<JournalColumn> rows = this.Rows.Cast<JournalColumn>();

				return rows?.AsQueryable<JournalColumn>();

			}
		}

		#endregion

	}
}
