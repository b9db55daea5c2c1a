using System;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.BLL.Fields
{
    /// <summary>
    /// Строковое поле. Значение хранится как string, в параметры уходит как DbType.String
    /// с размером MaxLength (255, если MaxLength не задан).
    /// </summary>
    public class FieldString : FieldBase, IField
    {
        #region Constructors

        public FieldString()
            : base()
        { }

        public FieldString(string fname, params object[] fvalue)
            : base(fname, fvalue)
        { }

        public FieldString(string fname, object[] fvalue, bool serviceField)
            : base(fname, fvalue, serviceField)
        { }

        #endregion

        public override object FieldValue
        {
            get
            {
                // A null stored value is reported as an empty string, so callers of FieldValue
                // never see null.
                return base.FieldValue == null ? String.Empty : base.FieldValue;
            }
            set
            {
                base.FieldValue = value;
            }
        }

        #region IField Members

        void IField.Assign(IField value)
        {
            base.Assign(value);
        }

        /// <summary>
        /// Writes the backing value directly, without events and without marking the field changed.
        /// </summary>
        public virtual void Assign(string data)
        {
            this.fieldValue_ = data;
        }

        #endregion

        public override Type ViewType
        {
            get { return typeof(String); }
        }

        #region Value Processing

        public override object ViewValue
        {
            get { return this.Value; }
        }

        public virtual string Value
        {
            get
            {
                return this.FieldValue == null ? null : this.FieldValue.ToString();
            }
            set
            {
                this.FieldValue = value;
            }
        }

        #endregion

        public override bool IsEmpty
        {
            get { return String.IsNullOrWhiteSpace(this.Value); }
        }

        public override string ShortTypeName
        {
            get { return "String"; }
        }

        public override FieldBase Copy()
        {
            object[] tempValue = { this.Value };
            FieldString copy = new FieldString(this.Name, tempValue, this.ServiceField);
            this.CopyTo(copy);
            return copy;
        }

        public override bool IsValueEqual(Object valueToCompare)
        {
            // Compares against the text form of the argument; null compares equal to an empty value.
            return this.Value == (valueToCompare == null ? String.Empty : valueToCompare.ToString());
        }

        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            parameterCollection.Add(
                new FDParameter(
                    this.Name, DbType.String, this.FieldValue, ParameterDirection.Input, this.MaxLength <= 0 ? 255 : this.MaxLength));
        }

        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            // An existing parameter with this name is updated in place, so no duplicate is added
            // when parameters are refilled. Size falls back to 255 when MaxLength is not set.
            FDParameter param = parameterCollection.Find(Name);
            if (param != null)
            {
                param.ParameterName = Name;
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Input;
                param.Size = this.MaxLength <= 0 ? 255 : this.MaxLength;
                param.Value = this.FieldValue;
            }
            else
            {
                parameterCollection.Add(
                    new FDParameter(
                        Name, DbType.String, this.FieldValue, ParameterDirection.Input, this.MaxLength <= 0 ? 255 : this.MaxLength));
            }
        }

        /// <summary>
        /// Base checks (required value, pattern), then the length: a MaxLength above zero
        /// limits the number of characters.
        /// </summary>
        public override bool Validate(ref string errorMessage)
        {
            bool isValid = base.Validate(ref errorMessage);

            if (isValid && this.MaxLength > 0 && this.Value != null && this.Value.Length > this.MaxLength)
            {
                isValid = false;
                errorMessage = FieldString_ResourceManager.GetString(FieldString_ResourceManager.VALUE_NOTCORRECT);
            }

            return isValid;
        }

        protected override CommonResourceManager FieldDefaultsResourceManager
        {
            get
            {
                return FieldStringDefaultValue_ResourceManager.Instance();
            }
        }
    }
}
