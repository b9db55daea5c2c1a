/*
 * Holds the right side of a filter item when that side is a part, a field, a select field and a
 * value rather than one value; FDFilter writes these four members as parameters and reads them
 * back in the same order. Each instance gets a new internalID and an empty parentID, and the
 * operand is equal unless the five-argument constructor supplies one.
 */
using System;

namespace BELLERIA.BLL.Common
{
    internal class FDFilterItemValuesList : FDDisposable, IFDFilterItemValuesList
    {
        public string SelectField { get; set; }
        public string Field { get; set; }
        public string Part { get; set; }
        public object Value { get; set; }
        public Guid internalID { get; set; }
        public Guid parentID { get; set; }
        public FDFilter_operand Operand { get; set; }
        public FDFilterItemValuesList() : base()
        {
            internalID = Guid.NewGuid();
            parentID = Guid.Empty;
            Operand = FDFilter_operand.equal;
        }
        public FDFilterItemValuesList(string selectField, string part, string field,FDFilter_operand operand, object value)
        {
            SelectField = selectField;
            Part = part;
            Field = field;
            Operand = operand;
            Value = value;
            internalID = Guid.NewGuid();
            parentID = Guid.Empty;
            Operand = operand;
        }
        public FDFilterItemValuesList(string selectField, string part, string field, object value)
        {
            SelectField = selectField;
            Part = part;
            Field = field;
            Value = value;
            internalID = Guid.NewGuid();
            parentID = Guid.Empty;
            Operand = FDFilter_operand.equal;
        }

        /// <summary>
        /// Drops the reference to Value before the base cleanup.
        /// </summary>
        public override void FDDisposable_CleanResources(bool force)
        {
            Value = null;
            base.FDDisposable_CleanResources(force);
        }

        /// <summary>
        /// The copy gets a new internalID from the constructor but keeps parentID. Value is the
        /// same reference, so a reference-type value is shared, not cloned.
        /// </summary>
        public IFDFilterItemValuesList Copy()
        {
            FDFilterItemValuesList ret = new FDFilterItemValuesList(SelectField,Part, Field, Operand, Value);
            ret.parentID = parentID;
            return ret;
        }
    }
}
