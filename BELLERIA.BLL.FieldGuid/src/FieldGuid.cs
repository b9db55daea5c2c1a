/*
 * Stores a Guid in the base class's FieldValue and reads it back through Value, which returns
 * Guid.Empty when FieldValue is null or not a Guid. That value is shared by a single Guid-typed
 * DataColumn, the database input parameters, copies and an XML string form. PrepareParameter
 * always adds a parameter, while FillParameters reuses one already listed under the field's name.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Fields
{
    public class FieldGuid : FieldBase, IField
    {
        public FieldGuid()
        {
        }

        public FieldGuid(string fname, params object[] fvalue) : base(fname, fvalue) { }
        public FieldGuid(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField) { }

        public override Type ViewType
        {
            get { return typeof(Guid); }
        }
        public override object ViewValue
        {
            get { return Value; }
        }

        public Guid Value
        {
            get
            {
                if (FieldValue == null)
                    return Guid.Empty;
                // A boxed value of another type, such as a Guid held as a string, also reads as
                // Guid.Empty instead of throwing.
                return FieldValue is Guid ? (Guid)FieldValue : Guid.Empty;
            }
            set { FieldValue = value; }
        }
        public override bool IsEmpty
        {
            get { return ((FieldValue == null) || (Value == Guid.Empty)); }
        }
        public override DataColumn[] Container
        {
            get
            {
                var dcs = new[] { new DataColumn(Name, typeof(Guid)) };
                // Rows created without a value for this column get Guid.Empty, matching what Value
                // reports for an unset field.
                dcs[0].DefaultValue = Guid.Empty;
                return dcs;
            }
        }
        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            // Passes the raw FieldValue, so a null stays null here instead of becoming Guid.Empty.
            parameterCollection.Add(new FDParameter(Name, DbType.Guid, FieldValue, ParameterDirection.Input));
        }
        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            // Updating a parameter already found by name keeps one entry per name when parameters
            // are filled repeatedly.
            var parameter = parameterCollection.Find(Name);
            if (parameter != null)
            {
                parameter.ParameterName = Name;
                parameter.DBType = DbType.Guid;
                parameter.ParameterDirection = ParameterDirection.Input;
                parameter.Value = FieldValue;
            }
            else
                parameterCollection.Add(new FDParameter(Name, DbType.Guid, FieldValue, ParameterDirection.Input));
        }
        public override string ShortTypeName
        {
            get { return "Guid"; }
        }
        public override FieldBase Copy()
        {
            Guid? tmp = Guid.Empty;
            if (FieldValue != null)
                tmp = (Guid) FieldValue;
            object[] newvalue = new object[] { tmp };
            var newobj = new FieldGuid(Name, newvalue, ServiceField);
            CopyTo(newobj);
            return newobj;
        }
        public override string FieldForXML()
        {
            // An unset field writes the text of Guid.Empty, so reading it back stores Guid.Empty
            // rather than null.
            return Value.ToString();
        }
        public override void FieldFromXML(string value)
        {
            // The Guid constructor throws FormatException when the text is not in a recognised
            // Guid format.
            Value = new Guid(value);
        }

        protected override BELLERIA.Common.ResourceManager.CommonResourceManager FieldDefaultsResourceManager
        {
            get => BELLERIA.Common.ResourceManager.FieldGUIDDefaultValue_ResourceManager.Instance();
        }
    }
}
