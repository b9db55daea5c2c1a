/*
 * Holds one filter condition that links to its owning group through parentID, while internalID
 * identifies the item itself. The constructors set the values and a fresh internalID.
 * AddFilterValuesList builds or rewrites the item's single sub-selection, cleanup disposes that
 * sub-selection and clears the values, and Copy duplicates the item for a deep group copy.
 */
using System;

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// One condition: Left_value compared by Operand with Rigth_value, or with a sub-selection in
    /// Rigth_values when that is set.
    /// </summary>
    public class FDFilterItem : FDDisposable, IFDFilterItem
    {
        public string Left_value { get; set; }
        public FDFilter_operand Operand { get; set; }
        public object Rigth_value { get; set; }
        public Guid internalID { get; set; }
        public Guid parentID { get; set; }
        public IFDFilterItemValuesList Rigth_values { get; set; }
        /// <summary>
        /// Chains to the three-argument constructor, so the values and a new internalID are set
        /// before parentID is assigned.
        /// </summary>
        public FDFilterItem(string left_value, FDFilter_operand operand, object right_value,Guid ParentID): this(left_value, operand, right_value)
        {
            parentID = ParentID;
        }
        public FDFilterItem(string left_value, FDFilter_operand operand, object right_value)
        {
            Left_value = left_value;
            Rigth_value = right_value;
            Operand = operand;

            internalID = Guid.NewGuid();
        }
        /// <summary>
        /// Only Operand and internalID are set here, so Left_value and Rigth_value stay null until
        /// assigned.
        /// </summary>
        public FDFilterItem()
        {
            Operand = FDFilter_operand.equal;
            internalID = Guid.NewGuid();
        }
        public override void FDDisposable_CleanResources(bool force)
        {
            Rigth_value = null;
            // The sub-selection is disposed before the reference is dropped so its own cleanup
            // runs, and nulling it means a later AddFilterValuesList call builds a new one.
            if (Rigth_values != null)
            {
                (Rigth_values as IFDDisposable).Dispose();
                Rigth_values = null;
            }
            base.FDDisposable_CleanResources(force);
        }
        /// <summary>
        /// Creates or overwrites the single sub-selection; it takes this item's parentID, not the
        /// item's own id.
        /// </summary>
        public IFDFilterItemValuesList AddFilterValuesList(string Part,string SelectField,string Field,FDFilter_operand operand,object Value)
        {
            if(Rigth_values==null)
            {
                Rigth_values = new FDFilterItemValuesList(SelectField,Part, Field, operand, Value);
                (Rigth_values as FDFilterItemValuesList).parentID = parentID;
            }else
            {
                // Updating in place keeps the existing sub-selection's internalID, whereas the
                // branch above creates one with a new id.
                Rigth_values.Part = Part;
                Rigth_values.Field = Field;
                Rigth_values.Value = Value;
                Rigth_values.Operand = operand;
                Rigth_values.SelectField = SelectField;
                (Rigth_values as FDFilterItemValuesList).parentID = parentID;
            }
            return Rigth_values;
        }

        /// <summary>
        /// Copy keeps the same internalID; the sub-selection is copied, Rigth_value is shared by
        /// reference.
        /// </summary>
        public IFDFilterItem Copy()
        {
            FDFilterItem ret = new FDFilterItem(Left_value, Operand, Rigth_value, parentID);
            ret.internalID = internalID;
            ret.parentID = parentID;
            if(Rigth_values!=null)
            {
                ret.Rigth_values = (Rigth_values as FDFilterItemValuesList).Copy();
            }
            return ret;
        }
    }
}
