using BELLERIA.BLL.Document; // IRow, IDocument, ...
using System;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    /// <summary>Коллекция строк табл. части Обслуживаемые типы документов (дочерняя часть строки FDDBCWorkPlaces)</summary>
	public class FDDBCHostedTypesCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		/// <summary>Сonstruct a new instance: with name, parent document, parent row</summary>
		public FDDBCHostedTypesCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
            initRowCollection();
		}

		/// <summary>Construct a new instance: with name, document, parent row, isTemplate flag</summary>
		public FDDBCHostedTypesCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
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
			if (registered)
				return;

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
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
        }

		/// <summary>Удалить строку</summary>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			return base.Remove(row);
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		/// <summary>Создает новую строку</summary>
		public FDDBCHostedTypes NewRow()
		{
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>Создает новую строку</summary>
		public FDDBCHostedTypes NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// While the document loads, rows are created even in a read-only document, without events.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
				return null;

			bool bOnNewRow = document.DocumentStateMode != DocumentStateModeResult.loading;

			FDDBCHostedTypes row = new FDDBCHostedTypes(this, ParentRow, rowID);

            if (bOnNewRow)
            {
                RowCancelArgs a = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, a);
                if (a.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(a.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }

			row.IsNew = true;

			Add(row);

            if (bOnNewRow)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
			return row;
		}

		/// <summary>Return template row</summary>
		public override IRow getTemplateRow
		{
			get
			{
				return new FDDBCHostedTypes(this, ParentRow, ParentTreeRow);
			}
		}

		/// <summary>Индексация строк коллекции по идентификаторам строк</summary>
		public FDDBCHostedTypes this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCHostedTypes)base[id];
			}
		}

		/// <summary>Индексация строк коллекции по индексу строки в таблице</summary>
		public FDDBCHostedTypes this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDDBCHostedTypes)base[index];
			}
		}

		/// <summary>Табл. часть поддерживает несколько строк</summary>
		public override bool AllowMultiRows { get { return true; } }

		/// <summary>Табл. часть не поддерживает дочерние строки</summary>
		public override bool AllowChildRows { get { return false; } }

        /// <summary>Запрос данных коллекции строк для Linq</summary>
        public IQueryable<FDDBCHostedTypes> RowsQueryable { get  { return Rows.Cast<FDDBCHostedTypes>().AsQueryable(); } }
	}
}
