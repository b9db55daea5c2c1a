/*
 * Defines one leadership record row of a legal-entity document. It holds a sequence number,
 * localized position and name texts, a legal-basis text, four yes/no flags and start and end
 * dates. Every constructor records the type and document names and then runs initRow. initRow
 * builds each typed field, registers it in the row's field collection under its F_N_ key and keeps
 * a private reference to it, which the public properties read and write through. loadFieldsBack
 * rebinds those references from the collection, Copy builds a fresh row and delegates to CopyTo,
 * and Summary composes display text from field values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields; 
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
/// <summary>
/// A tree-type row: initRow sets RowDataType.Tree and fills ParentTreeRowID, while the plain
/// ParentRowID field is removed.
/// </summary>
public class STDEntityLeaderShip : Row, IRow, IRowEvents
{
    #region Declare

    /// <summary>
    /// Template row looked up from the owning document by type name; it stays null for template
    /// rows and for rows built without a document.
    /// </summary>
    protected IRow rowtemplate = null;

    #region Data

    #region Field keys

    /// <summary>
    /// Each key is both the field's name and its key in the field collection, so fieldAdd in
    /// initRow and the lookups in loadFieldsBack must use the same constants.
    /// </summary>
    public const string F_N_Sequence = "Sequence";
    public const string F_N_PositionName = "PositionName";
    public const string F_N_FullName = "FullName";
    public const string F_N_ShortName = "ShortName";
    public const string F_N_IsActual = "IsActual";
    public const string F_N_IsDefault = "IsDefault";
    public const string F_N_ChiefLegal = "ChiefLegal";
    public const string F_N_IsChief = "IsChief";
    public const string F_N_IsAccount = "IsAccount";
    public const string F_N_DateStart = "DateStart";
    public const string F_N_DateEnd = "DateEnd";
    #endregion

    #region Fields

    public FieldInt FIELD_Sequence { get { return Sequence_; } }
    /// <summary>
    /// Text shown for the field: its ViewValue rendered as a string, or an empty string when
    /// ViewValue is null, so callers such as Summary never receive null from this path.
    /// </summary>
    public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
    public int Sequence { 
        get 
        {
                return Sequence_.Value; 
       }
        set
        {
                Sequence_.Value = value;
        }
    }
    /// <summary>
    /// Null until initRow creates the field, so every property of this row depends on a constructor
    /// having run initRow first.
    /// </summary>
    private FieldInt Sequence_ = null;

    public FieldStringLocalized FIELD_PositionName { get { return PositionName_; } }
    public string PositionName_Summary { get { return FIELD_PositionName.ViewValue == null ? string.Empty : FIELD_PositionName.ViewValue.ToString(); } }
   /// <summary>
    /// Должность
    /// </summary>
    public string PositionName { 
        get 
        {
                return PositionName_.Value; 
       }
        set
        {
                // Null, empty and whitespace-only values are stored unchanged, without trimming or
                // truncation; a string of 200 spaces is kept whole.
                if (string.IsNullOrWhiteSpace(value))
                {
                    PositionName_.Value = value;
                }
                else
                {
                    // Non-blank values longer than 128 characters are cut to their first 128,
                    // matching MaxLength set in initRow; a 200-character title keeps characters 0
                    // to 127.
                    PositionName_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
        }
    }
    private FieldStringLocalized PositionName_ = null;

    public FieldStringLocalized FIELD_FullName { get { return FullName_; } }
    public string FullName_Summary { get { return FIELD_FullName.ViewValue == null ? string.Empty : FIELD_FullName.ViewValue.ToString(); } }
   /// <summary>
    /// Полное имя
    /// </summary>
    public string FullName { 
        get 
        {
                return FullName_.Value; 
       }
        set
        {
                if (string.IsNullOrWhiteSpace(value))
                {
                    FullName_.Value = value;
                }
                else
                {
                    FullName_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
        }
    }
    private FieldStringLocalized FullName_ = null;

    public FieldStringLocalized FIELD_ShortName { get { return ShortName_; } }
    public string ShortName_Summary { get { return FIELD_ShortName.ViewValue == null ? string.Empty : FIELD_ShortName.ViewValue.ToString(); } }
   /// <summary>
    /// Сокращённое имя
    /// </summary>
    public string ShortName { 
        get 
        {
                return ShortName_.Value; 
       }
        set
        {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ShortName_.Value = value;
                }
                else
                {
                    ShortName_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
        }
    }
    private FieldStringLocalized ShortName_ = null;

    public FieldEnum FIELD_IsActual { get { return IsActual_; } }
    public string IsActual_Summary { get { return FIELD_IsActual.ViewValue == null ? string.Empty : FIELD_IsActual.ViewValue.ToString(); } }
   /// <summary>
    /// Действующий
    /// </summary>
    public enumYesNo IsActual
    {
        get 
        {
                // The field stores a raw int, cast to enumYesNo here and back to int in the
                // setter; initRow first gives it -1 through its options and then assigns 1.
                return (enumYesNo)IsActual_.Value; 
       }
        set
        {
                IsActual_.Value = (int)value;
        }
    }
    private FieldEnum IsActual_ = null;

    public FieldEnum FIELD_IsDefault { get { return IsDefault_; } }
    public string IsDefault_Summary { get { return FIELD_IsDefault.ViewValue == null ? string.Empty : FIELD_IsDefault.ViewValue.ToString(); } }
   /// <summary>
    /// По умочанию
    /// </summary>
    public enumYesNo IsDefault
    {
        get 
        {
                // Stored as an int; initRow assigns 0 after creating the field, so a new row
                // starts with 0 here.
                return (enumYesNo)IsDefault_.Value; 
       }
        set
        {
                IsDefault_.Value = (int)value;
        }
    }
    private FieldEnum IsDefault_ = null;

    public FieldStringLocalized FIELD_ChiefLegal { get { return ChiefLegal_; } }
    public string ChiefLegal_Summary { get { return FIELD_ChiefLegal.ViewValue == null ? string.Empty : FIELD_ChiefLegal.ViewValue.ToString(); } }
   /// <summary>
    /// Основание для действия
    /// </summary>
    public string ChiefLegal { 
        get 
        {
                return ChiefLegal_.Value; 
       }
        set
        {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ChiefLegal_.Value = value;
                }
                else
                {
                    // Same rule as the other localized texts: blank input passes through, and
                    // longer input is cut to 128 characters.
                    ChiefLegal_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
        }
    }
    private FieldStringLocalized ChiefLegal_ = null;

    public FieldEnum FIELD_IsChief { get { return IsChief_; } }
    public string IsChief_Summary { get { return FIELD_IsChief.ViewValue == null ? string.Empty : FIELD_IsChief.ViewValue.ToString(); } }
   /// <summary>
    /// Генеральный директор
    /// </summary>
    public enumYesNo IsChief
    {
        get 
        {
                // The cast does not check the number, so any int held by the field comes back as
                // an enumYesNo value.
                return (enumYesNo)IsChief_.Value; 
       }
        set
        {
                IsChief_.Value = (int)value;
        }
    }
    private FieldEnum IsChief_ = null;

    public FieldEnum FIELD_IsAccount { get { return IsAccount_; } }
    public string IsAccount_Summary { get { return FIELD_IsAccount.ViewValue == null ? string.Empty : FIELD_IsAccount.ViewValue.ToString(); } }
   /// <summary>
    /// Главный бухгалтер
    /// </summary>
    public enumYesNo IsAccount
    {
        get 
        {
                // Reads the raw int; the starting value assigned by initRow is 0.
                return (enumYesNo)IsAccount_.Value; 
       }
        set
        {
                IsAccount_.Value = (int)value;
        }
    }
    private FieldEnum IsAccount_ = null;

    public FieldDate FIELD_DateStart { get { return DateStart_; } }
    public string DateStart_Summary { get { return FIELD_DateStart.ViewValue == null ? string.Empty : FIELD_DateStart.ViewValue.ToString(); } }
    public DateTime DateStart { 
        get 
        {
                return DateStart_.Value; 
       }
        set
        {
                            // Only year, month and day are kept, and the new DateTime has
                            // unspecified kind; an input at 14:30 is stored as midnight of the
                            // same day.
                            DateStart_.Value = new DateTime(value.Year, value.Month, value.Day);
        }
    }
    private FieldDate DateStart_ = null;

    public FieldDate FIELD_DateEnd { get { return DateEnd_; } }
    public string DateEnd_Summary { get { return FIELD_DateEnd.ViewValue == null ? string.Empty : FIELD_DateEnd.ViewValue.ToString(); } }
   /// <summary>
    /// Дата окончания полномочий
    /// </summary>
    public DateTime DateEnd { 
        get 
        {
                return DateEnd_.Value; 
       }
        set
        {
                            // The time part is dropped in the same way as DateStart, so both dates
                            // compare as whole days.
                            DateEnd_.Value = new DateTime(value.Year, value.Month, value.Day);
        }
    }
    private FieldDate DateEnd_ = null;
    #endregion

    #endregion

    #endregion

    #region Construktors

    /// <summary>
    /// Constructor for a brand-new row: marks it new, builds the fields, then writes the supplied
    /// Guid into the base row's ID field.
    /// </summary>
    public STDEntityLeaderShip(IRowCollection parent, IRow parentRow, Guid IDnew)
        : 
        base(parent, parentRow)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";
        // Set before initRow, so the row is already flagged new while its fields are created.
        isNew = true;

		initRow(parent, parentRow);
		
        // initRow lowers onload at its end, so it is raised again just for the ID assignment and
        // lowered right after.
        onload = true;
        FieldByName("ID").FieldValue = IDnew;
        onload = false;
		
        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Builds an existing row from its collection and parent row; unlike the Guid constructor it
    /// neither sets isNew nor assigns an ID.
    /// </summary>
    public STDEntityLeaderShip(IRowCollection parent, IRow parentRow)
        : 
        base(parent, parentRow)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Same setup as above, but the base also receives a tree parent, which initRow copies into
    /// ParentTreeRowID.
    /// </summary>
    public STDEntityLeaderShip(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : 
            base(parent, parentRow, parentTreeRow)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Document-aware form; the template flag decides whether initRow fetches a row template and
    /// whether Save writes anything.
    /// </summary>
    public STDEntityLeaderShip(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
        : 
        base(document, parent, parentRow, parentTreeRow, template)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    public STDEntityLeaderShip(IDocument document, IRowCollection parent, IRow parentRow, bool template)
        : 
        base(document, parent, parentRow, template)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Fullest form, also used by Copy; the typeName argument goes to the base, yet typeName_ is
    /// then set to this class's name.
    /// </summary>
    public STDEntityLeaderShip(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
        : 
            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    public STDEntityLeaderShip(
        IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
        : 
            base(manager, document, parent, parentRow, template, typeName)
    {
        BeforeConstructor_ManualCode();
		
        typeName_ = "STDEntityLeaderShip";
        documentTypeName_ = "STDLegalEntity";

		initRow(parent, parentRow);
		
        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Shared by every constructor: sets row type and caption, fetches the row template, replaces
    /// the field set with this row's fields, links the tree parent and subscribes the row to its
    /// document.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
        rowDataType_ = RowDataType.Tree;
		// The caption is kept as Base64 text and decoded at run time, like every field caption
		// below.
		current_caption_ = SystemUtils.StringFromBase64String("0KDRg9C60L7QstC+0LTRgdGC0LLQviA=");

        // Document is read only after document_ is checked for null, and template rows skip the
        // lookup.
        if (document_ != null && !isTemplate_)
            rowtemplate = Document.GetRowTemplate("STDEntityLeaderShip");

        // Drops ParentRowID from the field collection; parent linkage for this tree row goes
        // through ParentTreeRowID instead.
        fieldRemove("ParentRowID");

        // Raised for all field creation and default assignment below and lowered only after the
        // document subscription at the end.
        onload = true;
        summary_template_ = "";

                // The options array carries the field's starting value, here 0.
                object[] Sequence_opts = new object[] { 0 };
        Sequence_ = new FieldInt(F_N_Sequence, Sequence_opts);
        Sequence_.CodeName = "Int";
        Sequence_.AllowDBNull = false;
        Sequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
		Sequence_.ParentRow = this;
        fieldAdd(F_N_Sequence, Sequence_);

                object[] PositionName_opts = new object[] { string.Empty };
        PositionName_ = new FieldStringLocalized(F_N_PositionName, PositionName_opts);
        // The field's limit matches the 128-character truncation done in the PositionName setter.
        PositionName_.MaxLength = 128;
        PositionName_.CodeName = "MultiLanguageString";
        PositionName_.AllowDBNull = false;
        PositionName_.Caption = SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
		PositionName_.ParentRow = this;
        fieldAdd(F_N_PositionName, PositionName_);

                object[] FullName_opts = new object[] { string.Empty };
        FullName_ = new FieldStringLocalized(F_N_FullName, FullName_opts);
        FullName_.MaxLength = 128;
        FullName_.CodeName = "MultiLanguageString";
        FullName_.AllowDBNull = false;
        FullName_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC40LzRjw==");
		FullName_.ParentRow = this;
        fieldAdd(F_N_FullName, FullName_);

                object[] ShortName_opts = new object[] { string.Empty };
        ShortName_ = new FieldStringLocalized(F_N_ShortName, ShortName_opts);
        ShortName_.MaxLength = 128;
        ShortName_.CodeName = "MultiLanguageString";
        // Unlike PositionName and FullName, the short name may be stored as a database null.
        ShortName_.AllowDBNull = true;
        ShortName_.Caption = SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQuNC80Y8=");
		ShortName_.ParentRow = this;
        fieldAdd(F_N_ShortName, ShortName_);

                // FieldEnum starts at -1 from its options and is overwritten by AssignValue after
                // fieldAdd.
                object[] IsActual_opts = new object[] { -1 };
        IsActual_ = new FieldEnum(F_N_IsActual, IsActual_opts);
        // Without a manager the enum field gets no lookup table; the field is still created and
        // added.
        if (Manager != null)
            IsActual_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
        IsActual_.CodeName = "YesNo";
        IsActual_.AllowDBNull = false;
        IsActual_.Caption = SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0YPRjtGJ0LjQuQ==");
		IsActual_.ParentRow = this;
        fieldAdd(F_N_IsActual, IsActual_);
                // Default for this flag is 1, while IsDefault, IsChief and IsAccount get 0.
                IsActual_.AssignValue(1);

                object[] IsDefault_opts = new object[] { -1 };
        IsDefault_ = new FieldEnum(F_N_IsDefault, IsDefault_opts);
        if (Manager != null)
            IsDefault_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
        IsDefault_.CodeName = "YesNo";
        IsDefault_.AllowDBNull = false;
        IsDefault_.Caption = SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
		IsDefault_.ParentRow = this;
        fieldAdd(F_N_IsDefault, IsDefault_);
                IsDefault_.AssignValue(0);

                object[] ChiefLegal_opts = new object[] { string.Empty };
        ChiefLegal_ = new FieldStringLocalized(F_N_ChiefLegal, ChiefLegal_opts);
        ChiefLegal_.MaxLength = 128;
        ChiefLegal_.CodeName = "MultiLanguageString";
        // The legal-basis text may be null in the database, like ShortName.
        ChiefLegal_.AllowDBNull = true;
        ChiefLegal_.Caption = SystemUtils.StringFromBase64String("0J7RgdC90L7QstCw0L3QuNC1INC00LvRjyDQtNC10LnRgdGC0LLQuNGP");
		ChiefLegal_.ParentRow = this;
        fieldAdd(F_N_ChiefLegal, ChiefLegal_);

                object[] IsChief_opts = new object[] { -1 };
        IsChief_ = new FieldEnum(F_N_IsChief, IsChief_opts);
        if (Manager != null)
            IsChief_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
        IsChief_.CodeName = "YesNo";
        IsChief_.AllowDBNull = false;
        IsChief_.Caption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
		IsChief_.ParentRow = this;
        fieldAdd(F_N_IsChief, IsChief_);
                IsChief_.AssignValue(0);

                object[] IsAccount_opts = new object[] { -1 };
        IsAccount_ = new FieldEnum(F_N_IsAccount, IsAccount_opts);
        if (Manager != null)
            IsAccount_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
        IsAccount_.CodeName = "YesNo";
        IsAccount_.AllowDBNull = false;
        IsAccount_.Caption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
		IsAccount_.ParentRow = this;
        fieldAdd(F_N_IsAccount, IsAccount_);
                IsAccount_.AssignValue(0);

                // Both dates start from a null option and allow database nulls, so a new row has
                // no start or end date until one is set.
                object[] DateStart_opts = new object[] { null };
        DateStart_ = new FieldDate(F_N_DateStart, DateStart_opts);
        DateStart_.CodeName = "Date";
        DateStart_.AllowDBNull = true;
        DateStart_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L3QsNGH0LDQu9CwINC/0L7Qu9C90L7QvNC+0YfQuNC5");
		DateStart_.ParentRow = this;
        fieldAdd(F_N_DateStart, DateStart_);

                object[] DateEnd_opts = new object[] { null };
        DateEnd_ = new FieldDate(F_N_DateEnd, DateEnd_opts);
        DateEnd_.CodeName = "Date";
        DateEnd_.AllowDBNull = true;
        DateEnd_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7QutC+0L3Rh9Cw0L3QuNGPINC/0L7Qu9C90L7QvNC+0YfQuNC5");
		DateEnd_.ParentRow = this;
        fieldAdd(F_N_DateEnd, DateEnd_);

        // The field may be absent, so it is looked up first; with no tree parent it gets
        // Guid.Empty rather than null.
        if (FieldByName("ParentTreeRowID") != null)
	    {
		    FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
		}
		
		// Only documents that implement IObjectSubscriber are told about the row; other documents
		// are left alone.
		if (Document is IObjectSubscriber)
        {
            ((IObjectSubscriber)Document).SubScribe_Row(this);
        }

		onload = false;
    }
    #endregion Construktors

    #region Public Methods

    /// <summary>
    /// Template rows skip base.Save and report true; the manual hooks run either way, before and
    /// after.
    /// </summary>
    public override bool Save(bool recursive)
    {
        bool result = true;
		
		BeforeSave_ManualCode();
		
        if (!isTemplate_)
        {
                        result = base.Save(recursive); 
        }
        
        // The recursive flag, not the save result, is passed to the after-save hook.
        AfterSave_ManualCode(recursive);
                   
        return result;
	}

    /// <summary>
    /// Non-recursive variant: same template rule, and the after-save hook always gets false.
    /// </summary>
    public override bool Save()
    {
        bool result = true;
		
		BeforeSave_ManualCode();
		
        if (!isTemplate_)
        {
                        result = base.Save(); 
        }

        AfterSave_ManualCode(false);
		
        return result; 
    }

    /// <summary>
    /// Returns null for templates and blank keys, and also for any other key, because the switch
    /// has only a default branch.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
        if (isTemplate_) return null;
        if (string.IsNullOrWhiteSpace(Key)) return null;

        switch (Key)
        {
            default:
                break;
        }
        return null;
    }

    /// <summary>
    /// Explicit interface member forwarding to the override, so callers through IRow get the same
    /// text.
    /// </summary>
    string IRow.Summary { get { return this.Summary; } }
    public override string Summary
    {
        get
        {
            // Template rows show their type name instead of data.
            if (isTemplate_)
                return TypeName;

            string result = string.Empty;

            // A non-empty summary template is tried first; its result is used only when it is not
            // blank.
            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
                result = CalculatedSummary(summary_template_);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }
            }

            // Sequence, position and full name are joined, each non-empty one followed by a space;
            // with only sequence and position set the text is those two values plus a trailing
            // space.
            result = string.Empty +
                    (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") +
                    (FIELD_PositionName.IsEmpty ? string.Empty : PositionName_Summary + " ") +
                    (FIELD_FullName.IsEmpty ? string.Empty : FullName_Summary + " ") +
                    string.Empty;

            // Fallback when all three parts are empty, used only if the row has at least one field
            // key.
            if (string.IsNullOrWhiteSpace(result))
            {
                if (this.FieldKeys.Count > 0)
                {
                    // A field called Name is preferred when present and non-null.
                    var f = FieldByName("Name");
                    if (f != null && f.FieldValue != null)
                    {
                        result = f.FieldValue.ToString();
                    }
                    else
                    {
                        // Otherwise the sequence text is used, cut to 511 characters once it
                        // reaches 512 or more.
                        if (Sequence_Summary != null)
                            if (Sequence_Summary.Length < 512)
                                result = Sequence_Summary;
                            else
                                result = Sequence_Summary.Substring(0, 511);
                    }
                }
            }

            // Every non-template path ends in the manual hook, which currently returns its input
            // unchanged.
            result = GetSummary_ManualCode(result);
            return result;
        }
    }


    public override IRow Copy()
    {
        // The copy shares this row's manager, document, collection and parents and is built as a
        // non-template row.
        IRow copy = new STDEntityLeaderShip(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
        ((STDEntityLeaderShip)copy).isCopy_ = true;
        // isCopy_ is set before CopyTo runs, so the copy is already marked as a copy while values
        // are transferred.
        CopyTo(copy);
        return copy;
    }

    public override void CopyTo(IRow row)
    {
        base.CopyTo(row);
    }
    #endregion Public methods

    #region Protected methods

    /// <summary>
    /// Re-reads every private field reference from fieldcollection by key; each cast throws
    /// InvalidCastException if the stored field has a different type.
    /// </summary>
    protected override void loadFieldsBack()
    {
        Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
        PositionName_ = (FieldStringLocalized)fieldcollection[F_N_PositionName];
        FullName_ = (FieldStringLocalized)fieldcollection[F_N_FullName];
        ShortName_ = (FieldStringLocalized)fieldcollection[F_N_ShortName];
        IsActual_ = (FieldEnum)fieldcollection[F_N_IsActual];
        IsDefault_ = (FieldEnum)fieldcollection[F_N_IsDefault];
        ChiefLegal_ = (FieldStringLocalized)fieldcollection[F_N_ChiefLegal];
        IsChief_ = (FieldEnum)fieldcollection[F_N_IsChief];
        IsAccount_ = (FieldEnum)fieldcollection[F_N_IsAccount];
        DateStart_ = (FieldDate)fieldcollection[F_N_DateStart];
        DateEnd_ = (FieldDate)fieldcollection[F_N_DateEnd];

        // The base implementation runs after this row's references are restored.
        base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {
        base.loadCollectionBack();
    }

    /// <summary>
    /// True because PositionName, FullName, ShortName and ChiefLegal are FieldStringLocalized
    /// fields.
    /// </summary>
    public override bool IsHaveMultilanguageData { get { return true; } }
    
    /// <summary>
    /// This row type reports that it is not logged.
    /// </summary>
    public override bool IsLoggable { get { return false; } }
    
    protected override void setCollectionInCopy(Row row_in)
    {
        base.setCollectionInCopy(row_in);
    }
    #endregion Protected methods

    #region Methods

    /// <summary>
	/// Manual implementation called before call class constructor.
	/// </summary>
    protected void BeforeConstructor_ManualCode()
    {
    }
	/// <summary>
	/// Manual implementation called after call class constructor.
	/// </summary>
    protected void AfterConstructor_ManualCode()
    {
    }
    /// <summary>
	/// Manual implementation called after call method GetSummary().
	/// </summary>
    /// <param name="result"></param>
    protected string GetSummary_ManualCode(string result)
    {
        // Returns the summary unchanged; Summary returns whatever this hook gives back.
        return result;
    }
    
    /// <summary>
	/// Manual implementation called before call method Save().
	/// </summary>
    protected void BeforeSave_ManualCode()
    {
    }
	/// <summary>
	/// Manual implementation called after call method Save().
	/// </summary>
    protected void AfterSave_ManualCode(bool result)
    {
    }
    #endregion
}
}
