using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Fields
{
    /// <summary>
    /// Time field class.
    /// </summary>
    public class FieldTime : FieldBase, IField
    {
        #region Constructors

        /// <summary>
        /// Standard constructor of object , which take from set of fields by name.
        /// </summary>
        public FieldTime() : base() { }

        /// <summary>
        /// Constructor of object initializing database row as default
        /// </summary>
        /// <param name="fname">The name of field for initializing in object (not in database!)</param>
        /// <param name="fvalue">The value of field for initializing in object. Field value initialize from TIME_VALUE parameter of DocField element</param>
        public FieldTime(string fname, object[] fvalue)
            : base(fname, fvalue) {}

        /// <summary>
        /// Constructor of object initializing service field
        /// </summary>
        /// <param name="fname">The name of field for initializing in object (not in database!)</param>
        /// <param name="fvalue">The value of field for initializing in object. Field value initialize from TIME_VALUE parameter of DocField element</param>
        /// <param name="serviceField">Indicator of service field for calc kind. If true, calc kind field will execute like service field</param>
        public FieldTime(string fname, object[] fvalue, bool serviceField)
            : base(fname, fvalue, serviceField) { }

        #endregion

        #region Properties

        /// <summary>
        /// Type of field object for displaying via IView (datagrid)
        /// </summary>
        public override Type ViewType
        {
            get
            {
                return typeof(TimeSpan);
            }
        }

        /// <summary>
        /// Overlapping for displaying in IView field object in correct string representation
        /// </summary>
        public override object ViewValue
        {
            get
            {
                return Value;
            }
        }

        /// <summary>
        /// Time value of field.
        /// </summary>
        public virtual TimeSpan Value
        {
            get
            {
                TimeSpan date_;
                // new DateTime().TimeOfDay is TimeSpan.Zero, so a missing value or one that cannot
                // be unboxed as TimeSpan reads as a zero time.
                date_ = new DateTime().TimeOfDay;

                try
                {
                    if (FieldValue != null)
                    {
                        date_ = (TimeSpan)FieldValue;
                    }
                }
                catch { }

                return date_;
            }
            set
            {
                FieldValue = value;
            }
        }

        /// <summary>
        /// Indicator of empty value. A missing value is empty when nulls are allowed; otherwise a zero time is empty.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                TimeSpan date_ = new DateTime().TimeOfDay;
                // DBNull counts as missing here, but a non-null value that is not a TimeSpan makes
                // the cast below throw.
                if (fieldValue_ == null || DBNull.Value.Equals(fieldValue_))
                    return AllowDBNull;
                else
                    return (TimeSpan)fieldValue_ == date_;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reading available data from database row (read-only style)
        /// </summary>
        /// <param name="drv"></param>
        public override bool Read(DataRowView drv)
        {
            return base.Read(drv);
        }

        /// <summary>
        /// Field type like string name
        /// </summary>
        public override string ShortTypeName
        {
            get
            {
                return "Time";
            }
        }

        /// <summary>
        /// Copy the current field's instance. 
        /// </summary>
        /// <returns>Copy version of the current object </returns>
        public override FieldBase Copy()
        {
            // The copy gets Value rather than the raw field value, so a null becomes zero time in
            // the copy's constructor argument before CopyTo runs.
            object[] fArray_ = new object[] { Value };

            FieldTime f_ = new FieldTime(Name, fArray_, ServiceField);
            this.CopyTo(f_);
            return f_;
        }

        /// <summary>
        /// Compares values of field with equal comparison algorithm of a type
        /// </summary>
        /// <param name="valueToCompare">Compared value</param>        
        /// <returns>True when compared value is equal to real value of field in strict mode</returns>
        public override bool IsValueEqual(object valueToCompare)
        {
            // Equals is true only for a boxed TimeSpan with the same ticks; a DateTime, a string
            // or null compare as unequal.
            return Value.Equals(valueToCompare);
        }

        /// <summary>
        /// Initializing parameter in parameter collection by field value, using Name of field, value of field and Time parameter type
        /// </summary>
        /// <param name="parameterCollection">Collection of parameters for initializing new parameter with name and value</param>
        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            // Zero time is treated as no value and sent as a database null, so a stored midnight
            // cannot be told apart from an empty field.
            if (fieldValue_ != null && !DBNull.Value.Equals(fieldValue_) && !((TimeSpan)fieldValue_).Equals(new DateTime().TimeOfDay))
                parameterCollection.Add(new FDParameter(this.Name, DbType.Time, fieldValue_,
                    ParameterDirection.Input));
            else
                parameterCollection.Add(new FDParameter(this.Name, DbType.Time, null,
                    ParameterDirection.Input));
        }

        /// <summary>
        /// Initializing parameter in parameter collection by parameter #0 value, using value of field and Time parameter type
        /// </summary>
        /// <param name="parameterCollection">Collection of parameters for initializing new parameter with value</param>
        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            FDParameter prm_ = parameterCollection.Find(this.Name);
            if (prm_ != null)
            {
                prm_.ParameterName = Name;
                // An existing parameter gets DbType.Time, as a new one from PrepareParameter does;
                // its size is MaxLength, or 255 when MaxLength is zero or negative.
                prm_.DBType = DbType.Time;
                prm_.ParameterDirection = ParameterDirection.Input;
                prm_.Size = MaxLength <= 0 ? 255 : MaxLength;
                // Same zero-to-null rule as PrepareParameter, so both paths send null for
                // midnight.
                if (fieldValue_ != null && !DBNull.Value.Equals(fieldValue_) && !((TimeSpan)fieldValue_).Equals(new DateTime().TimeOfDay))
                    prm_.Value = FieldValue;
                else
                    prm_.Value = null;
            }
            else
            {
                 // No parameter with this name yet, so one is added instead of updated.
                 PrepareParameter(parameterCollection);
            }
        }

        /// <summary>
        /// Returns string representation of value for XML using TimeSpan.Ticks
        /// </summary>
        /// <returns>result string</returns>
        public override string FieldForXML()
        {
            // Ticks are 100-nanosecond units; one hour writes as 36000000000, and a null value
            // writes as 0.
            return Value.Ticks.ToString();
        }

        /// <summary>
        /// Initializes field by value parameter using TimeSpan.Ticks
        /// </summary>
        /// <param name="value">string representation of the field value</param>
        public override void FieldFromXML(string value)
        {
            long lv = 0;
            // Text that is not a whole number, including an empty string, falls to the branches
            // below.
            if (long.TryParse(value, out lv))
            {
                Value = new TimeSpan(lv);
            }
            else if (AllowDBNull)
                this.fieldValue_ = null;
            else
                Value = new DateTime().TimeOfDay;
        }

        #endregion
    }

}
