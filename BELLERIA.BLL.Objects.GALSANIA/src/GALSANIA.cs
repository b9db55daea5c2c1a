/*
 * Defines the row type for this document, with two string fields, Name and Code, plus static
 * helpers that build view column lists. Every constructor sets the type names and then calls
 * initRow, between the BeforeConstructor_ManualCode and AfterConstructor_ManualCode hooks. initRow
 * drops the inherited ParentRowID field, creates and registers both fields, and fills
 * ParentTreeRowID when it exists. Its last step subscribes the row to its document, if the
 * document implements IObjectSubscriber. Template rows skip the row-template lookup, are never
 * persisted by Save, and return their TypeName as Summary. GALSANIA_Constants orders the columns
 * differently for the default view and for viewGALSANIA.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Data;
using System.Globalization;
namespace BELLERIA.BLL.Objects.GALSANIA
{
	#region Строка: GALSANIA

	/// <summary>
	/// GALSANIA: Упрощенный классификатор подчиненностей
	/// Таблица: GALSANIA – Упрощенный классификатор подчиненностей
	/// Класс строки документа "Упрощенный классификатор подчиненностей"
	/// </summary>
	public class GALSANIA : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Holds the document's "GALSANIA" row template; it stays null for template rows and for
		/// rows created without a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Created in initRow and re-read from fieldcollection in loadFieldsBack; the FIELD_Name
		/// and Name accessors both go through it.
		/// </summary>
		Fields.FieldString Name_ = null;
		public const string F_N_Name = "Name";
		public Fields.FieldString FIELD_Name { 
			get { return Name_; } 
		}
		/// <summary>
		/// Gives an empty string instead of null when the field has no view value; Summary relies
		/// on this when it builds its text.
		/// </summary>
		public string Name_Summary 
		{ 
			get 
			{ 
				return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
			}
		}
		public string Name 
		{ 
			get { return Name_.Value; } 
			// Null, empty or whitespace values are stored as given; anything else is cut to 250
			// characters to match MaxLength. Example: a 300-character name keeps its first 250
			// characters.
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


		Fields.FieldString Code_ = null;
		public const string F_N_Code = "Code";
		public Fields.FieldString FIELD_Code { 
			get { return Code_; } 
		}
		public string Code_Summary 
		{ 
			get 
			{ 
				return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString();
			}
		}
		public string Code 
		{ 
			get { return Code_.Value; } 
			// Truncates the same way as Name. Unlike Name, the Code field is created with
			// AllowDBNull = true.
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					Code_.Value = value;
				}
				else
				{
					Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			} 
		}
	

		/// <summary>
		/// create new
		/// </summary>
		public GALSANIA(IRowCollection parent, IRow parentRow, Guid IDnew): base( parent,  parentRow)
		{
		    // isNew is set before initRow runs. The ID is then written while onload is true, the
		    // same flag initRow raises while it builds the fields.
		    BeforeConstructor_ManualCode();
		    typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew; 
			onload = false;
		    AfterConstructor_ManualCode();
		}
		/// <summary>
		/// create new
		/// </summary>
		public GALSANIA(IRowCollection parent, IRow parentRow): base( parent, parentRow)
		{
		    BeforeConstructor_ManualCode();
		    typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		public GALSANIA(IRowCollection parent, IRow parentRow, IRow parentTreeRow) :base( parent,  parentRow,  parentTreeRow)
		{
		    BeforeConstructor_ManualCode();
			typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		public GALSANIA(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow,  parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();
			typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		public GALSANIA(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
		    BeforeConstructor_ManualCode();
		    typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		public GALSANIA(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
		    BeforeConstructor_ManualCode();
		    typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		public GALSANIA(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName): base(manager, document, parent, parentRow, template, typeName)
		{
		    BeforeConstructor_ManualCode();
		    typeName_ = "GALSANIA";
			documentTypeName_ = "GALSANIA";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		private void initRow(IRowCollection parent, IRow parentRow)
		{
		    // Marks the row as collection data; the rest of initRow builds the fields and links
		    // the row to its document.
		    rowDataType_ = RowDataType.Collection;
		    // The caption comes from the same base64 literal as the document's GALSANIACaption and
		    // is decoded again for every row.
		    current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgNC+0LLQtdC90Ywg0JzQniDQv9C+INC+0LrQsNC30LDQvdC40Y4g0LzQtdC00LjRhtC40L3RgdC60L7QuSDQv9C+0LzQvtGJ0Lg=");
			// The lookup needs a document and a non-template row, which is why initDocument
			// registers the template before it creates the live collection.
			if ((document_ != null) && (!isTemplate_))
	        	rowtemplate = Document.GetRowTemplate("GALSANIA");
			// Removes the inherited ParentRowID field before this type's own fields are added.
			fieldRemove("ParentRowID");
	
			onload = true;
			summary_template_ = "";
			// Both fields start with an empty-string value. Name is created with AllowDBNull =
			// false, Code with true.
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, new object[]{string.Empty});
			Name_.MaxLength = 250;
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code, new object[]{string.Empty});
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			if (parent != null && !isTemplate_)
			{
			}
	
			// ParentTreeRowID is filled only if the base row defines that field; it is Guid.Empty
			// when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			}
	
			// Subscription comes after both fields are added, because the document's SubScribe_Row
			// walks row.Fields to subscribe each field.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// Template rows skip the base save and report true, but both save hooks still run for
		/// them.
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
		    // This overload passes false to the after-save hook, matching the non-recursive save.
		    AfterSave_ManualCode(false);
            return result;
		}
		/// <summary>
		/// Every input, including a valid-looking key, returns null; this row type exposes no child
		/// pieces.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			return null;
		}
		 string IRow.Summary
        {
             get
                 {
                     return Summary;
                 }
         }
		/// <summary>
		/// Example: Name "Alpha" gives "Alpha " (with a trailing space). summary_template_ is set
		/// to "" in initRow, so the calculated-summary branch is skipped unless it is changed
		/// later.
		/// </summary>
		public override string Summary
		{ 
			get 
			{
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				result = string.Empty + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") + string.Empty;
				// Reached when Name is empty; the raw field value of Name is used next, falling
				// back to Name_Summary.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField fl = FieldByName(F_N_Name);
						if (fl != null && fl.FieldValue != null)
						{
							result = fl.FieldValue.ToString();
						}
						else 
						{
                            // A fallback text of 512 characters or more is cut to its first 511.
                            // Example: 600 characters become 511.
                            if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			} 
		}
		 
		public override IRow Copy()
		{
			// The copy shares this row's manager, document, parent collection, parent row and tree
			// parent, and is built as a non-template row. isCopy_ is set before CopyTo fills in
			// the values.
			IRow row = new GALSANIA(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((GALSANIA)row).isCopy_ = true;
			CopyTo(row);
			
			return row;
		}
		 
		public override void CopyTo(IRow row)
		{
	        base.CopyTo(row);
		}

		/// <summary>
		/// After a restore the typed references are re-pointed by field name, so these keys must
		/// stay equal to F_N_Name and F_N_Code.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Name_ = (Fields.FieldString)fieldcollection["Name"];
			Code_ = (Fields.FieldString)fieldcollection["Code"];
			
			base.loadFieldsBack();
		}
	
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		/// <summary>
        /// Документ поддерживает мультиязычность
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }

        /// <summary>
        /// Документ можно сохранять "в журнал изменений"
        /// </summary>
        public override bool IsLoggable { get { return false; } }

        protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

        /// <summary>
        /// The hooks below are empty. The constructors, Save and Summary call them at fixed points,
        /// and GetSummary_ManualCode returns its input unchanged.
        /// </summary>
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
	#endregion

    #region RowConstants  GALSANIA

	/// <summary>
	/// Строка документа: Упрощенный классификатор подчиненностей
	/// </summary>
	public static class GALSANIA_Constants
	{
		/// <summary>
		/// Equals the typeName_ set in every constructor;
		/// Document_Constants.GetDefaultRowViewColumns switches on it.
		/// </summary>
		public const string GALSANIA_TypeName = "GALSANIA";
		public const string Name = "Name";
		/// <summary>
		/// The filter names are the same strings as the field names.
		/// </summary>
		public const string Name_Filter = "Name";
		public const string Code = "Code";
		public const string Code_Filter = "Code";

		/// <summary>
		/// Строка документа: Упрощенный классификатор подчиненностей
		/// Таблица: GALSANIA – Упрощенный классификатор подчиненностей
		/// Класс строки документа "Упрощенный классификатор подчиненностей"
		/// Функция получения заголовка строки документа в контексте указанной (или текущей) культуры.
		/// </summary>
		/// <param name="culture">Культура</param>
		/// <returns>заголовок строки в контексте указанной (или текущей) культуры</returns>
		public static string GALSANIA_Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry from the document's resource set, so it returns the same
			// string as Document_Constants.Caption.
			System.Resources.ResourceManager resource = Resources.Document.ResourceManager;
			return resource.GetString("Caption", Culture);
		}

		 /// <summary>
        /// Функция получения набора колонок представления табличной/\журнальной части документа по умолчанию
        /// </summary>
        /// <param name="culture">Культура, для которой генерируется список колонок</param>
        /// <returns>Набор колонок, для отображения таблицы/\журнала в табличной/\журнальной части документа</returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn parameter = null;
            // The system columns come first, then Name and Code. GetViewColumns_viewGALSANIA lists
            // Code before Name.
            List<IFDJournalParameterColumn> parameterList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resource = Resources.GALSANIA.ResourceManager;
            // When culture is null, the column gets a null culture name and
            // ResourceManager.GetString falls back to the current UI culture.
            parameter = new  FDJournalParameterColumn("Name", resource.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(Fields.FieldString));
            parameterList.Add(parameter);
            parameter = new  FDJournalParameterColumn("Code", resource.GetString("Code", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(Fields.FieldString));
            parameterList.Add(parameter);
            return parameterList;
        }
        
        /// <summary>
        /// Функция получения набора колонок представления табличной/\журнальной части документа для заданного представления
        /// </summary>
        /// <param name="culture">Культура, для которой генерируется список колонок</param>
        /// <returns>Набор колонок, для отображения таблицы/\журнала в табличной/\журнальной части документа, заданного представления</returns>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewGALSANIA(CultureInfo culture)
        {
            IFDJournalParameterColumn parameter = null;
            List<IFDJournalParameterColumn> parameterList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Captions come from the viewGALSANIA resource set, while the default view uses the
            // GALSANIA set, so the two lists can label the same fields differently.
            System.Resources.ResourceManager resource = Resources.viewGALSANIA.ResourceManager;
            parameter = new  FDJournalParameterColumn("Code", resource.GetString("Code", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(Fields.FieldString));
            parameterList.Add(parameter);
            parameter = new  FDJournalParameterColumn("Name", resource.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(Fields.FieldString));
            parameterList.Add(parameter);
            return parameterList;
        }

    }
    #endregion
}
