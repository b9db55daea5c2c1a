/*
 * Defines the PARTVIEW_LNK row and a static class of its names and default journal columns. The
 * row links to a PARTVIEW row and, optionally, to two ViewColumn rows, and it also stores a
 * JournalLinkType value, a hand-written join text and an ordering number. Every constructor sets
 * the type names and then calls initRow. initRow creates the six fields, adds them with fieldAdd
 * and subscribes the row to a subscribing document. The typed properties read and write through
 * those field objects, and loadFieldsBack binds them again from fieldcollection by the same F_N_
 * keys. Empty manual-code hooks run at fixed points in the constructors, Save and Summary.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using System;
	using System.Globalization;
	using System.Resources;
	using BELLERIA.BLL.Document;
	using System.Data;
	using BELLERIA.BLL.Document.Events;
	using System.Collections.Generic;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Common;

	/// <summary>
	/// Ссылка на представление
	/// </summary>
	public class PARTVIEW_LNK : Row, IRow, IRowEvents
	{

		#region Fields

		/// <summary>
		/// Filled in initRow from the document's template for this row type; it stays null when
		/// there is no document or this row is itself a template.
		/// </summary>
		protected IRow rowtemplate;
		#region TheView Поле на документ
		/// <summary>
		/// The F_N_ constants are the keys used both by fieldAdd in initRow and by the
		/// fieldcollection lookups in loadFieldsBack, so the two must keep the same names.
		/// </summary>
		public const string F_N_TheView = "TheView";
		#endregion
		#region TheJoinSource Поле на документ
		public const string F_N_TheJoinSource = "TheJoinSource";
		#endregion
		#region RefType Поле с перечислением
		public const string F_N_RefType = "RefType";
		#endregion
		#region TheJoinDestination Поле на документ
		public const string F_N_TheJoinDestination = "TheJoinDestination";
		#endregion

		#region HandJoin Текст ручной join
		public const string F_N_HandJoin = "HandJoin";
		#endregion	
		#region SEQ Число
		public const string F_N_SEQ = "SEQ";
		#endregion	
		
		#endregion //Fields

		/// <summary>
        /// Возвращает TheView
		/// </summary>
		public FieldRow FIELD_TheView
		{
			get { return TheView_; }
		}		
		
		/// <summary>
        /// TheView представление строки для отображения
		/// </summary>
		public string TheView_Summary
		{
			// Each _Summary property returns its field's ViewValue as text, or an empty string
			// when ViewValue is null.
			get { return FIELD_TheView.ViewValue == null ? string.Empty : FIELD_TheView.ViewValue.ToString(); }
			
		}
			
		/// <summary>
		/// TheView_ Представление
		/// </summary>
		public IRow TheView
		{
			get { return TheView_.Value; }
			set { TheView_.Value = value; }
		}
		
		/// <summary>
        /// Возвращает TheJoinSource
		/// </summary>
		public FieldRow FIELD_TheJoinSource
		{
			get { return TheJoinSource_; }
		}		
		
		/// <summary>
        /// TheJoinSource представление строки для отображения
		/// </summary>
		public string TheJoinSource_Summary
		{
			get { return FIELD_TheJoinSource.ViewValue == null ? string.Empty : FIELD_TheJoinSource.ViewValue.ToString(); }
			
		}
			
		/// <summary>
		/// TheJoinSource_ Свойство источник
		/// </summary>
		public IRow TheJoinSource
		{
			get { return TheJoinSource_.Value; }
			set { TheJoinSource_.Value = value; }
		}
		
		/// <summary>
        /// Возвращает RefType
		/// </summary>
		public FieldEnum FIELD_RefType
		{
			get { return RefType_; }
		}		
		
		/// <summary>
        /// RefType представление строки для отображения
		/// </summary>
		public string RefType_Summary
		{
			get { return FIELD_RefType.ViewValue == null ? string.Empty : FIELD_RefType.ViewValue.ToString(); }
			
		}
			
		/// <summary>
		/// RefType_ описание
		/// </summary>
		public enumJournalLinkType RefType
		{
			// The stored int is cast directly, so the default of -1 set in initRow reads back as
			// (enumJournalLinkType)(-1) until a value is assigned.
			get { return (enumJournalLinkType)RefType_.Value; }
			set { RefType_.Value = (int)value; }
		}
		
		/// <summary>
        /// Возвращает TheJoinDestination
		/// </summary>
		public FieldRow FIELD_TheJoinDestination
		{
			get { return TheJoinDestination_; }
		}		
		
		/// <summary>
        /// TheJoinDestination представление строки для отображения
		/// </summary>
		public string TheJoinDestination_Summary
		{
			get { return FIELD_TheJoinDestination.ViewValue == null ? string.Empty : FIELD_TheJoinDestination.ViewValue.ToString(); }
			
		}
			
		/// <summary>
		/// TheJoinDestination_ TheJoinDestination
		/// </summary>
		public IRow TheJoinDestination
		{
			get { return TheJoinDestination_.Value; }
			set { TheJoinDestination_.Value = value; }
		}
		/// <summary>
        /// Возвращает HandJoin
		/// </summary>
		public FieldString FIELD_HandJoin
		{
			get { return HandJoin_; }
		}
		
		/// <summary>
		/// HandJoin представление строки для отображения
		/// </summary>
		public string HandJoin_Summary
		{
			get { return FIELD_HandJoin.ViewValue == null ? string.Empty : FIELD_HandJoin.ViewValue.ToString(); }
	
		}

		/// <summary>
		/// HandJoin
		/// </summary>
		public string HandJoin
		{
		    get { return HandJoin_.Value; }
			// Null, empty or whitespace-only values are stored as given. Any other value is cut to
			// its first 255 characters to match MaxLength; for example, a 300-character text keeps
			// characters 0 to 254.
			set { if (string.IsNullOrWhiteSpace(value))
				{
					HandJoin_.Value = value; 
				}
				else
				{
					HandJoin_.Value = (value.Length > 255) ? value.Substring(0, 255) : value; 
				}
			} 
		}
		/// <summary>
        /// Возвращает SEQ
		/// </summary>
		public FieldInt FIELD_SEQ
		{
			get { return SEQ_; }
		}
		
		/// <summary>
		/// SEQ представление строки для отображения
		/// </summary>
		public string SEQ_Summary
		{
			get { return FIELD_SEQ.ViewValue == null ? string.Empty : FIELD_SEQ.ViewValue.ToString(); }
	
		}

		/// <summary>
		/// SEQ
		/// </summary>
		public int SEQ
		{
		    get { return SEQ_.Value; }
			set { SEQ_.Value = value; } 
		}

		#region Field Members

		#region TheView Поле на документ
		/// <summary>
		/// The field objects stay null until initRow creates them and are replaced by
		/// loadFieldsBack; the typed properties read through them, so none may be used before
		/// initRow has run.
		/// </summary>
		private FieldRow TheView_ = null;
		#endregion
		#region TheJoinSource Поле на документ
		private FieldRow TheJoinSource_ = null;
		#endregion
		#region RefType Поле с перечислением
		private FieldEnum RefType_ = null;
		#endregion
		#region TheJoinDestination Поле на документ
		private FieldRow TheJoinDestination_ = null;
		#endregion
		#region HandJoin Текст ручной join
		private FieldString HandJoin_  = null;
		#endregion

		#region SEQ Число
		private FieldInt SEQ_  = null;
		#endregion
		
		#endregion
					
		#region Constructors
		/// <summary>
		/// Представление
		/// базовый конструктор
		/// </summary>
		public PARTVIEW_LNK(IRowCollection parent, IRow parentRow, System.Guid IDnew) : 
				base(parent, parentRow)
		{

		
			// Only this constructor marks the row as new and writes the given ID; the other
			// constructors set neither isNew nor the ID.
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			// The ID is written while onload is true, the same flag initRow holds during its own
			// field setup; initRow has already set it back to false, so it is raised again here.
			onload = true;
			((IRow)this).FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();			
		}
		/// <summary>
		/// Представление
		/// </summary>
		public PARTVIEW_LNK(IRowCollection parent, IRow parentRow) : 
				base(parent, parentRow)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Представление
		/// </summary>
		public PARTVIEW_LNK(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : 
				base(parent, parentRow, parentTreeRow)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Представление
		/// </summary>
		public PARTVIEW_LNK(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
				base(document, parent, parentRow, parentTreeRow, template)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Представление
		/// </summary>
		public PARTVIEW_LNK(IDocument document, IRowCollection parent, IRow parentRow, bool template) : 
				base(document, parent, parentRow, template)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Представление
		/// Загрузка через индексер
		/// </summary>
		public PARTVIEW_LNK(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : 
				base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Представление
		/// Загрузка через индексер
		/// </summary>
		public PARTVIEW_LNK(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : 
				base(manager, document, parent, parentRow, template, typeName)
		{

		
			BeforeConstructor_ManualCode();
			typeName_ = "PARTVIEW_LNK";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);			
			AfterConstructor_ManualCode();
		}
		
		private void initRow(IRowCollection parent, IRow parentRow)
		{
		    rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
			
			// Looks up the shared template for this row type only when a document is attached and
			// this row is not a template.
			if ((document_ != null) && (!isTemplate_)) rowtemplate = ((IRow)this).Document.GetRowTemplate("PARTVIEW_LNK");			
			// onload stays true from here to the end of initRow, covering every default value, the
			// ParentTreeRowID write and the document subscription.
			onload = true;
			  
			summary_template_ = "";
			#region TheView Поле на документ
						// Row-reference fields start with an empty Guid and receive the manager,
						// the target row type, the document type and this row as owner. TheView
						// disallows DB null, while the two join columns allow it.
						TheView_ = new FieldRow(F_N_TheView, new object[] {System.Guid.Empty, ((IRow)this).Manager, "PARTVIEW", "OBJECTTYPE", this});
			TheView_.CodeName = "RowReference";
			TheView_.AllowDBNull = false;
			TheView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");	
 			TheView_.ParentRow = this;
			
 			fieldAdd(F_N_TheView, TheView_);
			#endregion
		    #region TheJoinSource Свойство источник
						TheJoinSource_ = new FieldRow(F_N_TheJoinSource, new object[] {System.Guid.Empty, ((IRow)this).Manager, "ViewColumn", "OBJECTTYPE", this});
			TheJoinSource_.CodeName = "RowReference";
			TheJoinSource_.AllowDBNull = true;
			TheJoinSource_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfRjDog0J/QvtC70LUg0LTQu9GPIGpvaW4g0LjRgdGC0L7Rh9C90LjQug==");	
 			TheJoinSource_.ParentRow = this;
			
 			fieldAdd(F_N_TheJoinSource, TheJoinSource_);
			#endregion
		    #region RefType Свойство с перечислением
			// The enum field starts at -1. It gets its value table from the manager's
			// JournalLinkType enumerator only when a manager exists; otherwise DataTable is not
			// set.
			RefType_ = new FieldEnum(F_N_RefType, new object[] {-1});
			if (Manager!=null) RefType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("JournalLinkType", false);
			RefType_.CodeName = "JournalLinkType";
			RefType_.AllowDBNull = false;
			RefType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfRi9Cy0LDRgtGMINC60LDQug==");	
 			RefType_.ParentRow = this;
			
 			fieldAdd(F_N_RefType, RefType_);
			#endregion 
		    #region TheJoinDestination Свойство джоин
						TheJoinDestination_ = new FieldRow(F_N_TheJoinDestination, new object[] {System.Guid.Empty, ((IRow)this).Manager, "ViewColumn", "OBJECTTYPE", this});
			TheJoinDestination_.CodeName = "RowReference";
			TheJoinDestination_.AllowDBNull = true;
			TheJoinDestination_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstC30Y/RjDog0J/QvtC70LUg0LTQu9GPIGpvaW4g0L/RgNC40LXQvNC90LjQug==");	
 			TheJoinDestination_.ParentRow = this;
			
 			fieldAdd(F_N_TheJoinDestination, TheJoinDestination_);
			#endregion
				#region HandJoin Поле строка
			// HandJoin starts empty with MaxLength 255, the same limit that the HandJoin setter
			// enforces by truncation.
			HandJoin_ = new FieldString(F_N_HandJoin, new object[] {(string.Empty)});
			HandJoin_.MaxLength = 255;
			HandJoin_.CodeName = "String";
			HandJoin_.AllowDBNull = true;
			HandJoin_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDRg9GH0L3QvtC5IGpvaW4=");	
 			HandJoin_.ParentRow = this;
			
 			fieldAdd(F_N_HandJoin, HandJoin_);
			#endregion
				#region SEQ Поле число
			// SEQ starts at 0 and disallows DB null.
			SEQ_ = new FieldInt(F_N_SEQ, new object[] {(0)});
			SEQ_.CodeName = "Int";
			SEQ_.AllowDBNull = false;
			SEQ_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");	
 			SEQ_.ParentRow = this;
			
 			fieldAdd(F_N_SEQ, SEQ_);
			#endregion			 
			
			// ParentTreeRowID is filled only when the base row defines that field: it gets the
			// tree parent's ID, or Guid.Empty when there is no tree parent.
			if (((IRow)this).FieldByName("ParentTreeRowID") != null)
			{
				((IRow)this).FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
			}
			
			// register in document
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)(Document)).SubScribe_Row(this);
			}
			
			// onload is cleared only after the document subscription, so the subscription also
			// happens while the row is flagged as loading.
			onload = false;
        }

		#endregion //Constructors

		#region Methods not fields
		
		
		/// <summary>
		/// Сохраняет строку в БД
		/// </summary>
		/// <remarks>
		/// Если строка помечена на удаление - происходит удаление строк
		/// из БД.Если строка еще не была Загружена в БД - происходит
		/// добавление строк.Если же строка уже существует в БД - происходит
		/// обновление информации. После успешного добавления/обновления/удаления
		/// вызывается событие AfterSave.
		/// </remarks>
		public override bool Save(bool recursive)
        {
			// A template row skips the base save and reports true; the before and after hooks run
			// in both cases.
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
		/// Сохраняет строку в БД
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			
			BeforeSave_ManualCode();
			
			    
			if (!isTemplate_)
			{
				result = base.Save();
			}
			
			// The parameterless save passes false to the after-save hook, the same value a
			// non-recursive save passes.
			AfterSave_ManualCode(false);
			
			return result;
		}
		            
		
		/// <summary>
		/// Находит строку нижнего уровня по ключу
		/// </summary>
		/// <returns>
		/// Строка
		/// </returns>
		public override IRowCollection PieceByKey(string Key)
		{
			
			// The row owns no child collections: a template row, a blank key and every other key
			// all return null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			
			switch (Key)
			{
				
				default:
				{
					return null;
				}
				
			}
		}
		#region Summary

		/// <summary>
		/// Свойство возвращает строку, которой оперируют различные виды логов.
		/// </summary>
		string IRow.Summary
		{
			get { return Summary; }
		}
		
		/// <summary>
		/// Свойство возвращает строку, которой оперируют различные виды логов.
		/// </summary>
		/// <remarks>
		/// Summary - описывает объект в виде имени объекта 
		/// по которому можно определить какой объект изменился.
		/// Генерация Summary происходит в функции 
		/// GetSummary_ManualCode, которая вызывается при 
		/// обращении к Summary.
		/// </remarks>
		public override string Summary
		{
			
			get
			{
				// A template row's summary is its type name.
				if (isTemplate_) return TypeName;
				
				string p_Summary = string.Empty;
				
				// A non-blank summary_template_ takes priority, but initRow sets it to an empty
				// string, so this path is skipped unless it is set later. A blank calculated
				// result also falls through to the code below.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					p_Summary = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(p_Summary))
					{
						return p_Summary;
					}
				}	
				// The fallback summary is the TheView display text plus a trailing space, or an
				// empty string when TheView is empty.
				p_Summary = string.Empty + 
					(FIELD_TheView.IsEmpty ? string.Empty : TheView_Summary + " ") + 
					string.Empty;
				if (string.IsNullOrWhiteSpace(p_Summary))
				{
					// If that is still blank and the row has fields, a non-null Name field value
					// is used. Otherwise the TheView text is used, truncated to 511 characters
					// when it is 512 or longer; for example, 600 characters become 511.
					if (this.FieldKeys.Count>0)
					   {
						 IField n_field = ((IRow)this).FieldByName("Name");
						 if (n_field != null && n_field.FieldValue != null)
						   {
							  p_Summary = n_field.FieldValue.ToString();
						   }	
						else
						   {
							 if (TheView_Summary != null) if (TheView_Summary.Length <512) p_Summary = TheView_Summary; else p_Summary = TheView_Summary.Substring(0,511);
						   }
					    }
				}
                // ручной вызов подготовки описания строки
				p_Summary = GetSummary_ManualCode(p_Summary);
				
				// The chosen text always passes through GetSummary_ManualCode, which returns it
				// unchanged.
				return p_Summary;
				
			}
			
		}
		#endregion
		public override IRow Copy()
		{
			// The copy is built through the manager constructor with template false and this row's
			// type name, and it is flagged isCopy_ before CopyTo fills in its data.
			IRow Result = new PARTVIEW_LNK(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, 
		false, this.TypeName);
				((PARTVIEW_LNK)Result).isCopy_ = true;
			CopyTo(Result);
			return Result;
		}

		public override void CopyTo(IRow row) 
		{
			base.CopyTo(row);

			

		}



		#region load/save

			/// <summary>
		/// Переносит данные из fieldcollection обратно в поля
		/// </summary>
		protected override void loadFieldsBack()
		{   
		    #region TheView
			// Binds each field reference again to the object now held in fieldcollection under its
			// F_N_ key. The cast types must match the field types created in initRow, or a cast
			// throws InvalidCastException.
			TheView_ = (FieldRow)fieldcollection[F_N_TheView];
				#endregion
			#region TheJoinSource
			TheJoinSource_ = (FieldRow)fieldcollection[F_N_TheJoinSource];
				#endregion
			#region RefType
			RefType_ = (FieldEnum)fieldcollection[F_N_RefType];
				#endregion
			#region TheJoinDestination
			TheJoinDestination_ = (FieldRow)fieldcollection[F_N_TheJoinDestination];
				#endregion
			#region HandJoin
			HandJoin_ = (FieldString)fieldcollection[F_N_HandJoin];
				#endregion
			#region SEQ
			SEQ_ = (FieldInt)fieldcollection[F_N_SEQ];
				#endregion
			
			// The base step runs only after all six typed fields have been bound again.
			base.loadFieldsBack();
		}
		
		/// <summary>
		/// Переносит данные из collection обратно в поля
		/// </summary>
		protected override void loadCollectionBack()
		
		{
			
			
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// Используется в локализуемых документах и строках
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}

		#endregion
		
		
		
		public override bool IsLoggable
		{
			 get 
			{
				 return false;
			}
		}


		/// <summary>
		/// Устанавливает коллекции текущей строки при вызове конструктора копии
		/// </summary>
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
		
		#endregion
	}
	
	#region Row constants
	
	/// <summary>
	/// Names used outside the row class: the field names, and the filter name for each field.
	/// Reference and enum fields filter on a name with an _ID suffix, while the string and integer
	/// fields filter on their plain name.
	/// </summary>
	public static class PARTVIEW_LNK_Constants
	{
		
		// Ид типа строки
		public const string PARTVIEW_LNK_TypeName = "PARTVIEW_LNK";		
			
		// TheView
		public const string TheView = "TheView";
		public const string TheView_Filter = "TheView_ID";
		// TheJoinSource
		public const string TheJoinSource = "TheJoinSource";
		public const string TheJoinSource_Filter = "TheJoinSource_ID";
		// RefType
		public const string RefType = "RefType";
		public const string RefType_Filter = "RefType_ID";
		// TheJoinDestination
		public const string TheJoinDestination = "TheJoinDestination";
		public const string TheJoinDestination_Filter = "TheJoinDestination_ID";
		// HandJoin
		public const string HandJoin = "HandJoin";
		public const string HandJoin_Filter = "HandJoin";
		// SEQ
		public const string SEQ = "SEQ";
		public const string SEQ_Filter = "SEQ";
		
		public static string PARTVIEW_LNK_Caption(CultureInfo Culture)
         {
            // Reads the localized Caption string from the document's resource set for the given
            // culture.
            ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
         }
	
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
		    // Starts from the system columns supplied by RowViewHelper and appends one column per
		    // field in declaration order, so the field columns always follow the system ones.
		    List <IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true);
            ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PARTVIEW_LNK_DefView.ResourceManager;
            			
			// Each header text comes from the PARTVIEW_LNK_DefView resources keyed by the field
			// name. culture?.Name passes null when no culture is given, although GetString is
			// still called with that culture.
			column = new FDJournalParameterColumn(
			    TheView,  			                            
			                            rm.GetString(TheView, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.String, typeof(FieldRow)			                            
		                                      );
			// Row-reference columns are tagged with the document type and row type of their
			// target: PARTVIEW for TheView, and ViewColumn for the two join columns.
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "PARTVIEW");
			result.Add(column);
			column = new FDJournalParameterColumn(
			    TheJoinSource,  			                            
			                            rm.GetString(TheJoinSource, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.String, typeof(FieldRow)			                            
		                                      );
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "ViewColumn");
			result.Add(column);
			column = new FDJournalParameterColumn(
			    RefType,  			                            
			                            rm.GetString(RefType, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.String, typeof(FieldEnum)			                            
		                                      );
			// The enum column is tagged with its enumerator name instead of a target row type.
			column.CustomAttributeSet("EnumName", "JournalLinkType");
			result.Add(column);
			column = new FDJournalParameterColumn(
			    TheJoinDestination,  			                            
			                            rm.GetString(TheJoinDestination, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.String, typeof(FieldRow)			                            
		                                      );
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "ViewColumn");
			result.Add(column);
			column = new FDJournalParameterColumn(
			    HandJoin,  			                            
			                            rm.GetString(HandJoin, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.String, typeof(FieldString)			                            
		                                      );						
			result.Add(column);
			// SEQ is the only column declared as DbType.Int64, but it still uses
			// ColumnSortType.AsString like the others.
			column = new FDJournalParameterColumn(
			    SEQ,  			                            
			                            rm.GetString(SEQ, culture), 			                            
			                            ColumnSortType.AsString, 
			                            culture?.Name, 
			                            false, 
			                            true,DbType.Int64, typeof(FieldInt)			                            
		                                      );						
			result.Add(column);

            return result;
		}
	}	
	#endregion	
}
