using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDPerson.Resources;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDPerson
{
	#region Классы



	#region STDPersonPassport_Constants
	/// <summary>
	/// Текст тестового описания объекта.
	/// </summary>
	public static class STDPersonPassport_Constants
	{
		/// <summary>
		/// Тестовое описание на разных языках.
		/// </summary>
		public const string STDPersonPassport_TypeName = "STDPersonPassport";
		
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string Sequence = "Sequence";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string Sequence_Filter = "Sequence";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string IsActive = "IsActive";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string IsActive_Filter = "IsActive_ID";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassprotSeries = "PassprotSeries";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassprotSeries_Filter = "PassprotSeries";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportNumber = "PassportNumber";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportNumber_Filter = "PassportNumber";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportIssued = "PassportIssued";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportIssued_Filter = "PassportIssued";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportIssuedDate = "PassportIssuedDate";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportIssuedDate_Filter = "PassportIssuedDate";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportSubdivisionCode = "PassportSubdivisionCode";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportSubdivisionCode_Filter = "PassportSubdivisionCode";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportPersonCode = "PassportPersonCode";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportPersonCode_Filter = "PassportPersonCode";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportSurname = "PassportSurname";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportSurname_Filter = "PassportSurname";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportName = "PassportName";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportName_Filter = "PassportName";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportMiddleName = "PassportMiddleName";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportMiddleName_Filter = "PassportMiddleName";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportGender = "PassportGender";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportGender_Filter = "PassportGender_ID";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportBirthDay = "PassportBirthDay";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportBirthDay_Filter = "PassportBirthDay";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportPlaceOfBirth = "PassportPlaceOfBirth";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportPlaceOfBirth_Filter = "PassportPlaceOfBirth";
		/// <summary>
		/// Возвращает локализованное наименование для Документа.
		/// </summary>
		/// <returns></returns>
		public static string STDPersonPassport_Caption(CultureInfo Culture) //-V3009 //-V3107
		{
			// Caption comes from the shared STDPerson Document resource under the key "Caption",
			// not from a passport-specific resource, so it resolves to the same string as any
			// other type that reads that key.
			System.Resources.ResourceManager ResourceManager = STDPerson.Resources.Document.ResourceManager;
			return ResourceManager.GetString("Caption", Culture);
		}
		
		/// <summary>
		/// Возвращает список колонок по умолчанию
		/// </summary>
		/// <returns></returns>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn v_FDJournalColumn = null; //-V3007 //-V3008
			System.Collections.Generic.List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, false);
			System.Resources.ResourceManager ResourceManager = STDPersonPassport_DefView.ResourceManager; //-V3007
			
			// Default journal columns are appended after the system columns from
			// DefaultSystemRowViewColumns, called here with false; each caption is looked up in
			// STDPersonPassport_DefView by the same constant used as the column name, so renaming
			// a constant also changes the resource key it needs.
			v_FDJournalColumn = new FDJournalParameterColumn(Sequence, ResourceManager.GetString(Sequence, culture), ColumnSortType.Asc, culture?.Name, false, true, DbType.Int64, typeof(FieldInt)); //-V3006
			list.Add(v_FDJournalColumn);
			
			// IsActive is declared as DbType.String with FieldEnum and gets its values through the
			// "EnumName" attribute set on the next line; its filter constant is IsActive_ID, not
			// the field name.
			v_FDJournalColumn = new FDJournalParameterColumn(IsActive, ResourceManager.GetString(IsActive, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum)); //-V3006
			v_FDJournalColumn.CustomAttributeSet("EnumName", "Boolean");//-V3106//-V3106
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassprotSeries, ResourceManager.GetString(PassprotSeries, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportNumber, ResourceManager.GetString(PassportNumber, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportIssued, ResourceManager.GetString(PassportIssued, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			// Issue date sorts descending while Sequence sorts ascending, so the journal starts
			// with two sort columns by default.
			v_FDJournalColumn = new FDJournalParameterColumn(PassportIssuedDate, ResourceManager.GetString(PassportIssuedDate, culture), ColumnSortType.Desc, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportSubdivisionCode, ResourceManager.GetString(PassportSubdivisionCode, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportPersonCode, ResourceManager.GetString(PassportPersonCode, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportSurname, ResourceManager.GetString(PassportSurname, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportName, ResourceManager.GetString(PassportName, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportMiddleName, ResourceManager.GetString(PassportMiddleName, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			// Gender follows the IsActive pattern: a string column shown through the "Gender"
			// enumeration, with PassportGender_ID as its filter name.
			v_FDJournalColumn = new FDJournalParameterColumn(PassportGender, ResourceManager.GetString(PassportGender, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum)); //-V3006
			v_FDJournalColumn.CustomAttributeSet("EnumName", "Gender");//-V3106//-V3106
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportBirthDay, ResourceManager.GetString(PassportBirthDay, culture), ColumnSortType.Desc, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportPlaceOfBirth, ResourceManager.GetString(PassportPlaceOfBirth, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString)); //-V3006
			list.Add(v_FDJournalColumn);
			
			return list;
		}
	}
	#endregion

	#region STDPersonPassportCollection
	/// <summary>
	/// Коллекция строк дочернего объекта STDPersonPassport
	/// </summary>
	public class STDPersonPassportCollection : RowCollection, IRowCollection
	{
		
		/// <summary>
		/// Guards registerRowCollection so the document subscribes this collection once even if
		/// initialization runs again.
		/// </summary>
		bool registered = false;
		
		#region Конструкторы

		/// <summary>
		/// Every constructor ends in initRowCollection, so each collection is offered to the
		/// document as a subscriber no matter which overload built it.
		/// </summary>
		public STDPersonPassportCollection(string name, Document document, IRow parentRow) : base (name, document, parentRow)
		{
			initRowCollection();
		}
		public STDPersonPassportCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base (name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonPassportCollection(string name, IRow row, IRow parentRow) : base (name, row, parentRow)
		{
			initRowCollection();
		}
		public STDPersonPassportCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base (name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonPassportCollection(string name, Document document, IRow parentRow, bool template) : base (name, document, parentRow, template)
		{
			initRowCollection();
		}
		public STDPersonPassportCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base (name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public STDPersonPassportCollection(string name, IRow row, IRow parentRow, bool template) : base (name, row, parentRow, template)
		{
			initRowCollection();
		}
		public STDPersonPassportCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base (name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion

		/// <summary>
		/// Вызывается после создания строки
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered)
				return;

			// Subscription only happens when the document implements IObjectSubscriber; otherwise
			// the collection is left unsubscribed and is still marked as registered.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		#region Методы
		/// <summary>
		/// Версия объекта на основе которого создан Коллекция строк дочернего объекта STDPersonPassport
		/// </summary>
		public override int Version
		{
			get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			// The caption is stored as a Base64 string and decoded each time it is requested.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGB0L/QvtGA0YI=");
		}

		/// <summary>
		/// Удаляет строку
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public override bool Remove(IRow row)
		{
			// A virtual collection, a missing document or a read-only document rejects removal and
			// returns false, before any numerator number is touched.
			if (virtual_)
				return false;
			
			if (document == null || document.ReadOnly)
				return false;
			
			// A new, unsaved row gives its Sequence number back to the numerator so the number can
			// be handed out again; saved rows keep theirs. When the value does not parse as a
			// long, nothing is released.
			if (row.IsNew)
			{
				// The cast assumes every row in this collection is a STDPersonPassport; any other
				// row type throws here.
				if (long.TryParse(((STDPersonPassport)row).FIELD_Sequence.FieldValue.ToString(), out long ___value))
				{
					Document.Manager.NumeratorReleaseNumber(row, new Guid("cded1126-8b55-42e8-9f96-087ad43ce59c"), ___value);
				}
			}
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
		/// Создает новую строку в Коллекция строк дочернего объекта STDPersonPassport
		/// </summary>
		/// <returns></returns>
		public new STDPersonPassport NewRow()
		{
			// A template collection never produces rows; callers get null and have to handle it.
			if (isTemplate_)
				return null;
			return NewRow(Guid.NewGuid());
		}
		
		/// <summary>
		/// Создает новую строку в Коллекция строк дочернего объекта STDPersonPassport с идентификатором
		/// </summary>
		/// <param name="rowID">Статически сформированнй идентификатор</param>
		/// <returns></returns>
		public new STDPersonPassport NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			
			if (virtual_)
				return null;
			
			if (document == null)
				return null;

			// если документ загружается из базы данных то даже если он в режиме
			// ReadOnly ему можно добавлять строки в коллекции. После добавления строк
			// документ переводится обратно в состояние ReadOnly
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
				return null;
			
			bool evt = true;
			
			// Rows created during a database load raise no events and are not numbered, so loaded
			// rows keep their stored values and no subscriber creates dependent objects.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				evt = false;
			}

			STDPersonPassport Row = new STDPersonPassport(this, ParentRow, rowID);

			if (evt)
			{
				var onNewRowEventArg = new RowCancelArgs((IRow)Row);
				// Subscribers can veto the new row; when they do, a warning with their reason is
				// raised and the half-built row is disposed before anything is added.
				Rise_OnBeforeNewRow(this, onNewRowEventArg);

				if (onNewRowEventArg.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(onNewRowEventArg.Reason, InfoEventArg.InfoEventType.warning)); //-V3066
					Row.Dispose();
					Row = null;
					return null;
				}
			}

			// The row is marked new and added before numbering, so the numerator receives a row
			// that already belongs to the collection.
			Row.IsNew = true;
			Add(Row);
			// установка значений полей по умолчанию
			// получение уникального значения поля по нумератору
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
				// The number is cast to int; a value from the numerator above int.MaxValue would
				// be truncated. Remove and FreeRowResources release the number under the same
				// Guid.
				Row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(Row, new Guid("cded1126-8b55-42e8-9f96-087ad43ce59c"), "");
			}

			if (evt)
			{
				// установка автоматических полей строки
				// события создания строки
				Rise_OnNewRow(this, new RowArgs(Row)); //-V3066
				Row.Rise_OnNewRow(Row, new RowArgs(Row));
			}

			// если загружается документ, то больше ничего не надо делать
			// по событию создавать строки, например которые создают зависимые объекты
			return Row;
		}

		/// <summary>
		/// Создает новую, тестовую строку в Коллекция строк дочернего объекта STDPersonPassport
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				// Each get builds a new row through the template constructor, which takes no ID
				// and is not flagged as new; it is not added to the collection.
				STDPersonPassport testRow = new STDPersonPassport(this, ParentRow, ParentTreeRow);
				return testRow;
			}
		}

		#region INDEXERS
		/// <summary>
		/// Индексатор. Предоставляет доступ к объектам коллекции по их идентификаторам
		/// </summary>
		/// <param name="id">Идентификатор объекта</param>
		/// <returns></returns>
		public new STDPersonPassport this[Guid id]
		{
			get
			{
				// All indexers return null for a template collection instead of querying the base
				// collection.
				if (isTemplate_)
					return null;
				return (STDPersonPassport)base[id];
			}
		}


		/// <summary>
		/// Индексатор. Предоставляет доступ к объектам коллекции по их идентификаторам
		/// </summary>
		/// <param name="id">Идентификатор объекта</param>
		/// <param name="unfiltered">Если истина то возращает строку вне зависимости от установленного фильтра. </param>
		/// <returns></returns>
		public new STDPersonPassport this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (STDPersonPassport)base[id, unfiltered];
			}
		}


		/// <summary>
		/// Индексатор. Предоставляет доступ к объектам коллекции по их порядковым индексам в коллекции
		/// </summary>
		/// <param name="index">Порядковый индекс объекта в коллекции</param>
		/// <returns></returns>
		public new STDPersonPassport this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (STDPersonPassport)base[index];
			}
		}



		/// <summary>
		/// Индексатор. Предоставляет доступ к объектам коллекции по их порядковым индексам в коллекции
		/// </summary>
		/// <param name="index">Порядковый индекс объекта в коллекции</param>
		/// <param name="unfiltered">Если истина то возращает строку вне зависимости от установленного фильтра. </param>
		/// <returns></returns>
		public new STDPersonPassport this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (STDPersonPassport)base[index, unfiltered];
			}
		}


		
		/// <summary>
		/// Индексатор. Предоставляет доступ к объектам коллекции по их порядковым индексам в коллекции
		/// </summary>
		/// <param name="key">Ключ индексирования по полю FDField_PrimaryKey или по идентификатору потомка, в зависимости от контекса</param>
		/// <returns></returns>
		public new STDPersonPassport this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (STDPersonPassport)base[key];
			}
		}

		#endregion // INDEXERS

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
				// дочерних объектов не может быть по определению
				return false;
			}
		}


		/// <summary>
		/// On release, a new row returns its Sequence number to the numerator exactly as Remove
		/// does; this always reports success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
				if (long.TryParse(((STDPersonPassport)row).FIELD_Sequence.FieldValue.ToString(), out long ___value))
				{
					Document.Manager.NumeratorReleaseNumber(row, new Guid("cded1126-8b55-42e8-9f96-087ad43ce59c"), ___value);
				}
			}
			return true;
		}

		/// <summary>
		/// Возвращает строки из коллекции в запросопригодном формате. Строки в таком формате можно применять в LINQ и Entityframework запросах.
		/// </summary>
		/// <remarks></remarks>
		public IQueryable<STDPersonPassport> RowsQueryable
		{
			get
			{
				// отдаем строки коллекции в запросной форме
				// позваоляем применять Linq и Entity Framework
				return Rows.Cast<STDPersonPassport>().AsQueryable();
			}
		}

		#endregion // Методы

	}
	#endregion

	#endregion // Классы
}
