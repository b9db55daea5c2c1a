// DEVPARTNER: {"deploy":false}
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	//auto-generated

	public class STDAppSrvLIBTypeCollection : RowCollection, IRowCollection
	{
		//auto-generated part

		bool registered = false;

		#region RowCollectionConstructors

		/// <summary>
		/// Every constructor passes its arguments unchanged to the matching RowCollection
		/// constructor and then calls initRowCollection. The base constructor has therefore run
		/// before the collection registers with its document.
		/// </summary>
		public STDAppSrvLIBTypeCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row,
			parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, Document document, IRow parentRow, bool template) : base(name,
			document, parentRow, template)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow,
			bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow,
			template)
		{
			initRowCollection();
		}

		public STDAppSrvLIBTypeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(
			name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		#endregion


		/// <summary>
		/// Registration is the only setup step. It sits behind this method, so all eight
		/// constructors share one path.
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			// The registered flag makes registration run at most once per instance, even if this
			// method is reached again.
			if (registered)
				return;

			// Only a document that implements IObjectSubscriber is told about the collection. Any
			// other document, or a null one, is skipped, but the collection is still marked as
			// registered.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		public override int Version => 1;

		/// <summary>
		/// The caption is stored as a Base64 string and decoded by SystemUtils each time it is
		/// requested.
		/// </summary>
		protected override string getTypeNameCaption() =>
			SystemUtils.StringFromBase64String("0KLQuNC/INC90LDQt9C90LDRh9C10L3QuNGPINCx0LjQsdC70LjQvtGC0LXQutC4");

		/// <summary>
		/// Removal is refused, returning false without calling the base class, when the collection
		/// is virtual, has no document, or its document is read-only.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			if (virtual_)
				return false;

			if (document == null || document.ReadOnly)
				return false;

			return base.Remove(row);
		}

		#region auto-generated part
		/// <summary>
		/// The untyped IRowCollection members forward to the typed NewRow overloads, so both paths
		/// share the same checks and events.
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
		/// Template collections never create rows. Otherwise a fresh Guid is generated for the new
		/// row's ID.
		/// </summary>
		public STDAppSrvLIBType NewRow()
		{
			if (isTemplate_)
				return null;

			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// The checks run in order: template, virtual, missing document, then read-only. The first
		/// one that fails returns null, and nothing is created or added.
		/// </summary>
		public STDAppSrvLIBType NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;

			if (virtual_)
				return null;

			if (document == null)
				return null;

			// A read-only document blocks new rows only outside saving_bd mode. While in
			// saving_bd, rows can still be added to a read-only document.
			if (document.DocumentStateMode != DocumentStateModeResult.saving_bd && base.Document.ReadOnly)
			{
				return null;
			}

			bool doevents = true;
			// In saving_bd mode no before/after new-row events are raised. For example, a row
			// added during that mode skips the cancel check at 147 and the notifications at 163.
			if (document.DocumentStateMode == DocumentStateModeResult.saving_bd)
			{
				doevents = false;
			}

			// The row is built before the cancellable event so that handlers receive the actual
			// row in RowCancelArgs.
			STDAppSrvLIBType row = new STDAppSrvLIBType(this, base.ParentRow, rowID);
			if (doevents)
			{
				var ra = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, ra);
				// If a handler cancels, its Reason is reported as a warning and the row is
				// disposed without ever being added. The caller gets null.
				if (ra.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(ra.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// IsNew is set before Add, so the row is already flagged as new when it enters the
			// collection.
			row.IsNew = true;
			Add(row);

			if (doevents)
			{
				// The collection-level event fires first, then the row's own OnNewRow. Both fire
				// only after the row is in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}

		/// <summary>
		/// A new STDAppSrvLIBType is constructed on every read. It uses this collection, its parent
		/// row and its parent tree row.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				STDAppSrvLIBType result = new STDAppSrvLIBType(this, base.ParentRow, base.ParentTreeRow);
				return result;
			}
		}

		/// <summary>
		/// Every typed indexer returns null on a template collection. Otherwise it casts the base
		/// lookup to STDAppSrvLIBType.
		/// </summary>
		public new STDAppSrvLIBType this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (STDAppSrvLIBType)base[id];
			}
		}

		public new STDAppSrvLIBType this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (STDAppSrvLIBType)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Возвращает строку по порядковому номеру отфильтрованной строки
		/// </summary>
		/// <param name="index">Порядковый номер отфильтрованной строки</param>
		/// <returns></returns>
		public new STDAppSrvLIBType this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (STDAppSrvLIBType)base[index];
			}
		}

		/// <summary>
		/// Возвращает строку по порядковому номеру отфильтрованной или неотфильтрованной строки
		/// </summary>
		/// <param name="index">Порядковый номер отфильтрованной или неотфильтрованной строки</param>
		/// <param name="unfiltered">if set to <c>true</c> [признак, что необходимо вернуть неотфильтрованную строку].</param>
		/// <returns></returns>
		public new STDAppSrvLIBType this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (STDAppSrvLIBType)base[index, unfiltered];
			}
		}

		public new STDAppSrvLIBType this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (STDAppSrvLIBType)base[key];
			}
		}

		/// <summary>
		/// Several rows are allowed, but child rows are not.
		/// </summary>
		public override bool AllowMultiRows => true;

		public override bool AllowChildRows => false;

		/// <summary>
		/// Always reports success; no extra cleanup is done for rows of this type.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			return true;
		}
		#endregion

		#region EntityFrameWork части

		/// <summary>
		/// Rows is wrapped as a LINQ-to-objects IQueryable. Because Enumerable.Cast is deferred, an
		/// element of another type fails only when the query is enumerated.
		/// </summary>
		public System.Linq.IQueryable<STDAppSrvLIBType> RowsQueryable
		{
			get
			{
				System.Collections.Generic.IEnumerable<STDAppSrvLIBType> rowsEnumerable =
					System.Linq.Enumerable.Cast<STDAppSrvLIBType>(this.Rows);
				return rowsEnumerable == null ? null : rowsEnumerable.AsQueryable();
			}
		}

		#endregion
	}
}
