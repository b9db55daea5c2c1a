using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using Document=BELLERIA.BLL.Objects.OBJECTTYPE.Document;
using BELLERIA.Common;
using System.Data;

namespace BELLERIA.BLL.Objects.OBJECTTYPE;
/// <summary>
/// Tabular-section row mapping a field name to a parameter name, with a flag that forbids editing
/// the parameter.
/// </summary>
public class PARTPARAMMAP : Row, global::BELLERIA.BLL.Document.IRow, IRowEvents
{
	protected IRow rowtemplate;

	 #region Constants

	public const string F_N_FieldName = "FieldName";
	public const string F_N_ParamName = "ParamName";
	public const string F_N_NoEdit = "NoEdit";

	#endregion //Constants

 
	 #region Fields

	//FieldName - Имя поля
	private FieldString FieldName_  = null;
	/// <summary>
	/// Field
	/// </summary>
	public FieldString FIELD_FieldName
	{
		get
		{ 
			return FieldName_; 
		}
	}
		/// <summary>
		/// Read only. Summary field ViewValue of FieldName
		/// </summary>
		/// <seealso cref="CommonRowTypes.DocumentRowTypeVariables"/> 
		public string FieldName_Summary
		{
			get
			{
				return FIELD_FieldName.ViewValue == null ? string.Empty : FIELD_FieldName.ViewValue.ToString();
			}
		}

	/// <summary>
	/// Имя поля
	/// </summary>
	public string FieldName
	{
		get
		{ 
			return FieldName_.Value;
		}
		set
		{
			// Blank or null values are stored unchanged; others are cut to 255 characters to match
			// MaxLength, e.g. 300 characters keep the first 255.
			if (string.IsNullOrWhiteSpace(value))
				FieldName_.Value = value;
			else
				FieldName_.Value=(value.Length>255)? value.Substring(0, 255): value;
		}
	}


	//ParamName - Имя параметра
	private FieldString ParamName_  = null;
	/// <summary>
	/// Field
	/// </summary>
	public FieldString FIELD_ParamName
	{
		get
		{ 
			return ParamName_; 
		}
	}
		/// <summary>
		/// Read only. Summary field ViewValue of ParamName
		/// </summary>
		/// <seealso cref="CommonRowTypes.DocumentRowTypeVariables"/> 
		public string ParamName_Summary
		{
			get
			{
				return FIELD_ParamName.ViewValue == null ? string.Empty : FIELD_ParamName.ViewValue.ToString();
			}
		}

	/// <summary>
	/// Имя параметра
	/// </summary>
	public string ParamName
	{
		get
		{ 
			return ParamName_.Value;
		}
		set
		{
			// Same rule with an 80-character limit, matching ParamName_.MaxLength.
			if (string.IsNullOrWhiteSpace(value))
				ParamName_.Value = value;
			else
				ParamName_.Value=(value.Length>80)? value.Substring(0, 80): value;
		}
	}


	//NoEdit - Запретить редактирование параметра
	private FieldEnum NoEdit_  = null;
	/// <summary>
	/// Field
	/// </summary>
	public FieldEnum FIELD_NoEdit
	{
		get
		{ 
			return NoEdit_; 
		}
	}
		/// <summary>
		/// Read only. Summary field ViewValue of NoEdit
		/// </summary>
		/// <seealso cref="CommonRowTypes.DocumentRowTypeVariables"/> 
		public string NoEdit_Summary
		{
			get
			{
				return FIELD_NoEdit.ViewValue == null ? string.Empty : FIELD_NoEdit.ViewValue.ToString();
			}
		}

	/// <summary>
	/// Запретить редактирование параметра
	/// </summary>
	public enumBoolean NoEdit
	{
		get
		{ 
			// The stored value is an int; -1 is the initial value set in initRow.
			return (enumBoolean)NoEdit_.Value;
		}
		set
		{
			NoEdit_.Value=(int)value;
		}
	}

	#endregion //fields
 
	#region Construstors

    /// <summary>
    /// Constructor of new row.
    /// Конструктор новой строки.
    ///  Use this constructor to create new row.<br>
    /// </summary>
    /// <param name="parent">Collection.</param>
    /// <param name="parentRow">MAster row for collection.</param>
    /// <param name="IDnew">Row ID.</param>
    public PARTPARAMMAP(IRowCollection parent, IRow parentRow, System.Guid IDnew)
		: base(parent, parentRow)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		// Only this constructor marks the row new; the others are for rows loaded from the
		// database or templates.
		isNew = true;
		initRow(parent, parentRow);
		// onload is raised while the ID is assigned.
		onload = true;
		FieldByName("ID").FieldValue = IDnew;
		onload = false;
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}

	/// <summary>
	/// Конструктор строки инициализированной с базы.
	/// Constructor row initialized from data base.<br>
	/// </summary>
	/// <param name="parent">Collection.</param>
	/// <param name="parentRow">Master row for collection.</param>
	public PARTPARAMMAP(IRowCollection parent, IRow parentRow)
		: base(parent, parentRow)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}

	/// <summary>
	/// Конструктор строки инициализированной с базы.
	/// Constructor row initialized from data base.<br>
	/// </summary>
    /// <param name="parent">Collection.</param>
    /// <param name="parentRow">Master row for collection.</param>
    /// <param name="parentTreeRow">Owner row of tree.</param>
	public PARTPARAMMAP(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
		: base(parent, parentRow, parentTreeRow)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}


	/// <summary>
	/// Constructor row for template row colection.
	/// </summary>
	/// <param name="document">Database</param>
	/// <param name="parent">Collection of this row.</param>
	/// <param name="parentRow">Master row for collection.</param>
    public PARTPARAMMAP(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
		: base(document, parent, parentRow, parentTreeRow, template)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}


	/// <summary>
	/// Constructor row for template row colection.
	/// </summary>
	/// <param name="parent">Collection.</param>
	/// <param name="parentRow">MAster row for collection.</param>
	public PARTPARAMMAP(IDocument document, IRowCollection parent, IRow parentRow, bool template)
		: base(document, parent, parentRow, template)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}
	public PARTPARAMMAP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
        : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}
	public PARTPARAMMAP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
        : base(manager, document, parent, parentRow, template, typeName)
	{
		#region Manual Code
		BeforeConstructor_ManualCode();
		typeName_ = "PARTPARAMMAP";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
		#endregion //Manual Code
	}

	private void initRow(IRowCollection parent, IRow parentRow)
	{
		rowDataType_ = RowDataType.Collection;
		current_caption_ = SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="); ;
		// Template rows and rows without a document do not look up the row template.
		if (document_ != null && !isTemplate_)	rowtemplate =  Document.GetRowTemplate("PARTPARAMMAP");

		// Fields are built with onload set so their initial values are set during load; it is
		// cleared at the end of initRow.
		onload = true;
		summary_template_ = "";


	#region OTHER FIELDS
	// FieldName - Field definition
	FieldName_ = new BELLERIA.BLL.Fields.FieldString(F_N_FieldName, string.Empty);
    FieldName_.MaxLength=255;
    FieldName_.CodeName="SystemCode";
	FieldName_.AllowDBNull=false;
	FieldName_.Caption=SystemUtils.StringFromBase64String("0J/QvtC70LUgKNC30L3QsNGH0LXQvdC40LUp");
	FieldName_.ParentRow = this;
    // Fields are registered by name; loadFieldsBack relies on these same names to restore the
    // references.
    fieldAdd(F_N_FieldName, FieldName_);
	// FieldName and ParamName share one validation pattern.
	FieldName_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
	// ParamName - Field definition
	ParamName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ParamName, string.Empty);
    ParamName_.MaxLength=80;
    ParamName_.CodeName="SystemCode";
	ParamName_.AllowDBNull=false;
	ParamName_.Caption=SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgA==");
	ParamName_.ParentRow = this;
    fieldAdd(F_N_ParamName, ParamName_);
	ParamName_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
	// NoEdit - Field definition
	NoEdit_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_NoEdit, -1);
	// Without a manager the enum field is left without its lookup table.
	if (Manager != null) NoEdit_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
    NoEdit_.CodeName="Boolean";
	NoEdit_.AllowDBNull=false;
	NoEdit_.Caption=SystemUtils.StringFromBase64String("0KDQtdC00LDQutGC0LjRgNC+0LLQsNGC0Ywg0L/QsNGA0LDQvNC10YLRgCDQvdC10LvRjNC30Y8=");
	NoEdit_.ParentRow = this;
    fieldAdd(F_N_NoEdit, NoEdit_);
	#endregion // OTHER FIELDS

		#region Manual Code
		#endregion //manual code

		if (parent != null && !isTemplate_) 
		{
		}

		

		

		// Only applies when the base defines a ParentTreeRowID field; a missing parent tree row is
		// stored as Guid.Empty.
		if (FieldByName("ParentTreeRowID") != null)
		{
			FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
		}
		//set subscriber on row events
		if (Document is IObjectSubscriber)
		{
			((IObjectSubscriber)Document).SubScribe_Row(this);
		}
	onload = false;
	}
	#endregion

 		#region Functions
			#region S save
		/// <summary>
		/// Save record to database. <br>
		/// Override to defining of custom save behavior for record.
		/// </summary>
		/// <returns></returns>
		public override bool Save(bool recursive)
		{
			bool ret = true;
			BeforeSave_ManualCode();
			// Templates are never written, but the manual before/after hooks still run and the
			// result stays true.
			if (!isTemplate_)
			{
				ret =  base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return ret;
		}

		/// <summary>
		/// Save record to database. <br>
		/// Override to defining of custom save behavior for record.
		/// </summary>
		/// <returns></returns>
		public override bool Save()
		{
			bool ret = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				ret =  base.Save();
			}
			AfterSave_ManualCode(false);
			return ret;
		}
		#endregion //S save
		

		#region PieceByKey

		public override IRowCollection PieceByKey(string Key)
		{
			#region Daughter collections

		   // This row type has no child collections, so every key yields null.
		   if (isTemplate_) return null; 
			if (string.IsNullOrWhiteSpace(Key)) return null;
            string PieceName = string.Empty;
			string Tmp = Key; 
			PieceName = Tmp; 

		return null;
			#endregion //Daughter collections
		}
		#endregion //PieceByKey
		

 
		string BELLERIA.BLL.Document.IRow.Summary { get { return Summary;}}
        /// <summary>
        /// Строка представления записи. Призводное поведение, не рекомндуется переопределять.
        /// </summary>
        /// <returns>String summary for BLL operation</returns>
        public override string Summary
        {
        get
        {
				// Summary order: template rows show the type name, then the summary template if it
				// gives text, then the two names joined with trailing spaces.
				if (isTemplate_)
					return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(this.summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
			result = string.Empty + (FIELD_FieldName.IsEmpty ? "" : (FieldName_Summary+" "))+ (FIELD_ParamName.IsEmpty ? "" : (ParamName_Summary+" "))+(string.Empty);
				if(string.IsNullOrWhiteSpace(result))
				{
					// Fallback for an empty summary: a "Name" field if present, otherwise
					// FieldName limited to 511 characters.
					if(FieldKeys.Count>0)
					{
						IField fKey = FieldByName("Name");
						if (fKey != null && fKey.FieldValue != null)
						{
							result = fKey.FieldValue.ToString();
						}
						else
						{
							if (FieldName_Summary != null) if (FieldName_Summary.Length<512) result = FieldName_Summary;else result = FieldName_Summary.Substring(0,511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				
				return result;
		   }
        }

		/// <summary>
		/// Copy row. Производное поведение, не рекомндуется переопределять.<br>
		/// New row created as duplicate this row. NOT all fields will be Duplicated.<br>
		/// If not process this method. FID = NULL or auto value.<br>
		/// For process this method need to do:<br>
		/// if (isCopy_)
		///		- process values of fileds do you need;
		/// </summary>
		/// <returns>Copied row</returns>
		public override IRow Copy()
		{
 			// Copies are built through the manager constructor as non-template rows and flagged
 			// isCopy_ before data is copied in.
 			IRow result = new PARTPARAMMAP(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PARTPARAMMAP)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
			return result;
		}

		/// <summary>
		/// Copy data to specific row. Производное поведение, не рекомндуется переопределять.
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// Refreshes the typed field references from the field collection; the casts require
			// the stored types to stay as created in initRow.
			FieldName_ = (FieldString)fieldcollection[F_N_FieldName];
			ParamName_ = (FieldString)fieldcollection[F_N_ParamName];
			NoEdit_ = (FieldEnum)fieldcollection[F_N_NoEdit];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Changes to these rows are not logged.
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
			#region Manual Code
			base.setCollectionInCopy(row_in);
			#endregion  //Manual Code
		}
			
		#endregion // Function


			#region ManualRegion
		/// <summary>
		/// Ручной код конструктора
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Ручной код конструктора
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Ручная настройка Summary
		/// </summary>
		/// <param name="result">Результат вычисления Summary</param>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// Ручная обработка события
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Ручная обработка события
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}

		#endregion // ManualRegion


}
