/*
 * Defines one row type of the STDMessageDict document with two required fields: an integer
 * Sequence and a string Name. Every constructor builds them through initRow. The typed references
 * Sequence_ and Name_ are set there and rebound in loadFieldsBack, so FIELD_Sequence and
 * FIELD_Name read the field objects the row's field collection holds. Summary shows the Name, and
 * Copy makes a twin through the manager-and-document constructor.
 */
using System;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDMessageDict
{
  /// <summary>
  /// A message type: its order number and its name, the fields its row control edits.
  /// </summary>
  public class STDMessageDictType : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
  {
    /// <summary>
    /// Each name is used both when fieldAdd stores the field and when loadFieldsBack looks it up
    /// again, so the two always agree.
    /// </summary>
    public const string F_N_Sequence = "Sequence";
    public const string F_N_Name = "Name";

    public FieldInt FIELD_Sequence
    {
      get { return Sequence_; }
    }
    public FieldString FIELD_Name
    {
      get { return Name_; }
    }

    /// <summary>
    /// These stay null until initRow runs; every constructor calls it, so both are set once
    /// construction ends.
    /// </summary>
    private FieldInt Sequence_ = null;
    private FieldString Name_ = null;

    /// <summary>
    /// Builds a brand-new row with a caller-chosen ID. isNew is set before initRow, and the ID is
    /// written while onload is true, the same flag initRow holds during field setup.
    /// </summary>
    public STDMessageDictType(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) :
      base(parent, parentRow)
    {
      typeName_ = "STDMessageDictType";
      documentTypeName_ = "STDMessageDict";
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      base.FieldByName("ID").FieldValue = IDnew;
      onload = false;
    }

    public STDMessageDictType(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) :
      base(parent, parentRow)
    {
      typeName_ = "STDMessageDictType";
      documentTypeName_ = "STDMessageDict";
      initRow(parent, parentRow);
    }

    public STDMessageDictType(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) :
      base(parent, parentRow, parentTreeRow)
    {
      typeName_ = "STDMessageDictType";
      documentTypeName_ = "STDMessageDict";
      initRow(parent, parentRow);
    }

    /// <summary>
    /// Copy uses this constructor. typeName_ is then set to the fixed name, whatever typeName the
    /// base was given.
    /// </summary>
    public STDMessageDictType(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) :
      base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      typeName_ = "STDMessageDictType";
      documentTypeName_ = "STDMessageDict";
      initRow(parent, parentRow);
    }

    /// <summary>
    /// Both fields are required; the captions are the ones the row control's designer gives them.
    /// </summary>
    private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    {
      rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
      // This row type drops the ParentRowID field from its field set.
      fieldRemove("ParentRowID");
      onload = true;
      Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
      Sequence_.CodeName = "Int";
      Sequence_.AllowDBNull = false;
      // The caption is decoded from a Base64 string at run time.
      Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
      Sequence_.ParentRow = this;
      fieldAdd(F_N_Sequence, Sequence_);
      Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, new object[] { string.Empty });
      Name_.MaxLength = 128;
      Name_.CodeName = "String";
      Name_.AllowDBNull = false;
      Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
      Name_.ParentRow = this;
      fieldAdd(F_N_Name, Name_);
      // ParentTreeRowID may be absent, so it is looked up before use. A row with no tree parent
      // gets Guid.Empty.
      if (FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
      }
      // A document that implements IObjectSubscriber is told of every row built here, including
      // copies and the rows getTemplateRow returns.
      if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
      {
        ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
      }
      onload = false;
    }

    /// <summary>
    /// A template row gives its type name; any other row its name as shown, empty while it has none.
    /// </summary>
    public override string Summary
    {
      get
      {
        if (isTemplate_)
          return TypeName;
        // A null ViewValue is turned into an empty string rather than passed on.
        return ((FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Name).ViewValue.ToString();
      }
    }

    /// <summary>
    /// The row editors work on a copy: it must be a STDMessageDictType again, with this row's manager,
    /// document and parents.
    /// </summary>
    public override BELLERIA.BLL.Document.IRow Copy()
    {
      // The template flag is passed as false, so a copy of a template row is not a template.
      // isCopy_ is set before CopyTo fills the values.
      BELLERIA.BLL.Document.IRow desRow = new STDMessageDictType(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((STDMessageDictType)desRow).isCopy_ = true;
      CopyTo(desRow);
      return desRow;
    }

    /// <summary>
    /// Rebinds the typed references to the objects fieldcollection now holds under their names,
    /// then lets the base do its part. A field of another type under either name makes the cast
    /// throw InvalidCastException.
    /// </summary>
    protected override void loadFieldsBack()
    {
      Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
      Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
      base.loadFieldsBack();
    }
  }
}
