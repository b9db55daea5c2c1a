/*
 * Typed collection of QUAVEVIA_TREE rows. Every constructor runs initRowCollection, which
 * announces the collection once to a document that implements IObjectSubscriber. NewRow refuses to
 * create rows for template or virtual collections and for collections without a document. It
 * refuses for a read-only document unless the document is loading, then adds the row to the
 * collection. Outside loading it raises a cancellable before-new-row event first and new-row
 * events afterwards. The indexers and RowsQueryable cast the base class's rows to QUAVEVIA_TREE.
 */
using System;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using System.Linq;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	// Объявляем пользовательскую коллекцию строк...
	public class QUAVEVIA_TREECollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so that the document's SubScribe_RowCollection runs at most
		/// once per collection instance.
		/// </summary>
		private bool registered = false;

		public QUAVEVIA_TREECollection(string name, Document document, IRow parentRow)
			: base(name, (IDocument)document, parentRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, (IDocument)document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}


		public QUAVEVIA_TREECollection(string name, Document document, IRow parentRow, bool template)
			: base(name, (IDocument)document, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, (IDocument)document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_TREECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
			if (registered)
				return;
			// Registration is skipped without error when the document is null or does not
			// implement IObjectSubscriber, but the flag is still set.
			if (this.document is IObjectSubscriber)
			{

				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);

			}
			registered = true;
		}

		/// <summary>
		/// Текущая версия коллекции
		/// </summary>
		public override int Version
		{
			get
			{
				// Fixed at 1 for every instance of this collection.
				return 1;
			}
		}

		protected override string getTypeNameCaption()
		{
			// Returns the Base64-stored caption decoded by SystemUtils. It is the same encoded
			// string that the tree row's initRow uses for its caption.
			return SystemUtils.StringFromBase64String(@"0KHRgtGA0YPQutGC0YPRgNCwINC80LXQtNC40YbQuNC90YHQutC40YUg0L7RgNCz0LDQvdC40LfQsNGG0LjQuQ==");
		}

		// Переопределенный метод удаления строки из коллекции
		public override bool Remove(IRow row)
		{
			// Returns false without calling the base removal when the collection is virtual, has
			// no document, or its document is read-only.
			if ((this.virtual_))
				return false;
			if ((this.document == null) || this.document.ReadOnly)
				return false;

			return base.Remove(row);
		}



		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создает новую строку
		/// </summary>
		/// <returns></returns>
		new
		public QUAVEVIA_TREE NewRow()
		{
			// Returns null for a template collection; otherwise it delegates with a freshly
			// generated Guid.
			if ((this.isTemplate_))
				return null;
			return NewRow(System.Guid.NewGuid());
		}

		/// <summary>
		/// Создает новую строку с идентификатором rowID, который передается параметром
		/// </summary>
		/// <param name="rowID">Идентификатор</param>
		/// <returns></returns>
		public QUAVEVIA_TREE NewRow(System.Guid rowID)
		{
			if (this.isTemplate_)
				return null;
			if (this.virtual_)
				return null;
			if (this.document == null)
				return null;
			// Read-only is ignored while the document is loading, so rows can still be rebuilt
			// into a read-only document during a load.
			if (document.DocumentStateMode != DocumentStateModeResult.loading  &&  this.Document.ReadOnly)
			{
				return null;
			}

			bool OperationsOnLoad = true;
			// During loading, the before-new-row check and both new-row events below are skipped.
			if (document.DocumentStateMode == DocumentStateModeResult.loading )
			{
				OperationsOnLoad = false;
			}

			// The constructor that takes rowID marks the row as new and writes rowID into its ID
			// field.
			QUAVEVIA_TREE newRow = new QUAVEVIA_TREE(this, this.ParentRow, this.ParentTreeRow, rowID);

			if (OperationsOnLoad)
			{
				RowCancelArgs e = new RowCancelArgs(newRow);
				base.Rise_OnBeforeNewRow(this, e);
				// A handler may cancel creation. Its reason is then raised as a warning, and the
				// row is disposed and never added, so the caller gets null.
				if (e.Cancel)
				{
					base.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					newRow.Dispose();
					newRow = null;
					return null;
				}

			}
			newRow.IsNew = true;
			base.Add(newRow);
			if (OperationsOnLoad)
			{
				// The collection's event is raised before the row's own event.
				base.Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
			}
			return newRow;
		}
		public override IRow getTemplateRow
		{
			get
			{
				// Builds a new row on every read, using the constructor without an ID. It is not
				// added to the collection.
				QUAVEVIA_TREE templaterow = new QUAVEVIA_TREE(this, this.ParentRow, this.ParentTreeRow);
				return templaterow;
			}
		}

		new public QUAVEVIA_TREE this[Guid id]
		{
			get
			{
				if (this.isTemplate_)
					return null;
				// A stored row that is not a QUAVEVIA_TREE makes this cast throw
				// InvalidCastException. A null result passes through as null.
				return (QUAVEVIA_TREE)base[id];
			}
		}

		new public QUAVEVIA_TREE this[Guid id, bool unfiltered]
		{
			get
			{
				if (this.isTemplate_)
					return null;
				return (QUAVEVIA_TREE)base[id, unfiltered];
			}
		}

		new public QUAVEVIA_TREE this[int index]
		{
			get
			{
				if (this.isTemplate_)
					return null;
				return (QUAVEVIA_TREE)base[index];
			}
		}

		new public QUAVEVIA_TREE this[int index, bool unfiltered]
		{
			get
			{
				if (this.isTemplate_)
					return null;
				return (QUAVEVIA_TREE)base[index, unfiltered];
			}
		}

		new public QUAVEVIA_TREE this[string key]
		{
			get
			{
				if (this.isTemplate_)
					return null;
				return (QUAVEVIA_TREE)base[key];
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
				return true;
			}
		}

		protected override bool FreeRowResources(IRow row)
		{
			return true;

		}

		public System.Linq.IQueryable<QUAVEVIA_TREE> RowsQueryable
		{
			get
			{
				// Cast is deferred, so a row of another type only throws InvalidCastException when
				// the query is enumerated.
				var rows = Rows.Cast<QUAVEVIA_TREE>();
				return rows?.AsQueryable<QUAVEVIA_TREE>();
			}
		}
	}
}
