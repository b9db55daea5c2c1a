using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Коллекция строк "Колонка" документа "OBJECTTYPE".
	/// </summary>
	public class ViewColumnCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the collection to the document twice.
		/// </summary>
		private bool registered = false;

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b> без строки шаблона.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="document">Ссылка на документ "OBJECTTYPE" <see cref="Document" />, к которому относится данная коллекция строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		public ViewColumnCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			// All constructors end in InitRowCollection, so every collection instance is offered
			// to the document's subscriber once.
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b> без строки шаблона.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="document">Ссылка на документ "OBJECTTYPE" <see cref="Document" />, к которому относится данная коллекция строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="parentTreeRow">Строка дерева документов.</param>
		public ViewColumnCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b>, в которую входят данные текстуры и файлов, с указанием
		/// ссылки на документ, строки данных и родительской строки.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="row">Строка <see cref="Row" />, которая содержит данную коллекцию строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		public ViewColumnCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b>, в которую входят данные текстуры и файлов, с указанием
		/// ссылки на документ, строки данных, родительской строки и строки дерева.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="row">Строка <see cref="Row" />, которая содержит данную коллекцию строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="parentTreeRow">Строка дерева документов.</param>
		public ViewColumnCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b> с возможностью создания
		/// в качестве строки шаблона без данных.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="document">Ссылка на документ "OBJECTTYPE" <see cref="Document" />, к которому относится данная коллекция строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="template">Является ли строка шаблоном для создания строк.</param>
		public ViewColumnCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b> с возможностью создания
		/// в качестве строки шаблона без данных.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="document">Ссылка на документ "OBJECTTYPE" <see cref="Document" />, к которому относится данная коллекция строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="parentTreeRow">Строка дерева документов.</param>
		/// <param name="template">Является ли строка шаблоном для создания строк.</param>
		public ViewColumnCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b>, в которую входят данные текстуры и файлов, с указанием
		/// ссылки на документ, строки данных и родительской строки, с возможностью создания 
		/// в качестве строки шаблона без данных.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="row">Строка <see cref="Row" />, которая содержит данную коллекцию строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="template">Является ли строка шаблоном для создания строк.</param>
		public ViewColumnCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Конструктор коллекции строк <b>"ViewColumnCollection"</b>, в которую входят данные текстуры и файлов, с указанием
		/// ссылки на документ, строки данных, родительской строки и строки дерева, с возможностью создания 
		/// в качестве строки шаблона без данных.
		/// </summary>
		/// <param name="name">Имя типа строки.</param>
		/// <param name="row">Строка <see cref="Row" />, которая содержит данную коллекцию строк.</param>
		/// <param name="parentRow"> Строка <see cref="Row" />, в которую входит данная коллекция строк. Если ссылка на null - ссылка на роди-тельскую строку берется из родительской коллекции.</param>
		/// <param name="parentTreeRow">Строка дерева документов.</param>
		/// <param name="template">Является ли строка шаблоном для создания строк.</param>
		public ViewColumnCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			InitRowCollection();
		}

		/// <summary>
		/// Инициализация коллекции строк.
		/// </summary>
		private void InitRowCollection()
		{
			RegisterRowCollection();
		}

		/// <summary>
		/// Регистрация обработчиков событий коллекции строк.
		/// </summary>
		private void RegisterRowCollection()
		{
			if (registered)
				return;
			// Subscription only happens when the document implements IObjectSubscriber; otherwise
			// the collection is still marked registered.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		/// <summary>
		/// Версия структурного описания коллекции строк.
		/// </summary>
		public override int Version
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Название типа строк коллекции.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LA=");
		}

		/// <summary>
		/// Удаление строки <b>"ViewColumn"</b> из коллекции.
		/// </summary>
		/// <param name="row">Удаляемая строка.</param>
		/// <returns> Удалось ли удалить строку.</returns>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			// Virtual collections, collections without a document and read-only documents refuse
			// removal and return false without calling the base.
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			if( row.IsNew )
			{
			}
			return base.Remove(row);
		}
				
		/// <summary>
		/// Новая не типизированная строка (только создание в памяти).
		/// </summary>
		/// <returns>Новая строка.</returns>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		/// <summary>
		/// Новая не типизированная строка (только создание в памяти).
		/// </summary>
		/// <param name="rowID">Код строки.</param>
		/// <returns>Новая строка.</returns>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создание новой готовой к использованию строки.
		/// </summary>
		/// <returns>
		///		Новая строка "<see cref="ViewColumn" />" с назначенным
		///		уникальным идентификатором.
		///	</returns>
		public ViewColumn NewRow()
		{
			if (isTemplate_)
				return null;
			// Each call gets a fresh GUID; use NewRow(Guid) to supply a known key.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создание новой готовой к использованию строки.
		/// </summary>
		/// <param name="rowID">Задать код строки.</param>
		/// <returns>
		///		Новая строка "<see cref="ViewColumn" />" с указанным
		///		уникальным идентификатором.
		///	</returns>
		public ViewColumn NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// A newly created document accepts rows even while read-only; any other read-only
			// state returns null.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			bool raise_events = true;
			// Rows added while the document is first being created raise no before/after events
			// and cannot be cancelled.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				raise_events = false;
			}
			// The row is built before the cancel check because the event arguments need it; on
			// cancel it is disposed and never added.
			ViewColumn row = new ViewColumn(this, ParentRow, rowID);
			if (raise_events)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);

				if (e.Cancel)
				{
					// A cancelled creation is reported as an error information event carrying the
					// handler's reason, and the method returns null.
					Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			// IsNew is set again and the row added before the new-row events fire, so handlers see
			// it in the collection.
			row.IsNew = true;
			Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
			if (raise_events)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Создание шаблонной строки.
		/// </summary>
		/// <returns>
		///		Новая шаблонная строка "<see cref="ViewColumn" />".
		///	</returns>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// Each access builds a new template row; the result is not cached.
				ViewColumn template = new ViewColumn(this, ParentRow, ParentTreeRow);
				return template;
			}
		}

		/// <summary>
		/// Доступ к индивидуальной строке <b>"ViewColumn"</b> в коллекции <see cref="BELLERIA.BLL.Document.RowCollection" />.
		/// </summary>
		public new ViewColumn this[Guid id]
		{
			get
			{
				// All indexers return null on a template collection instead of reaching the base;
				// a row of another type in the base collection would fail the cast.
				if (isTemplate_)
					return null;
				return (ViewColumn)base[id];
			}
		}

		/// <summary>
		/// Доступ к индивидуальной строке <b>"ViewColumn"</b> в коллекции <see cref="BELLERIA.BLL.Document.RowCollection" /> с учетом отфильтрованных строк.
		/// </summary>
		public new ViewColumn this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (ViewColumn)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Доступ к строка <b>"ViewColumn"</b> в коллекции строк
		/// коллекции <see cref="RowCollection" />.
		/// </summary>
		public new ViewColumn this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (ViewColumn)base[index];
			}
		}

		/// <summary>
		/// Доступ к строка <b>"ViewColumn"</b> в коллекции строк
		/// коллекции <see cref="RowCollection" /> с учетом отфильтрованных строк.
		/// </summary>
		public new ViewColumn this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (ViewColumn)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Доступ к строке <b>"ViewColumn"</b> в коллекции <see cref="BELLERIA.BLL.Document.RowCollection" />
		/// по ключу.
		/// </summary>
		public new ViewColumn this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (ViewColumn)base[key];
			}
		}

		/// <summary>
		/// Допускает ли коллекция работу с множеством строк.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Разрешена работа с подчиненными строками.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Освобождает данные строк коллекции.
		/// </summary>
		/// <param name="row">Строка, подлежащая удалению.</param>
		/// <returns>Была ли исполнена операция. "false" - операция запрещена.</returns>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if( row.IsNew )
			{
			}
			return true;
		}

		/// <summary>
		/// Строки коллекции в виде запрашиваемого набора.
		/// </summary>
		public IQueryable<ViewColumn> RowsQueryable
		{
			get
			{
				// The query runs over the in-memory rows; each item is cast to ViewColumn, so a
				// row of another type fails on enumeration.
				return Rows.Cast<ViewColumn>().AsQueryable();
			}
		}
	}
}
