/*
 * Holds the StructFieldMethods rows of one parent and controls how they are created, removed and
 * numbered. Every constructor calls initRowCollection, which subscribes the collection once to a
 * document that is an IObjectSubscriber. NewRow builds a row, lets before-new-row handlers cancel
 * it, adds it, draws its Sequence from the document manager's numerator, and then raises the
 * new-row events. Remove and FreeRowResources give that number back for rows that are still new.
 * The indexers and RowsQueryable expose the base rows typed as StructFieldMethods.
 */
using System;
using System.Collections.Generic;
using System.Data;


using BELLERIA.BLL.Objects.FDTypeList.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

using System.Linq;


namespace BELLERIA.BLL.Objects.FDTypeList
{
	public class StructFieldMethodsCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the collection subscribes at most once.
		/// </summary>
		private bool registered = false;


		public StructFieldMethodsCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public StructFieldMethodsCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		public StructFieldMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		private void initRowCollection()
		{
// Сюда можно вставить код, инициализирующий коллекцию
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered)
				return;

			// Регистрация объекта со-документа, который подписывается на события коллекции (если имеется)
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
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
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
		}

		/// <summary>
		/// Virtual collections, collections without a document and read-only documents refuse
		/// removal and return false before any number is released. For a new row, the Sequence is
		/// released to the same numerator GUID that NewRow drew it from; for example, removing an
		/// unsaved row numbered 7 gives back 7. A value that does not parse as long is skipped.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			if ( document == null || document.ReadOnly )
				return false; 
			
			if ( row.IsNew )
			{
				long newNumber = 0;
				if (long.TryParse(((StructFieldMethods)row).FIELD_Sequence.FieldValue.ToString(), out newNumber))
				{
					Document.Manager.NumeratorReleaseNumber( row, new System.Guid("773a0ba2-6669-4657-a5af-2466214217e4"), newNumber);
				}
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
		public StructFieldMethods NewRow()
		{
			if ( isTemplate_ )
				return null;
			// Generates a fresh GUID and leaves every other check to NewRow(Guid).
			return NewRow(System.Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for templates, virtual collections, a missing document, or a read-only
		/// document that is not loading.
		/// </summary>
		public StructFieldMethods NewRow(System.Guid rowID)
		{
			if ( isTemplate_ )
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// While the document is loading, rows are still created even if it is read-only.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			bool doEvents = true;
			// Rows built while loading are silent: no before/after events and no number taken.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				doEvents = false;
			}
			
			var newRow = new StructFieldMethods(this, ParentRow, rowID);
			if (doEvents)
			{
				RowCancelArgs eventArgs = new RowCancelArgs(newRow);
				Rise_OnBeforeNewRow(this, eventArgs);
				// A cancelled row is disposed before Add and before numbering, so it never enters
				// the collection or uses up a number; the cancel reason is raised as an error.
				if (eventArgs.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(eventArgs.Reason, InfoEventArg.InfoEventType.error));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}
			// The row is flagged new and added before a number is drawn; only after that are the
			// collection-level and row-level new-row events raised.
			newRow.IsNew = true;

			Add(newRow);

			// нумеруем строку
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
				// The numerator returns a long that is narrowed to int for the Sequence field; the
				// GUID matches the one used for release in Remove and FreeRowResources.
				newRow.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(newRow, new System.Guid("773a0ba2-6669-4657-a5af-2466214217e4") , "PCS%P");
			}

			if (doEvents)
			{
				Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}
			return newRow;
		}


		/// <summary>
		/// Each read builds a new row with the three-argument constructor and does not add it to
		/// the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				var row = new StructFieldMethods(this, ParentRow, ParentTreeRow);
			
				return row;
			}
		}

		/// <summary>
		/// Every indexer returns null for a template collection; otherwise it casts the base row,
		/// which throws if that row is not a StructFieldMethods.
		/// </summary>
		public StructFieldMethods this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (StructFieldMethods)base[id];
			}
		}// [Guid id]

		public StructFieldMethods this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (StructFieldMethods)base[id, unfiltered];
			}
		}// [Guid id, bool unfiltered]

		public StructFieldMethods this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (StructFieldMethods)base[index];
			}
		}// [int index]

		public StructFieldMethods this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (StructFieldMethods)base[index, unfiltered];
			}
		}// [int index, bool unfiltered]

		public StructFieldMethods this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (StructFieldMethods)base[key];
			}
		}// [string key]
		/// <summary>
		/// Many rows are allowed per parent, but no row may have child rows.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true 
				;
			}
		}
		public override bool AllowChildRows
		{
			get
			{
				return false 
				;
			}
		}

		/// <summary>
		/// Performs the same number release as Remove for new rows and always reports success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if ( row.IsNew )
			{
				long forFreeNumber = 0;
				if (long.TryParse(((StructFieldMethods)row).FIELD_Sequence.FieldValue.ToString(), out forFreeNumber))
				{
					Document.Manager.NumeratorReleaseNumber( row, new System.Guid("773a0ba2-6669-4657-a5af-2466214217e4"), forFreeNumber);
				}
			}
			return true;
		}

		/// <summary>
		/// Cast is lazy, so a row of another type fails only when the query is enumerated; queries
		/// run in memory over the current Rows.
		/// </summary>
		public IQueryable<StructFieldMethods> RowsQueryable
		{
			get { return Rows.Cast<StructFieldMethods>().AsQueryable(); }
		}
	}
}
