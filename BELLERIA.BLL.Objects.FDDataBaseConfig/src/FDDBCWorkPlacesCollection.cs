using BELLERIA.BLL.Document; // IRow, IDocument, ...
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Linq.Expressions;

using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    /// <summary>Коллекция строк табл. части Установленные рабочие места</summary>
	public class FDDBCWorkPlacesCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		/// <summary>Сonstruct a new instance: with name, parent document, parent row</summary>
		public FDDBCWorkPlacesCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
            initRowCollection();
		}

		/// <summary>Сonstruct a new instance: with name, document, parent row, parent tree row</summary>
		public FDDBCWorkPlacesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
            initRowCollection();
		}

		/// <summary>Сonstruct a new instance: with name, parent row, parent row</summary>
		public FDDBCWorkPlacesCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
            initRowCollection();
		}

		/// <summary>Сonstruct a new instance: with name, parent row, parent tree row</summary>
		public FDDBCWorkPlacesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
            initRowCollection();
		}

		/// <summary>Construct a new instance: with name, document, parent row, isTemplate flag</summary>
		public FDDBCWorkPlacesCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
            initRowCollection();
		}

		/// <summary>Construct a new instance: with name, document, parent row, parent tree row, isTemplate flag</summary>
		public FDDBCWorkPlacesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
            initRowCollection();
		}

		/// <summary>Construct a new instance: with name, parent row, parent row, isTemplate flag</summary>
		public FDDBCWorkPlacesCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
            initRowCollection();
		}

		/// <summary>Construct a new instance: with name, parent row, parent tree row, isTemplate flag</summary>
		public FDDBCWorkPlacesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>Initialize variables</summary>
		private void initRowCollection()
		{
            registerRowCollection();
		}

		/// <summary>Регистрация коллекции строк для перехвата событий</summary>
		private void registerRowCollection()
		{
			// Every constructor calls this, so the flag keeps the collection from being subscribed
			// twice to the same document.
			if (registered)
				return;

			// A document that is not an IObjectSubscriber gets no subscription, yet the flag is
			// still set, so registration is never retried for this instance.
			IObjectSubscriber docSub = document as IObjectSubscriber;			
			if (docSub != null)
			{
				docSub.SubScribe_RowCollection(this);				
			}
			registered = true;
		}

		/// <summary>Версия коллекции строк</summary>
		public override int Version { get { return 1; } }
	
		/// <summary>Строковая инфа для отладки</summary>
        protected override string getTypeNameCaption()
        {
            // Caption used only in debug output.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQu9C10L3QvdGL0LUg0L/RgNC40LvQvtC20LXQvdC40Y8=");
        }

		/// <summary>Удалить строку</summary>
		public override bool Remove(IRow row)
		{
			// A virtual collection, a missing document or a read-only document refuses removal
			// without calling the base method.
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			if (row.IsNew)
			{
			}			
			return base.Remove(row);
		}

		/// <summary>
		/// The interface methods go through the typed overloads, so callers using IRowCollection
		/// get the same template, virtual and read-only checks.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		/// <summary>Создает новую строку</summary>
		public FDDBCWorkPlaces NewRow()
		{
			// Template collections never create rows, and the check comes before a Guid is
			// generated.
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>Создает новую строку</summary>
		public FDDBCWorkPlaces NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// In loading mode the read-only check is skipped, so rows can be created even in a
			// read-only document.
			if(document.DocumentStateMode != DocumentStateModeResult.loading)
				if(Document.ReadOnly)
				    return null;
						
			bool bOnNewRow = true;

            // Loading mode creates the row silently: no before-new-row event, no chance to cancel,
            // and no new-row notifications.
            if(document.DocumentStateMode == DocumentStateModeResult.loading)
                bOnNewRow = false;

			FDDBCWorkPlaces row = new FDDBCWorkPlaces(this, ParentRow, rowID);

            if (bOnNewRow)
            {
                // создание строку базируясь на событиях
                RowCancelArgs a = new RowCancelArgs(row);
                // Handlers see the row before it is in the collection and can cancel it by setting
                // Cancel and giving a Reason.
                Rise_OnBeforeNewRow(this, a);
                if (a.Cancel)
                {
                    // On cancel the reason is raised as an error message and the row is disposed
                    // without being added, so the collection stays unchanged and the caller gets
                    // null.
                    Rise_OnInformation(this, new InfoEventArg(a.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

			// IsNew is set before Add, so anything reacting to the add already sees the row as
			// new.
			row.IsNew = true;

			Add(row);

			if (document.DocumentStateMode != DocumentStateModeResult.loading) {
			}
            if (bOnNewRow)
            {
                // The collection's new-row event fires first, then the row's own event, both after
                // the row is already in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
			return (FDDBCWorkPlaces)row;
		}

		/// <summary>Return template row</summary>
		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a new row that is never added to the collection; unlike NewRow,
				// it is given ParentTreeRow.
				FDDBCWorkPlaces row = new FDDBCWorkPlaces(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		/// <summary>Индексация строк коллекции по идентификаторам строк</summary>
		public FDDBCWorkPlaces this[Guid id]
		{
			get
			{
				// Template collections hold no rows, so every indexer returns null for them
				// instead of going to the base lookup.
				if (isTemplate_) 
					return null;
				return (FDDBCWorkPlaces)base[id];
			}
		}

		/// <summary>Индексация строк коллекции по идентификаторам строк</summary>
		public FDDBCWorkPlaces this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCWorkPlaces)base[id, unfiltered];
			}
		}

		/// <summary>Индексация строк коллекции по индексу строки в таблице</summary>
		public FDDBCWorkPlaces this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCWorkPlaces)base[index];
			}
		}

		/// <summary>Индексация строк коллекции по индексу строки в таблице</summary>
		public FDDBCWorkPlaces this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCWorkPlaces)base[index, unfiltered];
			}
		}


		/// <summary>Индексация строк коллекции по идентификаторам строк</summary>
		public FDDBCWorkPlaces this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCWorkPlaces)base[key];
			}
		}

		/// <summary>Табл. часть поддерживает несколько строк</summary>
		public override bool AllowMultiRows { get { return true; } }

		/// <summary>Табл. часть не поддерживает дочерние строки</summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>Высвобождение ресурсов связанных со строкой</summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			// Always reports success; new and existing rows are treated alike.
			return true;
		}

        /// <summary>Запрос данных коллекции строк для Linq</summary>
        public IQueryable<FDDBCWorkPlaces> RowsQueryable { get  { return Rows.Cast<FDDBCWorkPlaces>().AsQueryable(); } }
	}
}
