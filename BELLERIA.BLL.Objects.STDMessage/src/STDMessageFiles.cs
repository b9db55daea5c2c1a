/*
 * Represents rows of file attachments that belong to an "STDMessage" document, each with an
 * integer sequence number, a localized name and the file's bytes. Every constructor follows the
 * same order: the base row is built, the type name and parent document type are set, and initRow
 * creates and registers the three fields. initRow runs with onload raised, so the default values
 * it assigns do not mark the row as changed. Save, Summary and Copy wrap the base behaviour with
 * empty manual-code hooks. STDMessageFiles_Constants supplies the same column names plus a
 * localized caption and the default journal columns for showing these rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.STDMessage
{
	public class STDMessageFiles : Row, IRow, IRowEvents
	{
		#region Внутренние переменные

		/// <summary>
		/// Row template fetched from the document in initRow; it stays null for template rows or
		/// when the row has no document.
		/// </summary>
		protected IRow rowtemplate;

		#endregion // Внутренние переменные

		#region Написанные вручную переменные

		#endregion // Написанные вручную переменные

		#region Column Names

		/// <summary>
		///  Field Column Name for "Sequence"
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		/// <summary>
		///  Field Column Name for "Name"
		/// </summary>
		public const string F_N_Name = "Name";
		/// <summary>
		///  Field Column Name for "TheFile"
		/// </summary>
		public const string F_N_TheFile = "TheFile";

		#endregion // Column Names

		#region Поля

		/// <summary>
		/// Field - "Sequence"
		/// </summary>
		private FieldInt Sequence_ = null;
		/// <summary>
		/// Public Property for Field "Sequence"
		/// </summary>
		public FieldInt FIELD_Sequence
		{
			get { return Sequence_; }
		}
		/// <summary>
		/// Summary data for property "Sequence"
		/// </summary>
		public string Sequence_Summary
		{
			// Returns an empty string when the field has no display value, otherwise its display
			// value as text; Summary builds its default text from this.
			get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
		/// <summary>
		/// Знчение поля "Sequence"
		/// </summary>
		public int Sequence
		{
			get { return Sequence_.Value; }
			set { Sequence_.Value = value; }
		}

		/// <summary>
		/// Field - "Name"
		/// </summary>
		private FieldStringLocalized Name_ = null;
		/// <summary>
		/// Public Property for Field "Name"
		/// </summary>
		public FieldStringLocalized FIELD_Name
		{
			get { return Name_; }
		}
		/// <summary>
		/// Summary data for property "Name"
		/// </summary>
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		/// <summary>
		/// Знчение поля "Name"
		/// </summary>
		public string Name
		{
			get { return Name_.Value; }
			// Null, empty and whitespace values are stored as given; any other value is cut to its
			// first 250 characters, so a 300-character name keeps characters 0 to 249. The field
			// itself is created with MaxLength 0, so the cut happens here in the setter.
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}

		/// <summary>
		/// Поле - "Файл"
		/// </summary>
		private FieldFile TheFile_ = null;
		/// <summary>
		/// Public Property for Field "TheFile"
		/// </summary>
		public FieldFile FIELD_TheFile
		{
			get { return TheFile_; }
		}
		/// <summary>
		/// Summary data for property "TheFile"
		/// </summary>
		public string TheFile_Summary
		{
			get { return FIELD_TheFile.ViewValue == null ? string.Empty : FIELD_TheFile.ViewValue.ToString(); }
		}
		/// <summary>
		/// Знчение поля "TheFile"
		/// </summary>
		public byte[] TheFile
		{
			// The stored field value is cast to byte[], so the field must hold a byte array or
			// null for this getter to succeed.
			get { return (byte[])TheFile_.Value; }
			set { TheFile_.Value = value; }
		}

		#endregion // Поля

		#region Конструкторы

		/// <summary>
		/// Used by the collection's NewRow. Unlike the other constructors, it marks the row as new
		/// and writes the supplied ID while onload is set, so assigning the ID does not count as a
		/// modification.
		/// </summary>
		public STDMessageFiles(IRowCollection parent, IRow parentRow, Guid IDnew) :
			base(parent, parentRow)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Set before initRow so the field setup already sees the row as new.
			isNew = true; // Изначально считается что это новый объект

			// Базовая инициализация
			initRow(parent, parentRow);

			onload = true; // Установка значения по умолчанию без изменения признака изменения объекта
			FieldByName("ID").FieldValue = IDnew;
			// Cleared straight away so that later edits are tracked as changes again.
			onload = false;

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}


		/// <summary>
		/// Builds a row without assigning an ID and without marking it new.
		/// </summary>
		public STDMessageFiles(IRowCollection parent, IRow parentRow) :
			base(parent, parentRow)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}

		/// <summary>
		/// The collection's getTemplateRow creates rows through this overload, passing the tree
		/// parent on to the base row.
		/// </summary>
		public STDMessageFiles(IRowCollection parent, IRow parentRow, IRow parentTreeRow) :
			base(parent, parentRow, parentTreeRow)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}

		public STDMessageFiles(IDocument document, IRowCollection parent, IRow parentRow,
			IRow parentTreeRow, bool template) :
			base(document, parent, parentRow, parentTreeRow, template)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}

		public STDMessageFiles(IDocument document, IRowCollection parent, IRow parentRow,
			bool template) :
			base(document, parent, parentRow, template)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}


		/// <summary>
		/// Copy creates its new row through this overload, with template set to false and the
		/// source row's type name.
		/// </summary>
		public STDMessageFiles(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
			IRow parentTreeRow, bool template, string typeName) :
			base(manager, document, parent, parentRow, parentTreeRow,
				template, typeName)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}


		public STDMessageFiles(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
			bool template, string typeName) :
			base(manager, document, parent, parentRow,
				template, typeName)
		{
			#region Написанный вручную код до конструктора

			BeforeConstructor_ManualCode();

			#endregion // Написанный вручную код до конструктора

			typeName_ = "STDMessageFiles";

			// Указываем тип родительского объекта
			documentTypeName_ = "STDMessage";

			// Базовая инициализация
			initRow(parent, parentRow);

			#region Написанный вручную код в конструкторе после инициализации

			AfterConstructor_ManualCode();

			#endregion // Написанный вручную код в конструкторе после инициализации
		}

		/// <summary>
		/// Shared setup for every constructor. It sets the row kind and caption, fetches the row
		/// template, drops the inherited ParentRowID field, then creates Sequence, Name and TheFile
		/// and registers each under its column name. Finally it subscribes the row to the document
		/// when the document is an IObjectSubscriber. All of this happens with onload set, so none
		/// of it marks the row dirty.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiw==");

			// Template rows and rows without a document skip the lookup, so rowtemplate stays null
			// for them.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDMessageFiles");


			fieldRemove("ParentRowID");
			// Custom Constructor
			onload = true; // Установка значения по умолчанию без изменения признака изменения объекта
			// With an empty summary template, Summary skips CalculatedSummary and builds its text
			// from the field values.
			summary_template_ = "";

            // Sequence starts at 0 and cannot be DBNull. Outside of loading, the collection's
            // NewRow replaces this 0 with a number from the document manager's numerator.
            object[] Sequence_GetValue = new object[]{ 0};
            Sequence_ = new FieldInt(F_N_Sequence, Sequence_GetValue);
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // Name starts as an empty string and may hold DBNull.
            object[] Name_GetValue = new object[]{ string.Empty };
            Name_ = new FieldStringLocalized(F_N_Name, Name_GetValue);
            Name_.MaxLength = 0; // без ограничения максимальной длины
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = true;
            Name_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            // The file field receives the row's type name, two empty strings and the row itself as
            // its construction values.
            object[] TheFile_GetValue = new object[]{ TypeName, string.Empty, string.Empty, this };
            TheFile_ = new FieldFile(F_N_TheFile, TheFile_GetValue);
            TheFile_.CodeName = "File";
            TheFile_.AllowDBNull = false;
            TheFile_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Ls=");
            TheFile_.ParentRow = this;
            fieldAdd(F_N_TheFile, TheFile_);
            #region Подключение полей

            if (parent != null && !isTemplate_)
            {
			}
			// Only runs if the base row provides this field. It then stores the tree parent's ID,
			// or Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

            #endregion // Подключение полей

			// Custom Constructor
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber) {
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			// Reset only after the document subscription, so anything done during subscription is
			// not recorded as a change either.
			onload = false; // восстановим ранее установленное значение флага
		}

		#endregion // Конструкторы

		#region Функции

		/// <summary>
		/// Template rows are never written: the base save is skipped and true is returned, but both
		/// save hooks still run.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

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

			// This overload passes false to the after-save hook as its recursive flag.
			AfterSave_ManualCode(false);

			return result;
		}

		/// <summary>
		/// Rows of this type expose no keyed sub-collections, so every path here returns null.
		/// </summary>
		public override IRowCollection PieceByKey(System.String Key)
		{
			// Для документов без шаблонных данных - эта переменная будет игнорированна
			if (isTemplate_) return null;

			// Для пустых ключей - коллекция не возвращается
			if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}
		string IRow.Summary { get { return this.Summary; } }
		/// <summary>
		/// Builds the display text in stages. A template row returns its type name. Otherwise a
		/// non-empty result from the summary template wins. Failing that, the non-empty Sequence
		/// and Name display values are joined, each followed by a space. For example, displays "3"
		/// and "Report" give "3 Report " with a trailing space.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return base.TypeName;

				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

					result = string.Empty
				+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
				+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
				+ string.Empty;


				// Fallback for when neither field produced text. It uses the raw Name value's text
				// when that value is not null. Otherwise it uses the Sequence summary, which is
				// cut to 511 characters if it is 512 or longer.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField BELLERIA = FieldByName(F_N_Name);
						if (BELLERIA != null && BELLERIA.FieldValue != null)
						{
							result = BELLERIA.FieldValue.ToString();
						}
						else
						{
							if (Sequence_Summary != null)
								if (Sequence_Summary.Length < 512)
									result = Sequence_Summary;
								else
									result = Sequence_Summary.Substring(0, 511);
						}
					}
				}

				#region Написанный вручную код в свойстве Summary

				// The manual-code hook gets the last word on the result; as shown, it returns its
				// input unchanged.
				result = GetSummary_ManualCode(result);

				#endregion // Написанный вручную код в свойстве Summary

				return result;
			}
		}

		/// <summary>
		/// Создать копию данной строки
		/// </summary>
		/// <returns>Новая строка с теми же данными, каждое поле которой находится в состоянии "новое"</returns>
		public override IRow Copy()
		{
			// The copy keeps the source row's manager, document, parent collection, parent row and
			// tree parent. isCopy_ is set on it before CopyTo fills in the data.
			IRow result = new STDMessageFiles(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((STDMessageFiles)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Создать копию данной строки
		/// </summary>
		/// <returns>Новая строка с теми же данными, каждое поле которой находится в состоянии "новое"</returns>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);

			#region Написанный вручную код в методе CopyTo

			#endregion // Написанный вручную код в методе CopyTo
		}

		/// <summary>
		/// Re-binds the typed field references to the entries in fieldcollection by column name.
		/// Each cast requires the entry to be the same field type that initRow created, or it
		/// throws.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
			TheFile_ = (FieldFile)fieldcollection[F_N_TheFile];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		#endregion // Функции

		#region Переопределимые функции

		/// <summary>
		/// True because the Name field is a localized multi-language string.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Rows of this type report that they are not logged.
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);

			#region Написанный вручную код в методе setCollectionInCopy

			#endregion // Написанный вручную код в методе setCollectionInCopy
		}

		#endregion // Переопределимые функции

		#region Написанный вручную код

		/// <summary>
		/// Empty hooks called at fixed points: before and after construction, before and after
		/// Save, and at the end of Summary.
		/// </summary>
		protected void BeforeConstructor_ManualCode() { }
		protected void AfterConstructor_ManualCode() { }
		protected string GetSummary_ManualCode(string result) { return result; }
		protected void BeforeSave_ManualCode() { }
		protected void AfterSave_ManualCode(bool result) { }

		#endregion // Написанный вручную код
	}

	/// <summary>
	/// Column and filter names that match the row's field names, plus helpers for the row caption
	/// and the default journal view.
	/// </summary>
	public static class STDMessageFiles_Constants
	{

		public const string STDMessageFiles_TypeName = "STDMessageFiles";
		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string TheFile = "TheFile";
		public const string TheFile_Filter = "TheFile";

		/// <summary>
		/// Reads the "Caption" string for the given culture from the STDMessage document resources.
		/// </summary>
		public static string STDMessageFiles_Caption(CultureInfo Culture)
		{
			ResourceManager resourceManager = BELLERIA.BLL.Objects.STDMessage.Resources.Document.ResourceManager;
			return resourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system columns supplied by RowViewHelper, then appends one column per
		/// field in the order Sequence, Name, TheFile. Each column is titled from the
		/// STDMessageFiles_DefView resources, and a null culture gives a null culture name on every
		/// added column.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn parameter = null;

			List<IFDJournalParameterColumn> parameters = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			ResourceManager resourceManager = BELLERIA.BLL.Objects.STDMessage.Resources.STDMessageFiles_DefView.ResourceManager;

			parameter = new FDJournalParameterColumn(STDMessageFiles_Constants.Sequence, resourceManager.GetString("Sequence", culture), ColumnSortType.AsString, (culture != null) ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			parameters.Add(parameter);
			parameter = new FDJournalParameterColumn(STDMessageFiles_Constants.Name, resourceManager.GetString("Name", culture), ColumnSortType.AsString, (culture != null) ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			parameters.Add(parameter);
			parameter = new FDJournalParameterColumn(STDMessageFiles_Constants.TheFile, resourceManager.GetString("TheFile", culture), ColumnSortType.AsString, (culture != null) ? culture.Name : null, false, true, DbType.Byte, typeof(FieldFile));
			parameters.Add(parameter);
			return parameters;
		}

	}
}
