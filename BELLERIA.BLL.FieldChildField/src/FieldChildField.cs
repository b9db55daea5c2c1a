/*
 * Wraps a field value as text for the document layer: FieldValue yields an empty string instead of
 * null, and Value, ViewValue, IsEmpty and Copy all read through that text form. Validation runs
 * the base checks first and then matches the text against the optional ValidateRegexp pattern.
 * PrepareParameter and FillParameters turn the value into a string-typed input database parameter.
 * FillParameters updates an existing parameter with the same name or adds a new one.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using BELLERIA.BLL.Document;

using BELLERIA.Common.ResourceManager;

namespace BELLERIA.BLL.Fields
{
    public class FieldChildField : FieldBase, IField
    {
        #region Constructors

        public FieldChildField()
            : base()
        { }

        public FieldChildField(string fname, object[] fvalue)
            : base(fname, fvalue)
        { }

        public FieldChildField(string fname, object[] fvalue, bool serviceField)
            : base(fname, fvalue, serviceField)
        { }

        #endregion

        public override object FieldValue
        {
            get
            {
                // Substituting String.Empty for null lets PrepareParameter and Validate call
                // ToString on FieldValue without a null check.
                return base.FieldValue == null ? String.Empty : base.FieldValue;
            }
            set
            {
                base.FieldValue = value;
            }
        }

        #region IField Members

        /// <summary>
        /// Explicit interface implementation, so calls made through IField reach the base Assign.
        /// </summary>
        void IField.Assign(IField value)
        {
            base.Assign(value);
        }

        public virtual void Assign(string data)
        {
            // Writes the backing field directly, so the FieldValue setter override is not run.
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
                string tempValue = null;
                // Any exception thrown by the stored object's ToString is swallowed, and the
                // property then returns null.
                try
                {
                    tempValue = this.FieldValue == null ? null : this.FieldValue.ToString();
                }
                catch (Exception)
                {
                }
                return tempValue;
            }
            set
            {
                this.FieldValue = value;
            }
        }

        #endregion

        public override bool IsEmpty
        {
            // Whitespace-only text such as "  " counts as empty, as does a null from a failed
            // conversion.
            get { return String.IsNullOrWhiteSpace(this.Value); }
        }

        public override string ShortTypeName
        {
            get { return "String"; }
        }

        public override FieldBase Copy()
        {
            // Only the text form of the value goes into the new instance, and CopyTo then copies
            // base state onto it.
            object[] tempValue = { this.Value };
            FieldChildField copy = new FieldChildField(this.Name, tempValue, this.ServiceField);
            base.CopyTo(copy);
            return copy;
        }

        public override bool IsValueEqual(Object valueToCompare)
        {
            // Compares text forms with ordinal string equality, so a stored 5 equals "5".
            return this.Value == valueToCompare.ToString();
        }

        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            parameterCollection.Add(
                new FDParameter(
                    this.Name, DbType.String, this.FieldValue.ToString(), ParameterDirection.Input));
        }

        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            // A parameter with this name is reconfigured in place instead of a second one being
            // added.
            FDParameter param = parameterCollection.Find(Name);
            if (param != null)
            {
                param.ParameterName = Name;
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Input;
                // A MaxLength of 0 or less falls back to 255, while MaxLength 40 gives Size 40.
                param.Size = this.MaxLength <= 0 ? 255 : this.MaxLength;
                // Unlike PrepareParameter, this passes the value object as is, not its ToString
                // result.
                param.Value = this.FieldValue;
            }
            else
            {
                parameterCollection.Add(
                    new FDParameter(
                        Name, DbType.String, this.FieldValue, ParameterDirection.Input, this.MaxLength <= 0 ? 255 : this.MaxLength));
            }
        }

        public override bool Validate(ref string errorMessage)
        {
            bool isValid = false;

            // Validate field by default validation methods
            isValid = base.Validate(ref errorMessage);

            if (isValid)
            {
                string strToValidate = String.Empty;
                // The text is taken only when a pattern exists. With no pattern, strToValidate
                // stays empty and the empty regex below matches, so the field passes.
                if (this.FieldValue != null &&
                    !String.IsNullOrWhiteSpace(this.ValidateRegexp))
                {
                    // Get string value
                    strToValidate = this.FieldValue.ToString();
                }

                // Validate string by Regex expression
                Regex regex = new Regex(this.ValidateRegexp ?? String.Empty);
                // IsMatch finds the pattern anywhere in the text unless it is anchored, so "\d"
                // accepts "a1b".
                isValid = regex.IsMatch(strToValidate);

                if (!isValid)
                {
                    // Overwrites errorMessage with the VALUE_NOTCORRECT text from the string field
                    // resources.
                    errorMessage = FieldString_ResourceManager.GetString(FieldString_ResourceManager.VALUE_NOTCORRECT);
                }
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

        public override bool AllowDBNull 
        { 
            get 
            {
                // String can be NULL anyway
                return true;
            }
            // Assignments are ignored, so AllowDBNull always reports true.
            set
            {
            }
        }
    }
}
