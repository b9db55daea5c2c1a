/*
 * Defines the "Country" row of the STDCountry document, with three fields: a localized Name, a
 * Flag image and an integer CountryCode. Every constructor follows the same sequence: the
 * BeforeConstructor hook, setting the type names, initRow, then the AfterConstructor hook. initRow
 * creates the field objects, registers them in the row's field collection and, when the owning
 * document implements IObjectSubscriber, subscribes the finished row to it. The typed properties
 * read and write through the private field references, which loadFieldsBack rebinds from the field
 * collection. Country_Constants supplies the property-name constants, the localized caption and
 * the default journal columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects;

#line hidden

namespace BELLERIA.BLL.Objects.STDCountry
{
#line default

/// <summary>
/// Объект "Country" (Страна)
/// </summary>
public class Country : Row, IRow, IRowEvents
{
          /// <summary>
          /// Основные конструкторы для создания объектов класса, присоединённых к документу.
          /// </summary>
          protected IRow rowtemplate;
           /// <summary>
           /// CountryCollection.NewRow uses this constructor. The ID is written only after initRow
           /// has run, and onload is raised just for that write.
           /// </summary>
           public Country(IRowCollection parent, IRow parentRow,Guid IDnew) : base(parent, parentRow)
		  {
                      // The hooks run around the type-name assignment and initRow; both hooks are
                      // currently empty.
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      isNew = true;
                      initRow(parent, parentRow);
                      onload = true;
                      FieldByName("ID").FieldValue = IDnew;
                      onload = false;
                      AfterConstructor_ManualCode();

          }

          /// <summary>
          /// This constructor does not set isNew. Document.CreateRowContainer uses it to build a
          /// row whose only purpose is to produce a container.
          /// </summary>
          public Country(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
          {
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      initRow(parent, parentRow);
                      AfterConstructor_ManualCode();

          }
          /// <summary>
          /// CountryCollection.getTemplateRow uses this overload, which also passes the tree parent
          /// to the base class.
          /// </summary>
          public Country(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
          {
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      initRow(parent, parentRow);
                      AfterConstructor_ManualCode();

          }
          /// <summary>
          /// The template flag goes to the base class; initRow then skips caching the row template
          /// when it is set.
          /// </summary>
          public Country(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
          {
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      initRow(parent, parentRow);
                      AfterConstructor_ManualCode();

          }
          public Country(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
          {
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      initRow(parent, parentRow);
                      AfterConstructor_ManualCode();
          }

          /// <summary>
          /// Document.initDocument uses this overload with template=true, and Copy uses it with
          /// template=false. The typeName argument reaches the base class, but typeName_ is then
          /// reset to "Country".
          /// </summary>
          public Country(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
          {
                      BeforeConstructor_ManualCode();
                      typeName_ = "Country";
                      documentTypeName_ = "STDCountry";
                      initRow(parent, parentRow);
                      AfterConstructor_ManualCode();
          }

          public Country(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
          {
                       BeforeConstructor_ManualCode();
                       typeName_ = "Country";
                       documentTypeName_ = "STDCountry";
                       initRow(parent, parentRow);
                       AfterConstructor_ManualCode();
          }


#line hidden
#region Проперти
#line default

/// <summary>
/// The field key used when the field is constructed and by loadFieldsBack; it must equal the key
/// that initRow passes to fieldAdd.
/// </summary>
public const string F_N_Name = "Name";
#line hidden
/// <summary>
/// базовый класс поля [Name] Название
/// </summary>
public FieldStringLocalized FIELD_Name
{
      /// <summary>
      /// FieldStringLocalized
      /// </summary>
      /// <value>Поле FieldStringLocalized</value>
       get
    {
        return Name_;
    }
}
#line default

/// <summary>
/// Заглушка
/// </summary>
public string Name_Summary
{
       get
    {
        // A null ViewValue becomes an empty string, so this getter does not return null.
        return (Name_.ViewValue ?? string.Empty).ToString();
    }
}
/// <summary>
/// Значение для свойства [Name]
/// </summary>
public string Name
{
       get
    {
        // Reads the stored value through the FieldString type that the localized field is cast to.
        return ((FieldString)Name_).Value;
    }
       set 	
    {
        // A null or whitespace value is stored as given, without truncation.
        if (string.IsNullOrWhiteSpace(value))
                 {
                     Name_.Value = value;
                       return;
                 }
        // Longer values are cut to the 128 characters set as MaxLength in initRow; a 200-character
        // name keeps its first 128.
        Name_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
    }
}
#line hidden

public const string F_N_Flag = "Flag";
#line hidden
/// <summary>
/// базовый класс поля [Flag] Флаг
/// </summary>
public FieldImage FIELD_Flag
{
      /// <summary>
      /// FieldImage
      /// </summary>
      /// <value>Поле FieldImage</value>
       get
    {
        return Flag_;
    }
}
#line default

/// <summary>
/// Заглушка
/// </summary>
public string Flag_Summary
{
       get
    {
        return (Flag_.ViewValue ?? string.Empty).ToString();
    }
}
/// <summary>
/// Значение для свойства [Flag]
/// </summary>
public byte[] Flag
{
       get
    {
        // Casts the stored object to a byte array, so an empty flag comes back as null.
        return (byte[])Flag_.Value;
    }
       set 	
    {
        Flag_.Value = value;
    }
}
#line hidden

public const string F_N_CountryCode = "CountryCode";
#line hidden
/// <summary>
/// базовый класс поля [CountryCode] Код
/// </summary>
public FieldInt FIELD_CountryCode
{
      /// <summary>
      /// FieldInt
      /// </summary>
      /// <value>Поле FieldInt</value>
       get
    {
        return CountryCode_;
    }
}
#line default

/// <summary>
/// Заглушка
/// </summary>
public string CountryCode_Summary
{
       get
    {
        return (CountryCode_.ViewValue ?? string.Empty).ToString();
    }
}
/// <summary>
/// Значение для свойства [CountryCode]
/// </summary>
public int CountryCode
{
       get
    {
        // Reads from the FieldInt, whose initial value is 0 in initRow.
        return CountryCode_.Value;
    }
       set 	
    {
        CountryCode_.Value = value;
    }
}
#endregion

#region Поля

/// <summary>
/// These references stay null until initRow creates the fields, and loadFieldsBack replaces them
/// later.
/// </summary>
private FieldStringLocalized Name_ = null;
private FieldImage Flag_ = null;
private FieldInt CountryCode_ = null;

#endregion



	/// <summary>
	/// Инициализация строки
	/// </summary>
	/// <param name="parent">Ссылка на массив строк</param>
	/// <param name="parentRow">Ссылка на родительскую строку</param>

	private void initRow(IRowCollection parent, IRow parentRow)
	{                                                         
            // Marks the row as a collection row and gives it the encoded caption that Document and
            // CountryCollection also use.
            rowDataType_ = RowDataType.Collection;
    	// Упрощённый вывод в строку отладки
            current_caption_ = SystemUtils.StringFromBase64String("0KHRgtGA0LDQvdCw");
            
   
   	// Кеширование информации о шаблоне строки
            if (document_ != null && isTemplate_ == false)
	   rowtemplate = Document.GetRowTemplate("Country");
   
   
	//Удаляю привязку к родительской строке (потому как ParentRow поддерживается автоматически.
   	fieldRemove("ParentRowID");
   
   
   	{ // Начало поля формы для свойства Name
		// onload is raised before each field is built and is cleared only once, at the end of
		// initRow.
		onload = true;
   		// Формирование краткой записи
            summary_template_ = @"";
   		// Инициализация поля
		Name_ = new FieldStringLocalized(F_N_Name, new object[] { string.Empty });
   		// The same limit is enforced by the Name setter through truncation.
   		Name_.MaxLength = 128;
   		Name_.CodeName = "MultiLanguageString";
               
   		// Name is the only one of the three fields that does not allow DB null.
   		Name_.AllowDBNull = false;
   		// Подпись к полю
   		Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
   		// The owning row is assigned before the field is added to the collection.
   		Name_.ParentRow = this;
   		// Добавление поля в коллекцию полей
   		fieldAdd("Name", Name_);
         }
   	// Конец поля формы для свойства "FIELD_Name"
   
   
   
   	{ // Начало поля формы для свойства Flag
		onload = true;
   		// Инициализация поля
		Flag_ = new FieldImage(F_N_Flag, new object[] { null, TypeName, this });
                    
   		// Flag is constructed with the row's TypeName and the row itself as arguments.
   		Flag_.CodeName = "Image";
               
   		Flag_.AllowDBNull = true;
   		// Подпись к полю
   		Flag_.Caption = SystemUtils.StringFromBase64String("0KTQu9Cw0LM=");
   		Flag_.ParentRow = this;
   		// Добавление поля в коллекцию полей
   		fieldAdd("Flag", Flag_);
         }
   	// Конец поля формы для свойства "FIELD_Flag"
   
   
   
   	{ // Начало поля формы для свойства CountryCode
		// CountryCode starts at 0 and allows DB null.
		onload = true;
   		// Инициализация поля
		CountryCode_ = new FieldInt(F_N_CountryCode, new object[] { 0 });
                    
   		CountryCode_.CodeName = "Int";
               
   		CountryCode_.AllowDBNull = true;
   		// Подпись к полю
   		CountryCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
   		CountryCode_.ParentRow = this;
   		// Добавление поля в коллекцию полей
   		fieldAdd("CountryCode", CountryCode_);
         }
   	// Конец поля формы для свойства "FIELD_CountryCode"
   
   
   
   	//Установка значений по умолчанию
   	if (FieldByName("ParentTreeRowID") != null)
   	{
           // Runs only when the base class provides a ParentTreeRowID field; a row without a tree
           // parent gets Guid.Empty.
           FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
   	}                                                 
       
   	// Subscribing after all three fields are added lets Document.SubScribe_Row hook each field
   	// through its loop over row.Fields.
   	if (Document is IObjectSubscriber)
	{
		((IObjectSubscriber)Document).SubScribe_Row(this);
	}
        
             // Clears the load flag that was raised for the field set-up.
             onload = false;
   }
   
   
   
#region Сохранение

	/// <summary>
	/// Both hooks run even for template rows; for those, base.Save is skipped and the method
	/// returns true.
	/// </summary>
	public override bool Save(bool recursive)
	{
           var result = true;
           
           BeforeSave_ManualCode();
    
	   if (!isTemplate_)
           {
               result = base.Save(recursive);
	   }
           
        AfterSave_ManualCode(recursive);
    
        return result;
	}

	/// <summary>
	/// Unlike the recursive overload, this one passes false to the AfterSave hook, which receives
	/// the recursive flag rather than the save result.
	/// </summary>
	public override bool Save()
	{
           var result = true;
           
           BeforeSave_ManualCode();
    
	   if (!isTemplate_)
           {
               result = base.Save();
	   }
           
        AfterSave_ManualCode(false);
    
        return result;
	}

#endregion

#region Частные объекты документа

	
	/// <summary>
	/// Извлекает коллекцию строк для частного объекта с заданным имененим Key
	/// </summary>
	/// <param name="Key">Ключ(Название объекта)</param>
	/// <returns></returns>
	public override IRowCollection PieceByKey(String Key)
	{
	   // Every path returns null, because Country exposes no child pieces; this matches
	   // AllowChildRows being false in CountryCollection.
	   if (isTemplate_){return null;}
           if (String.IsNullOrWhiteSpace(Key)){return null;}
                   
	   return null;
	}

	#endregion

#region Запись о строке
/// <summary>
/// The interface member delegates to the override below.
/// </summary>
string IRow.Summary {get{return Summary;}}
       /// <summary>
       /// Быстрое описание в справочниках
       /// </summary>
       public override string Summary 
	{
            get
            {
                // A template row summarizes as its type name and never reads field values.
                if (isTemplate_) return TypeName;

   		string result = string.Empty;
   		
    	// initRow sets summary_template_ to empty, so this branch runs only if something else
    	// assigns a template; an empty calculated result falls through to Name.
    	if (!String.IsNullOrWhiteSpace(summary_template_))
    	{
    		result = CalculatedSummary(summary_template_);
    		
    		if (!string.IsNullOrWhiteSpace(result))
    		{
    			return result;
    		}    	
    	} 

		//результат	
		result = 	string.Empty +
					(FIELD_Name.IsEmpty ? string.Empty : Name_Summary + ' ') +
					string.Empty;


		// Проверка виртуальных полей
		if (string.IsNullOrWhiteSpace(result))
		{
			// This is reached when Name is empty or whitespace; a Name such as "Spain" already
			// produced "Spain " with a trailing space above. The fallback first uses the Name
			// field's raw FieldValue, then Name_Summary cut to 511 characters when it is 512 or
			// longer.
			if (FieldKeys.Count > 0)
			{
				var field = FieldByName(F_N_Name);
				
				if (field != null && field.FieldValue != null)
				{
					result = field.FieldValue.ToString();
				}
				else
				{
					if(Name_Summary != null)
						if(Name_Summary.Length < 512)
							result = Name_Summary;
						else
							result = Name_Summary.Substring(0, 511);
				}
			}
		}

		// The hook may rewrite the text; it currently returns its input unchanged.
		result = GetSummary_ManualCode(result);
		return result;
            }
        }


#endregion

#region Копирование

        /// <summary>
        /// The clone shares this row's manager, document, collection and parents. It is flagged as
        /// a copy before CopyTo transfers the data.
        /// </summary>
        public override IRow Copy()
        {
            //Создаю копию
            IRow clone = new Country(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);

            ((Country)clone).isCopy_ = true;

            //Запись данных
            CopyTo(clone);
            return clone;
        }

       /// <summary>
       /// No Country-specific data is copied beyond what the base class handles.
       /// </summary>
       public override void CopyTo(IRow row)
       {
            base.CopyTo(row);
       }

#endregion


#region loadFieldsBack

            /// <summary>
            /// Rebinds the typed fields to the objects now stored in fieldcollection, so the
            /// properties do not read replaced field objects. A field of a different type throws an
            /// InvalidCastException on the cast.
            /// </summary>
            protected override void loadFieldsBack()
            {
                Name_ = ((FieldStringLocalized)fieldcollection[F_N_Name]);
				Flag_ = ((FieldImage)fieldcollection[F_N_Flag]);
				CountryCode_ = ((FieldInt)fieldcollection[F_N_CountryCode]);
                base.loadFieldsBack();
            }


#endregion

#region loadCollectionBack
		//Массивы строк из объектов и коллекций
            protected override void loadCollectionBack()
            {
                // Country has no child collections of its own to restore.
                base.loadCollectionBack();
            }




#endregion

        //Разделение по реальностям
        public override bool IsHaveMultilanguageData { get { return true; } }

        // Флаг логигирования 
        public override bool IsLoggable { get { return false; } }



#region setCollectionInCopy

              /// <summary>
              /// Adds nothing to the base collection copy.
              /// </summary>
              protected override void setCollectionInCopy(Row row_in)
              {
                  base.setCollectionInCopy(row_in);
              }

#endregion



#region cctor_Parent

	#region ManualCode

	protected void BeforeConstructor_ManualCode()
    {
		//Тут код выполняется до конструктора.
	}

   protected void AfterConstructor_ManualCode()
    {
		//Тут код выполняется после конструктора
    }
    
     /// <summary>
     /// Returns the summary unchanged, so Summary's result is whatever it computed.
     /// </summary>
     protected string GetSummary_ManualCode(string result)
    {   
    		return result;
    }
    
     protected void BeforeSave_ManualCode()
    {   
    }
    
     /// <summary>
     /// The parameter carries the recursive flag passed by Save.
     /// </summary>
     protected void AfterSave_ManualCode(bool result)
    {   
    }
    #endregion
#endregion

}
#line default
#line hidden

#region Метаинформация 
    

    /// <summary>
    /// Методы для работы с объектом "Страна" 
    /// Тип объекта: Справочник
    /// Описание: Country
    /// </summary>
    public static class Country_Constants
    {
        


                
        /// <summary>
        /// Имя объекта
        /// </summary>
        public const string Country_TypeName = "Country";

        #region Наименования свойств

			
		/// <summary>
		/// Name - Название
		/// </summary>
		public const string Name = "Name";
        /// <summary>
        /// Name - Название
        /// </summary>
		public const string Name_Filter = "Name";
			
		/// <summary>
		/// Flag - Флаг
		/// </summary>
		public const string Flag = "Flag";
        /// <summary>
        /// Flag - Флаг
        /// </summary>
		public const string Flag_Filter = "Flag";
			
		/// <summary>
		/// CountryCode - Код
		/// </summary>
		public const string CountryCode = "CountryCode";
        /// <summary>
        /// CountryCode - Код
        /// </summary>
		public const string CountryCode_Filter = "CountryCode";

        #endregion	// Наименования свойств


                
        #region Наименования документа
        /// <summary>
        /// Looks up "Caption" in the document's resources for the given culture; ResourceManager
        /// returns null when the key is missing.
        /// </summary>
        public static string Country_Caption(CultureInfo Culture)
        {
        	System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDCountry.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
		#endregion

		#region Представления
		
		/// <summary>
		/// Starts from the system default columns and appends Name, Flag and CountryCode in that
		/// order. Each header comes from the Country_DefView resources, and each column sorts as a
		/// string.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false); 
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDCountry.Resources.Country_DefView.ResourceManager;
			
			// culture?.Name passes null when no culture is supplied.
			column = new FDJournalParameterColumn(
                             "Name",
                             rm.GetString("Name", culture), 
                             ColumnSortType.AsString, 
                             culture?.Name,
					         false, 
                             true,
                             System.Data.DbType.String,
                            typeof(FieldStringLocalized));
			columns.Add(column);
				
			column = new FDJournalParameterColumn(
                             "Flag",
                             rm.GetString("Flag", culture), 
                             ColumnSortType.AsString, 
                             culture?.Name,
					         false, 
                             true,
                             System.Data.DbType.Byte,
                            typeof(FieldImage));
			columns.Add(column);
				
			column = new FDJournalParameterColumn(
                             "CountryCode",
                             rm.GetString("CountryCode", culture), 
                             ColumnSortType.AsString, 
                             culture?.Name,
					         false, 
                             true,
                             System.Data.DbType.Int64,
                            typeof(FieldInt));
			columns.Add(column);
				

			// The result is the system columns followed by the three Country columns.
			return columns;
		}
		#endregion

	}
#endregion Метаинформация
}
