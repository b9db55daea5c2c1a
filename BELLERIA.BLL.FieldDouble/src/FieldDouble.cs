/*
 * Represents a field whose value is a double, layered on FieldBase. Reads go through Value, which
 * turns null or unconvertible content into 0 and converts other numbers or strings, while writes
 * store the value as given. The same Value feeds the view, copies, XML text and equality checks.
 * Container shapes the base data column as a non-null double, and both parameter methods bind the
 * raw FieldValue as a Double input parameter.
 */
using System;
using System.Data;

namespace BELLERIA.BLL.Fields
{
    public class FieldDouble : FieldBase, BELLERIA.BLL.Document.IField
    {
        public FieldDouble() : base() { }
        public FieldDouble(string fname, object[] fvalue) : base(fname, fvalue)
        {
        }
        public FieldDouble(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
        {
        }
        public override Type ViewType
        {
            get
            {
                return typeof(double);
            }
        }

        public override object ViewValue
        {
            get
            {
                return Value;
            }
        }

        public double Value
        {
            get
            {
                double result;
                // A field that was never set reads as 0 instead of failing.
                if (FieldValue == null) return 0;
                if (FieldValue is double) return (double)FieldValue;
                result = 0;
                // Other numeric or string values are converted; a value that cannot be converted
                // throws and is swallowed, giving 0.
                try { result = Convert.ToDouble(FieldValue); } catch { }
                return result;
            }
            set
            {
                FieldValue = value;
            }
        }

        public override bool IsEmpty
        {
            get
            {
                // Reports false even when FieldValue is null, matching the getter's mapping of
                // null to 0.
                return false;
            }
        }

        public override DataColumn[] Container
        {
            get
            {
                // Only the first column from the base set is retyped; DefaultValue and MaxLength
                // are set on the field itself whenever this property is read.
                DataColumn[] retVal = base.Container;
                retVal[0].DataType = typeof(double);
                retVal[0].AllowDBNull = false;
                DefaultValue = 0;

                MaxLength = 0;

                return retVal;
            }
        }

       public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            // Passes the raw FieldValue, not the converted Value, so null or string content
            // reaches the parameter unchanged.
            parameterCollection.Add(new FDParameter(Name, DbType.Double, FieldValue, ParameterDirection.Input));
        }


        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            // An existing parameter with this name is reused and overwritten in place; a new one
            // is added only when none is found.
            FDParameter parameter = parameterCollection.Find(Name);
            if (parameter != null)
            {
                parameter.ParameterName = Name;
                parameter.DBType = DbType.Double;
                parameter.ParameterDirection = ParameterDirection.Input;
                parameter.Value = FieldValue;
            }
            else
                parameterCollection.Add(new FDParameter(Name, DbType.Double, FieldValue, ParameterDirection.Input));
        }

        public override string ShortTypeName
        {
            get
            {
                return "Double";
            }
        }

        public override FieldBase Copy()
        {
            // Built from the converted Value, so stored text "2.5" becomes the double 2.5 in the
            // copy before CopyTo runs on it.
            var newField = new FieldDouble(Name, new object[1] { Value },ServiceField);
            CopyTo(newField);
            return newField;
        }

        public override string FieldForXML()
        {
            return Value.ToString();
        }

        public override void FieldFromXML(string value)
        {
            // Unlike the Value getter, text that cannot be parsed throws here.
            Value = Convert.ToDouble(value);
        }

        public override bool IsValueEqual(object valueToCompare)
        {
            // Both sides are converted, so a null field equals an argument of null or 0.
            return Value == Convert.ToDouble(valueToCompare);
        }

        public override bool Validate(ref string errorMessage)
        {
            return base.Validate(ref errorMessage);
        }
    }
}
