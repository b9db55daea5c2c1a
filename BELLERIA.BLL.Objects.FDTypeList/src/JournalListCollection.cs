using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Коллекция Список журналов 
	/// edt_documentsubscriber
	/// </summary>
	public class JournalListCollection:RowCollection, IRowCollection
	{

		/// <summary>
		/// Регистрация документа
		/// </summary>
		private bool registered=false;

		#region Конструкторы
		
		/// <summary>
		/// All eight constructors end in initRowCollection, so every collection instance is offered
		/// to its document for event subscription once it is built.
		/// </summary>
		public JournalListCollection(String name, Document document, IRow parentRow):base(name, document, parentRow) 
		{
			initRowCollection();
		}
		
		public JournalListCollection(String name, Document document, IRow parentRow, IRow parentTreeRow):base(name, document, parentRow, parentTreeRow) 
		{
			initRowCollection();
		}
		
		public JournalListCollection(String name, IRow row, IRow parentRow):base(name, row, parentRow) 
		{
			initRowCollection();
		}
		
		public JournalListCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow):base(name, row, parentRow, parentTreeRow) 
		{
			initRowCollection();
		}

		public JournalListCollection(String name, Document document, IRow parentRow, bool template):base(name, document, parentRow, template) 
		{
			initRowCollection();
		}
		
		public JournalListCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template):base(name, document, parentRow, parentTreeRow, template) 
		{
			initRowCollection();
		}
		
		public JournalListCollection(String name, IRow row, IRow parentRow, bool template):base(name, row, parentRow, template) 
		{
			initRowCollection();
		}

		public JournalListCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):base(name, row, parentRow, parentTreeRow, template) 
		{
			initRowCollection();
		}

		#endregion
		
		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Регистрация коллекции Список журналов 
		/// </summary>
		private void registerRowCollection()
		{
			// сделаем возможной однократную регистрацию	
			if (registered) return;
			// A document that does not implement IObjectSubscriber is simply not subscribed; the
			// collection still counts as registered afterwards.
			if (this.document is IObjectSubscriber) 
			{
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}			
			// Set even when no subscription happened, so a repeated call can never subscribe the
			// same collection twice.
			registered=true;
		}
	
		public override int Version
		{
			get { return 1; }
		}
	
		// перекрытие названия документа
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC70Ys=");
		}

		/// <summary>
		/// Удалить строку коллекции из документа
		/// </summary>
		/// <param name="row">Удаляемая строка</param>
		/// <returns>Признак удачного удаления</returns>
		public override bool Remove(IRow row)
		{
			// Virtual collections and documents that are absent or read-only refuse removal and
			// return false instead of throwing.
			if (this.virtual_) return false;
			if (this.document==null || this.document.ReadOnly) return false;
			if (row.IsNew)
			{}
			
			return base.Remove(row);
		}

		#region Создание новой строки
	
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Функция создания новой строки в коллекции Список журналов 
		/// </summary>
		/// <returns>Новая строка</returns>
		public JournalList NewRow()
		{
			// Template collections never produce real rows; callers must handle a null result.
			if (this.isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}
	
		/// <summary>
		/// Функция создания новой строки в коллекции Список журналов 
		/// </summary>
		/// <param name="rowID">Идентификатор создаваемой строки</param>
		/// <returns>Новая строка</returns>
		public JournalList NewRow(Guid rowID)
		{
			if (this.isTemplate_) return null;
			if (virtual_) return null;
			if (this.document==null) return null;
			// A read-only document still allows new rows while it is loading; in every
			// other mode a read-only document returns null.
			if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && base.Document.ReadOnly) 
			{
				//Общая Политика: если документ только для чтения, то в режиме отложенной записи строки создавать равзрешено!
				return null;
			}

			// While loading no before or after events are raised, so subscribers cannot
			// cancel rows created there and are not told about them.
			bool bRise = true;
			if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				bRise = false;
			}			

			JournalList newRow= new JournalList(this, base.ParentRow, rowID);
			
			if (bRise)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs rowCancel = new BELLERIA.BLL.Document.Events.RowCancelArgs(newRow);
				base.Rise_OnBeforeNewRow(this, rowCancel);			
				// A cancelled row is disposed before it is added, so the collection never holds a
				// half-created row; the reason is passed on as a warning.
				if (rowCancel.Cancel) 
				{
					base.Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rowCancel.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
					newRow.Dispose();		
					newRow = null;
					return null;
				}
			}

			// IsNew is set only after the cancel check and before Add, so a row can only enter the
			// collection already marked as new.
			newRow.IsNew = true; 
			// зарегистрируем новую строчку в коллекции rows
			Add(newRow);

			// сгенерируем событие "Создание новой строки"
			if (bRise)
			{
				// The collection event fires before the row's own event, and both fire after Add,
				// so handlers can already find the row in the collection.
				base.Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
			}

			return newRow;
		}	

		/// <summary>
		/// Функция создания новой строки в коллекции Список журналов 
		/// </summary>
		/// <returns>Новая строка</returns>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get	
			{ 
				// Each read builds a fresh row that is never added to the collection.
				JournalList newRow= new JournalList(this, base.ParentRow, base.ParentTreeRow); 
				return newRow;
			}
		}
		
		//
		// перекрываем функции доступа к коллекциям
		//

		public new JournalList this[Guid id]
		{
			get
			{
				// In a template collection every indexer returns null instead of looking up a row.
				if (this.isTemplate_) return null;
				return (JournalList)base[id];
			}
		}

		public new JournalList this[Guid id, bool unfiltered]
		{
			get
			{
				if (this.isTemplate_) return null;
				return (JournalList)base[id, unfiltered];
			}
		}

		public new JournalList this[int index]
		{
			get
			{
				if (this.isTemplate_) return null;
				return (JournalList)base[index];
			}
		}

		public new JournalList this[int index, bool unfiltered]
		{
			get
			{
				if (this.isTemplate_) return null;
				return (JournalList)base[index, unfiltered];
			}
		}

		public new JournalList this[string key]
		{
			get
			{
				if (this.isTemplate_) return null;
				return (JournalList)base[key];
			}
		}
		#endregion
		
		/// <summary>
		/// Тип коллекции - в коллекции может быть сколько угодно строк
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Признак поддержки дочерних строк коллекцией
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Освобождение ресурсов строки
		/// </summary>
		/// <param name="row">строка для обработки</param>
		/// <returns>true - при удачном освобождении ресурсов</returns>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{}

			return true;
		}

		#region IQueryable<JournalList> RowsQueryable
		
		/// <summary>
		/// Функция выдает доступ в стиле запросов к строкам объекта
		/// </summary>
		/// <returns>Объект для запросов к строкам</returns>
		public IQueryable<JournalList> RowsQueryable
		{
			get 
			{
				// The query runs over the rows in memory; the cast throws if a row of another type
				// was added.
				return Rows.Cast<JournalList>().AsQueryable();
			}
		}

		#endregion
	}//end of JournalListCollection
}
