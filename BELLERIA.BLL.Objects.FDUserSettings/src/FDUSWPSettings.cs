using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Schema;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDUserSettings;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDUserSettings
{
   /// <summary>
   /// Класс представляет строку раздела "Настройки" документа.
   /// </summary>
   public class FDUSWPSettings : BELLERIA.BLL.Document.Row, IRow, IRowEvents
   {
		/// <summary>
		/// Set only when the row belongs to a document and is not itself a template; otherwise it
		/// stays null.
		/// </summary>
		protected IRow rowtemplate; //для быстрого доступа к системным полям

      
      #region Основные свойства строки
      
      /// <summary>
      /// Имя колонки базы данных для поля  
      /// </summary>
      public const string F_N_TheType = "TheType";
      /// <summary>
      /// Поле возвращает ссылку на экземпляр класса
      /// </summary>
      public BELLERIA.BLL.Fields.FieldEnum FIELD_TheType 
      { 
			get { return TheType_; }
      }      
      /// <summary>
      /// Пользовательское представление значения 
      /// </summary>
      public string TheType_Summary
      {
            get { return FIELD_TheType.ViewValue == null ? string.Empty : FIELD_TheType.ViewValue.ToString(); }
      }		

      /// <summary>
      /// Имя колонки базы данных для поля  
      /// </summary>
      public const string F_N_MainKey = "MainKey";
      /// <summary>
      /// Поле возвращает ссылку на экземпляр класса
      /// </summary>
      public BELLERIA.BLL.Fields.FieldString FIELD_MainKey 
      { 
			get { return MainKey_; }
      }      
      /// <summary>
      /// Пользовательское представление значения 
      /// </summary>
      public string MainKey_Summary
      {
            get { return FIELD_MainKey.ViewValue == null ? string.Empty : FIELD_MainKey.ViewValue.ToString(); }
      }		

      /// <summary>
      /// Имя колонки базы данных для поля  
      /// </summary>
      public const string F_N_ExtraKey = "ExtraKey";
      /// <summary>
      /// Поле возвращает ссылку на экземпляр класса
      /// </summary>
      public BELLERIA.BLL.Fields.FieldString FIELD_ExtraKey 
      { 
			get { return ExtraKey_; }
      }      
      /// <summary>
      /// Пользовательское представление значения 
      /// </summary>
      public string ExtraKey_Summary
      {
            get { return FIELD_ExtraKey.ViewValue == null ? string.Empty : FIELD_ExtraKey.ViewValue.ToString(); }
      }		

      /// <summary>
      /// Имя колонки базы данных для поля  
      /// </summary>
      public const string F_N_CallerID = "CallerID";
      /// <summary>
      /// Поле возвращает ссылку на экземпляр класса
      /// </summary>
      public BELLERIA.BLL.Fields.FieldString FIELD_CallerID 
      { 
			get { return CallerID_; }
      }      
      /// <summary>
      /// Пользовательское представление значения 
      /// </summary>
      public string CallerID_Summary
      {
            get { return FIELD_CallerID.ViewValue == null ? string.Empty : FIELD_CallerID.ViewValue.ToString(); }
      }		

      /// <summary>
      /// Имя колонки базы данных для поля  
      /// </summary>
      public const string F_N_TheSettingsJSON = "TheSettingsJSON";
      /// <summary>
      /// Поле возвращает ссылку на экземпляр класса
      /// </summary>
      public BELLERIA.BLL.Fields.FieldMemo FIELD_TheSettingsJSON 
      { 
			get { return TheSettingsJSON_; }
      }      
      /// <summary>
      /// Пользовательское представление значения 
      /// </summary>
      public string TheSettingsJSON_Summary
      {
            get { return FIELD_TheSettingsJSON.ViewValue == null ? string.Empty : FIELD_TheSettingsJSON.ViewValue.ToString(); }
      }		
      #endregion
      
      #region расширенные методы доступа к полям
      /// <summary>
      /// Капция 
      /// </summary>      
	 public enumFDUSType TheType
	 {
		 get
		 { 
				// The stored int is cast with no range check, so any integer in the field comes
				// back as an enumFDUSType value, even one with no named member.
				int result=-1;
					result = TheType_.Value;
				return (enumFDUSType)result;

		 }
		 set
		 {
				TheType_.Value = (int)value;
		 }
	 }
      /// <summary>
      /// Капция 
      /// </summary>      
	 public string MainKey
	 {
		 get
		 { 
				string result=null;
					result = MainKey_.Value;
				return result;

		 }
		 set
		 {
					// Null or blank values are stored as given. Any other value is cut to 512
					// characters to match the field's MaxLength, so a 600-character key keeps only
					// its first 512.
					if (string.IsNullOrWhiteSpace(value))
					{
						MainKey_.Value = value;
					}
					else
					{
						MainKey_.Value = value.Length>512 ? value.Substring(0, 512) : value;
					}
				return;

		 }
	 }
      /// <summary>
      /// Капция 
      /// </summary>      
	 public string ExtraKey
	 {
		 get
		 { 
				string result=null;
					result = ExtraKey_.Value;
				return result;

		 }
		 set
		 {
					// Same rule as MainKey: blank is stored as is, and longer values are cut to
					// 512 characters.
					if (string.IsNullOrWhiteSpace(value))
					{
						ExtraKey_.Value = value;
					}
					else
					{
						ExtraKey_.Value = value.Length>512 ? value.Substring(0, 512) : value;
					}
				return;

		 }
	 }
      /// <summary>
      /// Капция 
      /// </summary>      
	 public string CallerID
	 {
		 get
		 { 
				string result=null;
					result = CallerID_.Value;
				return result;

		 }
		 set
		 {
					// Same rule as MainKey: blank is stored as is, and longer values are cut to
					// 512 characters.
					if (string.IsNullOrWhiteSpace(value))
					{
						CallerID_.Value = value;
					}
					else
					{
						CallerID_.Value = value.Length>512 ? value.Substring(0, 512) : value;
					}
				return;

		 }
	 }
      /// <summary>
      /// Капция 
      /// </summary>      
	 public string TheSettingsJSON
	 {
		 get
		 { 
				string result=null;
					result = TheSettingsJSON_.Value;
				return result;

		 }
		 set
		 {
				// The memo field has no MaxLength, so the payload is stored unchanged, with no
				// length cap and no JSON check.
				TheSettingsJSON_.Value = value;
				return;

		 }
	 }
      #endregion
      #region Поля класса
		private BELLERIA.BLL.Fields.FieldEnum TheType_ = null;
		private BELLERIA.BLL.Fields.FieldString MainKey_ = null;
		private BELLERIA.BLL.Fields.FieldString ExtraKey_ = null;
		private BELLERIA.BLL.Fields.FieldString CallerID_ = null;
		private BELLERIA.BLL.Fields.FieldMemo TheSettingsJSON_ = null;
            #endregion
      #region Конструкторы и встроенные методы
      
	/// <summary>
	/// Базовый конструктор для всех конструкторов строк таблиц документа.
	/// </summary>
	/// <param name="parentRow">Владеющая строка (строка коллекции узла дерева или главная строка).</param>
	/// <param name="IDnew">Идентификатор строки.</param>
		public FDUSWPSettings(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
        {
            // Only this constructor marks the row as new and gives it an ID; the other
            // constructors leave both to the caller that loads the row.
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
            isNew = true; // новая строка
			// Fields must exist before the ID is written, so initRow runs first.
			initRow(parent, parentRow); //инициализация всех полей строки.
			onload = true; // начало загрузки
            // The ID is written inside the onload window so that it counts as loading, not as a
            // user edit.
            this.FieldByName("ID").FieldValue = IDnew; // присвоение идентификатора строке.
			onload = false; // завершение загрузки
            AfterConstructor_ManualCode();
		}

	/// <summary>
	/// Конструктор вызывается при инициализации строки из оперативной памяти (из загружающегося документа).
	/// </summary>
	/// <param name="parentRow">Владеющая строка (строка коллекции узла дерева или главная строка).</param>
        public FDUSWPSettings(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
            // Used for rows built from loaded data, so isNew and the ID stay as the loader sets
            // them.
            initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
        }

        public FDUSWPSettings(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
		{
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
			initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
		}

        public FDUSWPSettings(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
			initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
		}

        public FDUSWPSettings(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
			initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
		}

		public FDUSWPSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
			initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
        }

        public FDUSWPSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDUSWPSettings";
			documentTypeName_="FDUserSettings"; //type for the document this row belongs to
			initRow(parent, parentRow); //инициализация всех полей строки.
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Builds all five fields and registers them by their column names; loadFieldsBack relies
        /// on these same names.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCw");
            // The template lookup needs an owning document and is skipped when this row is the
            // template.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FDUSWPSettings");
            
            // Field defaults and captions are assigned while onload is true so they count as
            // loading, not as edits.
            onload = true; // начало загрузки
			summary_template_="";

			//TheType field
            object[] TheType_param = { -1 };
            // The field starts at -1 from its parameters and is set to 0 after registration, so a
            // fresh row holds 0.
            TheType_ = new FieldEnum(F_N_TheType, TheType_param);
			// The lookup table is attached only when a Manager exists; without one the enum field
			// has no value list.
			if (Manager!=null) TheType_.DataTable = this.Manager.EnumeratorToDataTable("FDUSType", false);
			TheType_.CodeName = "FDUSType";
			TheType_.AllowDBNull = false;

			TheType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			TheType_.ParentRow = this;
			fieldAdd(F_N_TheType, TheType_);

			TheType_.AssignValue(0);
			//MainKey field
            object[] MainKey_param = { string.Empty };
            MainKey_ = new FieldString(F_N_MainKey, MainKey_param);
			MainKey_.MaxLength=512;
			MainKey_.CodeName = "String";
			// MainKey is the only required string; ExtraKey, CallerID and the JSON payload may be
			// null.
			MainKey_.AllowDBNull = false;

			MainKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDQutC70Y7Rhw==");
			MainKey_.ParentRow = this;
			fieldAdd(F_N_MainKey, MainKey_);

			//ExtraKey field
            object[] ExtraKey_param = { string.Empty };
            ExtraKey_ = new FieldString(F_N_ExtraKey, ExtraKey_param);
			ExtraKey_.MaxLength=512;
			ExtraKey_.CodeName = "String";
			ExtraKey_.AllowDBNull = true;

			ExtraKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQutC70Y7Rhw==");
			ExtraKey_.ParentRow = this;
			fieldAdd(F_N_ExtraKey, ExtraKey_);

			//CallerID field
            object[] CallerID_param = { string.Empty };
            CallerID_ = new FieldString(F_N_CallerID, CallerID_param);
			CallerID_.MaxLength=512;
			CallerID_.CodeName = "String";
			CallerID_.AllowDBNull = true;

			CallerID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YAg0LLRi9C30L7QstCw");
			CallerID_.ParentRow = this;
			fieldAdd(F_N_CallerID, CallerID_);

			//TheSettingsJSON field
            object[] TheSettingsJSON_param = { string.Empty };
            TheSettingsJSON_ = new FieldMemo(F_N_TheSettingsJSON, TheSettingsJSON_param);
			TheSettingsJSON_.CodeName = "JSON";
			TheSettingsJSON_.AllowDBNull = true;

			TheSettingsJSON_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCw");
			TheSettingsJSON_.ParentRow = this;
			fieldAdd(F_N_TheSettingsJSON, TheSettingsJSON_);

            if (parent != null && !isTemplate_)
            {
            }
            if (FieldByName("ParentTreeRowID") != null)
            {
                // Rows with no tree parent store Guid.Empty, not null.
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // Rows subscribe to the document only when it implements IObjectSubscriber; otherwise
            // they get no document notifications.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {				
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false; // завершение загрузки
		}


		
	  /// <summary>
	  /// A template row is never written, but both save hooks still run and the result is true.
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
            // The parameterless save reports itself to the after-hook as non-recursive.
            AfterSave_ManualCode(false);
            return result;
        }

        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            // Template rows and blank keys both give null.
            if (isTemplate_)  return null;
            if (string.IsNullOrWhiteSpace(Key)) 
                return null;
            string FilterString;
            FilterString = Key;

            return null;
        }
        
        string IRow.Summary
        {
          get
          {
		    return this.Summary;
		  }
		}
		
        public override string Summary
        {
            get
            {
                // A template row's summary is only its type name.
                if (isTemplate_) return TypeName;
                string result = string.Empty;
                
                // настраиваемый конструктор строки
				if (!string.IsNullOrWhiteSpace(summary_template_)){
					// A non-blank custom template wins. If it yields blank text, the built summary
					// below is used instead.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}	
				                // Type and main key each get a trailing space when not empty; for
				                // example, a type shown as "A" with key "k" gives "A k ".
				                result = string.Empty +
					(FIELD_TheType.IsEmpty ? string.Empty : TheType_Summary + " ") +
					(FIELD_MainKey.IsEmpty ? string.Empty : MainKey_Summary + " ") +
					string.Empty;
					
                if (string.IsNullOrWhiteSpace(result))
                {
					// If both parts are empty, a "Name" field is used when present; otherwise the
					// type text is used.
					if (FieldKeys.Count > 0)
                    {
                        IField _f = FieldByName("Name");
                        if (_f != null && _f.FieldValue!=null)
                        {
							result=_f.FieldValue.ToString();
                        }
						else {
							if (TheType_Summary!=null) if (TheType_Summary.Length<512)	result=TheType_Summary;
							else result=TheType_Summary.Substring(0,511);
						}
                    }
                }
                // The hook gets the last word on every non-template summary.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy is built with template false and marked isCopy_ before CopyTo, so the field
            // copy already sees it as a copy.
            IRow result = new FDUSWPSettings(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDUSWPSettings)result).isCopy_=true;
            this.CopyTo(result);
            return result;
        }

		public override void CopyTo(IRow row)
		{
            base.CopyTo(row);
        }

		protected override void loadFieldsBack()
        {
			// After the field collection is replaced, the private field references are bound again
			// by column name. The casts throw if a stored field has another type.
			TheType_ = (FieldEnum)fieldcollection["TheType"];
			MainKey_ = (FieldString)fieldcollection["MainKey"];
			ExtraKey_ = (FieldString)fieldcollection["ExtraKey"];
			CallerID_ = (FieldString)fieldcollection["CallerID"];
			TheSettingsJSON_ = (FieldMemo)fieldcollection["TheSettingsJSON"];
            base.loadFieldsBack();
        }

		protected override void loadCollectionBack()
		{
            base.loadCollectionBack();
		}
        
        /// <summary>
        /// This table holds no multilanguage data and is not logged.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }
        
        public override bool IsLoggable { get { return false; } }

		
		
		
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
        #endregion
    
		#region Pascal implementation
		/// <summary> Pascal code render region </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
		/// <summary> Pascal code render region </summary>
        protected void AfterConstructor_ManualCode()
        {
        }
		/// <summary> Pascal code render region </summary>
		/// <param name="result"></param>
		/// <returns></returns>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
		/// <summary> Pascal code render region </summary>
        protected void BeforeSave_ManualCode()
        {
        }
		/// <summary> Pascal code render region </summary>
		/// <param name="result"></param>
        protected void AfterSave_ManualCode(bool result)
        {
        }
		#endregion
	}

    /// <summary>
    /// Класс содержит константные значения, относящиеся к таблице документа "Настройка".
    /// </summary>
    static public class FDUSWPSettings_Constants
    {
        /// <summary>
        /// Наименование таблицы FDUSWPSettings.
        /// </summary>
        public const string FDUSWPSettings_TypeName = "FDUSWPSettings";

        /// <summary>
        /// Имя колонки базы данных для поля.
        /// </summary>
        public const string TheType = "TheType";
        /// <summary>
        /// Имя колонки источника фильтра для поля.
        /// </summary>
        public const string TheType_Filter = "TheType_ID";

        /// <summary>
        /// Имя колонки базы данных для поля.
        /// </summary>
        public const string MainKey = "MainKey";
        /// <summary>
        /// Имя колонки источника фильтра для поля.
        /// </summary>
        public const string MainKey_Filter = "MainKey";

        /// <summary>
        /// Имя колонки базы данных для поля.
        /// </summary>
        public const string ExtraKey = "ExtraKey";
        /// <summary>
        /// Имя колонки источника фильтра для поля.
        /// </summary>
        public const string ExtraKey_Filter = "ExtraKey";

        /// <summary>
        /// Имя колонки базы данных для поля.
        /// </summary>
        public const string CallerID = "CallerID";
        /// <summary>
        /// Имя колонки источника фильтра для поля.
        /// </summary>
        public const string CallerID_Filter = "CallerID";

        /// <summary>
        /// Имя колонки базы данных для поля.
        /// </summary>
        public const string TheSettingsJSON = "TheSettingsJSON";
        /// <summary>
        /// Имя колонки источника фильтра для поля.
        /// </summary>
        public const string TheSettingsJSON_Filter = "TheSettingsJSON";

        #region FDUSWPSettings Constants

        /// <summary>
        /// Возвращает заголовок таблицы в зависимости от установленного языка.
        /// </summary>
        /// <param name="Culture">Текущий язык.</param>
        /// <returns>Заголовок таблицы на текущем языке.</returns>
        static public string FDUSWPSettings_Caption(CultureInfo Culture)
        {
            ResourceManager rmTDoc = Resources.Document.ResourceManager;
            return rmTDoc.GetString("Caption", Culture);
        }

        #endregion
        
		/// <summary>
		/// Генерация и возврат колонок представления для данного документа
		/// </summary>
		/// <param name="culture">Язык</param>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn jsc =null;
            // System columns come first, then the five fields in this order; this order is the
            // column order of the default view.
            List<IFDJournalParameterColumn> Columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			ResourceManager rmTDoc_DefView = BELLERIA.BLL.Objects.FDUserSettings.Resources.FDUSWPSettings_DefView.ResourceManager;


			// The enum column is passed as DbType.String. The EnumName attribute lets the view
			// resolve values through FDUSType.
			jsc = new FDJournalParameterColumn(TheType, 
												rmTDoc_DefView.GetString(TheType, culture),
												ColumnSortType.AsString,
												(culture == null ? null:culture.Name) ,
												false,
												true,
												DbType.String,
												typeof(FieldEnum)
												);
												
				jsc.CustomAttributeSet("EnumName","FDUSType");
            Columns.Add(jsc);

			jsc = new FDJournalParameterColumn(MainKey, 
												rmTDoc_DefView.GetString(MainKey, culture),
												ColumnSortType.AsString,
												(culture == null ? null:culture.Name) ,
												false,
												true,
												DbType.String,
												typeof(FieldString)
												);
            Columns.Add(jsc);

			jsc = new FDJournalParameterColumn(ExtraKey, 
												rmTDoc_DefView.GetString(ExtraKey, culture),
												ColumnSortType.AsString,
												(culture == null ? null:culture.Name) ,
												false,
												true,
												DbType.String,
												typeof(FieldString)
												);
            Columns.Add(jsc);

			jsc = new FDJournalParameterColumn(CallerID, 
												rmTDoc_DefView.GetString(CallerID, culture),
												ColumnSortType.AsString,
												(culture == null ? null:culture.Name) ,
												false,
												true,
												DbType.String,
												typeof(FieldString)
												);
            Columns.Add(jsc);

			jsc = new FDJournalParameterColumn(TheSettingsJSON, 
												rmTDoc_DefView.GetString(TheSettingsJSON, culture),
												ColumnSortType.AsString,
												(culture == null ? null:culture.Name) ,
												false,
												true,
												DbType.String,
												typeof(FieldMemo)
												);
            Columns.Add(jsc);
            return Columns;
		}

    }
}
