#region Заголовок
// Проект     	: BELLERIA.BLL.Objects
// Тип файла  	: Документ
// Версия      : 001.000
// Создан      : 01.03.2016
// Изменен     : 09.06.2016
// Описание   	: Перечень строк, формируемых в одну таблицу документа
#endregion
using System;

using System.Collections.Generic;
using System.Linq;

using System.Data;

using System.Resources;
using System.ComponentModel;

using System.Globalization;

using BELLERIA.Common;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	//////////////////// Константы класса

	public static class LORRANIA_REPORT_TABLE_Constants
	{
		
		/// <summary>
		/// Имя класса строки
		/// </summary>
		public const string LORRANIA_REPORT_TABLE_TypeName = "LORRANIA_REPORT_TABLE";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string Sequence = "Sequence";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string Sequence_Filter = "Sequence";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string Name = "Name";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string Name_Filter = "Name";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string Note = "Note";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string Note_Filter = "Note";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string IsActive = "IsActive";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string IsActive_Filter = "IsActive_ID";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string DBCode = "DBCode";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string DBCode_Filter = "DBCode";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string HeaderExcel = "HeaderExcel";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string HeaderExcel_Filter = "HeaderExcel";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string RowExcel = "RowExcel";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string RowExcel_Filter = "RowExcel";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string HeaderLastExcel = "HeaderLastExcel";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string HeaderLastExcel_Filter = "HeaderLastExcel";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string RowLastExcel = "RowLastExcel";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string RowLastExcel_Filter = "RowLastExcel";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string IsAutoNIT = "IsAutoNIT";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string IsAutoNIT_Filter = "IsAutoNIT_ID";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string ControlCode = "ControlCode";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string ControlCode_Filter = "ControlCode";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string IsUseDataGraphOnly = "IsUseDataGraphOnly";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string IsUseDataGraphOnly_Filter = "IsUseDataGraphOnly_ID";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string NextTablePart = "NextTablePart";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string NextTablePart_Filter = "NextTablePart_ID";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string NITTableFor = "NITTableFor";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string NITTableFor_Filter = "NITTableFor_ID";
		
		/// <summary>
		/// Идентификатор поля
		/// </summary>
		public const string JSystemSettings = "JSystemSettings";

		/// <summary>
		/// Идентификатор поля для фильтрации
		/// </summary>
		public const string JSystemSettings_Filter = "JSystemSettings";
		


		/// <summary>
		/// The caption is read from this row type's own resources under the key "Caption", in the
		/// culture that was asked for.
		/// </summary>
		public static string LORRANIA_REPORT_TABLE_Caption(CultureInfo Culture)
		{
			ResourceManager res = Resources.LORRANIA_REPORT_TABLE.ResourceManager;
            return res.GetString("Caption", Culture);
		}

		#region Определение представлений

		/// <summary>
		/// Получить столбцы представления по-умолчанию
		/// </summary>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;

			// The list starts with the system columns from the helper, and the report fields are
			// appended after them. The order of Add calls is the column order of the default view.
			List<IFDJournalParameterColumn> list =
				RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // Captions come from this row type's own resources. A key missing from the resources
            // gives a null caption rather than an error.
            ResourceManager res = Resources.LORRANIA_REPORT_TABLE.ResourceManager;

			// Sequence
			column = new FDJournalParameterColumn("Sequence",
                res.GetString("Sequence", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// Name
			column = new FDJournalParameterColumn("Name",
                res.GetString("Name", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// Note
			column = new FDJournalParameterColumn("Note",
                res.GetString("Note", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			list.Add(column);


			// IsActive
			column = new FDJournalParameterColumn(IsActive,
                res.GetString(IsActive, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			// Boolean-like fields are stored as strings with an enum field type. The EnumName
			// attribute points them at the Boolean enum for display and filtering.
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// DBCode
			column = new FDJournalParameterColumn("DBCode",
                res.GetString("DBCode", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// HeaderExcel
			column = new FDJournalParameterColumn("HeaderExcel",
                res.GetString("HeaderExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// RowExcel
			column = new FDJournalParameterColumn("RowExcel",
                res.GetString("RowExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// HeaderLastExcel
			column = new FDJournalParameterColumn("HeaderLastExcel",
                res.GetString("HeaderLastExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// RowLastExcel
			column = new FDJournalParameterColumn("RowLastExcel",
                res.GetString("RowLastExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// IsAutoNIT
			column = new FDJournalParameterColumn(IsAutoNIT,
                res.GetString(IsAutoNIT, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// ControlCode
			column = new FDJournalParameterColumn("ControlCode",
                res.GetString("ControlCode", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// IsUseDataGraphOnly
			column = new FDJournalParameterColumn(IsUseDataGraphOnly,
                res.GetString(IsUseDataGraphOnly, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// NextTablePart
			column = new FDJournalParameterColumn(NextTablePart,
                res.GetString(NextTablePart, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// Row-reference columns name both the document type and the row type. NextTablePart
			// and NITTableFor therefore point back at rows of this same table list.
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", LORRANIA_REPORT_TABLE_TypeName);
			list.Add(column);


			// NITTableFor
			column = new FDJournalParameterColumn(NITTableFor,
                res.GetString(NITTableFor, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", LORRANIA_REPORT_TABLE_TypeName);
			list.Add(column);
			

			// JSystemSettings
			column = new FDJournalParameterColumn("JSystemSettings",
                res.GetString("JSystemSettings", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			list.Add(column);
			
			// The default view lists every field, including Note and JSystemSettings. The named
			// view below leaves those and NITTableFor out.
			return list;

		}

		/// <summary>
		/// Получить столбцы представления viewLORRANIA_REPORT_TABLE
		/// </summary>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewLORRANIA_REPORT_TABLE(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;

			List<IFDJournalParameterColumn> list =
				RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // The named view reads captions from its own resource set, so its captions can differ
            // from the default view's captions.
            ResourceManager res = Resources.viewLORRANIA_REPORT_TABLE.ResourceManager;

			// Sequence
			column = new FDJournalParameterColumn("Sequence",
                res.GetString("Sequence", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// IsActive
			column = new FDJournalParameterColumn(IsActive,
                res.GetString(IsActive, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// Name
			column = new FDJournalParameterColumn("Name",
                res.GetString("Name", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// DBCode
			column = new FDJournalParameterColumn("DBCode",
                res.GetString("DBCode", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// IsAutoNIT
			column = new FDJournalParameterColumn(IsAutoNIT,
                res.GetString(IsAutoNIT, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// ControlCode
			column = new FDJournalParameterColumn("ControlCode",
                res.GetString("ControlCode", culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);


			// IsUseDataGraphOnly
			column = new FDJournalParameterColumn(IsUseDataGraphOnly,
                res.GetString(IsUseDataGraphOnly, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);


			// RowLastExcel
			column = new FDJournalParameterColumn("RowLastExcel",
                res.GetString("RowLastExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// HeaderLastExcel
			column = new FDJournalParameterColumn("HeaderLastExcel",
                res.GetString("HeaderLastExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// HeaderExcel
			column = new FDJournalParameterColumn("HeaderExcel",
                res.GetString("HeaderExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// RowExcel
			column = new FDJournalParameterColumn("RowExcel",
                res.GetString("RowExcel", culture),
				ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);


			// NextTablePart
			column = new FDJournalParameterColumn(NextTablePart,
                res.GetString(NextTablePart, culture),
				ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", LORRANIA_REPORT_TABLE_TypeName);
			list.Add(column);
			
			return list;

		}

		#endregion Определение представлений

	}// class LORRANIA_REPORT_TABLE_Constants

    /// <summary>
    /// This is the typed collection of LORRANIA_REPORT_TABLE rows for a document. It numbers new rows
    /// through the document's numerator and returns the numbers of unsaved rows when they are
    /// removed or freed.
    /// </summary>
    public class LORRANIA_REPORT_TABLECollection : RowCollection, IRowCollection
	{
        private bool registered = false;

        public LORRANIA_REPORT_TABLECollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
	{
		// Every constructor ends here, so whichever overload is used, the collection is registered
		// with a subscribing document.
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
	{
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
	{
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
	{
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
	{
		initRowCollection();
	}

        public LORRANIA_REPORT_TABLECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
	{
		initRowCollection();
	}

	private void initRowCollection()
	{
		// регистрация класса строки в объекте, если объект подписчик

            registerRowCollection();
	}
    
        private void registerRowCollection()
        {
            // The flag ensures the collection subscribes to the document at most once, even if
            // initialisation runs again.
            if (registered)
                return;

            // регистрация класса строки в объекте, если объект подписчик
            if (this.document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        /// <summary>
		/// Версия редактора набора строк
		/// </summary>
		public override int Version { get { return 1; } }

        #region Имена типов
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
		}

        #endregion

		#region Удаление строк

		/// <summary>
		/// Удалить строку из списка строк документа по иднентификатору
		/// </summary>
		/// <param name="row"></param>
		public override bool Remove(IRow row)
		{
			// Virtual collections and missing or read-only documents refuse removal by returning
			// false, with no exception. In that case the row's number is not released either.
			if (virtual_)
				return false;

			if (this.document == null || document.ReadOnly == true)
                return false;
			
			if (row.IsNew)
			{
				// освободить номер ресурса
				long otmenaN = 0;
				// Only rows still flagged IsNew give their number back to the numerator. A row
				// that was already saved keeps its Sequence, and nothing is released when it is
				// removed.
				if (Int64.TryParse(((LORRANIA_REPORT_TABLE)row).FIELD_Sequence.FieldValue.ToString(), out otmenaN))
				{
					// The row's Sequence is parsed back from its text form. A value that does not
					// parse as a 64-bit integer, such as an unset field, is skipped, so nothing is
					// released for it.
					this.Document.Manager.NumeratorReleaseNumber(row, new Guid("157b33dc-a5f9-47fc-9536-855617471373"), otmenaN);
				}
			}
			
			// The number is released before the base removal runs. The release happens even if the
			// base call ends up returning false.
			return base.Remove(row);
		}

		#endregion Удаление строк		

		#region Добавление строк

		/// <summary>
		/// Добавление новой строки в набор строк (Остальные параметры будут установлены по умолчанию)
		/// </summary>
		/// <returns></returns>
		IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		/// <summary>
		/// Добавление новой строки в набор строк (Остальные параметры будут установлены по умолчанию)
		/// </summary>
		/// <returns></returns>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		/// <summary>
		/// Добавление новой строки в набор строк (Остальные параметры будут установлены по умолчанию)
		/// </summary>
		/// <returns></returns>
		public LORRANIA_REPORT_TABLE NewRow()
		{
            // Template collections never create rows. Callers get null and must check for it.
            if (isTemplate_)
				return null;

			return this.NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Добавление новой строки в набор строк (Остальные параметры будут установлены по умолчанию)
		/// </summary>
		/// <returns></returns>
		public LORRANIA_REPORT_TABLE NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;

			if (virtual_)
				return null;

			if (this.document == null)
				return null;

			// The read-only check is bypassed while the document is loading, so a read-only
			// document can still fill its rows on open.
			if (this.document.DocumentStateMode != DocumentStateModeResult.loading
				&& this.Document.ReadOnly == true)
				return null;

			bool rise = true;			//  нужно ли вызывать события
			// Rows created during loading raise no before or after events, so
			// subscribers never get a chance to cancel or react to rows being rebuilt from
			// storage.
			if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				// в режиме загрузки события не вызываются
				rise = false;
			}

			LORRANIA_REPORT_TABLE row = new LORRANIA_REPORT_TABLE(this, ParentRow, rowID);

			// вызываем событие "перед созданием новой строки" для набора строк
			if (rise)
			{
				RowCancelArgs args = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, args);
				// When a handler cancels, the row is disposed before it is added or numbered. No
				// numerator number has been taken at that point, so there is nothing to release.
				if (args.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

			row.IsNew = true;

			Add(row);
			if (this.document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				// Нумератор

				row.FIELD_Sequence.Value = (Int32)this.document.Manager.NumeratorGetNewNumber(row, new Guid("157b33dc-a5f9-47fc-9536-855617471373"), "%P");
			}


			// вызываем событие "созданной новой строки" для набора строк
			if (rise)
			{
				// The collection-level event fires before the row-level event. Both fire only
				// after the row is added and numbered, so handlers see the final Sequence.
				this.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			
			return row;
		}

		#endregion Добавление строк		

		
		/// <summary>
		/// Pодительская строка для шаблонной строки
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				// A new detached row is built on every read of this property. It is never added to
				// the collection and never numbered.
				LORRANIA_REPORT_TABLE row = new LORRANIA_REPORT_TABLE(this, ParentRow, ParentTreeRow);
					
				return row;
			}
		}

		#region Доступ к строкам через индекс

		/// <summary>
		/// Получить строку из коллекции с учетом фильтра по ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public new LORRANIA_REPORT_TABLE this[Guid id]
		{
			get
			{
				// Every typed indexer returns null on a template collection, so null here does not
				// by itself mean that the key was not found.
				if (isTemplate_)
					return null;
				
				// The cast assumes that every row in the base collection is a LORRANIA_REPORT_TABLE,
				// which NewRow guarantees for the rows it creates.
				return (LORRANIA_REPORT_TABLE)base[id];
			}
		}

		/// <summary>
		/// Получить строку из колекции по фильтру по ID
		/// </summary>
		/// <param name="id"></param>
		/// <param name="unfiltered">Если true - выдавать строку без учета фильтра</param>
		/// <returns></returns>
		public new LORRANIA_REPORT_TABLE this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (LORRANIA_REPORT_TABLE)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Получить строку из колекции по индексу с учетом фильтра
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public new LORRANIA_REPORT_TABLE this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (LORRANIA_REPORT_TABLE)base[index];
			}
		}

		/// <summary>
		/// Получить строку из колекции по фильтру по индексу
		/// </summary>
		/// <param name="index"></param>
		/// <param name="unfiltered">Если true - выдавать строку без учета фильтра</param>
		/// <returns></returns>
		public new LORRANIA_REPORT_TABLE this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (LORRANIA_REPORT_TABLE)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Получить строку из коллекции по идентификатору
		/// </summary>
        /// <param name="key"></param>
		/// <returns></returns>
		public new LORRANIA_REPORT_TABLE this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (LORRANIA_REPORT_TABLE)base[key];
			}
		}

		#endregion Доступ к строкам через индекс				

		/// <summary>
		/// The collection holds many rows but keeps them flat, with no child rows under them.
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}
		
			public override bool AllowChildRows
		{
			get { return false; }
		}

		
		// Освободить ресурс, если есть
		protected override bool FreeRowResources(IRow row)
		{
					
			if (row.IsNew)
			{
				// освободить номер ресурса
				long otmenaN = 0;
				// This mirrors the release done in Remove. Both use the same numerator Guid, so if
				// the Guid changes in one place it must change in all three.
				if (Int64.TryParse(((LORRANIA_REPORT_TABLE)row).FIELD_Sequence.FieldValue.ToString(), out otmenaN))
				{
					this.Document.Manager.NumeratorReleaseNumber(row, new Guid("157b33dc-a5f9-47fc-9536-855617471373"), otmenaN);
				}
			}
			
			return true;
		}

		public IQueryable<LORRANIA_REPORT_TABLE> RowsQueryable
		{
			// The queryable wraps the in-memory rows. Its queries run as LINQ to Objects over the
			// current contents.
			get { return this.Rows.Cast<LORRANIA_REPORT_TABLE>().AsQueryable();  }
		}

	}//class LORRANIA_REPORT_TABLECollection

}// namespace BELLERIA.BLL.Objects.PRIVONEX
