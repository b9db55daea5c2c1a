/*
 * Holds an integer-coded field whose codes can map to captions through an optional DataTable, with
 * column 1 holding the int code and column 0 the caption. Value reads the stored object as an int
 * and falls back to -1. ValueText, ToString, IsEmpty and IsValueEqual each scan the table rows in
 * order for the first matching code or caption. Database parameters are sent as Int32 input, and
 * XML round-trips the bare code number.
 */
using BELLERIA.BLL.Document;
using System;
using System.Data;
using System.Data.Common;


namespace BELLERIA.BLL.Fields
{
    public class FieldEnum: FieldBase, IField
    {
        /// <summary>
        /// May stay null. ValueText and ToString then find no caption, and IsEmpty then does not
        /// read its rows.
        /// </summary>
        public DataTable DataTable = null;

        public FieldEnum()
        {
        }
        public override Type PrimaryStorageType
        {
            get => typeof(int);
        }
        public override Type ViewType
        {
            get
            {
                return typeof(string);
            }
        }
        /// <summary>
        /// Views show the caption rather than the code, matching ViewType; with no table or no
        /// matching row the view is an empty string.
        /// </summary>
        public override object ViewValue
        {
            get
            {
                return ValueText;
            }
        }
        public FieldEnum(string fname, params object[] fvalue)
            :base(fname, fvalue)
        {
        }
        public FieldEnum(string fname, object[] fvalue, bool serviceField)
            : base(fname, fvalue, serviceField)
        {
        }
        public override object FieldValue
        {
            get
            {
                return base.FieldValue;
            }
            set
            {
                base.FieldValue = value;
            }
        }

        /// <summary>
        /// Yields -1 when nothing is stored or when the stored object is not a boxed int, because
        /// the unboxing cast then throws and the catch swallows it; a stored long 5, for example,
        /// reads as -1.
        /// </summary>
        public int Value
        {
            get
            {
                int val = -1;
                try
                {
                    if (FieldValue != null)
                    {
                        val = (int)FieldValue;
                    }
                }
                catch
                { }
                return val;
            }
            set
            {
                FieldValue = value;
            }
        }
        public string ValueText
        {
            get
            {
                string valText = string.Empty;

                if (DataTable != null)
                {
                    // Only the first row whose code equals Value supplies the caption; each row's
                    // column 1 must hold a boxed int or the cast throws.
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if ((int)dr[1] == Value)
                        {
                            valText = dr[0].ToString();
                            break;
                        }
                    }
                }
                return valText;
            }
        }

        /// <summary>
        /// When a table is set, a stored int counts as set only if some row's code matches it, so
        /// a code missing from the table reads as empty.
        /// </summary>
        public override bool IsEmpty
        {
            // Without a table, a stored int is empty only when it equals int.MinValue, so 0 and -1
            // count as set; a stored non-int makes Value -1 and so also reads as set.
            get
            {
                if (fieldValue_ == null)
                    return true;
                else if (fieldValue_ is int && DataTable != null)
                {
                    int val = (int)fieldValue_;
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if ((int)dr[1] == val)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                    return Value == int.MinValue;
            }
        }
        public override DataColumn[] Container
        {
            get
            {
                // Each read of Container retypes the base column to a non-null int and, as a side
                // effect, resets DefaultValue and MaxLength to 0.
                DataColumn[] column = base.Container;
                column[0].DataType = typeof(int);
                column[0].AllowDBNull = false;
                DefaultValue = 0;
                MaxLength = 0;

                return column;
            }
        }

        public override void PrepareParameter(BELLERIA.FDParameterCollection parameterCollection)
        {
            // Adds a new parameter without checking for one of the same name, so calling it twice
            // on one collection gives two entries; FillParameters reuses a match instead.
            parameterCollection.Add(new BELLERIA.FDParameter(Name, DbType.Int32, FieldValue, ParameterDirection.Input));
        }
        public override void FillParameters(BELLERIA.FDParameterCollection parameterCollection)
        {
            // A parameter found by Name is overwritten in place and keeps its position in the
            // collection; otherwise one is added as in PrepareParameter.
            BELLERIA.FDParameter param = parameterCollection.Find(Name);

            if (param != null)
            {
                param.ParameterName = Name;
                param.DBType = DbType.Int32;
                param.ParameterDirection = ParameterDirection.Input;
                param.Value = FieldValue;
            }
            else
            {
                parameterCollection.Add(new BELLERIA.FDParameter(Name, DbType.Int32, FieldValue, ParameterDirection.Input));
            }
        }

        public override string ToString()
        {
            string fieldToString = string.Empty;

            // With a table this gives the caption or an empty string, never the raw code; only
            // without a table does the stored value's own text, such as "3", come back.
            if (DataTable != null)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if ((int)dr[1] == Value)
                    {
                        fieldToString = dr[0].ToString();
                        break;
                    }
                }
            }
            else
            {
                if (FieldValue != null)
                    fieldToString = FieldValue.ToString();
            }
            return fieldToString;
        }

        public override string ShortTypeName
        {
            get
            {
                return "Enum";
            }
        }
        
        public override FieldBase Copy()
        {
            // Passing Value rather than FieldValue turns a null or non-int stored value into -1 in
            // the copy; the DataTable reference is shared, so rows edited later show in both
            // fields.
            object[] fValue = { Value };
            FieldEnum field = new FieldEnum(Name, fValue, ServiceField);
            field.DataTable = DataTable;
            CopyTo(field);
            return field;
        }

        public override string FieldForXML()
        {
            // A null value is written as "-1", which FieldFromXML reads back as the code -1.
            return Value.ToString();
        }
        public override void FieldFromXML(string value)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // beyond the int range; a null string gives 0.
            Value = Convert.ToInt32(value);
        }
        public override bool IsValueEqual(object valueToCompare)
        {
            bool compareResult = false;

            // Only string arguments can match, against captions; the first row with that caption
            // decides, so a row ("Red", 2) makes "Red" equal when Value is 2. Other types, or no
            // table, give false.
            if (DataTable != null)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (valueToCompare is string)
                    {
                        if (dr[0].ToString() == valueToCompare.ToString())
                        {
                            compareResult = (Value == (int)dr[1]);
                            break;
                        }
                    }
                }
            }
            return compareResult;
        }

        public override bool Validate(ref string errorMessage)
        {
            // A required field fails only when Value is -1, the "no value" code, and the table has
            // no value -1 (Boolean's "Yes" is -1). Code 0 or a code missing from the table still
            // passes here.
            if (AllowDBNull || System.Convert.ToInt32(Value) != -1 || (DataTable != null && !IsEmpty))
            {
                return base.Validate(ref errorMessage);
            }
            // The Russian text is chosen only for the exact ru-RU UI culture; any other culture
            // gets the English message.
            errorMessage = FieldName + " - " + ((System.Globalization.CultureInfo.CurrentUICulture.Name == "ru-RU") ? "Поле обязательно" : "Field is required");
            return false;
        }

        protected override BELLERIA.Common.ResourceManager.CommonResourceManager FieldDefaultsResourceManager
        {
            get
            {
                return BELLERIA.Common.ResourceManager.FieldEnumDefaultValue_ResourceManager.Instance();
            }
        }
    }
}
