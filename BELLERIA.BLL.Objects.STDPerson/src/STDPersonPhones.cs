using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using System.Linq.Expressions;
using BELLERIA.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson {
/// De: <summary>Класс описывает объект STDPersonPhones. Создается на основе Row</summary>
/// Ru: <summary>Класс описывает объект STDPersonPhones. Создается на основе Row</summary>
public class STDPersonPhones : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
		{
	protected BELLERIA.BLL.Document.IRow rowtemplate;
 	public const string F_N_Sequence = "Sequence";
	public const string F_N_PersonPhoneNumber = "PersonPhoneNumber";
	public const string F_N_IsActual = "IsActual";
	public const string F_N_IsPrimary = "IsPrimary";
	public const string F_N_Note = "Note";

 
	/// <summary>
	/// De: <summary>Описывает поле Sequence</summary>
	/// Ru: <summary>Описывает поле Sequence</summary>
	/// </summary>
	public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } } 
	/// <summary>
	/// De: <summary>Уведомляет,показывает значение поля Sequence</summary>
	/// Ru: <summary>Уведомляет,показывает значение поля Sequence</summary>
	/// </summary>
	public string Sequence_Summary {
		get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } 
	}
	/// <summary>
	/// De: <summary>Позволяет получить и задать значение поля Sequence</summary>
	/// Ru: <summary>Позволяет получить и задать значение поля Sequence</summary>
	/// </summary>
	public System.Int32 Sequence {
		get {
			return Sequence_.Value;
		}
		set {
			Sequence_.Value = value;
		}
	}
  
	/// <summary>
	/// De: <summary>Описывает поле PersonPhoneNumber</summary>
	/// Ru: <summary>Описывает поле PersonPhoneNumber</summary>
	/// </summary>
	public BELLERIA.BLL.Fields.FieldString FIELD_PersonPhoneNumber { get { return PersonPhoneNumber_; } } 
	/// <summary>
	/// De: <summary>Уведомляет,показывает значение поля PersonPhoneNumber</summary>
	/// Ru: <summary>Уведомляет,показывает значение поля PersonPhoneNumber</summary>
	/// </summary>
	public string PersonPhoneNumber_Summary {
		get { return FIELD_PersonPhoneNumber.ViewValue == null ? string.Empty : FIELD_PersonPhoneNumber.ViewValue.ToString(); } 
	}
	/// <summary>
	/// De: <summary>Позволяет получить и задать значение поля PersonPhoneNumber</summary>
	/// Ru: <summary>Позволяет получить и задать значение поля PersonPhoneNumber</summary>
	/// </summary>
	public System.String PersonPhoneNumber {
		get {
			return PersonPhoneNumber_.Value;
		}
		set {
			 // Null, empty and whitespace-only values are stored as they are. Anything else is cut
			 // to 128 characters, the same limit as MaxLength on the field; for example a
			 // 130-character value keeps its first 128.
			 if( string.IsNullOrWhiteSpace( value ) ) {
			  PersonPhoneNumber_.Value = value;
			} else {
				PersonPhoneNumber_.Value = value.Length > 128 ? value.Substring( 0,128 ) : value ;
			}
		}
	}
  
	/// <summary>
	/// De: <summary>Описывает поле IsActual</summary>
	/// Ru: <summary>Описывает поле IsActual</summary>
	/// </summary>
	public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActual { get { return IsActual_; } } 
	/// <summary>
	/// De: <summary>Уведомляет,показывает значение поля IsActual</summary>
	/// Ru: <summary>Уведомляет,показывает значение поля IsActual</summary>
	/// </summary>
	public string IsActual_Summary {
		get { return FIELD_IsActual.ViewValue == null ? string.Empty : FIELD_IsActual.ViewValue.ToString(); } 
	}
	/// <summary>
	/// De: <summary>Позволяет получить и задать значение поля IsActual</summary>
	/// Ru: <summary>Позволяет получить и задать значение поля IsActual</summary>
	/// </summary>
	public enumBoolean IsActual {
		get {
			return (enumBoolean) IsActual_.Value;
		}
		set {
			IsActual_.Value = (int) value;
		}
	}
  
	/// <summary>
	/// De: <summary>Описывает поле IsPrimary</summary>
	/// Ru: <summary>Описывает поле IsPrimary</summary>
	/// </summary>
	public BELLERIA.BLL.Fields.FieldEnum FIELD_IsPrimary { get { return IsPrimary_; } } 
	/// <summary>
	/// De: <summary>Уведомляет,показывает значение поля IsPrimary</summary>
	/// Ru: <summary>Уведомляет,показывает значение поля IsPrimary</summary>
	/// </summary>
	public string IsPrimary_Summary {
		get { return FIELD_IsPrimary.ViewValue == null ? string.Empty : FIELD_IsPrimary.ViewValue.ToString(); } 
	}
	/// <summary>
	/// De: <summary>Позволяет получить и задать значение поля IsPrimary</summary>
	/// Ru: <summary>Позволяет получить и задать значение поля IsPrimary</summary>
	/// </summary>
	public enumBoolean IsPrimary {
		get {
			return (enumBoolean) IsPrimary_.Value;
		}
		set {
			IsPrimary_.Value = (int) value;
		}
	}
  
	/// <summary>
	/// De: <summary>Описывает поле Note</summary>
	/// Ru: <summary>Описывает поле Note</summary>
	/// </summary>
	public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note { get { return Note_; } } 
	/// <summary>
	/// De: <summary>Уведомляет,показывает значение поля Note</summary>
	/// Ru: <summary>Уведомляет,показывает значение поля Note</summary>
	/// </summary>
	public string Note_Summary {
		get { return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); } 
	}
	/// <summary>
	/// De: <summary>Позволяет получить и задать значение поля Note</summary>
	/// Ru: <summary>Позволяет получить и задать значение поля Note</summary>
	/// </summary>
	public System.String Note {
		get {
			return (( BELLERIA.BLL.Fields.FieldString)Note_).Value;
		}
		set {
			((BELLERIA.BLL.Fields.FieldString)Note_).Value = value;
		}
	}
  


private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
private BELLERIA.BLL.Fields.FieldString PersonPhoneNumber_ = null;
private BELLERIA.BLL.Fields.FieldEnum IsActual_ = null;
private BELLERIA.BLL.Fields.FieldEnum IsPrimary_ = null;
private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;

		/// <summary>
        /// De: <summary>Конструктор для создания строки с учетом того, является ли объект шаблоном строки или рабочей строкой</summary>
        /// Ru: <summary>Конструктор для создания строки с учетом того, является ли объект шаблоном строки или рабочей строкой</summary>
		/// </summary>
		public STDPersonPhones(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : base(parent, parentRow) {
			// This constructor forces the row to be new and writes the given ID with onload set,
			// so assigning the key does not count as an edit.
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
			isNew = true;
			initRow( parent, parentRow);
			onload = true;
			FieldByName( "ID" ).FieldValue = IDnew;
            onload = false;			
			AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// De: <summary>Базовый конструктор для создания новой строки STDPersonPhones</summary>
        /// Ru: <summary>Базовый конструктор для создания новой строки STDPersonPhones</summary>
        /// </summary>
        public STDPersonPhones(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)  : base(parent, parentRow){
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
            initRow( parent, parentRow );
            AfterConstructor_ManualCode();
        }
		
        /// <summary>
		/// De: <summary>Конструктор для создания объекта строки с учетом существования или не существования строчки-родителя</summary>
        /// Ru: <summary>Конструктор для создания объекта строки с учетом существования или не существования строчки-родителя</summary>
		/// </summary>
		public STDPersonPhones(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow)  : base(parent, parentRow,parentTreeRow){
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
            initRow( parent, parentRow );
            AfterConstructor_ManualCode();
        }
		

		/// <summary>
        /// De: <summary>Конструктор для создания объекта строки с учетом существования или не существования строчки-родителя и в зависимости от того является ли объект шаблоном строки или рабочей строкой</summary>
        /// Ru: <summary>Конструктор для создания объекта строки с учетом существования или не существования строчки-родителя и в зависимости от того является ли объект шаблоном строки или рабочей строкой</summary>
		/// </summary>
		public STDPersonPhones(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template)  
			: base(document, parent, parentRow,parentTreeRow,template){
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
            initRow( parent, parentRow );
            AfterConstructor_ManualCode();
        }
		

		/// <summary>
        /// De: <summary>Базовый конструктор для создания объекта строки в зависимости от того является ли объект шаблоном строки или нет</summary>
        /// Ru: <summary>Базовый конструктор для создания объекта строки в зависимости от того является ли объект шаблоном строки или нет</summary>
		/// </summary>
		public STDPersonPhones(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,bool template) : base(document, parent,  parentRow,template) {
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
			initRow( parent, parentRow );
			AfterConstructor_ManualCode();
		}
        
        /// <summary>
        /// De: <summary>Конструктор для создания строки имея IDocumentManager, указывая содержит ли строка дочернюю строку, разрешен ли запуск событий для строки, названия строки-шаблона и названия документа-шаблона для которых требуется создать данную строку.</summary>
        /// Ru: <summary>Конструктор для создания строки имея IDocumentManager, указывая содержит ли строка дочернюю строку, разрешен ли запуск событий для строки, названия строки-шаблона и названия документа-шаблона для которых требуется создать данную строку.</summary>
		/// </summary>
        public STDPersonPhones(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template, string typeName)
			: base(manager,  document,  parent, parentRow, parentTreeRow, template,  typeName){
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
			initRow( parent, parentRow );
			AfterConstructor_ManualCode();
		}
        
        /// <summary>
        /// De: <summary>Конструктор для создания строки имея IDocumentManager, указывая содержит ли строка дочернюю строку, разрешен ли запуск событий для строки, названия строки-шаблона и названия документа-шаблона для которых требуется создать данную строку.</summary>
        /// Ru: <summary>Конструктор для создания строки имея IDocumentManager, указывая содержит ли строка дочернюю строку, разрешен ли запуск событий для строки, названия строки-шаблона и названия документа-шаблона для которых требуется создать данную строку.</summary>
		/// </summary>
        public STDPersonPhones(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,bool template,string typeName)
			: base(manager,  document,  parent, parentRow, template,  typeName){
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonPhones";
			documentTypeName_ = "STDPerson";
			initRow( parent, parentRow );
			AfterConstructor_ManualCode();
		}
        
		/// <summary>
		/// De: <summary>Инициализация строки</summary>
		/// Ru: <summary>Инициализация строки</summary>
		/// </summary>
		private void initRow( BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow) {
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String( "0KLQtdC70LXRhNC+0L3Riw==" );

			// The shared row template is fetched only for working rows that have a document;
			// templates and detached rows leave it null.
			if( document_ != null && !isTemplate_ ) rowtemplate = base.Document.GetRowTemplate( "STDPersonPhones" );

            // Phone rows do not keep a ParentRowID field, so it is dropped before the fields of
            // this type are added.
            fieldRemove("ParentRowID");
			// onload stays true while fields are built and assigned defaults, and is cleared at
			// the end, so setup is not treated as user editing.
			onload = true;
			summary_template_ = "";

			
            object[] Sequence_arr = { 0 };
			Sequence_ = new BELLERIA.BLL.Fields.FieldInt( STDPersonPhones.F_N_Sequence, Sequence_arr );
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = true;
			Sequence_.Caption = SystemUtils.StringFromBase64String( "0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM" );
			Sequence_.ParentRow = this;
			fieldAdd(STDPersonPhones.F_N_Sequence, Sequence_);
            
            object[] PersonPhoneNumber_arr = { string.Empty };
			PersonPhoneNumber_ = new BELLERIA.BLL.Fields.FieldString( STDPersonPhones.F_N_PersonPhoneNumber, PersonPhoneNumber_arr );
			// MaxLength 128 matches the truncation in the PersonPhoneNumber setter.
			PersonPhoneNumber_.MaxLength = 128;
			PersonPhoneNumber_.CodeName = "String";
			PersonPhoneNumber_.AllowDBNull = false;
			PersonPhoneNumber_.Caption = SystemUtils.StringFromBase64String( "0J3QvtC80LXRgA==" );
			PersonPhoneNumber_.ParentRow = this;
			fieldAdd(STDPersonPhones.F_N_PersonPhoneNumber, PersonPhoneNumber_);
            
            // The flags start at -1 and do not allow DB null, so a new row holds an explicit value
            // before anything is chosen.
            object[] IsActual_arr = { -1 };
			IsActual_ = new BELLERIA.BLL.Fields.FieldEnum( STDPersonPhones.F_N_IsActual, IsActual_arr );
			// The Boolean value list is attached only when a manager exists; rows built without
			// one have no lookup table.
			if( Manager != null ) IsActual_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
			IsActual_.CodeName = "Boolean";
			IsActual_.AllowDBNull = false;
			IsActual_.Caption = SystemUtils.StringFromBase64String( "0JDQutGC0YPQsNC70YzQvdGL0Lk=" );
			IsActual_.ParentRow = this;
			fieldAdd(STDPersonPhones.F_N_IsActual, IsActual_);
            
            object[] IsPrimary_arr = { -1 };
			IsPrimary_ = new BELLERIA.BLL.Fields.FieldEnum( STDPersonPhones.F_N_IsPrimary, IsPrimary_arr );
			if( Manager != null ) IsPrimary_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
			IsPrimary_.CodeName = "Boolean";
			IsPrimary_.AllowDBNull = false;
			IsPrimary_.Caption = SystemUtils.StringFromBase64String( "0J7RgdC90L7QstC90L7QuQ==" );
			IsPrimary_.ParentRow = this;
			fieldAdd(STDPersonPhones.F_N_IsPrimary, IsPrimary_);
            
            // Note is a localized memo field, while the Note property reads and writes it through
            // its FieldString base type.
            object[] Note_arr = { string.Empty };
			Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized( STDPersonPhones.F_N_Note, Note_arr );
			Note_.CodeName = "MultiLanguageMemo";
			Note_.AllowDBNull = true;
			Note_.Caption = SystemUtils.StringFromBase64String( "0J/RgNC40LzQtdGH0LDQvdC40Y8=" );
			Note_.ParentRow = this;
			fieldAdd(STDPersonPhones.F_N_Note, Note_);

			if( parent != null && !isTemplate_ ) {
				
			}

			// ParentTreeRowID is set only if the base row defined that field; a missing tree
			// parent is stored as Guid.Empty.
			if( FieldByName("ParentTreeRowID") != null ) {
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow==null ? Guid.Empty : ParentTreeRow.ID;
			}
			
			// Subscription happens after all fields exist, so a subscribing document sees a
			// complete row.
			if( Document is BELLERIA.BLL.Document.IObjectSubscriber ) {
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row( this );
			}

			
			onload = false;
		}
		/// <summary>
		/// De: <summary>Событие возникающие при сохранении строки</summary>
		/// Ru: <summary>Событие возникающие при сохранении строки</summary>
		/// </summary>
		public override bool Save( bool recursive ) {
			bool ret = true;
			BeforeSave_ManualCode();
			// Template rows skip the base save and report success, but the manual hooks still run
			// for them.
			if( !isTemplate_ ) {
				ret = base.Save( recursive );
			}
			AfterSave_ManualCode( recursive );
			return ret;
		}
		/// <summary>
		/// De: <summary>Событие возникающие при сохранении строки</summary>
		/// Ru: <summary>Событие возникающие при сохранении строки</summary>
		/// </summary>
		public override bool Save() {
			bool ret = true;
			BeforeSave_ManualCode();
			if( !isTemplate_ ) {
				ret = base.Save();
			}
			// The parameterless save passes false to the after-save hook as its recursive flag.
			AfterSave_ManualCode(false);
			return ret;
		}
 
		/// <summary>
		/// Phone rows have no child collections, so every key yields null.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey( string Key ) {
			if( isTemplate_ ) return null;
			if( string.IsNullOrWhiteSpace( Key ) ) return null;
			switch( Key ) {
				default:
				return null;
			}
		}
  
		/// <summary>
		/// The explicit interface member routes to the public Summary override.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary {
			get {
				return Summary;
			}
		}
		/// <summary>
		/// De: <summary>Формирует строку с учетом значения по умолчанию. Можно переопределить метод, добавив вычисляемые значения в итоговую строку</summary>
		/// Ru: <summary>Формирует строку с учетом значения по умолчанию. Можно переопределить метод, добавив вычисляемые значения в итоговую строку</summary>
		/// </summary>
		public override string Summary {
			get {
				// A template row is summarised by its type name only.
				if( isTemplate_ ) return TypeName;
				// есть строка-шаблон
				string _summary_ = string.Empty;
				// A non-empty custom summary template wins; the built-in text is used only when
				// the template is empty or yields blank text.
				if( !string.IsNullOrWhiteSpace( summary_template_ ) ) {
					_summary_ = CalculatedSummary( summary_template_ );
					if( !string.IsNullOrWhiteSpace( _summary_ ) ) {
						return _summary_;
					}
				}

				// The default summary is the phone number with a trailing space, or empty when the
				// number field is empty.
				_summary_ = "" + 
				(FIELD_PersonPhoneNumber.IsEmpty?string.Empty:PersonPhoneNumber_Summary + " ") +
				"";
				if( string.IsNullOrWhiteSpace( _summary_ ) ) {
					// Fallback when the number is blank: a Name field if one exists with a value,
					// otherwise the sequence text, cut to 511 characters when it reaches 512 or
					// more.
					if( FieldKeys.Count > 0 ) {
						IField field = FieldByName("Name");
						if( field != null && field.FieldValue != null ) {
							_summary_ = field.FieldValue.ToString();
						}
						else {
							if( Sequence_Summary != null )
						    	_summary_ = Sequence_Summary.Length < 512 ? Sequence_Summary : Sequence_Summary.Substring(0, 511);
						}
					}
				}

				
				// The manual hook always has the last word on the summary.
				_summary_ = GetSummary_ManualCode( _summary_ );
				return _summary_;
			}
		}
		/// <summary>
		/// De: <summary>Создание копии строки</summary>
		/// Ru: <summary>Создание копии строки</summary>
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy() {
			// Copies are built with the full-context constructor and marked as copies before the
			// field values are transferred, so the copy is a working row, not a template.
			BELLERIA.BLL.Document.IRow row = new STDPersonPhones(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((STDPersonPhones)row).isCopy_ = true;
			CopyTo(row);
			return row;
		}
		/// <summary>
		/// De: <summary>Копирование текущей строки</summary>
		/// Ru: <summary>Копирование текущей строки</summary>
		/// </summary>
		public override void CopyTo(BELLERIA.BLL.Document.IRow row) {
                base.CopyTo(row);
		}
		/// <summary>
		/// Field references are re-read from the field collection, so the typed accessors point at
		/// the restored field objects; the names must match the constants used in initRow.
		/// </summary>
		protected override void loadFieldsBack() {
			Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[STDPersonPhones.F_N_Sequence];
			PersonPhoneNumber_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[STDPersonPhones.F_N_PersonPhoneNumber];
			IsActual_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[STDPersonPhones.F_N_IsActual];
			IsPrimary_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[STDPersonPhones.F_N_IsPrimary];
			Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[STDPersonPhones.F_N_Note];
			base.loadFieldsBack();
		}
		protected override void loadCollectionBack() {
			base.loadCollectionBack();
		}
		/// <summary>
		/// De: <summary>Флаг документа для определения работает ли сеть документов в мультиязычном режиме (создается копия полей на каждый язык)</summary>
		/// Ru: <summary>Флаг документа для определения работает ли сеть документов в мультиязычном режиме (создается копия полей на каждый язык)</summary>
		/// </summary>
		public override bool IsHaveMultilanguageData {
			get {
				return true;
			}
		}
		/// <summary>
		/// De: <summary>Флаг строки для определения нужно ли вести протоколирование (логгирование) для данной строки</summary>
		/// Ru: <summary>Флаг строки для определения нужно ли вести протоколирование (логгирование) для данной строки</summary>
		/// </summary>
		public override bool IsLoggable {
			get {
				return false;
			}
		}		
		/// <summary>
		/// De: <summary>Копирование в текущей строке информации о другой строке</summary>
		/// Ru: <summary>Копирование в текущей строке информации о другой строке</summary>
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in) {
			base.setCollectionInCopy(row_in);
		}

		
#region METADATA_VALIDATE
#endregion METADATA_VALIDATE  
        protected void BeforeConstructor_ManualCode() {
 

		}
		protected void AfterConstructor_ManualCode() {
 
 
		}
		protected string GetSummary_ManualCode( string result ) {
 
 
 
 
			return result;
		}
		protected void BeforeSave_ManualCode() {
 

		}
		protected void AfterSave_ManualCode(bool result) {
 

 
 
 
			
		}

    }


}
