/*
 * Defines one FIELDMENURESTRICT row of an OBJECTTYPE document with three fields: an integer
 * Sequence, a TheFieldMethod reference to a FIELDMENU row, and an AllowIt value drawn from the
 * Boolean enumerator. Each constructor runs the before-hook, sets the type names, calls initRow to
 * build and register the fields, and then runs the after-hook. The typed properties read and write
 * through the field objects that initRow creates and loadFieldsBack rebinds. Choices for
 * TheFieldMethod are narrowed twice: to rows with this row's DocumentID when the field is built,
 * and by OnFieldFilter to rows under the field chosen in the parent FIELDRESTRICTION.
 * FIELDMENURESTRICT_Constants supplies the column and filter names, a caption and the default
 * journal columns for this row type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
public class FIELDMENURESTRICT : Row, IRow, IRowEvents
{
/// <summary>
/// Fetched from the document in initRow; it stays null for template rows and for rows with no
/// document attached.
/// </summary>
protected IRow rowtemplate;

    #region Поля строки

    #region Sequence
    /// <summary>
    /// Имя поля ввода в объекте
    /// </summary>
    public const string F_N_Sequence = "Sequence";

    /// <summary>
    /// Created in initRow and replaced in loadFieldsBack; the Sequence property reads through this
    /// object, so it is null until initRow has run.
    /// </summary>
    private FieldInt Sequence_ = null;

    /// <summary>
    /// Поле ввода
    /// </summary>
    public FieldInt FIELD_Sequence { get { return this.Sequence_; } }

	/// <summary>
	/// Отображение поля ввода
	/// </summary>		
	public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }

        /// <summary>
        /// Значение поля ввода
        /// </summary>		
        public int Sequence
        {
            get { return this.Sequence_.Value; }
            set { this.Sequence_.Value = value; }
        }
    #endregion

    #region TheFieldMethod
    /// <summary>
    /// Имя поля ввода в объекте
    /// </summary>
    public const string F_N_TheFieldMethod = "TheFieldMethod";

    private FieldRow TheFieldMethod_ = null;

    /// <summary>
    /// Поле ввода
    /// </summary>
    public FieldRow FIELD_TheFieldMethod { get { return this.TheFieldMethod_; } }

	/// <summary>
	/// Отображение поля ввода
	/// </summary>		
	public string TheFieldMethod_Summary { get { return FIELD_TheFieldMethod.ViewValue == null ? string.Empty : FIELD_TheFieldMethod.ViewValue.ToString(); } }

        /// <summary>
        /// Значение поля ввода
        /// </summary>		
        public IRow TheFieldMethod
        {
            get { return this.TheFieldMethod_.Value; }
            set { this.TheFieldMethod_.Value = value; }
        }
    #endregion

    #region AllowIt
    /// <summary>
    /// Имя поля ввода в объекте
    /// </summary>
    public const string F_N_AllowIt = "AllowIt";

    private FieldEnum AllowIt_ = null;

    /// <summary>
    /// Поле ввода
    /// </summary>
    public FieldEnum FIELD_AllowIt { get { return this.AllowIt_; } }

	/// <summary>
	/// Отображение поля ввода
	/// </summary>		
	public string AllowIt_Summary { get { return FIELD_AllowIt.ViewValue == null ? string.Empty : FIELD_AllowIt.ViewValue.ToString(); } }

        /// <summary>
        /// Значение поля ввода
        /// </summary>		
        public enumBoolean AllowIt
        {
            // The field stores the enum as an int: the getter casts it back to enumBoolean and the
            // setter casts it to int. initRow gives it -1 as its initial value.
            get { return (enumBoolean)this.AllowIt_.Value; }
            set { this.AllowIt_.Value = (int)value; }
        }
    #endregion
    #endregion

	#region Конструкторы

	/// <summary>
	/// Used for a row with a known ID: the row is marked new, and once initRow has built the fields
	/// the ID field is set to IDnew.
	/// </summary>
	public FIELDMENURESTRICT(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.isNew = true;
		this.initRow(parent, parentRow);
		// onload is raised again around the ID assignment, the same state initRow holds while
		// building fields, and it is cleared before the after-hook.
		this.onload = true;
		this.FieldByName("ID").FieldValue = IDnew;
			
        this.onload = false;
        AfterConstructor_ManualCode();
	}

	/// <summary>
	/// These constructors set neither ID nor isNew themselves; whatever the base Row constructor
	/// leaves is kept.
	/// </summary>
	public FIELDMENURESTRICT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}

	public FIELDMENURESTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}


	/// <summary>
	/// The template flag goes to the base constructor, and initRow skips fetching the template row
	/// when isTemplate_ is set.
	/// </summary>
	public FIELDMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}

	public FIELDMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}

    /// <summary>
    /// Copy uses this overload, which also takes the manager and a type name; typeName_ is still
    /// set to FIELDMENURESTRICT afterwards.
    /// </summary>
    public FIELDMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
	{
	    BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}

    public FIELDMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "FIELDMENURESTRICT";
		documentTypeName_ = "OBJECTTYPE";

		this.initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}

	#endregion


	#region Методы, реализующие внутреннюю логику Row

	private void initRow(IRowCollection parent, IRow parentRow)
	{
		// The row is typed as a collection row, and its caption is stored Base64-encoded and
		// decoded here.
		rowDataType_ = RowDataType.Collection;
		current_caption_ = SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQv9C+0LvRjw==");

		if (document_ != null && !this.isTemplate_)
		    rowtemplate = Document.GetRowTemplate("FIELDMENURESTRICT");            

        // onload stays true while the fields are created, added and the row subscribes, and it is
        // cleared at the end of initRow.
        onload = true;

        #region описание полей строки

        // With an empty template, Summary skips CalculatedSummary and builds its text from field
        // values.
        summary_template_ = "";

        #region поле ввода Sequence
        {
            // Sequence starts at 0 and does not accept a database null.
            object[] args = new object[] { 0 };
            Sequence_ = new FieldInt(F_N_Sequence, args);
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);
        }
        #endregion

        #region поле ввода TheFieldMethod
        {
            // The arguments are an empty Guid (no reference yet), the manager, target row type
            // FIELDMENU, document type OBJECTTYPE, and this row.
            object[] args = new object[] { Guid.Empty, Manager, "FIELDMENU", "OBJECTTYPE", this };
            TheFieldMethod_ = new FieldRow(F_N_TheFieldMethod, args);
            // A default AND filter limits references to rows whose DocumentID equals this row's
            // DocumentID.
            TheFieldMethod_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
            TheFieldMethod_.CodeName = "RowReference";
            TheFieldMethod_.AllowDBNull = false;
            TheFieldMethod_.Caption = SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDQv9C+0LvRjw==");
            TheFieldMethod_.ParentRow = this;
            fieldAdd(F_N_TheFieldMethod, TheFieldMethod_);
            // The handler is attached after fieldAdd; each filter request then adds the group
            // built in TheFieldMethod_OnFieldFilter.
            TheFieldMethod_.OnFieldFilter += TheFieldMethod_OnFieldFilter;
        }
        #endregion

        #region поле ввода AllowIt
        {
            // AllowIt starts at -1. Its lookup table comes from the manager's Boolean enumerator
            // and is left unset when no manager is available.
            object[] args = new object[] { -1 };
            AllowIt_ = new FieldEnum(F_N_AllowIt, args);
            if (Manager != null)
                AllowIt_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
            AllowIt_.CodeName = "Boolean";
            AllowIt_.AllowDBNull = false;
            AllowIt_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
            AllowIt_.ParentRow = this;
            fieldAdd(F_N_AllowIt, AllowIt_);
        }
        #endregion
		#endregion

		// ParentTreeRowID is written only if such a field exists, with Guid.Empty when there is no
		// tree parent.
		if (this.FieldByName("ParentTreeRowID") != null) {
			this.FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
		}

        // Subscription comes after every field has been added, so the document receives a row with
        // its fields in place.
        if (Document is IObjectSubscriber)
        {
            ((IObjectSubscriber)Document).SubScribe_Row(this);
        }

        onload = false;
	}

    /// <summary>
    /// Gets or creates the AND group under a fixed key and adds an inner AND group that requires
    /// Row_ParentRowID to equal the RowID held by the parent FIELDRESTRICTION's TheField. For
    /// example, if that TheField points at row X, only rows whose Row_ParentRowID is X's ID remain.
    /// ParentRow must be a FIELDRESTRICTION, or the cast throws.
    /// </summary>
    private void TheFieldMethod_OnFieldFilter(object sender, FieldFilterArgs e)
    {
		IFDFilterGroup group = e.GetGroup("4ca37f345936412da6e7f7a0b63b78f9", FDFilterGroup_operand.AND, true);

		object _value;

		var group_inner0 = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "8c18d07c4b564e879c171c8adcff075c");
		_value = ((FIELDRESTRICTION)ParentRow).FIELD_TheField.RowID;
		group_inner0.AddFilter("Row_ParentRowID", FDFilter_operand.equal, _value);


    }
    #endregion

    #region Методы
    /// <summary>
    /// The hooks run around the base save; a template row skips the base save and reports true.
    /// AfterSave_ManualCode receives the recursive flag, not the save result.
    /// </summary>
    public override bool Save(bool recursive)
    {
        bool Result = true;
        #region Хук. Вызывается до записи строки
        BeforeSave_ManualCode();
        #endregion

        if ( !isTemplate_ )
        {
            Result = base.Save(recursive);
        }

        #region Хук. Вызывается после записи строки
        AfterSave_ManualCode(recursive);
        #endregion
        return Result;
    }


    /// <summary>
    /// The same sequence as Save(bool), with false passed to the after-hook.
    /// </summary>
    public override bool Save()
    {
        bool Result = true;
        #region Хук. Вызывается до записи строки
        BeforeSave_ManualCode();
        #endregion

        if ( !isTemplate_ )
        {
            Result = base.Save();
        }

        #region Хук. Вызывается после записи строки
        AfterSave_ManualCode(false);
        #endregion
        return Result;
    }
    #endregion

    #region Методы, связанные с работой со строкой как с объектом

    #region Метод PieceByKey
    /// <summary>
    /// This row exposes no child collection by key, so every call returns null, whatever the key.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
        if (isTemplate_) return null;
        if (string.IsNullOrWhiteSpace(Key)) return null;
        return null;
    }
    #endregion

    #region Свойства, которые необходимо переопределить в каждой строке
    string IRow.Summary { get { return Summary; } }

    public override string Summary
    {
        get
        {
            // A template row is summarised by its type name alone.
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
            // Each non-empty part is followed by a space. For example, a TheFieldMethod summary of
            // "M" and an empty AllowIt give "M ".
            result = string.Empty + (FIELD_TheFieldMethod.IsEmpty ? string.Empty : (TheFieldMethod_Summary + " ")) + (FIELD_AllowIt.IsEmpty ? string.Empty : (AllowIt_Summary + " ")) + (string.Empty);
            if (string.IsNullOrWhiteSpace(result))
            {
                // The fallback runs only when both parts are empty and the row has fields: it uses
                // the Name field's value if present, else Sequence_Summary cut to 511 characters
                // when it is 512 or longer.
                if (FieldKeys.Count > 0)
                {
                    IField field = FieldByName("Name");
                    if (field != null && field.FieldValue != null)
                    {
                        result = field.FieldValue.ToString();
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
                            // The hook returns its input unchanged.
                            result = GetSummary_ManualCode(result);
            return result;
        }
    }
    #endregion

    #region Метод Copy
    public override IRow Copy()
    {
        // The copy is a non-template row with the same manager, document, collection and parent
        // rows. isCopy_ is set before CopyTo, so it is already in place while values are copied.
        IRow result = new FIELDMENURESTRICT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
        ((FIELDMENURESTRICT)result).isCopy_ = true;
        CopyTo(result);
        return result;
    }
    #endregion

    #region Метод CopyTo
    public override void CopyTo(IRow row)
    {
        // This row type has no state beyond what the base Row copies.
        base.CopyTo(row);
        
    }
    #endregion
    
    /// <summary>
    /// Re-reads the three typed references from fieldcollection by name, so the FIELD_ properties
    /// and value accessors use the objects now stored there. A cast throws if an entry holds a
    /// different field type.
    /// </summary>
    protected override void loadFieldsBack()
    {
        Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
        TheFieldMethod_ = (FieldRow)fieldcollection[F_N_TheFieldMethod];
        AllowIt_ = (FieldEnum)fieldcollection[F_N_AllowIt];
        base.loadFieldsBack();
    }
    
    
    
    #region свойства

    /// <summary>
    /// This row declares no multilanguage data and no logging.
    /// </summary>
    public override bool IsHaveMultilanguageData
    {
        get
        {
            return false;
        }
    }

    public override bool IsLoggable
    {
        get
        {
            return false;
        }
    }

    #endregion 

    /// <summary>
    /// Both collection hooks pass straight to Row; this row adds no child collections of its own.
    /// </summary>
    protected override void loadCollectionBack()
    {
        base.loadCollectionBack();
    }


    protected override void setCollectionInCopy(Row row_in)
    {
        base.setCollectionInCopy(row_in);
    }
    #endregion

    #region Локальные

    #region Метод BeforeConstructor_ManualCode
    /// <summary>
    /// The hooks are called from every constructor, from Summary and from both Save overloads, and
    /// they do nothing here.
    /// </summary>
    protected void BeforeConstructor_ManualCode()
    {
    }
    #endregion

    #region Метод AfterConstructor_ManualCode
    protected void AfterConstructor_ManualCode()
    {
    }
    #endregion

    #region Метод GetSummary_ManualCode
    protected string GetSummary_ManualCode(string result)
    {
        return result;
    }
    #endregion

    #region Метод BeforeSave_ManualCode
    protected void BeforeSave_ManualCode()
    {
    }
    #endregion

    #region Метод AfterSave_ManualCode
    protected void AfterSave_ManualCode(bool result)
    {
    }
    #endregion
    #endregion
}

public static class FIELDMENURESTRICT_Constants
{
    #region Константы
    public const string FIELDMENURESTRICT_TypeName = "FIELDMENURESTRICT";
    
    public const string Sequence = "Sequence";

    /// <summary>
    /// The reference and enum fields are filtered by their _ID names, while Sequence is filtered
    /// under its own name.
    /// </summary>
    public const string Sequence_Filter = "Sequence";

    public const string TheFieldMethod = "TheFieldMethod";

    public const string TheFieldMethod_Filter = "TheFieldMethod_ID";

    public const string AllowIt = "AllowIt";

    public const string AllowIt_Filter = "AllowIt_ID";
    #endregion
                                            
    #region Методы                                     
    /// <summary>
    /// Reads the "Caption" entry from the Document resources for the given culture.
    /// </summary>
    public static string FIELDMENURESTRICT_Caption(System.Globalization.CultureInfo Culture)
    {
        var resManager = Resources.Document.ResourceManager;
        return resManager.GetString("Caption", Culture);
    }
    #endregion

    #region Методы

    /// <summary>
    /// Starts from the system columns supplied by RowViewHelper and appends Sequence,
    /// TheFieldMethod and AllowIt in that order. The list returned is the same object as
    /// baseResult.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
        IFDJournalParameterColumn column = null;
        var baseResult = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
        List<IFDJournalParameterColumn> result = baseResult;

        var resources = Resources.FIELDMENURESTRICT_DefView.ResourceManager;

        // Sequence is sorted numerically and shown with an Int64 view type, although the field is
        // a FieldInt.
        column = new Common.FDJournalParameterColumn(
            name: FIELDMENURESTRICT.F_N_Sequence
            , default_caption: resources.GetString(FIELDMENURESTRICT_Constants.Sequence, culture)
            , sort_type: ColumnSortType.AsNumeric
            , language: culture == null ? null : culture.Name
            , system: false
            , visible: true

            , viewDbType: System.Data.DbType.Int64
            , fdtype: typeof(FieldInt)
        );
        result.Add(column);
        
        column = new Common.FDJournalParameterColumn(
            name: FIELDMENURESTRICT_Constants.TheFieldMethod
            , default_caption: resources.GetString(FIELDMENURESTRICT_Constants.TheFieldMethod, culture)
            , sort_type: ColumnSortType.AsString
            , language: culture == null ? null : culture.Name
            , system: false
            , visible: true

            , viewDbType: System.Data.DbType.String
            , fdtype: typeof(FieldRow)
        );
        // These attributes name the document type and row type that the reference column points
        // to.
        column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
        column.CustomAttributeSet("RowTypeName", "FIELDMENU");
        result.Add(column);
        column = new Common.FDJournalParameterColumn(
            name: FIELDMENURESTRICT_Constants.AllowIt
            , default_caption: resources.GetString(FIELDMENURESTRICT_Constants.AllowIt, culture)
            , sort_type: ColumnSortType.AsString
            , language: culture == null ? null : culture.Name
            , system: false
            , visible: true

            , viewDbType: System.Data.DbType.String
            , fdtype: typeof(FieldEnum)
        );
        // EnumName matches the Boolean enumerator that initRow loads into AllowIt.
        column.CustomAttributeSet("EnumName", "Boolean");
        result.Add(column);
        return result;
    }

    #endregion
}

}
