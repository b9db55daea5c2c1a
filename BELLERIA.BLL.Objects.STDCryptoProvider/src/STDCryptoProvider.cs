using System;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDCryptoProvider
{
  /// <summary>
  /// The row of the STDCryptoProvider document: the default crypto provider's name, its library
  /// (a row of FDLIBs) and a note, the fields its row control edits.
  /// </summary>
  public class STDCryptoProvider : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
  {
    public const string F_N_Name = "Name";
    public const string F_N_LibRef = "LibRef";
    public const string F_N_Note = "Note";

    public FieldString FIELD_Name
    {
      get { return Name_; }
    }
    public FieldRow FIELD_LibRef
    {
      get { return LibRef_; }
    }
    public FieldMemo FIELD_Note
    {
      get { return Note_; }
    }

    private FieldString Name_ = null;
    private FieldRow LibRef_ = null;
    private FieldMemo Note_ = null;

    public STDCryptoProvider(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) :
      base(parent, parentRow)
    {
      typeName_ = "STDCryptoProvider";
      documentTypeName_ = "STDCryptoProvider";
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      base.FieldByName("ID").FieldValue = IDnew;
      onload = false;
    }

    public STDCryptoProvider(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) :
      base(parent, parentRow)
    {
      typeName_ = "STDCryptoProvider";
      documentTypeName_ = "STDCryptoProvider";
      initRow(parent, parentRow);
    }

    public STDCryptoProvider(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) :
      base(parent, parentRow, parentTreeRow)
    {
      typeName_ = "STDCryptoProvider";
      documentTypeName_ = "STDCryptoProvider";
      initRow(parent, parentRow);
    }

    public STDCryptoProvider(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) :
      base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      typeName_ = "STDCryptoProvider";
      documentTypeName_ = "STDCryptoProvider";
      initRow(parent, parentRow);
    }

    /// <summary>
    /// Builds the three fields (captions as the row control's designer gives them); the name is
    /// required, the library and the note may stay empty.
    /// </summary>
    private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    {
      rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
      fieldRemove("ParentRowID");
      onload = true;
      Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, new object[] { string.Empty });
      Name_.MaxLength = 128;
      Name_.CodeName = "String";
      Name_.AllowDBNull = false;
      Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
      Name_.ParentRow = this;
      fieldAdd(F_N_Name, Name_);
      LibRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_LibRef, Guid.Empty, Manager, "FDLIBs", "FDLIBs", this);
      LibRef_.CodeName = "RowReference";
      LibRef_.AllowDBNull = true;
      LibRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
      LibRef_.ParentRow = this;
      fieldAdd(F_N_LibRef, LibRef_);
      Note_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_Note, new object[] { string.Empty });
      Note_.CodeName = "Memo";
      Note_.AllowDBNull = true;
      Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
      Note_.ParentRow = this;
      fieldAdd(F_N_Note, Note_);
      if (FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
      }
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
        return ((FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Name).ViewValue.ToString();
      }
    }

    /// <summary>
    /// The row editors work on a copy: it must be a STDCryptoProvider again, with this row's manager,
    /// document and parents.
    /// </summary>
    public override BELLERIA.BLL.Document.IRow Copy()
    {
      BELLERIA.BLL.Document.IRow desRow = new STDCryptoProvider(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((STDCryptoProvider)desRow).isCopy_ = true;
      CopyTo(desRow);
      return desRow;
    }

    protected override void loadFieldsBack()
    {
      Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
      LibRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_LibRef];
      Note_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_Note];
      base.loadFieldsBack();
    }
  }
}
