using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using F = BELLERIA.BLL.Fields;
using D = BELLERIA.BLL.Document;
using System.Resources;
using System.Reflection;
using R = BELLERIA.BLL.Objects.FDLIBs.Resources;

namespace BELLERIA.BLL.Objects.FDLIBs
{
	#region Класс Row
	/// <summary>
	/// Класс, представлящий строку документа.
  /// Любая строка документа получает номер sequence по возрастанию по мере создания.
  /// Любая строка документа имеет имя, название и описание на мультиязыковой основе.
  /// Через public члены класса реализуются функции получения и записи значений в поля строки документа (Row).
  /// </summary>
	public class FDLIBs : BELLERIA.BLL.Document.Row, IRow, IRowEvents
	{
		#region Data

		/// <summary>
		/// Filled from the document's cached template for this type, and only for a non-template
		/// row that has a document; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
	
    #region Поля
    public const string F_N_Sequence = "Sequence";
    #region SequenceKey template
		public F.FieldInt FIELD_Sequence{get{return Sequence_;}}
		public string Sequence_Summary{get{return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString();}}
    /// <summary>
    /// Reads and writes the value of the field object directly, so the same field instance must
    /// stay in Sequence_ (see loadFieldsBack).
    /// </summary>
    public int Sequence
    {
      get { return this.Sequence_.Value; } 
      set{ Sequence_.Value = value; } 
    }
    #endregion SequenceKey template
    public const string F_N_Name = "Name";
    #region NameKey template
		public F.FieldString FIELD_Name{get{return Name_;}}
		public string Name_Summary{get{return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString();}}
    public string Name
    {
      get { return Name_.Value; } 
      // Null or whitespace is stored unchanged. Longer text is cut to match MaxLength set in
      // initRow: a 70-character name keeps only its first 64 characters. No error is raised.
      set{
        if (string.IsNullOrWhiteSpace(value))
        {
          Name_.Value = value;   
        }
        else
        {
          Name_.Value = (value.Length>64) ? value.Substring(0, 64) : value;  
        }
      } 
    }
    #endregion NameKey template
    public const string F_N_Caption = "Caption";
    #region CaptionKey template
		public F.FieldStringLocalized FIELD_Caption{get{return Caption_;}}
		public string Caption_Summary{get{return FIELD_Caption.ViewValue == null ? String.Empty : FIELD_Caption.ViewValue.ToString();}}
    /// <summary>
    /// Hides the base Caption. This is the localized title field, not the record caption that
    /// initRow sets in current_caption_.
    /// </summary>
    public new string Caption
    {
      get { return Caption_.Value; } 
      // Same rule as Name, with a limit of 80 characters that matches Caption_.MaxLength.
      set{
        if (string.IsNullOrWhiteSpace(value))
        {
          Caption_.Value = value;   
        }
        else
        {
          Caption_.Value = (value.Length>80) ? value.Substring(0, 80) : value;  
        }
      } 
    }
    #endregion CaptionKey template
    public const string F_N_AssemblyName = "AssemblyName";
    #region AssemblyNameKey template
		public F.FieldString FIELD_AssemblyName{get{return AssemblyName_;}}
		public string AssemblyName_Summary{get{return FIELD_AssemblyName.ViewValue == null ? String.Empty : FIELD_AssemblyName.ViewValue.ToString();}}
    public string AssemblyName
    {
      get { return AssemblyName_.Value; } 
      // Same rule as Name, with a limit of 250 characters that matches AssemblyName_.MaxLength.
      set{
        if (string.IsNullOrWhiteSpace(value))
        {
          AssemblyName_.Value = value;   
        }
        else
        {
          AssemblyName_.Value = (value.Length>250) ? value.Substring(0, 250) : value;  
        }
      } 
    }
    #endregion AssemblyNameKey template
    public const string F_N_ClassName = "ClassName";
    #region ClassNameKey template
		public F.FieldString FIELD_ClassName{get{return ClassName_;}}
		public string ClassName_Summary{get{return FIELD_ClassName.ViewValue == null ? String.Empty : FIELD_ClassName.ViewValue.ToString();}}
    public string ClassName
    {
      get { return ClassName_.Value; } 
      // Same rule as Name, with a limit of 255 characters that matches ClassName_.MaxLength.
      set{
        if (string.IsNullOrWhiteSpace(value))
        {
          ClassName_.Value = value;   
        }
        else
        {
          ClassName_.Value = (value.Length>255) ? value.Substring(0, 255) : value;  
        }
      } 
    }
    #endregion ClassNameKey template
    public const string F_N_ClassConfig = "ClassConfig";
    #region ClassConfigKey template
		public F.FieldMemo FIELD_ClassConfig{get{return ClassConfig_;}}
		public string ClassConfig_Summary{get{return FIELD_ClassConfig.ViewValue == null ? String.Empty : FIELD_ClassConfig.ViewValue.ToString();}}
    /// <summary>
    /// This memo field is never truncated here, unlike the string fields above.
    /// </summary>
    public string ClassConfig
    {
      get { return ClassConfig_.Value; } 
      set{ ClassConfig_.Value = value; } 
    }
    #endregion ClassConfigKey template
    public const string F_N_LIBTypeRef = "LIBTypeRef";
    #region LIBTypeRefKey template
		public F.FieldRow FIELD_LIBTypeRef{get{return LIBTypeRef_;}}
		public string LIBTypeRef_Summary{get{return FIELD_LIBTypeRef.ViewValue == null ? String.Empty : FIELD_LIBTypeRef.ViewValue.ToString();}}
    public IRow LIBTypeRef
    {
      get { return LIBTypeRef_.Value; } 
      set{ LIBTypeRef_.Value = value; } 
    }
    #endregion LIBTypeRefKey template
    /// <summary>
    /// Null when the row was built without a parent collection or as a template, because initRow
    /// creates the collection only in that case.
    /// </summary>
    public FDLIBs_PlatformsCollection FDLIBs_PlatformsCollection
    {
      get { return FDLIBs_PlatformsCollection_; } 
    }
    #endregion Поля

    F.FieldInt Sequence_ = null; 
    F.FieldString Name_ = null; 
    F.FieldStringLocalized Caption_ = null; 
    F.FieldString AssemblyName_ = null; 
    F.FieldString ClassName_ = null; 
    F.FieldMemo ClassConfig_ = null; 
    F.FieldRow LIBTypeRef_ = null; 
    

    #region CollectionDeclarations
    /// <summary>
    /// Used as the key both when the collection is registered and in PieceByKey and
    /// loadCollectionBack, so all three must stay the same.
    /// </summary>
    public const string FDLIBs_PlatformsKey = "FDLIBs_Platforms";
    public string FDLIBs_PlatformsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNGL");
    FDLIBs_PlatformsCollection FDLIBs_PlatformsCollection_ = null; 
    #endregion CollectionDeclarations

		#endregion Data
		#region Constructor	
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
 		/// <param name="IDnew">Guid для загружаемой строки документа</param>
		public FDLIBs(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			// This constructor alone marks the row as new and assigns the given ID.
			isNew = true;
			initRow(parent, parentRow);
			// The ID is written while onload is true, so the assignment counts as loading a value
			// rather than as a user edit.
			onload = true;
      // initRow must run first, because it creates the field collection that FieldByName reads.
      FieldByName("ID").FieldValue = IDnew; 
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
		public FDLIBs(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
    /// <param name="parentTreeRow">Строка соответствующая родительскому узлу в дереве для объекта, который ее сожержит, чаще всего пустая </param>
		public FDLIBs(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="document">Ссылка на документ, к которому принадлежит строка, свойства <code>document</code>, <code>parent</code>, <code>parentRow</code>, <code>parentTreeRow</code> не могу быть одновременно Null</param>
 		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом исполюзуется <code>document</code> isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
    /// <param name="parentTreeRow">Ссылка на строку, представляющую строку документа в дереве документа может быть пустой, если в дереве документа данная строка не присутствует </param>
    /// <param name="template">Если true - данная строка создается как шаблон из метаданных, в ней заполнены не все поля для обеспечения быстродействия</param>
		public FDLIBs(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="document">Ссылка на документ, к которому принадлежит строка, свойства <code>document</code>, <code>parent</code>, <code>parentRow</code> не могу быть одновременно Null</param>
 		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом исполюзуется <code>document</code> isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
    /// <param name="template">Если true - данная строка создается как шаблон из метаданных, в ней заполнены не все поля для обеспечения быстродействия</param>
		public FDLIBs(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса, загружающий существующую строку документа из БД по ее идентификатору
		/// </summary>
    /// <param name="manager">Ссылка на менеджер</param>
		/// <param name="document">Ссылка на документ, к которому принадлежит строка, свойства <code>document</code>, <code>parent</code>, <code>parentRow</code>, <code>parentTreeRow</code> не могу быть одновременно Null</param>
 		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом исполюзуется <code>document</code> isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
    /// <param name="parentTreeRow">Ссылка на строку, представляющую строку документа в дереве документа может быть пустой, если в дереве документа данная строка не присутствует </param>
    /// <param name="template">Если true - данная строка создается как шаблон из метаданных, в ней заполнены не все поля для обеспечения быстродействия</param>
    public FDLIBs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
    /// <summary>
		/// Конструктор класса, загружающий существующую строку документа из БД по ее идентификатору
		/// </summary>
    /// <param name="manager">Ссылка на менеджер</param>
		/// <param name="document">Ссылка на документ, к которому принадлежит строка, свойства <code>document</code>, <code>parent</code>, <code>parentRow</code> не могу быть одновременно Null</param>
 		/// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом исполюзуется <code>document</code> isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
    /// <param name="template">Если true - данная строка создается как шаблон из метаданных, в ней заполнены не все поля для обеспечения быстродействия</param>
    public FDLIBs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName )
		{
			BeforeConstructor_ManualCode();
			typeName_="FDLIBs";
			documentTypeName_="FDLIBs";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Общий метод, инициализирующий экземпляр при его создании.
		/// Определяет псевдонимы полей, создает поля, создает пустые коллекции пайсов.
		/// </summary>
    /// <param name="parent">Ссылка на коллекцию строк к которой принадлежит данная строка документа, может быть null при этом isEmpty будет false</param>
 		/// <param name="parentRow">Ссылка на родительскую строку для данной строки документа, может быть null, если isEmpty true</param>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Runs in every constructor. It builds the fields in a fixed order, and loadFieldsBack
			// later finds them again by the same F_N_ names.
			rowDataType_ = RowDataType.Row; 
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");
      #region rowTemplate
			if ((document_ != null) && (!isTemplate_)) rowtemplate = this.Document.GetRowTemplate("FDLIBs"); 
      #endregion rowTemplate
			// This row type keeps no ParentRowID field, so the base field is removed before the
			// type's own fields are added.
			base.fieldRemove("ParentRowID");

			// Stays true while fields are created and given defaults, and goes back to false only
			// at the end of this method.
			onload = true;
		  // Left empty, so Summary always builds its text from the key fields.
		  summary_template_ = @""; 
      #region SequenceKey
			// The single parameter is the default value of the field, here zero.
			Object [] F_Sequence_localizationparams = {
				 0
			}; 
			Sequence_ = new FieldInt(F_N_Sequence, F_Sequence_localizationparams);
			Sequence_.CodeName = "Int"; 
			// Sequence and Name do not accept a database null.
			Sequence_.AllowDBNull = false; 
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW"); 
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			
      #endregion SequenceKey
      #region NameKey
			Object [] F_Name_localizationparams = {
				 String.Empty
			}; 
			Name_ = new FieldString(F_N_Name, F_Name_localizationparams);
			Name_.MaxLength = 64; 
			Name_.CodeName = "SystemCode"; 
			Name_.AllowDBNull = false; 
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ=="); 
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			
			// Name must also match this validation pattern on top of the 64-character limit.
			Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ="); 
      #endregion NameKey
      #region CaptionKey
			Object [] F_Caption_localizationparams = {
				 String.Empty
			}; 
			Caption_ = new FieldStringLocalized(F_N_Caption, F_Caption_localizationparams);
			Caption_.MaxLength = 80; 
			Caption_.CodeName = "MultiLanguageString"; 
			// Caption, AssemblyName, ClassName and ClassConfig are optional and may be null in the
			// database.
			Caption_.AllowDBNull = true; 
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6"); 
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			
      #endregion CaptionKey
      #region AssemblyNameKey
			Object [] F_AssemblyName_localizationparams = {
				 String.Empty
			}; 
			AssemblyName_ = new FieldString(F_N_AssemblyName, F_AssemblyName_localizationparams);
			AssemblyName_.MaxLength = 250; 
			AssemblyName_.CodeName = "String"; 
			AssemblyName_.AllowDBNull = true; 
			AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA="); 
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			
      #endregion AssemblyNameKey
      #region ClassNameKey
			Object [] F_ClassName_localizationparams = {
				 String.Empty
			}; 
			ClassName_ = new FieldString(F_N_ClassName, F_ClassName_localizationparams);
			ClassName_.MaxLength = 255; 
			ClassName_.CodeName = "String"; 
			ClassName_.AllowDBNull = true; 
			ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA=="); 
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
			
      #endregion ClassNameKey
      #region ClassConfigKey
			Object [] F_ClassConfig_localizationparams = {
				 String.Empty
			}; 
			ClassConfig_ = new FieldMemo(F_N_ClassConfig, F_ClassConfig_localizationparams);
			ClassConfig_.CodeName = "Memo"; 
			ClassConfig_.AllowDBNull = true; 
			ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA=="); 
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			
      #endregion ClassConfigKey
      #region LIBTypeRefKey
			// The order of these parameters matters to FieldRow: empty default ID, manager,
			// referenced row type, referenced document type, then the owning row. The two type
			// names must match the custom attributes of the LIBTypeRef journal column.
			Object [] F_LIBTypeRef_localizationparams = {
				 System.Guid.Empty
				,this.Manager
				,"STDAppSrvLIBType"
				,"STDAppSrvRef"
				,this
			}; 
			LIBTypeRef_ = new FieldRow(F_N_LIBTypeRef, F_LIBTypeRef_localizationparams);
			LIBTypeRef_.CodeName = "RowReference"; 
			// The type reference is required and cannot be null.
			LIBTypeRef_.AllowDBNull = false; 
			LIBTypeRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/"); 
			LIBTypeRef_.ParentRow = this;
			fieldAdd(F_N_LIBTypeRef, LIBTypeRef_);
			
      #endregion LIBTypeRefKey
      #region CollectionsCreation
      // Templates and rows without a parent collection get no Platforms sub-list, which leaves the
      // property null.
      if(parent != null && !isTemplate_) {
				FDLIBs_PlatformsCollection_ = new FDLIBs_PlatformsCollection(FDLIBs_PlatformsKey, 
						(Document)parent.Document, this);
				PieceCollectionAdd(FDLIBs_PlatformsKey, FDLIBs_PlatformsCollection_);
			}
			#endregion CollectionsCreation
			// The field may not exist on this row. When it does and there is no tree parent, it
			// holds Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
			}
			// Lets a subscribing document track this row. It happens before onload is cleared.
			if (Document is IObjectSubscriber) { ((IObjectSubscriber)Document).SubScribe_Row(this); }
			onload = false;
		}  


		#region Save
		/// <summary>
		/// Перегрузка стандартного метода записи строки в БД и всех коллекций, включая все вложенные строки.
		/// Используется только в оригинале документа. В экземплярах документов, загруженных как пайсы, 
    /// не может быть вызван и вызывает runtime exception 
		/// </summary>
		/// <param name="recursive">Если false - вызывает функцию записи без записи вложенных коллекций</param>
		/// <returns>
		/// true - удачное завершение операции
		/// false - неудачное завершение операции
		/// </returns>
		public override bool Save(bool recursive)
		{
			// A template row is never written. It returns true, and AfterSave_ManualCode still
			// runs.
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) { result = base.Save(recursive); }
			AfterSave_ManualCode(recursive);
			
			return result;
		}


     /// <summary>
		/// Перегрузка стандартного метода записи строки в БД.
		/// Используется только в оригинале документа. В экземплярах документов, загруженных как пайсы, 
    /// не может быть вызван и вызывает runtime exception. 
		/// </summary>
		/// <returns>
		/// true - удачное завершение операции
		/// false - неудачное завершение операции
		/// </returns>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) { result = base.Save(); }
			// This overload writes no nested collections, so the hook is told false.
			AfterSave_ManualCode(false);
			return result;
		}

		
		#endregion Save




		#region GetCollection
		/// <summary>
		/// Получить коллекцию строк одного уровня подчиненности по зарезервированному псевдониму
    /// Этот метод имеет смысл если заранее неизвестны все PieceCollectionы, то есть документ имеет
    /// динамическую структуру. В противном случае, лучше пользоваться динамическими свойствами.
    /// Для корректной работы в клиентском интерфейсе, следует использовать те же ключи, которые
    /// возвращает метод документа <code>GetCollectionsKeys</code> 
		/// </summary>
		/// <param name="Key">Псевдоним коллекции строк</param>
		public override IRowCollection PieceByKey(string Key)
		{
			// Templates have no collections, so every key returns null for them.
			if(isTemplate_) return null; //Return null for templates
			if(String.IsNullOrWhiteSpace(Key)) return null;

			// Platforms is the only known key. Any other key returns null rather than throwing.
			switch (Key) {
				case FDLIBs_PlatformsKey: return FDLIBs_PlatformsCollection_;
			}
			//do not find collection by alias in list.
			return null;
		}
		#endregion GetCollection



		/// <summary>
		/// Возвращает описание строки документа в реляционном представлении. 
		/// Описание включает в себя значения только тех полей, которые включены в ключи документа. 
		/// Выдает полную информацию по строке (с именнами ссылок, вычисляемыми значениями и т.п.)
		/// Это свойство обращается к функции, определенной в ручном коде, 
		/// переопределение свойства в классе объекта не будет учитываться.
		/// </summary>
		string IRow.Summary
		{ 
			get
			{
        return Summary; 
			}
		}

		/// <summary>
		/// Возвращает описание строки документа в реляционном представлении. 
		/// Описание включает в себя значения только тех полей, которые включены в ключи документа. 
		/// <br>Если строковый шаблон summary_template_ заполнен, то используется calculatedSummary, 
		/// для вычисления значения реляционного представления.
		/// <br>Иначе сборка производится по полям, включенным в ключи.
		/// </summary>
		public override string Summary
		{ 
			get
			{
			  // Template rows show the type name instead of field values.
			  if (isTemplate_) return base.TypeName;
        string result=string.Empty;
        // A template result counts only when it is not blank; otherwise the code falls back to the
        // key fields.
        if(!string.IsNullOrWhiteSpace(this.summary_template_)) {
          result = CalculatedSummary(this.summary_template_);
          if(!string.IsNullOrWhiteSpace(result)) { return result; }
        }
    
				// Joins the non-empty key fields, each followed by a space, in the order Sequence,
				// Name, LIBTypeRef. For example, 3 and "Core" with an empty reference give "3 Core
				// ".
				result = @"" 
				 + (FIELD_Sequence.IsEmpty ? String.Empty : (Sequence_Summary + " "))
				 + (FIELD_Name.IsEmpty ? String.Empty : (Name_Summary + " "))
				 + (FIELD_LIBTypeRef.IsEmpty ? String.Empty : (LIBTypeRef_Summary + " "))
					+ String.Empty;
				// The fallback applies only when every key field is empty and the row defines key
				// fields.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// Uses the raw Name value, or the Sequence text when Name has no value.
						IField string_field = FieldByName(F_N_Name);
						if ((string_field != null) && (string_field.FieldValue != null))
						{
							result = string_field.FieldValue.ToString();
						}
						else
						{
							// Sequence text of 512 characters or more is cut to 511.
							if (Sequence_Summary!=null) { if (Sequence_Summary.Length<512) result = Sequence_Summary; else result=Sequence_Summary.Substring(0,511); }
						}
					}
				}
				// The hook gets the last word and can replace the computed text.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

 		/// <summary>
		/// Создает копию строки, таким образом, чтобы строка была привязана к тому же 
    /// документу и можно было скопировать строку в ту же коллекцию.
		/// Копия содержит все не транзитные поля и пайсы.
		/// </summary>
		public override IRow Copy()
		{
			// The copy is built with the same manager, document, parent, parent row and tree row,
			// so it can be added to the same collection.
			IRow result = new FDLIBs(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((FDLIBs)result).isCopy_ = true;
			CopyTo(result);
			
			return result;
		}

		/// <summary>
		/// Копирует в поля и коллекции строки в строку назначения
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Подгоняет статические объекты полей под динамически пересчитанную fieldcollection
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
			LIBTypeRef_ = (FieldRow)fieldcollection[F_N_LIBTypeRef];
			base.loadFieldsBack();
		}


		/// <summary>
		/// Подгоняет статические объекты коллекций под динамически пересчитанную коллекцию
		/// </summary>
		protected override void loadCollectionBack()
		{

				FDLIBs_PlatformsCollection_ = (FDLIBs_PlatformsCollection)PieceCollection_[FDLIBs_PlatformsKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get 
			{ 
				// Always true, because Caption is a localized string field.
				return true; // If Row have MultilanguageString fields
			}
		}
		public override bool IsLoggable
		{
			get 
			{ 
				// Rows of this type never report themselves as loggable.
				return false;
			}
		}
 		/// <summary>
 		/// The copy gets the same collection object, not a new one, so changes to its Platforms are
 		/// shared.
 		/// </summary>
 		protected override void setCollectionInCopy(Row row_in)
		{
			((FDLIBs)row_in).FDLIBs_PlatformsCollection_ = FDLIBs_PlatformsCollection_;
			base.setCollectionInCopy(row_in);
		}


		#endregion Constructor




		#region ManualCode
		/// <summary>
		/// Главный исходный код класса объекта Место установки библиотеки, в этот код можно 
    /// вставлять функции для переопределения стандартного поведения объекта
		/// </summary>
		#region BeforeConstructor_ManualCode()
		/// <summary>
		/// Вставляет свой код перед исполнением конструктора класса (полностью заменяет 
    /// функцию, любые вставки удаляются при следующей упаковке метаданных)
		/// </summary>
		protected void BeforeConstructor_ManualCode() // BeforeConstructor_ManualCode
		{

			
		}
		#endregion BeforeConstructor_ManualCode()



		#region AfterConstructor_ManualCode()
		/// <summary>
		/// Вставляет свой код после исполнения конструктора класса (полностью заменяет 
    /// функцию, любые вставки удаляются при следующей упаковке метаданных)
		/// </summary>
		protected void AfterConstructor_ManualCode() // AfterConstructor_ManualCode
		{


		}
		#endregion AfterConstructor_ManualCode()




		#region GetSummary_ManualCode()
		/// <summary>
		/// Вставляет свой код перед исполнением свойства Summary (полностью заменяет 
    /// тело свойства Summary, любые вставки удаляются при следующей упаковке метаданных)
		/// </summary>
		protected string GetSummary_ManualCode(string result) // GetSummary_ManualCode
		{ 
			return result;
		}
		#endregion GetSummary_ManualCode()



		#region BeforeSave_ManualCode()
		/// <summary>
		/// Вставляет свой код перед записью объекта (полностью заменяет 
    /// функцию, любые вставки удаляются при следующей упаковке метаданных)
		/// </summary>
		protected void BeforeSave_ManualCode() 
		{
		} // BeforeSave_ManualCode
		#endregion BeforeSave_ManualCode()



		#region AfterSave_ManualCode()
		/// <summary>
		/// Вставляет свой код после записи объекта (полностью заменяет 
    /// функцию, любые вставки удаляются при следующей упаковке метаданных)
		/// </summary>
		protected void AfterSave_ManualCode(bool result) 
		{
		} // AfterSave_ManualCode
		#endregion AfterSave_ManualCode()

		#endregion ManualCode

	}
	#endregion Класс Row
}
