using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
	#region FDObjectTypes

	#region FDObjectList

		#region WP2_FILTERITEM_Constants
		/// <summary>
		/// Класс-описание для инкапсуляции всех вспомогательных констант объекта FDWorkPlace.WP2_FILTERITEM данного файла 
		/// уже сгененрированного проекта.
		/// Вспомогательные классы-контстанты, содержащие информацию об объекте документа и его строках в среде IDE проекта
		/// создаются и генерируются автоматически в процессе полного разбора проекта
		/// </summary>
		public static class WP2_FILTERITEM_Constants
		{
			/// <summary>
			/// Cистемное имя объекта данного типа документа - TypeName
			/// </summary>
			public const string WP2_FILTERITEM_TypeName = @"WP2_FILTERITEM";

			#region Список констант для работы с полями из объектной модели

			/// <summary>
			/// Cистемное имя поля строки - sequence
			/// </summary>
			public const string sequence					= "sequence";
			/// <summary>
			/// Системное имя для фильтрации по полю - sequence
			/// </summary>
			public const string sequence_Filter				= "sequence";
			/// <summary>
			/// Cистемное имя поля строки - JColumnRef
			/// </summary>
			public const string JColumnRef					= "JColumnRef";
			/// <summary>
			/// Системное имя для фильтрации по полю - JColumnRef_ID
			/// </summary>
			public const string JColumnRef_Filter				= "JColumnRef_ID";
			/// <summary>
			/// Cистемное имя поля строки - StdLinkFields
			/// </summary>
			public const string StdLinkFields				= "StdLinkFields";
			/// <summary>
			/// Системное имя для фильтрации по полю - StdLinkFields_ID
			/// </summary>
			public const string StdLinkFields_Filter				= "StdLinkFields_ID";
			/// <summary>
			/// Cистемное имя поля строки - Condition
			/// </summary>
			public const string Condition					= "Condition";
			/// <summary>
			/// Системное имя для фильтрации по полю - Condition_ID
			/// </summary>
			public const string Condition_Filter				= "Condition_ID";
			/// <summary>
			/// Cистемное имя поля строки - EnvVariable
			/// </summary>
			public const string EnvVariable					= "EnvVariable";
			/// <summary>
			/// Системное имя для фильтрации по полю - EnvVariable_ID
			/// </summary>
			public const string EnvVariable_Filter				= "EnvVariable_ID";
			/// <summary>
			/// Cистемное имя поля строки - TheStatus
			/// </summary>
			public const string TheStatus					= "TheStatus";
			/// <summary>
			/// Системное имя для фильтрации по полю - TheStatus_ID
			/// </summary>
			public const string TheStatus_Filter				= "TheStatus_ID";
			/// <summary>
			/// Cистемное имя поля строки - TXTValue
			/// </summary>
			public const string TXTValue					= "TXTValue";
			/// <summary>
			/// Системное имя для фильтрации по полю - TXTValue
			/// </summary>
			public const string TXTValue_Filter				= "TXTValue";
			/// <summary>
			/// Cистемное имя поля строки - Comment
			/// </summary>
			public const string Comment					= "Comment";
			/// <summary>
			/// Системное имя для фильтрации по полю - Comment
			/// </summary>
			public const string Comment_Filter				= "Comment";
		#endregion

		#region Коллекция для списка представлений по умолчанию для объекта FDWorkPlace.WP2_FILTERITEM

		/// <summary>
		/// This returns the localized caption of this row type from the shared Document resource
		/// set.
		/// </summary>
		public static string WP2_FILTERITEM_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
			// A null Culture makes ResourceManager fall back to the current UI culture.
			return resourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// This builds the default view columns for this row type. Captions come from
		/// WP2_FILTERITEM_DefView, and a null culture is passed on as a null culture name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_FILTERITEM_DefView.ResourceManager;
			// The system columns come first, and the columns of this row type are appended after
			// them in display order.
			List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			// Sequence is the only column sorted ascending, so the default view lists the rows in
			// numbering order.
			column = new FDJournalParameterColumn("sequence", resManager.GetString("sequence", culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);

			column = new FDJournalParameterColumn(JColumnRef, resManager.GetString(JColumnRef, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
		    // Reference columns name the document type and row type they point to. The view uses
		    // these attributes to resolve the link.
		    column.CustomAttributeSet("DocumentTypeName", @"FDJournal");
		    column.CustomAttributeSet("RowTypeName", @"JournalColumn");
			list.Add(column);

			column = new FDJournalParameterColumn(StdLinkFields, resManager.GetString(StdLinkFields, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
		    // Enum columns carry the name of the enumeration their values come from.
		    column.CustomAttributeSet("EnumName", @"StandardViewFields");
			list.Add(column);

			column = new FDJournalParameterColumn(Condition, resManager.GetString(Condition, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
		    column.CustomAttributeSet("EnumName", @"FilterOperator");
			list.Add(column);

			column = new FDJournalParameterColumn(EnvVariable, resManager.GetString(EnvVariable, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
		    column.CustomAttributeSet("EnumName", @"EnvironmentVariables");
			list.Add(column);

			column = new FDJournalParameterColumn(TheStatus, resManager.GetString(TheStatus, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
		    column.CustomAttributeSet("DocumentTypeName", @"FDSTATUS");
		    column.CustomAttributeSet("RowTypeName", @"FDSTATUS");
			list.Add(column);

			column = new FDJournalParameterColumn("TXTValue", resManager.GetString("TXTValue", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			list.Add(column);

			column = new FDJournalParameterColumn("Comment", resManager.GetString("Comment", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
			list.Add(column);
			return list;
		}

		#endregion


		#endregion
	}
	#endregion



	#region WP2_FILTERITEMCollection
	
	/// <summary>
	/// Класс-описание для вставки параметров строки WP2_FILTERITEM в сгенеренном старой версией компилятора проекте 
	/// в новый файл и является уже НЕ автосгенерируемым
	/// </summary>
	public class WP2_FILTERITEMCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// This flag is set once the collection is subscribed to the document's events.
		/// </summary>
		private bool registered = false;
		
		#region Конструкторы по числу RowType для класса
		
		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, Document document, IRow parentRow) :
			base (name, document, parentRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) :
			base (name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, IRow row, IRow parentRow) :
			base (name, row, parentRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) :
			base (name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}


		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, Document document, IRow parentRow, bool template) :
			base (name, document, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) :
			base (name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, IRow row, IRow parentRow, bool template) :
			base (name, row, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для создания динамической области документа или объекта типа Cписок. 
		/// Общий для всех RowType
		/// </summary>
		public WP2_FILTERITEMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) :
			base (name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}


		#endregion

		private void initRowCollection()
		{
			// Подпишем все событийные методы объекта на события коллекции
			// по шаблону Owner_[RowType]_EventName(…)
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			// This guard keeps the collection subscribed to the document only once. Without it,
			// handlers would run twice per event if the registration were repeated.
			if (registered)
				return;
			// Стандартная подписка на события коллекции строчек
			if (document is IObjectSubscriber)
				(document as IObjectSubscriber).SubScribe_RowCollection(this);
			registered = true;
		}

		public override int Version
		{
			// This is the version of this collection's structure, as reported to the base class.
			get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
		}

		/// <summary>
		/// Удалить строку из коллекции строк
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public override bool Remove(IRow row)
		{
			// Virtual collections and read-only or detached documents refuse removal with false,
			// and no number is released.
			if (virtual_)
				return false;
			if ((document == null) || (document.ReadOnly))
				return false;

            if (row.IsNew)
            {
                long number;
                // Only a new row can hold a number that was reserved but never saved, so only a
                // new row gives its number back. The field value goes through its string form and
                // must parse as a long. An empty or non-numeric sequence releases nothing and the
                // removal still goes ahead.
                if (long.TryParse((((WP2_FILTERITEM)row).FIELD_sequence.FieldValue).ToString(), out number))
                    document.Manager.NumeratorReleaseNumber(row,
                        new Guid(@"3903e354-640a-4d32-84ea-93772169512a"),
                        number);
            }

            return base.Remove(row);
		}

		
		/// <summary>
		/// Создает новый экземпляр строки
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		/// <summary>
		/// Создает новый экземпляр строки c GUID
		/// </summary>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создает новый экземпляр строки
		/// </summary>
		public WP2_FILTERITEM NewRow()
		{
			// A template collection returns null before any Guid is generated.
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создает новый экземпляр строки c GUID
		/// </summary>
		public WP2_FILTERITEM NewRow(Guid rowID)
		{
			// Template, virtual and document-less collections never create rows. Callers must
			// handle a null return.
			if (isTemplate_)
				return null;
			
			if (virtual_) return null;
			if (document == null) return null;
			// При выгрузке документа кнопки редактировани скрыты. 
			// Блокировка строки всё равно происходит. Нужно это обойти
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
			{
				return null;
			}

			bool shallEvent = true;
			// While the document is loading, rows are rebuilt from stored data. Neither the
			// before-create nor the after-create events are raised, so handlers do not run for
			// existing rows.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				shallEvent = false;
			}
			// Позволяет событием OnBeforeNewRow
			WP2_FILTERITEM row = new WP2_FILTERITEM(this, ParentRow, rowID);
			if (shallEvent)
			{
				// Событийный метод OnBeforeNewRow - ПЕРЕД созданием строки
				RowCancelArgs e = new RowCancelArgs(row);
					
				Rise_OnBeforeNewRow(this, e);
				// A handler can veto creation. The reason it gives is shown as a warning, and the
				// row is disposed without ever being added or numbered, so no number has to be
				// released.
				if (e.Cancel)
				{
					// Попытка создания новой строки отменена
					// Необходимо показать сообщение
					Rise_OnInformation(
						this,
						new InfoEventArg(
							e.Reason,
							InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
			// The row is marked new before Add, so the collection and the release logic in Remove
			// and FreeRowResources treat it as unsaved.
			row.IsNew = true;

			Add(row);
            
            #region Блок многократной инициализации значений полей строки
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // The sequence number is reserved from the numerator registered under this Guid,
                // with the "%P" mask, only after Add, so the row is already in the collection.
                // During loading the stored value is kept and no number is reserved. The same Guid
                // is used when releasing, so the two must stay in step.
                row.FIELD_sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid(@"3903e354-640a-4d32-84ea-93772169512a"), "%P");
            }
            #endregion

			// The collection-level event is raised before the row-level one, and both come after
			// numbering, so handlers see the assigned sequence.
			if (shallEvent)
			{
				// Событийный метод OnNewRow - ПОСЛЕ создания строки
			
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// The template row is built with the parent tree row and is not added to the
				// collection. A new instance is returned on every read.
				WP2_FILTERITEM row = new WP2_FILTERITEM(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		/// <summary>
		/// Получить экземпляр строки по ссылке на Guid
		/// </summary>
		public WP2_FILTERITEM this[Guid id]
		{
			get
			{
				// On a template collection every indexer returns null instead of looking anything
				// up.
				if (isTemplate_)
					return null;

				return (WP2_FILTERITEM)base[id];
			}
		}

		/// <summary>
		/// Получить экземпляр строки по ссылке на Guid
		/// </summary>
		public WP2_FILTERITEM this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (WP2_FILTERITEM)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Получить строку по индексу в коллекции
		/// </summary>
		public WP2_FILTERITEM this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (WP2_FILTERITEM)base[index];
			}
		}

		/// <summary>
		/// Получить строку по индексу в коллекции
		/// </summary>
		public WP2_FILTERITEM this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (WP2_FILTERITEM)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Получить экземпляр строки по ссылке ключа
		/// </summary>
		public WP2_FILTERITEM this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (WP2_FILTERITEM)base[key];
			}
		}

		#region Свойства коллекции, получаемые из RowTypeInfo

		/// <summary>
		/// Признак того, что данная коллекция строк может хранить несколько строк - Множественные строки
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}

		/// <summary>
		/// Могут ли строки иметь дочерние строки в иерархии - Дочерние строки
		/// </summary>
		public override bool AllowChildRows
		{
			get { return false; }
		}
		#endregion

		#region Освобождение ранее выданного номера

		/// <summary>
		/// Вызывается при удалении строки через объектную модель строки FreeResource, 
		/// а через коллекцию строк напрямую свойство IRow.IsDeleted=true
		/// Дает возможность прижать правильный IsDeleted
		/// 
		/// Может использоваться для освобождения ресурсов объекта, 
		/// связанных с данной строкой.
		/// Так, например, вызовется процедура для нумератора, когда объект 
		/// был указан в номере документа, и номер объекта освобождается через 
		/// вызов процедуры нумератора.
		/// Эта процедура вызывается, только если была подана команда на удаление строки
		/// </summary>
		/// <param name="row">Ссылка на удаляемую строку</param>
		/// <returns>Если true, то сразу же удаляем строку из базы, иначе только ставим подпись
		/// на удаление. Например, это могут быть какие-то поля, которые подлежат удалению</returns>
		protected override bool FreeRowResources(IRow row)
		{
            // Saved rows keep their numbers. Only a reservation made by NewRow in this session is
            // returned.
            if (row.IsNew)
            {
                long number;
                // This uses the same numerator Guid and parse rule as Remove. A value that does
                // not parse is skipped quietly.
                if (long.TryParse((((WP2_FILTERITEM) row).FIELD_sequence.FieldValue).ToString(), out number))
                    document.Manager.NumeratorReleaseNumber(row,
                        new Guid(@"3903e354-640a-4d32-84ea-93772169512a"),
                        number);
            }

			// Returning true asks for the row to be deleted at once rather than only marked for
			// deletion, as the summary above describes.
			return true;
		}
		#endregion


        #region Удобная работа с коллекцией строк с помощью Linq

        public IQueryable<WP2_FILTERITEM> RowsQueryable
		{
			// Each read returns a new LINQ-to-objects view over the current rows. A row of another
			// type would make the Cast throw when the query is enumerated.
			get { return Rows.Cast<WP2_FILTERITEM>().AsQueryable(); }
		}

		#endregion

	}
	#endregion

	#endregion
}
