/*
 * Defines a row type with three fields: an integer order, a reference to a PARTMENU row and a
 * Boolean enumeration. It also defines a static class with the field names and default journal
 * columns. Every constructor sets the type names and calls initRow. initRow builds the fields,
 * registers them with fieldAdd, hooks a filter onto the menu reference and subscribes the row to
 * its document. The typed properties read and write through private field objects, and
 * loadFieldsBack rebinds those objects by name, so the F_N_ constants must match the keys used in
 * initRow. The menu filter expects ParentRow to be a STRUCTRESTRICTION, and template rows skip
 * saving and the normal summary.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BELLERIA.BLL.Document;
using System.Data;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    #region Row
    /// <summary>
    /// Represent document PARTMENURESTRICT
    /// </summary>
    public class PARTMENURESTRICT : Row, IRow, IRowEvents
    {
        
        /// <summary>
        /// Row template for fast row creation.
        /// </summary>
        protected IRow rowtemplate;
		
#region IRow Members



/// <summary>
/// Key under which initRow registers the field and loadFieldsBack finds it again.
/// PARTMENURESTRICT_Constants.Sequence repeats the same text separately, so both must change
/// together.
/// </summary>
public const string F_N_Sequence = "Sequence";

/// <summary>
/// Returns the field object itself, with its caption and view value, not the stored integer.
/// </summary>
public FieldInt FIELD_Sequence
        {
            get
            {

                return Sequence_;
            }
        }

        /// <summary>
        /// Порядок
        /// </summary>
        public string Sequence_Summary
        {
            get
            {
                // A null ViewValue gives an empty string, so Summary never gets null from here.
                // For example, a view value of 3 gives "3".
                return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Порядок
        /// </summary>
        public int Sequence
        {
            get
            {
                
                // Reads through Sequence_, which stays null until initRow or loadFieldsBack
                // assigns it.
                return Sequence_.Value;
            }
            set
            {
                Sequence_.Value = value;
            }
        }
        public const string F_N_ThePartMenu = "ThePartMenu";

public FieldRow FIELD_ThePartMenu
        {
            get
            {

                return ThePartMenu_;
            }
        }

        /// <summary>
        /// Меню
        /// </summary>
        public string ThePartMenu_Summary
        {
            get
            {
                // Empty when the referenced row has no view value. Summary uses this text as the
                // first part of the row caption.
                return FIELD_ThePartMenu.ViewValue == null ? string.Empty : FIELD_ThePartMenu.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Меню
        /// </summary>
        public IRow ThePartMenu
        {
            get
            {
                
                // Returns the referenced PARTMENU row held by the FieldRow, not its ID.
                return ThePartMenu_.Value;
            }
            set
            {
                ThePartMenu_.Value = value;
            }
        }
        public const string F_N_AllowIt = "AllowIt";

public FieldEnum FIELD_AllowIt
        {
            get
            {

                return AllowIt_;
            }
        }

        /// <summary>
        /// Разрешить
        /// </summary>
        public string AllowIt_Summary
        {
            get
            {
                return FIELD_AllowIt.ViewValue == null ? string.Empty : FIELD_AllowIt.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Разрешить
        /// </summary>
        public enumBoolean AllowIt
        {
            get
            {
                
                // The field stores an int, so the getter casts it to enumBoolean and the setter
                // casts back. C# enum casts do not check range, so any stored int passes through
                // unchanged.
                return (enumBoolean)AllowIt_.Value;
            }
            set
            {
                AllowIt_.Value = (int)value;
            }
        }
#endregion
#region Поля

/// <summary>
/// These start as null. Only initRow and loadFieldsBack assign them, and every typed property above
/// depends on that.
/// </summary>
private FieldInt Sequence_=null;

private FieldRow ThePartMenu_=null;

private FieldEnum AllowIt_=null;

#endregion
#region Методы
		#region Конструктор
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public PARTMENURESTRICT(IRowCollection parent,
            IRow parentRow,
            // Уникальный идентификатор
            Guid IDnew
            ) : base(parent, parentRow)
        {
            // The hook runs before typeName_ and the fields exist, so code placed there cannot use
            // the fields.
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            // Only this constructor marks the row as new and writes an ID; the others leave both
            // to the base class.
            isNew = true;
            
            initRow(parent, parentRow);

            // Задать значения по-умолчанию
            onload = true;
            // Конструктор по-умолчанию
            base.FieldByName("ID").FieldValue=(object)IDnew; // уникальный идентификатор
            // The ID is written while onload is true, the same flag initRow keeps set while it
            // builds the fields.
            onload = false;

            AfterConstructor_ManualCode();

        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public PARTMENURESTRICT(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            // There is no ID argument, so no ID is written here.
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PARTMENURESTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Constructor for template row
        /// Конструктор для создания примера строки
        /// </summary>
        public PARTMENURESTRICT(IDocument document,
            IRowCollection parent,
            IRow parentRow,
            IRow parentTreeRow, bool template
            )
            : base(document, parent, parentRow, 
                    parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            // Template rows still get all fields, but initRow skips the row-template lookup and
            // the row is passed to Document subscription as usual.
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Constructor for template row
        /// Конструктор для создания примера строки
        /// </summary>
        public PARTMENURESTRICT(IDocument document,
            IRowCollection parent,
            IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public PARTMENURESTRICT(IDocumentManager manager,IDocument document,
            IRowCollection parent,
            IRow parentRow,
            IRow parentTreeRow, bool template, string typeName
            )
            : base(manager, document, parent, parentRow, 
                    parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            // typeName_ is assigned after the base constructor has received the typeName argument.
            // Copy uses this constructor and passes its own TypeName.
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Constructor for template row
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="document"></param>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        /// <param name="typeName"></param>
        public PARTMENURESTRICT(IDocumentManager manager, IDocument document,
            IRowCollection parent,
            IRow parentRow, 
            bool template, string typeName)
            : base(manager,document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTMENURESTRICT";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Инициализировать строку
        /// </summary>
        private void initRow(IRowCollection parent,
            IRow parentRow)
        {
            // Marks the row as belonging to a row collection.
            rowDataType_ = RowDataType.Collection;
            // The caption is stored Base64-encoded and decoded at run time.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA=");

            // The row template is fetched only for non-template rows attached to a document, so a
            // template row never asks for a template.
            if (document_ != null && !isTemplate_)

                rowtemplate = Document.GetRowTemplate("PARTMENURESTRICT");
            // onload stays true while every field is built and is cleared only at the end of this
            // method.
            onload = true;
            // An empty template makes Summary skip CalculatedSummary and go straight to the
            // field-based text.
            summary_template_ = "";
            



// Создать поля

// Порядок
object[] SequenceParams = new object[] {0};

Sequence_ = new FieldInt(F_N_Sequence, SequenceParams);

            // Этот код должен генерироваться после вызова конструктора
            Sequence_.CodeName = "Int";
            

// The order may not be null in storage.
Sequence_.AllowDBNull=false;
Sequence_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
// ParentRow is set before fieldAdd, so the field knows its owner when it is registered.
Sequence_.ParentRow = this;

// fieldAdd stores the field under F_N_Sequence, and loadFieldsBack reads it back by the same key.
fieldAdd(F_N_Sequence, Sequence_);


// Меню
object[] ThePartMenu_Params = new object[] {
new Guid(),
((IRow)this).Manager,"PARTMENU","OBJECTTYPE", this
};


// The parameters give an empty Guid as the start value, the manager, and the target row type
// PARTMENU in document type OBJECTTYPE. They also pass this row as owner.
ThePartMenu_ = new FieldRow(F_N_ThePartMenu, ThePartMenu_Params);

            // A default filter limits the referenced rows to those whose DocumentID equals this
            // row's DocumentID. That value is read once, here, while the row is being built.
            ThePartMenu_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
            
            // Этот код должен генерироваться после вызова конструктора
            ThePartMenu_.CodeName = "RowReference";
            

ThePartMenu_.AllowDBNull=false;
ThePartMenu_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA=");
ThePartMenu_.ParentRow = this;

fieldAdd(F_N_ThePartMenu, ThePartMenu_);

// The handler is attached after registration and adds a further filter whenever the field asks for
// one.
ThePartMenu_.OnFieldFilter += new FieldFilterEvent(ThePartMenu_OnFieldFilter);

// Разрешить
object[] AllowIt_Params = new object[] {-1};

AllowIt_ = new FieldEnum(F_N_AllowIt, AllowIt_Params);
// The Boolean lookup table is loaded only when a Manager exists; without one the enum field has no
// DataTable.
if(Manager != null)
AllowIt_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);

            // Этот код должен генерироваться после вызова конструктора
            AllowIt_.CodeName = "Boolean";
            

AllowIt_.AllowDBNull=false;
AllowIt_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");

AllowIt_.ParentRow = this;

fieldAdd(F_N_AllowIt, AllowIt_);

if (parent!=null && !isTemplate_)
            {
                      
            }
            
            // Добавить особые поля
            // При использовании наследования, значения этих полей устанавливаются автоматически
            if (FieldByName("ParentTreeRowID") != null)
            {
                // Set only when the base row has a ParentTreeRowID field. It gets Guid.Empty when
                // there is no tree parent.
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : 
                    ParentTreeRow.ID);
            }

			// Row-level subscription; the PARTMENU collection subscribes itself the same way
			// through SubScribe_RowCollection.
			if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

			// Clearing the flag ends the construction phase started at the top of this method.
			onload = false;
        }

        #region Field events
#region Field ThePartMenu. filtering
/// <summary>
/// Builds the extra filter for choosing a menu. The handler takes the group for this field by a
/// fixed identifier, adds an AND subgroup and filters on Row_ParentRowID. ParentRow must be a
/// STRUCTRESTRICTION; any other type throws InvalidCastException at the cast below, and a null
/// ParentRow throws NullReferenceException.
/// </summary>
private void ThePartMenu_OnFieldFilter(object sender, FieldFilterArgs e)
{
IFDFilterGroup gr =  ((FilterArgs)e).GetGroup("9ed92fad26144d6c871306272c11db2e", FDFilterGroup_operand.AND, true);
			
	            IFDFilterGroup innerGroup = null;





                var filterGroup_2b2afef8b54345e98cf18e5f101f7cbe = 
                gr
                .AddFilterGroup
                ( FDFilterGroup_operand.AND, 
                  1, 
                  "", 
                  "259341e5cda24aeb92b10fed4d35d7fa"
                );


				
				// The ID of the row that the parent's Struct field points to.
				var val_dfa49dac93444a228878ffa1e6f3ca8e = 
				((STRUCTRESTRICTION)ParentRow)
				.
				FIELD_Struct.
				RowID;


                
                // Only menus whose parent row ID equals that value pass. For example, if Struct
                // points to row X, only PARTMENU rows with Row_ParentRowID = X are offered.
                filterGroup_2b2afef8b54345e98cf18e5f101f7cbe.
				AddFilter 
				( "Row_ParentRowID", 
				  FDFilter_operand.equal, 
				  val_dfa49dac93444a228878ffa1e6f3ca8e
				 );
            
            
}
#endregion

        #endregion

		#endregion
        #region Row functions
        #region Save
        /// <summary>
        /// Сохранить
        /// </summary>
        /// <param name="recursive">Сохранять подчиненные строки рекурсивно</param>
        /// <returns></returns>
        public override bool Save(bool recursive)
        {
            // Template rows skip base.Save and report true. Both manual hooks run either way, and
            // the hook after saving gets the recursive flag.
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);
            return result;
        }
        /// <summary>
        /// Save document to storage
        /// </summary>
        public override bool Save()
        {

            // Same path as Save(bool), but the hook after saving always gets false.
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }

	        AfterSave_ManualCode(false);
            return result;
        }
        #endregion
        /// <summary>
        /// Получить коллекцию подчиненных строк по имени
        /// </summary>

        public override IRowCollection PieceByKey(  // Метод возвращает коллекцию подчиненных строк документа
            // Имя коллекции
            string Key)
        {
            // This row has no subordinate collections, so a blank key returns null early and every
            // other key falls through to null.
            if (isTemplate_)
                return null;

            if (String.IsNullOrWhiteSpace(Key))
                return null;


            
            //
            // Код программиста
            //
            string Key_ = Key;
            

            // The switch has only a default case, so no key is matched.
            switch (Key_)
            {
                // 
                // Коллекции строк
                // 
                default: break;
            }
            return null;
        }
        /// <summary>
        /// Получить краткий заголовок строки
        /// </summary>
        string IRow.Summary
        {
            // The explicit interface member forwards to the public override, so both give the same
            // text.
            get { return Summary; }
        }
        /// <summary>
        /// Получить краткий заголовок строки как поле
        /// </summary>
        /// 

        public override string Summary
        {
            get
            {
                
                // A template row is captioned by its type name only.
                if (isTemplate_)
                    return TypeName;
                //
                // Код программиста
                //

                string result = string.Empty;
                // initRow sets summary_template_ to an empty string, so this branch runs only if
                // something assigns a template later.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // This is the menu summary plus a trailing space, or empty when no menu is set.
                // For example, a menu summary of "Open" gives "Open ".
                result = string.Empty + (FIELD_ThePartMenu.IsEmpty ? string.Empty : this.ThePartMenu_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // The fallback runs only when the row has fields. It uses the value of a field
                    // named Name if one exists (initRow adds none), otherwise the order text.
                    // Order text of 512 characters or more is cut to its first 511.
                    if (FieldKeys.Count > 0)
                    {
                        IField fld = FieldByName("Name");
                        if (fld != null && fld.FieldValue != null)
                            result = fld.FieldValue.ToString();
                        else
                            if (Sequence_Summary != null)
                        if (Sequence_Summary.Length < 512)
                            result = Sequence_Summary;
                        else
                        result = Sequence_Summary.Substring(0, 511);
                    }
                }
                //
                // Код программиста
                //

                // Вы можете переопределить заполнение заголовка в методе:
                // GetSummary_ManualCode(string result)

                result = GetSummary_ManualCode(result);

                // GetSummary_ManualCode currently returns its input unchanged.
                return result;
            }
        }
        #region Copy
        /// <summary>
        /// Создать копию текущей строки, но с новым уникальным идентификатором
        /// </summary>
        /// <returns></returns>
        public override IRow Copy()
        {
            // Создать новую строку
            IRow copy = new PARTMENURESTRICT(manager_, document_, parent_,
                                            base.ParentRow, base.ParentTreeRow, false, TypeName);
            ((PARTMENURESTRICT)copy).isCopy_ = true;
            // The copy is built as a non-template row with the same manager, document, parents and
            // type name, and is flagged with isCopy_. CopyTo then transfers the field data through
            // the base class.
            CopyTo(copy);
            return (IRow)copy;
        }

        /// <summary>
        /// Скопировать строку в указанную
        /// </summary>
        /// <param name="row">строка в которую скопировать текущую строку</param>
        public override void CopyTo(IRow row)
        {
            // 
            // Здесь обязательно скопировать все поля класса и внутренние переменные 
            // а также выполнить функции родительского класса
            //


            base.CopyTo(row);

            //
            // Код программиста
            //

        }
        #endregion
        protected override void loadFieldsBack()
        {
		


// Each private reference is recovered by its constant key and cast to its field type. An entry of
// another type throws InvalidCastException.
Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];


ThePartMenu_ = (FieldRow)fieldcollection[F_N_ThePartMenu];


AllowIt_ = (FieldEnum)fieldcollection[F_N_AllowIt];



// The base step runs after the three references are restored.
base.loadFieldsBack();
        }
        /// <summary>
        /// Загрузить связанные и табличные коллекции
        /// </summary>
        protected override void loadCollectionBack()
        {
	        // Загрузить табличные списки
        
            base.loadCollectionBack();
        }
        /// <summary>
        /// Есть ли мультиязычные данные
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                // None of this row's fields are localized.
                return false;
            }
        }
        /// <summary>
        /// Поддержка журналирования в строке
        /// </summary>
        public override bool IsLoggable
        {
		        // Changes to this row are not logged.
		        get { return false; }
        }
        /// <summary>
        /// Установить коллекции строки в копии
        /// </summary>
        /// <param name="row_in">Копия</param>
        protected override void setCollectionInCopy(Row row_in)
        {
            // The row has no collections of its own, so only the base step runs.
            base.setCollectionInCopy(row_in);
        }
        #endregion
        #endregion

#region Manual code region
/// <summary>
/// The hooks are not virtual, so calls from this class always reach these empty bodies.
/// </summary>
protected void BeforeConstructor_ManualCode()
{
//
// Ваш код
//
}
protected void AfterConstructor_ManualCode()
{
//
// Ваш код
//
}
/// <summary>
/// Hook for changing the computed summary; returning the argument keeps the default text.
/// </summary>
protected string GetSummary_ManualCode(string result)
{
//
// Ваш код
//
return result;
}
protected void BeforeSave_ManualCode()
{
//
// Ваш код
//
}
/// <summary>
/// The parameter receives the recursive flag passed to Save, not the result of saving.
/// </summary>
protected void AfterSave_ManualCode(bool result)
{
//
// Ваш код
//
}
#endregion
    }

    /// <summary>
    /// Field-name constants for filters and journals. Filter names for the reference and enum
    /// fields end in _ID, while Sequence filters on its plain name.
    /// </summary>
    public static class PARTMENURESTRICT_Constants
    {
        #region Constants
        /// <summary>
        /// Type name constant
        /// </summary>
public const string PARTMENURESTRICT_TypeName = "PARTMENURESTRICT";

        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string ThePartMenu = "ThePartMenu";
        public const string ThePartMenu_Filter = "ThePartMenu_ID";
        public const string AllowIt = "AllowIt";
        public const string AllowIt_Filter = "AllowIt_ID";
        #endregion
        #region Captions
        /// <summary>
        /// Get type name caption in defined culture.
        /// </summary>
        /// <param name="Culture">culture in which we do the localization.</param>
        /// <returns>type name caption.</returns>
        public static string PARTMENURESTRICT_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager RM = Resources.Document.ResourceManager;
            // Reads the Caption entry of the Document resources. A null culture makes
            // ResourceManager use the current UI culture.
            return RM.GetString("Caption", Culture);
        }
        #endregion

        #region Journal defaults
        /// <summary>
        /// Вернуть колонки для стандартного журнала по-умолчанию
        /// </summary>
        /// <param name="culture">текущая культура чтобы локализоваться</param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // Holds each new column before it is added to the list.
            IFDJournalParameterColumn col = null;
            // 
            // Общие данные по-умолчанию в журнале
            //
            List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Column captions come from PARTMENURESTRICT_DefView resources, keyed by the same
            // constants as the column names.
            System.Resources.ResourceManager resman = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PARTMENURESTRICT_DefView.ResourceManager;
            // The order column sorts numerically and is typed Int64. The culture name is passed,
            // or null when there is no culture.
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn
            (PARTMENURESTRICT_Constants.Sequence,
            resman.GetString(PARTMENURESTRICT_Constants.Sequence, culture), 
            ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, 
            DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn
            (PARTMENURESTRICT_Constants.ThePartMenu,
            resman.GetString(PARTMENURESTRICT_Constants.ThePartMenu, culture), 
            ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            // These attributes name the document type and row type so the reference column can be
            // resolved to PARTMENU rows.
            col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            col.CustomAttributeSet("RowTypeName", "PARTMENU");
            result.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn
            (PARTMENURESTRICT_Constants.AllowIt,
            resman.GetString(PARTMENURESTRICT_Constants.AllowIt, culture), 
            ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // Matches the Boolean enumerator that initRow loads into the AllowIt field.
            col.CustomAttributeSet("EnumName", "Boolean");
            result.Add(col);
            
            // The list holds the system columns first, then Sequence, ThePartMenu and AllowIt in
            // that order.
            return result;
        }
        #endregion
    }
    #endregion
}
