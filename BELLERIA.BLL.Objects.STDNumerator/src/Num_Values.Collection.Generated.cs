using System;
using System.Collections.Generic;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.Linq;

namespace BELLERIA.BLL.Objects.STDNumerator
{     
	/// <summary>
	/// Коллекция позиций документа - Номерные значения, CollectionName - Num_Values
	/// </summary>
	[Serializable()]
	public class Num_ValuesCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the document subscribes this collection at most once,
		/// even if initialisation runs again.
		/// </summary>
		bool registered = false;
		public Num_ValuesCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public Num_ValuesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public Num_ValuesCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public Num_ValuesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public Num_ValuesCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public Num_ValuesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public Num_ValuesCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public Num_ValuesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		#region init
		private void initRowCollection()
		{
			registerRowCollection();
		}
		private void registerRowCollection()
		{
			if (registered) return;
			// Only documents implementing IObjectSubscriber are told about the collection;
			// registered is set to true regardless.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
		#endregion

		public override int Version { get { return 1; } }
		protected override string getTypeNameCaption() { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgNCw"); }

		#region Methods
		
		// Проверки разного рода
		/// <summary>
		/// Удалить строку с проверкой разного рода
		/// </summary>
		public override bool Remove(IRow row)
		{
			// A virtual collection never removes rows. A missing or read-only document also
			// refuses removal, and false is returned.
			if (virtual_) return false;

			if (document == null || document.ReadOnly) return false;

			return base.Remove(row);
		}

		#region IRowCollection Members
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(System.Guid rowID) { return NewRow(rowID); }
		#endregion

		// родные
		/// <summary>
		/// Добавить новую строку в коллекцию.
		/// </summary>
		/// <returns>Возвращаемая строка является строкой соответствующего типа Num_Values!</returns> 
 		public new Num_Values NewRow()
		{
			// Template collections never hand out real rows, so every typed accessor and creator
			// returns null here.
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}

		/// <summary>
		/// Добавить новую строку в коллекцию, с указанием идентификатора строки.
		/// </summary>
		/// <returns>Возвращаемая строка является строкой соответствующего типа Num_Values!</returns> 
 		public new Num_Values NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;

			if (virtual_) return null;
			if (document == null) return null;
			// Read-only blocks row creation except while loading, when rows are still created
			// even on a read-only document.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				// документ только для чтения, в нем нельзя добавлять строки.
				return null;
			}
			
			// Предупредить об этом создании новой строки
			bool Continue = true;
			// While loading the row is created silently: no before-event, no cancel check and
			// no new-row events afterwards.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				Continue = false;
			}
			// документ находится в режиме шаблона -
			// штатно создаем новую строку без уведомлений.
			Num_Values row = new Num_Values(this, ParentRow, rowID);
			if (Continue)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				// перед созданием подписчик может отменить создание строки.
				base.Rise_OnBeforeNewRow(this, e);
				// A cancelled row is disposed and never added. The caller gets null and the reason
				// goes out as an ERROR information event.
				if (e.Cancel)
				{
					// Передадим информацию об причине неудачной попытки добавить новую строку
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// IsNew is set before Add, so anything reacting to the addition already sees the row
			// as new.
			row.IsNew = true;
			// Добавляем строку в текущую коллекцию
			Add(row);

			// вызываем событие - новый ряд
			if (Continue)
			{
				// The collection-level event fires first, then the row's own event, both after the
				// row is in the collection.
				base.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}
		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a fresh row that is never added to the collection, so repeated
				// reads return different instances.
				Num_Values row = new Num_Values(
					this
					, ParentRow
					, ParentTreeRow
					);
				return row;			
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Доступ к строке по идентификатору. GUID
		/// Только для неотфильтрованных коллекций.
		/// </summary>
		public new Num_Values this[System.Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (Num_Values)base[id];
			}
		}
		public Num_Values this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (Num_Values)base[id, unfiltered];
			}
		}
		/// <summary>
		/// Доступ к строке по индексу.
		/// Только для неотфильтрованных коллекций.
		/// </summary>
		public new Num_Values this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (Num_Values)base[index];
			}
		}
		public Num_Values this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (Num_Values)base[index, unfiltered];
			}
		}
		/// <summary>
		/// ДОступ к строкам фильтрованной и не фильтрованной коллекции. 
		/// Или установить или вернуть строку по ключу.
		/// 
		/// Нужно:  1) создать строку, 2) выставить значение ключевых свойств строки - атрибутов,
		/// 3) Вызвать rowCollection1["ключ"] = строка
		/// 4) Получить строку вызвать rowCollection1["ключ"]
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public new Num_Values this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (Num_Values)base[key];
			}
		}
		/// <summary>
		/// Many value rows are allowed, unlike the single-row header collection.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }
		#endregion Properties

		#region privates
		/// <summary>
		/// No extra per-row cleanup is needed, so freeing always reports success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}
		#endregion
		public IQueryable<Num_Values> RowsQueryable
		{
			// The cast throws if the underlying rows hold anything other than Num_Values.
			get { return Rows.Cast<Num_Values>().AsQueryable(); }
		}
	}
} // namespace BELLERIA.BLL.Objects.STDNumerator
