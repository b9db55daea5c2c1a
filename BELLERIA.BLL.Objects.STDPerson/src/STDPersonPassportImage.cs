using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.STDPerson.Resources;

namespace BELLERIA.BLL.Objects.STDPerson
{
	/// <summary>
	/// One scanned passport page: sequence number, page number, image bytes and a multilingual
	/// note.
	/// </summary>
	public class STDPersonPassportImage : Row, IRow, IRowEvents
	{
		protected IRow rowtemplate;

		public const string F_N_Sequence = "Sequence";
		public const string F_N_PassportImagePage = "PassportImagePage";
		public const string F_N_PassportImage = "PassportImage";
		public const string F_N_PassportImageNote = "PassportImageNote";

		#region ПОЛЯ

		private FieldInt Sequence_ = null;
		
		private FieldInt PassportImagePage_ = null;
		
		private FieldImage PassportImage_ = null;
		
		private FieldMemoLocalized PassportImageNote_ = null;

        #endregion // Поля

		
		public FieldInt FIELD_Sequence
		{
			get
			{	return Sequence_;	}
		}

		public string Sequence_Summary
		{
			// The Summary getters return an empty string rather than null when the field has no
			// view value.
			get
			{	return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString();	}
		}
		
		public FieldInt FIELD_PassportImagePage
		{
			get
			{	return PassportImagePage_;	}
		}

		public string PassportImagePage_Summary
		{
			get
			{	return PassportImagePage_.ViewValue == null ? string.Empty : PassportImagePage_.ViewValue.ToString();	}
		}
		
		public FieldImage FIELD_PassportImage
		{
			get
			{	return PassportImage_;	}
		}

		public string PassportImage_Summary
		{
			get
			{	return PassportImage_.ViewValue == null ? string.Empty : PassportImage_.ViewValue.ToString();	}
		}
		
		public FieldMemoLocalized FIELD_PassportImageNote
		{
			get
			{	return PassportImageNote_;	}
		}

		public string PassportImageNote_Summary
		{
			get
			{	return PassportImageNote_.ViewValue == null ? string.Empty : PassportImageNote_.ViewValue.ToString();	}
		}

		#region СВОЙСТВА

		/// <summary>
		/// Индетификатор
		/// </summary>
		public int Sequence
		{
			get
			{
			    return Sequence_.Value;
			}
			set
			{
				Sequence_.Value = value;
			}
		}
		
		/// <summary>
		/// Страница
		/// </summary>
		public int PassportImagePage
		{
			get
			{
			    return PassportImagePage_.Value;
			}
			set
			{
				PassportImagePage_.Value = value;
			}
		}
		
		/// <summary>
		/// Изображение
		/// </summary>
		public byte[] PassportImage
		{
			get
			{
			    return (byte[])PassportImage_.Value;
			}
			set
			{
				PassportImage_.Value = value;
			}
		}
		
		/// <summary>
		/// Примечание(Мультиязычное)
		/// </summary>
		public string PassportImageNote
		{
			get
			{
			    // The localized memo field is read and written through its FieldString view, so
			    // this property handles a single string value.
			    return ((FieldString)PassportImageNote_).Value;
			}
			set
			{
				((FieldString)PassportImageNote_).Value = value;
			}
		}

		#endregion // СВОЙСТВА

		#region Конструкторы

		/// <summary>
		/// Only this constructor marks the row as new and assigns the given ID; onload is set while
		/// the ID is written, which presumably suppresses change handling during initialization.
		/// </summary>
		public STDPersonPassportImage(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			isNew = true;
			
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		public STDPersonPassportImage(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public STDPersonPassportImage(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
	
		public STDPersonPassportImage(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public STDPersonPassportImage(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDPersonPassportImage(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public STDPersonPassportImage(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			// тип строки
			typeName_ = "STDPersonPassportImage";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion

		/// <summary>
		/// Инициализация и создания объекта Изображение
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			this.rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtSAo0YHRgtGA0LDQvdC40YbRiyk=");
			// Templates and rows without a document get no row template.
			if (!(document_ == null) && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDPersonPassportImage");
			// onload stays true while fields are built and is cleared at the end, so field setup
			// does not count as user edits.
			onload = true;
			summary_template_ = "";
			#region Инициализация полей Строки
			
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			// кодовое имя поля
			Sequence_.CodeName = "Int";
			// разрешить пустое значение
			Sequence_.AllowDBNull = false;
			// присвоение поля локального наименования
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			// установка строки обладетеля
			Sequence_.ParentRow = this;
			// добавление поля в коллекцию полей
			base.fieldAdd(F_N_Sequence, Sequence_);

			
			PassportImagePage_ = new FieldInt(F_N_PassportImagePage, 0);
			// кодовое имя поля
			PassportImagePage_.CodeName = "Int";
			// разрешить пустое значение
			PassportImagePage_.AllowDBNull = true;
			// присвоение поля локального наименования
			PassportImagePage_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0LDQvdC40YbQsA==");
			// установка строки обладетеля
			PassportImagePage_.ParentRow = this;
			// добавление поля в коллекцию полей
			base.fieldAdd(F_N_PassportImagePage, PassportImagePage_);

			
			// Unlike the other fields, the image field also receives the type name and the owning
			// row in its constructor.
			PassportImage_ = new FieldImage(F_N_PassportImage, null, TypeName, this);
			// кодовое имя поля
			PassportImage_.CodeName = "Image";
			// разрешить пустое значение
			PassportImage_.AllowDBNull = false;
			// присвоение поля локального наименования
			PassportImage_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
			// установка строки обладетеля
			PassportImage_.ParentRow = this;
			// добавление поля в коллекцию полей
			base.fieldAdd(F_N_PassportImage, PassportImage_);

			
			PassportImageNote_ = new FieldMemoLocalized(F_N_PassportImageNote, string.Empty);
			// кодовое имя поля
			PassportImageNote_.CodeName = "MultiLanguageMemo";
			// разрешить пустое значение
			PassportImageNote_.AllowDBNull = true;
			// присвоение поля локального наименования
			PassportImageNote_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			// установка строки обладетеля
			PassportImageNote_.ParentRow = this;
			// добавление поля в коллекцию полей
			base.fieldAdd(F_N_PassportImageNote, PassportImageNote_);

			#endregion // Инициализация полей Строки
			// Установка родительского идентификатора в строке дерева
			if (FieldByName("ParentTreeRowID") != null)
			{
				// A row with no tree parent stores Guid.Empty as its parent tree ID.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null? Guid.Empty: ParentTreeRow.ID;
			}
			if ((Document != null) && (Document is IObjectSubscriber))
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows never reach base storage yet still run both manual save hooks and
			// return true.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			this.AfterSave_ManualCode(recursive);
			return result;
		}
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			this.AfterSave_ManualCode(false);
			return result;
		}
		/// <summary>
		/// This row type has no child collections, so every key gives null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			
			return null;
		}
		#region ОБЩИЕ

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		public override string Summary
		{
			get
			{
				if (isTemplate_)
				{
					return TypeName;
				}
				string result = string.Empty;
				// низкоуровневое описание строки объекта можно определить через
				// шаблон и атрибут полей
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// The fallback summary joins Sequence and page, e.g. "3 2 " for sequence 3 and
				// page 2, keeping the trailing space.
				result = string.Empty + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") + (FIELD_PassportImagePage.IsEmpty ? string.Empty : PassportImagePage_Summary + " ") + (string.Empty);
				// если низкоуровневое описание не сработало то
				if (string.IsNullOrWhiteSpace(result))
				{
					// то пытаемся отдать первый если такой есть атрибутный лист с
					// назанием Name
					if (FieldKeys.Count > 0)
					{
						var _tt = FieldByName("Name");
						if (_tt != null && _tt.FieldValue != null)
						{
							result = _tt.FieldValue.ToString();
						}
						else
						{
						    // а если нет то первый строковый
							if (Sequence_Summary != null)
								if (Sequence_Summary.Length < 512)
									result = Sequence_Summary;
								else
									result = Sequence_Summary.Substring(0, 511);
						}
					}
				}
				return this.GetSummary_ManualCode(result);
			}
		}
		#endregion //ОБЩИЕ
		
		public override IRow Copy()
		{
			// A copy shares the manager, document, parent and tree parent, gets no explicit new
			// ID, and is flagged isCopy_ before the field values are copied into it.
			IRow newRow = new STDPersonPassportImage(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
			((STDPersonPassportImage)newRow).isCopy_ = true;
			CopyTo(newRow);
			return newRow;
		}
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Перекидывает строковые поля в переменные
		/// </summary>
		protected override void loadFieldsBack()
		{
			// After a field collection is swapped in, the typed references are rebound; the casts
			// throw if a field of another type sits under one of these names.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			PassportImagePage_ = (FieldInt)fieldcollection[F_N_PassportImagePage];
			PassportImage_ = (FieldImage)fieldcollection[F_N_PassportImage];
			PassportImageNote_ = (FieldMemoLocalized)fieldcollection[F_N_PassportImageNote];
			base.loadFieldsBack();
		}
		/// <summary>
		/// Перекидывает объектные коллекции в переменные
		/// </summary>
		protected override void loadCollectionBack()
		{
			
			base.loadCollectionBack();
		}

        /// <summary>
        /// Возвращает true если в объекте есть мультиязычные данные
        /// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Возвращает признак того что объект в журнале регистрации
        /// </summary>
		public override bool IsLoggable
		{
			get { return false; }
		}

        protected override void setCollectionInCopy(Row row_in)
        {
			base.setCollectionInCopy(row_in);
		}
		
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		protected void BeforeSave_ManualCode()
		{
		}
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}

	#region STDPersonPassportImage_Constants
	/// <summary>
	/// Текст тестового описания объекта.
	/// </summary>
	static public class STDPersonPassportImage_Constants
	{
		/// <summary>
		/// Тестовое описание на разных языках.
		/// </summary>
		public const string STDPersonPassportImage_TypeName = "STDPersonPassportImage";
		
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
		public const string PassportImagePage = "PassportImagePage";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportImagePage_Filter = "PassportImagePage";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportImage = "PassportImage";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportImage_Filter = "PassportImage";
		/// <summary>
		/// Имена полей и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportImageNote = "PassportImageNote";
		/// <summary>
		/// Имена фильтров и Теги(без учета регистра) для поиска строки в StringResourceTable_STDPerson.resx.
		/// [четыре дефиса в названии поля имеет особое значение - указывает что остальная часть имени тег при поиске]
		/// </summary>
		public const string PassportImageNote_Filter = "PassportImageNote";
		/// <summary>
		/// Возвращает локализованное наименование для Документа.
		/// </summary>
		/// <returns></returns>
		static public string STDPersonPassportImage_Caption(CultureInfo Culture) //-V3009 //-V3107
		{
			System.Resources.ResourceManager ResourceManager = STDPerson.Resources.Document.ResourceManager;
			return ResourceManager.GetString("Caption", Culture);
		}
		
		/// <summary>
		/// Возвращает список колонок по умолчанию
		/// </summary>
		/// <returns></returns>
		static public System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn v_FDJournalColumn = null; //-V3007 //-V3008
			// Image columns call DefaultSystemRowViewColumns with true, while passports pass
			// false.
			System.Collections.Generic.List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager ResourceManager = STDPersonPassportImage_DefView.ResourceManager; //-V3007
			
			v_FDJournalColumn = new FDJournalParameterColumn(Sequence, ResourceManager.GetString(Sequence, culture), ColumnSortType.Asc, culture?.Name, false, true, DbType.Int64, typeof(FieldInt)); //-V3006
			list.Add(v_FDJournalColumn);
			
			// Sequence and page both sort ascending, so pages are listed in scan order.
			v_FDJournalColumn = new FDJournalParameterColumn(PassportImagePage, ResourceManager.GetString(PassportImagePage, culture), ColumnSortType.Asc, culture?.Name, false, true, DbType.Int64, typeof(FieldInt)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportImage, ResourceManager.GetString(PassportImage, culture), ColumnSortType.None, culture?.Name, false, true, DbType.Binary, typeof(FieldImage)); //-V3006
			list.Add(v_FDJournalColumn);
			
			v_FDJournalColumn = new FDJournalParameterColumn(PassportImageNote, ResourceManager.GetString(PassportImageNote, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldMemoLocalized)); //-V3006
			list.Add(v_FDJournalColumn);
			
			return list;
		}
	}
	#endregion
}
