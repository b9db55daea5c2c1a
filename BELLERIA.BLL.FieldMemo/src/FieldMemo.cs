/*
 * A text field whose value is fetched from the parent row's manager only when it is first needed,
 * and which can be cut into fixed-size chunks or rebuilt from them. The getters of Value,
 * FieldValue and IsEmpty, and FieldForXML, call LoadMemo once. LoadMemo raises onLoad_ around the
 * manager's LoadPartialField call, so getters reached during the load do not start another load.
 * IsEmpty first asks the manager for the stored size, so an empty check can avoid loading the
 * text. Edits are tracked in memo_changed alongside the base changed_ flag.
 */
using BELLERIA.BLL.Document;
using System;
using System.Data.Common;

namespace BELLERIA.BLL.Fields
{
    public class FieldMemo : FieldString, IField
    {
        public override bool AllwaysLoad { get => true; }

        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
        }

        /// <summary>
        /// The explicit interface member forwards to the overridden Changed, so callers through
        /// IField see memo_changed as well as changed_.
        /// </summary>
        bool IField.Changed
        {
            get
            {
                return Changed;
            }
            set
            {
                Changed = value;
            }
        }

        bool memo_changed = false;

        /// <summary>
        /// Chunk state: partial_size and partial_count are set by PartialData_Count only when the
        /// text needs more than one chunk, and partial_lastsize holds the length of the last chunk
        /// returned or appended.
        /// </summary>
        long partial_size = -1;
        long partial_count = 0;
        long partial_lastsize = 0;
        /// <summary>
        /// Once true, getters stop asking the manager; it is set after a load and also by local
        /// assignments and XML input.
        /// </summary>
        bool memo_loaded = false;

        /// <summary>
        /// Cached answer from PartialFieldSize, used by IsEmpty; the Value setter clears it.
        /// </summary>
        protected bool bdEmptyChecked = false;
        protected long lastBDSize = 0;

        public FieldMemo(string fieldName, params object[] fvalue) : base(fieldName, fvalue)
        {
        }

        public override string FieldForXML()
        {
            if (!memo_loaded)
            {
                LoadMemo();
            }
            return base.FieldForXML();
        }
        public override void FieldFromXML(string value)
        {
            // Flagging the field as loaded and changed before the base parse means later reads use
            // the XML text instead of fetching stored text.
            memo_changed = true;
            changed_ = true;
            memo_loaded = true;
            base.FieldFromXML(value);
        }
        /// <summary>
        /// With two or more elements, the first is taken as the string value and the second as the
        /// parent row if it is an IRow; Copy builds exactly this shape.
        /// </summary>
        public FieldMemo(string fieldName, object[] fvalue, bool isServiceField) : base(fieldName, fvalue, isServiceField)
        {
            if (fvalue.GetLength(0) > 1)
            {
                Value = (string)fvalue[0];
                if (fvalue[1] is IRow)
                    parentRow_ = (IRow)fvalue[1];
            }
        }

        public override bool IsEmpty
        {
            get
            {
                if (!memo_loaded)
                {
                    if (bdEmptyChecked)
                        return lastBDSize == 0;
                    // A stored size of -1 means the manager cannot tell; the code then loads the
                    // text. For example, 0 gives empty, 120 gives not empty and is cached, and -1
                    // leads to a full load.
                    lastBDSize = parentRow_.Manager.PartialFieldSize(parentRow_, this);
                    var CheckBdSize = lastBDSize != -1;
                    if (CheckBdSize)
                    {
                        bdEmptyChecked = true;
                        return lastBDSize == 0;
                    }
                    lastBDSize = 0;
                    LoadMemo();
                }
                return string.IsNullOrWhiteSpace(Value);
            }
        }

        public bool LoadMemo()
        {

            // Returns false without marking the field loaded, so a later read tries again.
            if (parentRow_ == null || parentRow_.Manager == null || Name == string.Empty)
                return false;
            if (!memo_loaded)
            {
                onLoad_ = true;

                // A row whose ID is the empty Guid is not fetched, yet the field is still marked
                // loaded with whatever value it already has.
                if (parentRow_ != null && Guid.Empty.Equals(parentRow_.ID) != true)
                    parentRow_.Manager.LoadPartialField(parentRow_, this);
                onLoad_ = false;
                memo_loaded = true;
            }
            return true;
        }

        public override Type ViewType => typeof(string);

        public override object ViewValue => Value;

        /// <summary>
        /// Nothing is added to the parameter collection here or in FillParameters.
        /// </summary>
        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            return;
        }

        public override void FillParameters(FDParameterCollection parameterCollection)
        {
        }

        public override bool Changed
        {
            get
            {
                return memo_changed || changed_;
            }
            set
            {
                
                // Both flags are set together, so assigning false clears the memo-specific flag
                // too.
                changed_ = value;
                memo_changed = value;                
            }
        }

        public override string Value
        {
            get
            {
                if (!memo_loaded && !onLoad_)
                {
                    LoadMemo();
                }
                if (!DBNull.Value.Equals(FieldValue))
                {
                    return FieldValue.ToString();
                }
                else
                    return string.Empty;
            }
            set
            {
                lastBDSize = 0;
                bdEmptyChecked = false;
                // A change is recorded when one side is null and the other is not, or when the
                // text differs outside a load.
                if (fieldValue_ == null && value != null || fieldValue_ != null && value == null)
                {
                    memo_changed = true;
                }
                else
                {
                    if (!onLoad_ && fieldValue_ != null && fieldValue_.ToString() != value)
                    {
                        memo_changed = true;
                    }
                }
                FieldValue = value;
            }
        }
        public override object FieldValue
        {
            get
            {
                if (!memo_loaded && !onLoad_)
                {
                    LoadMemo();
                }
                return base.FieldValue;
            }
            set
            {
                // The first assignment, or a different value outside a load, marks the field
                // loaded and changed, so a later getter will not replace it with stored text.
                if (base.FieldValue == null && !onLoad_)
                {
                    memo_loaded = true;
                    Changed = true;
                }
                else
                {
                    if (!base.FieldValue.Equals(value) && !onLoad_)
                    {
                        memo_loaded = true;
                        Changed = true;
                    }
                }
                base.FieldValue = value;
            }
        }

        public override bool SpecialField { get => true; }

        public override string ShortTypeName => "Memo";

        public override string NestedTypeName => base.FieldTypeName;

        public override string BaseTypeName => base.BaseTypeName;

        public override int ParametersCount => 1;

        public override void CopyTo(FieldBase @field)
        {
            // The target must be a FieldMemo or the cast throws.
            var inlineField = (FieldMemo)@field;
            inlineField.memo_changed = memo_changed;
            inlineField.memo_loaded = memo_loaded;
            base.CopyTo(field);
        }

        public override FieldBase Copy()
        {
            // The constructor sets the value, then the flags are copied explicitly, because that
            // assignment may have changed them.
            object[] inlvalue = { (string)FieldValue, parentRow_ };
            FieldMemo res = new FieldMemo(Name, inlvalue, this.ServiceField);
            res.memo_changed = this.memo_changed;
            res.memo_loaded = this.memo_loaded;
            CopyTo(res);
            return res;
        }

        public override long PartialData_Count(long Size)
        {
            // Blank text gives -1, text that fits in one chunk gives 1, and otherwise the count is
            // rounded up: length 2500 with Size 1000 gives 2, plus 1 for the remainder, so 3.
            if (string.IsNullOrWhiteSpace(FieldValue.ToString()))
                return -1;
            if (((string)FieldValue).Length <= Size)
                return 1;
            else
            {
                partial_count = ((string)FieldValue).Length / Size;
                if (((string)FieldValue).Length % Size > 0)
                    partial_count++;
                partial_size = Size;
                return partial_count;
            }
        }

        public override string PartialData_GetString(long Part, long Size)
        {
            if (PartialData_Count(Size) <= 0)
                return null;
            // Part is zero-based and is compared with the count from the call above.
            if (partial_count < Part)
                return null;

            if (Size > ((string)FieldValue).Length)
            {
                partial_lastsize = ((string)FieldValue).Length;
                return ((string)FieldValue);
            }
            long start;
            long lenght;
            if (Part == 0)
                start = 0;
            else
                start = Part * Size;
            // The last part takes the remainder: 2500 with Size 1000 gives 500 for part 2. An
            // exact multiple such as 3000 gives a full 1000.
            if (partial_count == Part + 1)
            {
                lenght = ((string)FieldValue).Length % Size;
                if (lenght == 0)
                    lenght = Size;
            }
            else
            {
                lenght = Size;
            }
            partial_lastsize = lenght;
            return ((string)FieldValue).Substring((int)start, (int)(lenght));
        }

        public override bool PartialData_AddString(string partialdata)
        {
            // Blank existing text is replaced by an empty string before appending, so
            // whitespace-only content is dropped.
            if (string.IsNullOrWhiteSpace((string)fieldValue_))
            {
                fieldValue_ = string.Empty;
            }
            partial_lastsize = partialdata.Length;
            onLoad_ = true;
            // The backing field is written directly, so the setters and their change tracking are
            // not involved.
            fieldValue_ = (string)fieldValue_ + partialdata;
            onLoad_ = false;
            return true;
        }

        public override long PartialData_LastLength => partial_lastsize;

        /// <summary>
        /// Reads the backing field, so no load is triggered; -1 means no value.
        /// </summary>
        public override long PartialData_GetActualSize()
        {
            if (fieldValue_ != null)
                return fieldValue_.ToString().Length;
            else
                return -1;
        }

        public override PartialTypeEnum PartialType => PartialTypeEnum.UnicodeString;

        public override SpecialTypeEnum SpecialType => SpecialTypeEnum.BIGData;

        public override bool FieldFromJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            // Input is read only when WithPartial is set; a missing key leaves the field
            // unchanged, and the method returns true either way.
            if (parent != null & WithPartial)
            {
                if (parent.PropertiesDictionary.ContainsKey(Name))
                {
                    FieldFromXML(parent.PropertiesDictionary[Name].Value as string);
                }
            }
            return true;
        }
    }
}
