/*
 * Holds a field's value as an integer and converts it for data grid columns, database parameters
 * and XML text. AssignValue coerces any incoming object to an int and stores 0 if conversion
 * throws, so after each call the stored value is an int. Value reads that stored object back as an
 * int, giving 0 when it is null or not an int. Copy and FieldForXML both read through Value.
 */
namespace BELLERIA.BLL.Fields
{
    public class FieldInt : FieldBase, BELLERIA.BLL.Document.IField
    {
        public FieldInt()
        {
        }
        public FieldInt(string fname, params object[] fvalue) : base(fname, fvalue)
        {
        }
        public FieldInt(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
        {
        }
        public override void AssignValue(object value)
        {
            int int_value = 0;
            // Types not matched below go to Convert.ToInt32: null yields 0, while text that isn't
            // a number throws and lands in the catch, which stores 0.
            try
            {
                if (value is int)
                    int_value = (int)value;
                else
                if (value is long)
                {
                    // A long above int.MaxValue skips conversion and leaves 0. A long below
                    // int.MinValue passes this check, so ToInt32 throws and the catch stores 0.
                    if ((long)value <= int.MaxValue)
                        int_value = System.Convert.ToInt32(value);
                }
                else
                if ((value is decimal) || (value is float) || (value is double))
                {
                    double dir = System.Convert.ToDouble(value);
                    // Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
                    // ToInt32 then receives a whole number.
                    dir = System.Math.Round(dir);
                    int_value = System.Convert.ToInt32(dir);
                }
                else
                    int_value = System.Convert.ToInt32(value);
                this.fieldValue_ = int_value;
            }
            catch
            {
                this.fieldValue_ = 0;
            }
        }
        public override System.Type ViewType
        {
            get
            {
                return typeof(int);
            }
        }
        public override object ViewValue
        {
            get
            {
                return this.Value;
            }
        }
        public int Value
        {
            get
            {
                int int_value = 0;
                try
                {
                    if (this.FieldValue == null) return 0;
                    // The unboxing cast works only for a boxed int. Any other stored type, such as
                    // a long, throws here and the getter returns 0.
                    int_value = (int)this.FieldValue;
                }
                catch { }
                return int_value;
            }
            set { this.FieldValue = value; }
        }
        public override bool IsEmpty
        {
            get
            {
                // Always false, since 0 counts as a real value for this type.
                return false;
            }
        }
        public override System.Data.DataColumn[] Container
        {
            get
            {
                System.Data.DataColumn[] columns = base.Container;
                // Assumes base.Container returns at least one column. Its first column is retyped
                // as a non-null int that defaults to 0.
                columns[0].DataType = typeof(int);
                columns[0].AllowDBNull = false;
                columns[0].DefaultValue = 0;
                return columns;
            }
        }
        public override void PrepareParameter(BELLERIA.FDParameterCollection parameterCollection)
        {
            parameterCollection.Add(new BELLERIA.FDParameter(this.Name, System.Data.DbType.Int32, this.FieldValue, System.Data.ParameterDirection.Input));
        }
        public override void FillParameters(BELLERIA.FDParameterCollection parameterCollection)
        {
            // Reuses a parameter with the same name and overwrites its type, direction and value.
            // Without a match, it adds a new parameter just as PrepareParameter does.
            BELLERIA.FDParameter prm = parameterCollection.Find(this.Name);
            if (prm != null)
            {
                prm.ParameterName = this.Name;
                prm.DBType = System.Data.DbType.Int32;
                prm.ParameterDirection = System.Data.ParameterDirection.Input;
                prm.Value = this.FieldValue;
            }
            else
            {
                parameterCollection.Add(new BELLERIA.FDParameter(this.Name, System.Data.DbType.Int32, this.FieldValue, System.Data.ParameterDirection.Input));
            }
        }
        public override string ShortTypeName
        {
            get { return "Int"; }
        }

        public override FieldBase Copy()
        {
            // Builds the copy from Value, so a non-int stored value becomes 0, then CopyTo applies
            // this field's further state to the copy.
            object[] arrObj = new object[] { this.Value};
            FieldInt tempField = new FieldInt(this.Name, arrObj, this.ServiceField);
            this.CopyTo(tempField);
            return tempField;
        }
        public override string FieldForXML()
        {
            return this.Value.ToString();
        }
        public override void FieldFromXML(string value)
        {
            // Convert.ToInt32 turns null into 0 and throws FormatException on non-numeric text.
            this.Value = System.Convert.ToInt32(value);
        }
    }
}
