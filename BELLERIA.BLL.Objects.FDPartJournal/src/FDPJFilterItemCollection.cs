namespace BELLERIA.BLL.Objects.FDPartJournal
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.ComponentModel;
	using System.Linq;
	
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
	
	using BELLERIA.BLL.Objects.FDPartJournal;
	
	using BELLERIA.BLL.Common;
	
	/// <summary>
	/// Фильтры журнальной колонны<br></br>
	/// <hr />Коллекция "Фильтры" (FDPJFilter)
	/// </summary>
	public class FDPJFilterItemCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
	
		/// <summary>
		/// Guards against subscribing twice. Every constructor ends in initRowCollection.
		/// </summary>
		private bool registered = false;
	
		/// <summary>
		/// Конструктор для вложенных коллекций
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
				:base(name, document, parentRow)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для вложенных коллекций, которые отображаются в дереве документа
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
				:base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для коллекций, которые могут вложены как в другую коллекцию, так и в строку другой коллекции
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
				: base(name, row, parentRow)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для коллекций, которые могут вложены как в другую коллекцию, так и в строку другой коллекции. Отображается в дереве
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
				: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для вложенных коллекций, для шаблонов
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
				:base(name, document, parentRow, template)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для вложенных коллекций, которые отображаются в дереве документа, для шаблонов
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
				:base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для коллекций, которые могут вложены как в другую коллекцию, так и в строку другой коллекции, для шаблонов
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
				: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
	
		/// <summary>
		/// Конструктор для коллекций, которые могут вложены как в другую коллекцию, так и в строку другой коллекции. Отображается в дереве, для шаблонов
		/// </summary>
		public FDPJFilterItemCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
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
			if (registered) return;

			// Documents that do not implement IObjectSubscriber are skipped. The flag is still
			// set, so no later attempt is made.
			if(this.document is IObjectSubscriber) {
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
	
	

		/// <summary>
		/// Возвращает версию этой коллекции строк в системе. Версия этой ключевой коллекции = 1
		/// </summary>
		public override int Version { get { return 1; } }

		/// <summary>
		/// Возвращает описание типа коллекции строк
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
		}

		/// <summary>
		/// Оставляет строку для последующего удаления. В случае успеха удаления или установки на удаление, возвращается true
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			// Virtual collections and read-only or detached documents refuse removal, and no
			// number is released for them.
			if (virtual_) return false;
			if (document == null || document.ReadOnly)return false;

			#region Освобождение номера
			// Only rows never saved hand their number back. A saved row keeps its number.
			if (row.IsNew) // Удалялась новая строка
			{
				// Освобождение номера для sequence
				Int64 v = 0;
				// If the stored value does not parse as Int64, for example when it is empty,
				// nothing is released and removal goes on.
				if (Int64.TryParse(((BELLERIA.BLL.Fields.FieldBase)((FDPJFilterItem)row).FIELD_sequence).FieldValue.ToString(), out v))
				{
					// This numerator id must match the one used in NewRow, or the number is
					// returned to a different sequence.
					Document.Manager.NumeratorReleaseNumber(row, new Guid("1c327974-7c5c-4e51-952c-7ad194751fc9"), v);
				}

			}
			#endregion

			return base.Remove(row);
		}

		/// <summary>
		/// The explicit interface members route to the typed overloads, so callers through
		/// IRowCollection get the same checks and numbering.
		/// </summary>
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return NewRow();
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Добавляет строку в коллекцию. Устанавливает в <b>FDPJFilterItem_Constants.sequence</b> новый номер. 
		/// </summary>
		public FDPJFilterItem NewRow()
		{
			// Templates never hold rows, so no id is generated for them.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
	
		}

		/// <summary>
		/// Добавляет строку в коллекцию. Устанавливает в <b>FDPJFilterItem_Constants.sequence</b> новый номер. 
		/// </summary>
		/// <param name="rowID">Идентификатор новой строки</param>
		public FDPJFilterItem NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			// A detached collection cannot create rows.
			if (document == null) return null;

			// Проверка ReadOnly
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			// During installation, read-only is ignored and the before/after events are not
			// raised.
			bool cancelEnabled = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				cancelEnabled = false;
			}

			FDPJFilterItem row;

			// The row is built before OnBeforeNewRow, so handlers can inspect it. A cancelled row
			// is disposed and never added.
			row = new FDPJFilterItem(this, ParentRow, rowID);
			
			if (cancelEnabled)
			{
				#region OnBeforeNewRow()
				RowCancelArgs cancelArgs = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, cancelArgs);

				if (cancelArgs.Cancel)
				{
					// The refusal reason from the handler is passed to listeners as an information
					// event.
					Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
				#endregion
			}

			// IsNew is set before Add. Remove and FreeRowResources rely on this flag to decide
			// whether to release the number.
			row.IsNew = true;

			Add(row);
			
			// Installation rows get no number here, so sequence keeps whatever the row was created
			// with.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				// The number is taken after Add and before the OnNewRow events, so handlers
				// already see it. The result is narrowed to int for the field.
				row.FIELD_sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("1c327974-7c5c-4e51-952c-7ad194751fc9"),"%P");
			}
			
			if (cancelEnabled)
			{
				#region OnNewRow()
				this.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
				#endregion
			}
			
			return row;
		}

		/// <summary>
		/// Возвращает шаблон строки
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// A new, unattached row is built on every access. It is not added to the
				// collection.
				FDPJFilterItem row = new FDPJFilterItem(this, ParentRow, ParentTreeRow);
				return row; 
			}
		}

		/// <summary>
		/// Возвращает строку по ключу. В случае неудачи возвращается null
		/// </summary>
		public new FDPJFilterItem this[System.Guid id]
		{
			get 
			{
				// All indexers return null on a template collection, since it holds no rows.
				if (isTemplate_) return null;
				return (FDPJFilterItem)base[id];
			}
		}

		/// <summary>
		/// Возвращает строку по ключу. В случае неудачи возвращается null
		/// </summary>
		/// <param name="id">Ключ</param>
		/// <param name="unfiltered">При значении True, делается выборка не из FilteredRows, а из всех строк коллекции</param>
		public new FDPJFilterItem this[System.Guid id, bool unfiltered]
		{
			get 
			{
				if (isTemplate_) return null;
				return (FDPJFilterItem)base[id, unfiltered];
			}
		}


		/// <summary>
		/// Возвращает строку по индексу. В случае неудачи возвращается null
		/// </summary>
		public new FDPJFilterItem this[int index]
		{
			get 
			{
				if (isTemplate_) return null;
				return (FDPJFilterItem)base[index];
			}
		}
		
		/// <summary>
		/// Возвращает строку по индексу. В случае неудачи возвращается null
		/// </summary>
		/// <param name="unfiltered">При значении True, делается выборка не из FilteredRows, а из всех строк коллекции</param>
		public new FDPJFilterItem this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_) return null;
				return (FDPJFilterItem)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Возвращает строку по ключу. В случае неудачи возвращается null
		/// </summary>
		public new FDPJFilterItem this[string key]
		{
			get 
			{
				if (isTemplate_) return null;
				return (FDPJFilterItem)base[key];
			}
		}

		/// <summary>
		/// Допускается ли хранение более одной строки в коллекции
		/// </summary>
		public override bool AllowMultiRows{get{return true;}}

		/// <summary>
		/// Допускается ли прикрепление дочерних строк
		/// </summary>
		public override bool AllowChildRows{get{return false;}}
	
		/// <summary>
		/// Освобождает ресурсы, используемые строкой. Вызывается при необходимости удаления строки коллекции
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			#region Освобождение номера
			// This mirrors the release in Remove, using the same IsNew rule, parse rule and
			// numerator id.
			if (row.IsNew) // Удалялась новая строка
			{
				// Освобождение номера для sequence
				Int64 v = 0;
				if (Int64.TryParse(((BELLERIA.BLL.Fields.FieldBase)((FDPJFilterItem)row).FIELD_sequence).FieldValue.ToString(), out v))
				{
					Document.Manager.NumeratorReleaseNumber(row, new Guid("1c327974-7c5c-4e51-952c-7ad194751fc9"), v);
				}

			}
			#endregion

			// Always reports success, whether or not a number was released.
			return true;
		}

		/// <summary>
		/// Возвращает набор строк в виде IQueryable. Если коллекция является шаблоном, или не запрошены строки, то возвращается null
		/// </summary>
		public IQueryable<FDPJFilterItem> RowsQueryable
		{
			get
			{
				if (isTemplate_) return null;
				return Rows?.Cast<FDPJFilterItem>().AsQueryable();
			}
		}
	}
}
