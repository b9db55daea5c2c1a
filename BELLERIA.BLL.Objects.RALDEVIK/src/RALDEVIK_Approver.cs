/*
 * Defines the RALDEVIK_Approver row, whose typed properties sit over six field objects: Sequence,
 * ApproverRef, LastApprove and three Boolean-enum flags. Every constructor sets the type names and
 * then calls initRow, which builds the fields and registers them in the base row's field
 * collection. After that, the property getters and setters read and write those same field
 * objects. loadFieldsBack rebinds the private references to the objects in the collection, Save
 * skips persistence for template rows, and Summary builds display text from the field view values.
 * The ManualCode hooks run around construction, saving and summary building, and all of them are
 * empty here.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
  public class RALDEVIK_Approver: BELLERIA.BLL.Document.Row, IRow, IRowEvents
  {
    /// <summary>
    /// Set in initRow only when the row has a document and is not itself a template; it stays null
    /// otherwise.
    /// </summary>
    protected IRow rowtemplate;

    public const string F_N_Sequence = "Sequence";
    private FieldInt Sequence_ = null;
    public FieldInt FIELD_Sequence
    {
      get
      {
        return Sequence_;
      }
    }

    public string Sequence_Summary
    {
      get
      {
        // Each _Summary property follows this pattern: it returns the field's ViewValue as text,
        // or an empty string when ViewValue is null, so Summary can concatenate the results
        // without null checks.
        return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
      }
    }

	    /// <summary>
	    /// These typed properties go straight to the field objects, so they throw if used before
	    /// initRow has assigned them; every constructor calls initRow first.
	    /// </summary>
	    public int Sequence
    {
      get
      {
        return Sequence_.Value;
      }
      set
      {
        Sequence_.Value = value;
      }
    }

    public const string F_N_ApproverRef = "ApproverRef";
    private FieldRow ApproverRef_ = null;
    public FieldRow FIELD_ApproverRef
    {
      get
      {
        return ApproverRef_;
      }
    }

    public string ApproverRef_Summary
    {
      get
      {
        return FIELD_ApproverRef.ViewValue == null ? string.Empty : FIELD_ApproverRef.ViewValue.ToString();
      }
    }

	    public BELLERIA.BLL.Document.IRow ApproverRef
    {
      get
      {
        return ApproverRef_.Value;
      }
      set
      {
        ApproverRef_.Value = value;
      }
    }

    public const string F_N_LastApprove = "LastApprove";
    private FieldDateTime LastApprove_ = null;
    public FieldDateTime FIELD_LastApprove
    {
      get
      {
        return LastApprove_;
      }
    }

    public string LastApprove_Summary
    {
      get
      {
        return FIELD_LastApprove.ViewValue == null ? string.Empty : FIELD_LastApprove.ViewValue.ToString();
      }
    }

	    public DateTime LastApprove
    {
      get
      {
        return LastApprove_.Value;
      }
      set
      {
        LastApprove_.Value = value;
      }
    }

    public const string F_N_IsApproved = "IsApproved";
    private FieldEnum IsApproved_ = null;
    public FieldEnum FIELD_IsApproved
    {
      get
      {
        return IsApproved_;
      }
    }

    public string IsApproved_Summary
    {
      get
      {
        return FIELD_IsApproved.ViewValue == null ? string.Empty : FIELD_IsApproved.ViewValue.ToString();
      }
    }

	    public enumBoolean IsApproved
    {
      get
      {
        // The enum field stores an int, so the getter casts it to enumBoolean and the setter casts
        // back. A value of -1, the constructor default, has no guaranteed enumBoolean name.
        return (enumBoolean)IsApproved_.Value;
      }
      set
      {
        IsApproved_.Value = (int)value;
      }
    }

    public const string F_N_IsResetApprover = "IsResetApprover";
    private FieldEnum IsResetApprover_ = null;
    public FieldEnum FIELD_IsResetApprover
    {
      get
      {
        return IsResetApprover_;
      }
    }

    public string IsResetApprover_Summary
    {
      get
      {
        return FIELD_IsResetApprover.ViewValue == null ? string.Empty : FIELD_IsResetApprover.ViewValue.ToString();
      }
    }

	    public enumBoolean IsResetApprover
    {
      get
      {
        return (enumBoolean)IsResetApprover_.Value;
      }
      set
      {
        IsResetApprover_.Value = (int)value;
      }
    }

    public const string F_N_IsBackDRAROLIO = "IsBackDRAROLIO";
    private FieldEnum IsBackDRAROLIO_ = null;
    public FieldEnum FIELD_IsBackDRAROLIO
    {
      get
      {
        return IsBackDRAROLIO_;
      }
    }

    public string IsBackDRAROLIO_Summary
    {
      get
      {
        return FIELD_IsBackDRAROLIO.ViewValue == null ? string.Empty : FIELD_IsBackDRAROLIO.ViewValue.ToString();
      }
    }

	    public enumBoolean IsBackDRAROLIO
    {
      get
      {
        return (enumBoolean)IsBackDRAROLIO_.Value;
      }
      set
      {
        IsBackDRAROLIO_.Value = (int)value;
      }
    }


    /// <summary>
    /// Constructor for a brand-new row. It sets isNew before initRow and afterwards writes the
    /// supplied ID into the ID field.
    /// </summary>
    public RALDEVIK_Approver(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      isNew = true;
      initRow(parent, parentRow);
      // The ID is assigned while onload is true, the same flag initRow raises around its own field
      // setup.
      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public RALDEVIK_Approver(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "RALDEVIK_Approver";
      documentTypeName_ = "RALDEVIK";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Builds the row's field set. It must run before any typed property is used, because every
    /// private field reference starts as null.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
      // The row caption is stored as a Base64 string and decoded here at run time.
      current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY=");

      if(document_ != null && !isTemplate_)
        rowtemplate = Document.GetRowTemplate("RALDEVIK_Approver");

      // Removes the inherited ParentRowID field, so this row type carries no such column.
      fieldRemove("ParentRowID");

      onload = true;
      // With an empty summary template, Summary skips CalculatedSummary and assembles its text
      // from the fields.
      summary_template_ = "";
      Sequence_ = new FieldInt(F_N_Sequence, 0);
      Sequence_.CodeName = "Int";
      Sequence_.AllowDBNull = false;
      Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
      Sequence_.ParentRow = this;
      fieldAdd(F_N_Sequence, Sequence_);

      // References a row of type STDAcc_Account in an STDAccount document. These are the same
      // names the journal column in RALDEVIK_Approver_Constants carries as attributes.
      ApproverRef_ = new FieldRow(F_N_ApproverRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
      ApproverRef_.CodeName = "RowReference";
      ApproverRef_.AllowDBNull = false;
      ApproverRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
      ApproverRef_.ParentRow=this;
      fieldAdd(F_N_ApproverRef,ApproverRef_);

      LastApprove_ = new FieldDateTime(F_N_LastApprove, DateTime.MinValue);
      LastApprove_.CodeName = "DateTime";
      LastApprove_.AllowDBNull = true;
      LastApprove_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
      LastApprove_.ParentRow=this;
      fieldAdd(F_N_LastApprove,LastApprove_);

      // The enum fields start at -1 and get their lookup table only when a Manager is present;
      // without one, no DataTable is attached.
      IsApproved_=new FieldEnum(F_N_IsApproved, (int)-1);
      if (Manager != null)
        IsApproved_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
      IsApproved_.CodeName = "Boolean";
      IsApproved_.AllowDBNull = false;
      IsApproved_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
      IsApproved_.ParentRow=this;
      fieldAdd(F_N_IsApproved,IsApproved_);
      // Only IsApproved is then given the value 0; IsResetApprover and IsBackDRAROLIO keep their
      // initial -1.
      IsApproved_.AssignValue(0);

      IsResetApprover_=new FieldEnum(F_N_IsResetApprover, (int)-1);
      if (Manager != null)
        IsResetApprover_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
      IsResetApprover_.CodeName = "Boolean";
      IsResetApprover_.AllowDBNull = false;
      IsResetApprover_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
      IsResetApprover_.ParentRow=this;
      fieldAdd(F_N_IsResetApprover,IsResetApprover_);

      IsBackDRAROLIO_=new FieldEnum(F_N_IsBackDRAROLIO, (int)-1);
      if (Manager != null)
        IsBackDRAROLIO_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
      IsBackDRAROLIO_.CodeName = "Boolean";
      IsBackDRAROLIO_.AllowDBNull = false;
      IsBackDRAROLIO_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
      IsBackDRAROLIO_.ParentRow=this;
      fieldAdd(F_N_IsBackDRAROLIO,IsBackDRAROLIO_);

			if (parent != null && !isTemplate_)
			{
			}

			// Fills the tree-parent ID only when the base row defines that field, writing
			// Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscribes the row to its document only when the document implements
			// IObjectSubscriber.
			if (Document is IObjectSubscriber)
        ((IObjectSubscriber)Document).SubScribe_Row(this);

      onload = false;
    }

		/// <summary>
		/// Template rows skip base.Save, and result stays true for them, but both ManualCode hooks
		/// still run.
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

			// The parameterless overload passes false to the after-save hook, which receives the
			// recursive flag rather than the save result.
			AfterSave_ManualCode(false);

			return result;
		}

    /// <summary>
    /// Returns null on every path: for templates, for blank keys and for any other key, since the
    /// switch has no cases. This row exposes no child collections.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if (isTemplate_)
        return null;

      if (string.IsNullOrWhiteSpace(Key))
        return null;

      string newIndex = Key;

      switch (newIndex)
      {

        default:
          break;
			}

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
    /// Summary is chosen in order: the type name for templates, then a non-blank CalculatedSummary,
    /// then the joined field texts, then a fallback, and finally the manual hook.
    /// </summary>
    public override string Summary
    {
      get
      {
        if (isTemplate_)
          return TypeName;

        string res = string.Empty;

        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
          res = CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(res))
          {
            return res;
          }
        }

        // LastApprove and IsApproved are left out. Each included non-empty field adds its text and
        // a space, so Sequence 2 and an approver shown as "Account A", with the two flags empty,
        // give "2 Account A " with a trailing space.
        res = string.Empty
          + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
          + (FIELD_ApproverRef.IsEmpty ? string.Empty : ApproverRef_Summary + " ")
          + (FIELD_IsResetApprover.IsEmpty ? string.Empty : IsResetApprover_Summary + " ")
          + (FIELD_IsBackDRAROLIO.IsEmpty ? string.Empty : IsBackDRAROLIO_Summary + " ")
        + string.Empty;

        if (string.IsNullOrWhiteSpace(res))
        { 
          // The fallback runs only when the row has fields. It uses a Name field if one exists,
          // and otherwise Sequence_Summary cut to its first 511 characters when it is 512 or
          // longer.
          if (FieldKeys.Count > 0)
          {
            IField rf = FieldByName("Name");
            if (rf != null && rf.FieldValue != null)
            {
              res = rf.FieldValue.ToString();
            }
            else
            {
              if (Sequence_Summary != null)
                if (Sequence_Summary.Length < 512)
                  res = Sequence_Summary;
                else
                  res = Sequence_Summary.Substring(0, 511);
            }
          }
        }

        // The manual hook sees the final text and can replace it; here it returns it unchanged.
        res = GetSummary_ManualCode(res);

        return res;
      }
    }

    /// <summary>
    /// Creates a non-template row with the same manager, document, parent and parent rows, marks it
    /// as a copy, then has CopyTo carry over the field values.
    /// </summary>
    public override IRow Copy()
    {
      IRow rres = (IRow)new RALDEVIK_Approver(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((RALDEVIK_Approver)rres).isCopy_ = true;
      CopyTo(rres);
      return rres;
    }

    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }

    /// <summary>
    /// Repoints each private field at the object stored under its name in fieldcollection, so the
    /// typed properties and the collection share objects. A stored field of another type makes the
    /// cast throw.
    /// </summary>
    protected override void loadFieldsBack()
    {
      Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];

      ApproverRef_ = (FieldRow)fieldcollection[F_N_ApproverRef];

      LastApprove_ = (FieldDateTime)fieldcollection[F_N_LastApprove];

      IsApproved_ = (FieldEnum)fieldcollection[F_N_IsApproved];

      IsResetApprover_ = (FieldEnum)fieldcollection[F_N_IsResetApprover];

      IsBackDRAROLIO_ = (FieldEnum)fieldcollection[F_N_IsBackDRAROLIO];

      base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {
      base.loadCollectionBack();
    }

    /// <summary>
    /// This row type reports no multilanguage data and is not logged.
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

    protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }

    #region Manual Code Section

    /// <summary>
    /// These hooks are empty here and are called at fixed points in the constructors, Save and
    /// Summary.
    /// </summary>
    protected void BeforeConstructor_ManualCode() { }
    protected void AfterConstructor_ManualCode() { }
    protected string GetSummary_ManualCode(string result) { return result; }
    protected void BeforeSave_ManualCode() { }
    protected void AfterSave_ManualCode(bool result) { }

    #endregion
  }
}
