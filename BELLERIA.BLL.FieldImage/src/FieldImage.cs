/*
 * Keeps a document field's image as a byte array that is loaded only when first needed, through
 * the document manager reached from the parent row. The constructor takes the bytes, a part name
 * and the parent row from an object array, and the Value getter calls LoadImage when no bytes are
 * loaded yet. PartialData_SetSize and PartialData_AddBytes fill the buffer chunk by chunk at a
 * shared cursor. PartialData_Count and PartialData_GetByte split it into fixed-size parts, and the
 * XML and JSON methods move it as base64 text.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Security.Cryptography;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Collections.Generic;

namespace BELLERIA.BLL.Fields
{
  public class FieldImage : FieldBase, IField
  {

    /// <summary>
    /// Null means either no image or not yet loaded; image_loaded tells the two apart.
    /// </summary>
    byte[] imagedata;

    /// <summary>
    /// Cursor into imagedata: PartialData_AddBytes advances it after each chunk,
    /// PartialData_SetSize resets it to zero and PartialData_GetByte moves it to the start of the
    /// requested part.
    /// </summary>
    protected long last_imagedata_position;

    IDocumentManager manager = null;

    bool image_loaded = false;

    /// <summary>
    /// Set by LoadImage when it finds non-empty bytes in memory; IsEmpty only asks the manager for
    /// the stored size while this is true.
    /// </summary>
    bool image_inbd = false;

    bool image_changed = false;

    public override bool AllwaysLoad
    {
      get
      {
        return false;
      }
    }

    public bool Loaded
    {
      get
      {
        return image_loaded;
      }
      set
      {
        image_loaded = value;
      }
    }

    public override bool Changed
    {
      get
      {
        return image_changed;
      }
      set
      {
        image_changed = value;
      }
    }

    ~FieldImage()
    {
      manager = null;
      imagedata = null;
      parentRow_ = null;
    }

    string partname = string.Empty;

    /// <summary>
    /// Total size announced by PartialData_SetSize, raised to the buffer length by
    /// PartialData_Count; PartialData_GetByte sizes the last part from this rather than from the
    /// buffer.
    /// </summary>
    protected long known_size = 0;

    /// <summary>
    /// Cache for IsEmpty's size query; the Value setter clears both fields so the next check asks
    /// again.
    /// </summary>
    protected bool bdEmptyChecked = false;

    protected long lastBDSize = 0;

    public override Type ViewType => typeof(string);

    public override object ViewValue => ShortTypeName;

    /// <summary>
    /// Expects {bytes, part name, parent row}; with fewer than three elements only the placeholder
    /// Value is set. Assigning "&lt;IMAGE&gt;" goes through the Value setter, so it lands in
    /// fieldValue_ and not in imagedata.
    /// </summary>
    private void FieldImage_construct(string fName, ref object[] fValue)
    {
      this.Value = "<IMAGE>";
      if (fValue.GetLength(0) >= 3)
      {
        if (fValue[0] is byte[])
        {
          imagedata = (byte[])fValue[0];
          this.image_loaded = true;
        }

        this.partname = (string)fValue[1];

        if (fValue[2] is IRow)
        {
          IRow parentRow = (IRow)fValue[2];
          IDocument doc = parentRow.Document;
          manager = doc.Manager;
          this.parentRow_ = parentRow;
        }
      }
    }

    public FieldImage(string fName, params object[] fValue) : base(fName, fValue)
    {
      FieldImage_construct(fName, ref fValue);
    }

    public FieldImage(string fName, object[] fValue, bool isServiceField) : base(fName, fValue, isServiceField)
    {
      FieldImage_construct(fName, ref fValue);
    }

    /// <summary>
    /// Zero or negative sizes drop the buffer. An existing buffer keeps its leading bytes when
    /// resized, while sizes above int.MaxValue get a fresh array. Example: SetSize(1000), then
    /// AddBytes of 400 and 600 bytes fill positions 0–399 and 400–999.
    /// </summary>
    public override bool PartialData_SetSize(long NewSize)
    {
      known_size = NewSize;

      if (known_size <= 0)
      {
        imagedata = null;
        return true;
      }

      if (imagedata == null)
      {
        imagedata = new byte[NewSize];
      }
      else
      {
        if (NewSize > int.MaxValue)
        {
          imagedata = new byte[NewSize];
        }
        else
        {
          Array.Resize<byte>(ref imagedata, (int)NewSize);
        }
      }

      last_imagedata_position = 0;

      return true;
    }

    /// <summary>
    /// A chunk is written at the cursor, which then advances. When no buffer exists, or the chunk
    /// is longer than the whole buffer, the buffer is replaced by the chunk and the cursor stays
    /// where it was.
    /// </summary>
    public override bool PartialData_AddBytes(byte[] partialdata)
    {
      if (imagedata == null)
      {
        imagedata = new byte[partialdata.Length];
        partialdata.CopyTo(imagedata, 0);
      }
      else
      {
        if (partialdata.Length > imagedata.Length)
        {
          imagedata = new byte[partialdata.Length];
          partialdata.CopyTo(imagedata, 0);
        }
        else
        {
          partialdata.CopyTo(imagedata, last_imagedata_position);

          last_imagedata_position += partialdata.Length;
        }
      }

      return true;
    }

    /// <summary>
    /// Returns false without a parent row, part name or field name, and the Value getter then falls
    /// back to fieldValue_. A null buffer that has not been loaded is handed to the manager, and
    /// the field is marked loaded whatever that call produced, so the load is not repeated.
    /// </summary>
    public bool LoadImage()
    {
      if (parentRow_ == null || partname == string.Empty || Name == string.Empty)
        return false;

      if (imagedata != null)
      {
        if (imagedata.Length != 0)
        {
          this.image_loaded = true;
          this.image_inbd = true;
        }
        else
          this.image_inbd = false;
      }
      else if (!image_loaded)
      {
        manager.LoadPartialField(parentRow_, this);
        this.image_loaded = true;
      }

      return true;
    }

    public override object FieldValue
    {
      get
      {
        return Value;
      }
      set
      {
        Value = value;
      }
    }

    public override object TypedValue
    {
      get { return Value; }
    }

    public object Value
    {
      get
      {
        // Returns the bytes even when they are null; fieldValue_ is used only when LoadImage
        // refuses.
        if (image_loaded)
          return imagedata;
        else
          if (LoadImage())
          return imagedata;
        else
          return fieldValue_;
      }
      // The size cache is reset before the cancel check, so a cancelled change still forces a new
      // size query. A cancel with a reason is reported as an error. Only byte arrays replace the
      // image and set image_changed. Events are skipped while onLoad_ is set.
      set
      {
        lastBDSize = 0;
        bdEmptyChecked = false;

        FieldValueCancelArgs e = new FieldValueCancelArgs(null, this, value);

        if (!onLoad_)
          Rise_OnBeforeChange(this, e);

        if (e.Cancel)
        {
          if (!string.IsNullOrWhiteSpace(e.Reason))
          {
            Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
          }
          return;
        }

        if (value is byte[])
        {
          imagedata = (byte[])value;

          image_changed = true;
        }
        else
          fieldValue_ = value;

        if (!onLoad_)
          Rise_OnChange(this, new FieldArgs(null, this));
      }
    }

    /// <summary>
    /// Marking the field loaded with a null buffer makes IsEmpty report true and keeps Value from
    /// reloading the old bytes.
    /// </summary>
    public bool Clear()
    {
      imagedata = null;
      image_changed = true;
      image_loaded = true;

      return true;
    }

    /// <summary>
    /// For loaded data, only a null buffer counts as empty. For stored data the manager's size is
    /// cached, but -1 is not cached, so the next call asks again. Otherwise the result is false.
    /// </summary>
    public override bool IsEmpty
    {
      get
      {
        if (image_loaded)
          return imagedata == null;

        if (image_inbd)
        {
          if (bdEmptyChecked)
            return (lastBDSize == 0);

          lastBDSize = parentRow_.Manager.PartialFieldSize(parentRow_, this);

          if (lastBDSize != -1)
          {
            bdEmptyChecked = true;
            return (lastBDSize == 0);
          }
          else
            lastBDSize = 0;
        }

        return false;
      }
    }

    string tempDirectory = string.Empty;

    /// <summary>
    /// Filled lazily from the session's temp path, which requires the manager set by the
    /// constructor.
    /// </summary>
    public string TempDirectory
    {
      get
      {
        if (string.IsNullOrWhiteSpace(tempDirectory))
        {
          tempDirectory = manager.SessionInfo.PathTemp;
        }

        return tempDirectory;
      }
    }

    /// <summary>
    /// Turns the first column into a nullable byte[] column with a DBNull default and no length
    /// limit.
    /// </summary>
    public override DataColumn[] Container
    {
      get
      {
        DataColumn[] fieldColumns = base.Container;

        fieldColumns[0].DataType = typeof(byte[]);
        fieldColumns[0].AllowDBNull = true;

        DefaultValue = DBNull.Value;
        MaxLength = 0;

        return fieldColumns;
      }
    }

    public override void PrepareParameter(FDParameterCollection parameterCollection)
    {
    }
    public override void FillParameters(FDParameterCollection parameterCollection)
    {
    }

    public override bool SpecialField
    {
      get
      {
        return true;
      }
    }

    public override string ShortTypeName
    {
      get
      {
        return "Image";
      }
    }

    /// <summary>
    /// Reading FieldValue here can trigger LoadImage, so the copy starts from loaded bytes.
    /// </summary>
    public override FieldBase Copy()
    {
      object[] objs = new object[] { FieldValue, partname, parentRow_ };

      FieldImage field = new FieldImage(Name, objs, ServiceField);

      CopyTo(field);

      return field;
    }

    /// <summary>
    /// Cursor and last_length start at zero in the target. A non-empty buffer is duplicated so the
    /// two fields never write into the same array.
    /// </summary>
    public override void CopyTo(FieldBase field)
    {
      base.CopyTo(field);

      FieldImage field2 = (FieldImage)field;

      field2.image_changed = image_changed;
      field2.changed_ = image_changed;
      field2.image_inbd = image_inbd;
      field2.image_loaded = image_loaded;
      field2.known_size = known_size;
      field2.last_imagedata_position = 0;
      field2.last_length = 0;
      field2.manager = manager;
      field2.parentRow_ = parentRow_;
      field2.partname = partname;
      field2.tempDirectory = tempDirectory;

      if (imagedata != null)
      {
        if (imagedata.Length > 0)
        {
          field2.imagedata = new byte[imagedata.Length];
          imagedata.CopyTo(field2.imagedata, 0);
        }
      }
    }

    /// <summary>
    /// Loads first if nothing is in memory yet. A null or zero-length buffer yields an empty string
    /// instead of base64.
    /// </summary>
    public override string FieldForXML()
    {
      if (imagedata == null && !image_loaded)
        LoadImage();

      if (imagedata == null)
        return string.Empty;

      if (imagedata.Length == 0)
        return string.Empty;

      return Convert.ToBase64String(imagedata);
    }

    /// <summary>
    /// Valid base64 marks the data as loaded and in memory only. Invalid or null input clears the
    /// buffer but leaves image_loaded unchanged. Both paths flag the field as changed.
    /// </summary>
    public override void FieldFromXML(string value)
    {
      try
      {
        imagedata = Convert.FromBase64String(value);

        image_loaded = true;
        image_inbd = false;
        this.changed_ = true;
        this.image_changed = true;
      }
      catch
      {
        imagedata = null;

        this.changed_ = true;
        this.image_changed = true;
      }
    }

    /// <summary>
    /// Rounds up to whole parts: 2500 bytes with Size 1000 gives 2 full parts plus a 500-byte
    /// remainder, so 3. A Size larger than the buffer gives 1.
    /// </summary>
    public override long PartialData_Count(long Size)
    {
      if (imagedata == null)
        return 0;

      if (known_size < imagedata.Length)
        known_size = imagedata.Length;

      if (imagedata.Length <= 0)
        return 0;

      if (Size > imagedata.Length)
        return 1;

      long result = imagedata.Length / Size;

      if (imagedata.Length > result * Size)
      {
        result++;
      }

      return result;
    }

    public override string PartialData_GetString(long Part, long Size)
    {
      return null;
    }

    long last_length = 0;

    /// <summary>
    /// -1 tells the caller there is no buffer, as distinct from an empty one.
    /// </summary>
    public override long PartialData_GetActualSize()
    {
      if (imagedata != null)
      {
        return imagedata.Length;
      }

      return -1;
    }

    /// <summary>
    /// Length of the part most recently built by PartialData_GetByte.
    /// </summary>
    public override long PartialData_LastLength => last_length;

    /// <summary>
    /// The part starts at Part * Size and is at most Size long, bounded by known_size. Example:
    /// known_size 2500, Size 1000, Part 2 gives offset 2000 and 500 bytes. If the buffer is shorter
    /// than known_size, the tail of the part stays zero.
    /// </summary>
    public override byte[] PartialData_GetByte(long Part, long Size)
    {
      if (imagedata != null)
      {
        if (imagedata.Length != 0)
        {
          if (Part == 0)
            last_imagedata_position = 0;
          else
            last_imagedata_position = Part * Size;

          long lengthToCopy = known_size - last_imagedata_position;

          if (lengthToCopy > Size)
            lengthToCopy = Size;

          last_length = lengthToCopy;

          byte[] bytes = new byte[lengthToCopy];

          long toCopy = lengthToCopy;
          if (imagedata.Length - last_imagedata_position < lengthToCopy)
          {
            toCopy = imagedata.Length - last_imagedata_position;
          }

          Array.Copy(imagedata, last_imagedata_position, bytes, 0, toCopy);

          return bytes;
        }
      }

      return null;
    }

    public override PartialTypeEnum PartialType
    {
      get
      {
        return PartialTypeEnum.Byte;
      }
    }

    public override string NestedTypeName
    {
      get
      {
        return this.FieldTypeName;
      }
    }

    public override string BaseTypeName
    {
      get
      {
        return base.BaseTypeName;
      }
    }

    public string ToBase64()
    {
      return ToString();
    }

    /// <summary>
    /// Checking Value can load the image, and the encoded array is then imagedata. Anything other
    /// than bytes yields an empty string.
    /// </summary>
    public override string ToString()
    {
      if (Value != null)
      {
        if (Value is byte[])
        {
          return System.Convert.ToBase64String((byte[])imagedata);
        }
      }
      return string.Empty;
    }

    public override SpecialTypeEnum SpecialType
    {
      get
      {
        return SpecialTypeEnum.BIGData;
      }
    }

    /// <summary>
    /// Drops this class's references before the base class cleans its own.
    /// </summary>
    protected override void CleanResources(bool force)
    {
      this.parentRow_ = null;
      this.manager = null;
      this.imagedata = null;
      this.partname = null;

      base.CleanResources(force);
    }

    public override bool FieldForJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
    {
      // Written only with partial data, as base64 text in the FieldForXML format that
      // FieldFromJSON reads back.
      if (parent != null && WithPartial)
        (parent as BELLERIA.JSON.IFDJsonableConstructor).AddProperty(this.Name, System.Data.DbType.String, typeof(string), this.FieldForXML());
      return true;
    }

    /// <summary>
    /// A property that is not a string reaches FieldFromXML as null, which takes its failure path
    /// and clears the buffer.
    /// </summary>
    public override bool FieldFromJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
    {
      if (parent is not null & WithPartial)
      {
        if (parent.PropertiesDictionary.ContainsKey(this.Name))
        {
          this.FieldFromXML(parent.PropertiesDictionary[this.Name].Value as string);
        }
      }
      return true;
    }

    public override Type PrimaryStorageType => typeof(byte[]);
  }
}
