/*
 * Static helpers that build and compare filter trees. The CreateSimpleFilter and CreateFilterGroup
 * overloads either start a new FDFilter root or add conditions to a filter the caller passes in.
 * Those overloads cast that filter to the concrete FDFilter or FDFilterGroup classes, so any other
 * IFDFilter implementation throws InvalidCastException there. The text-based overloads first turn
 * operand text into an FDFilter_operand through CreateFilterOperand, and CreateFilterValue turns
 * the %TRUE% and %FALSE% markers into 1 and 0. IsFilterGroupEqual walks two trees in parallel,
 * position by position, and IsFiltersEqual hands its arguments to it unchanged.
 */
using System;
using System.Linq;

namespace BELLERIA.BLL.Common
{
    public static class FilterHelper
    {
        /// <summary>
        /// Сравнивает два объекта IFDFilter на идентичность. Возвращает true если фильтры идентичны.
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        public static bool IsFiltersEqual(IFDFilter one, IFDFilter two)
        {
            // An IFDFilter is accepted where an IFDFilterGroup is expected, so the root is
            // compared like any other group, children included.
            return (IsFilterGroupEqual(one, two));
        }

        /// <summary>
        /// Сравнивает два объекта IFDFilterGroup на идентичность. Возвращает true если фильтры идентичны.
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        public static bool IsFilterGroupEqual(IFDFilterGroup one, IFDFilterGroup two)
        {
            // Two nulls are equal and exactly one null is unequal. After these two checks both
            // groups are non-null, so the member accesses below cannot hit a null group.
            if (one == null && two == null) return true;
            if (one != null && two == null || one == null && two != null) return false;
            if (one.Operand != two.Operand) return false;

            // Counts are checked before the indexed loops so that two.Filters[i] and
            // two.ChildGroups[i] stay in range.
            if (one.Filters.Count != two.Filters.Count)
            {
                return false;
            }
            if (one.ChildGroups.Count != two.ChildGroups.Count)
            {
                return false;
            }

            // Filters are matched by position, so two groups holding the same conditions in a
            // different order compare as unequal.
            for (int i = 0; i < one.Filters.Count; i++)
            {
                // These use the != operator on the declared types; the object-typed values are
                // compared with object.Equals so boxed values compare by value.
                if (one.Filters[i].Left_value != two.Filters[i].Left_value) return false;
                if (one.Filters[i].Operand != two.Filters[i].Operand) return false;
                if (!object.Equals(one.Filters[i].Rigth_value, two.Filters[i].Rigth_value)) return false;
                // A filter with a values list and one without are unequal. When both lists are
                // null, the five list fields below are skipped.
                if (one.Filters[i].Rigth_values == null && two.Filters[i].Rigth_values != null || one.Filters[i].Rigth_values != null && two.Filters[i].Rigth_values == null) return false;
                if (one.Filters[i].Rigth_values != null)
                {
                    if (one.Filters[i].Rigth_values.Field != two.Filters[i].Rigth_values.Field) return false;
                    if (one.Filters[i].Rigth_values.Operand != two.Filters[i].Rigth_values.Operand) return false;
                    if (one.Filters[i].Rigth_values.Part != two.Filters[i].Rigth_values.Part) return false;
                    if (one.Filters[i].Rigth_values.SelectField != two.Filters[i].Rigth_values.SelectField) return false;
                    if (!object.Equals(one.Filters[i].Rigth_values.Value, two.Filters[i].Rigth_values.Value)) return false;
                }
            }

            // Child groups are compared recursively, again by position, so the whole subtree must
            // match. The first difference stops the walk.
            for (int i = 0; i < one.ChildGroups.Count; i++)
            {
                bool ch = IsFilterGroupEqual(one.ChildGroups[i], two.ChildGroups[i]);
                if (!ch) return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps a single condition in a new root filter whose group operand is AND.
        /// </summary>
        public static IFDFilter CreateSimpleFilter(string LeftValue, FDFilter_operand Operand, object RightValue)
        {
            BELLERIA.BLL.Common.FDFilter filter = new FDFilter(FDFilterGroup_operand.AND);
            filter.AddFilter(LeftValue, Operand, RightValue);
            return filter;
        }

        /// <summary>
        /// Подготавливает тело фильтра для использования в функции AddFilter
        /// на основе текстового представления.
        /// </summary>
        /// <param name="FilterValueText"></param>
        /// <returns></returns>
        public static object CreateFilterValue(string FilterValueText)
        {
            object fR_value = null;
            // The markers are matched ignoring case, so "%true%" also gives 1. Any other text,
            // including an empty string, is returned unchanged as a string. A null argument throws
            // NullReferenceException from the Equals call.
            if (FilterValueText.Equals("%TRUE%", StringComparison.InvariantCultureIgnoreCase))
            {
                // The markers yield boxed ints, not bool, so a filter built from "%TRUE%" carries
                // the value 1.
                fR_value = 1;
            }
            else if (FilterValueText.Equals("%FALSE%", StringComparison.InvariantCultureIgnoreCase))
            {
                fR_value = 0;
            }
            else
            {
                fR_value = FilterValueText;
            }
            return fR_value;
        }

        /// <summary>
        /// Определяет тип фильтра по текстовому представлению.
        /// </summary>
        /// <param name="OperandText"></param>
        /// <returns></returns>
        public static FDFilter_operand CreateFilterOperand(string OperandText)
        {
            // Text that matches no case, such as "between" or an empty string, falls through the
            // switch and keeps this default, so it yields an equality filter.
            FDFilter_operand fD_operand = FDFilter_operand.equal;
            // ToLower makes the match case-insensitive, so "Not_Equal" maps to not_equal. A null
            // OperandText throws here.
            switch (OperandText.ToLower())
            {
                case "contains":
                    fD_operand = FDFilter_operand.contains;
                    break;
                case "equal":
                    fD_operand = FDFilter_operand.equal;
                    break;
                case "equal_null":
                    fD_operand = FDFilter_operand.equal_null;
                    break;
                case "greater":
                    fD_operand = FDFilter_operand.greater;
                    break;
                case "greater_or_equal":
                    fD_operand = FDFilter_operand.greater_or_equal;
                    break;
                case "in_block":
                    fD_operand = FDFilter_operand.in_block;
                    break;
                case "in_this_row":
                    fD_operand = FDFilter_operand.in_this_row;
                    break;
                case "less":
                    fD_operand = FDFilter_operand.less;
                    break;
                case "less_or_equal":
                    fD_operand = FDFilter_operand.less_or_equal;
                    break;
                case "not_contains":
                    fD_operand = FDFilter_operand.not_contains;
                    break;
                case "not_equal":
                    fD_operand = FDFilter_operand.not_equal;
                    break;
                case "not_in_block":
                    fD_operand = FDFilter_operand.not_in_block;
                    break;
                case "not_in_this_row":
                    fD_operand = FDFilter_operand.not_in_this_row;
                    break;
                case "not_null":
                    fD_operand = FDFilter_operand.not_null;
                    break;
                case "plain_string":
                    fD_operand = FDFilter_operand.plain_string;
                    break;
            }
            return fD_operand;
        }

        /// <summary>
        /// Подготавливает объект фильтра на основе текстового представления
        /// </summary>
        /// <param name="LeftValueText"></param>
        /// <param name="OperandText"></param>
        /// <param name="RightValueText"></param>
        /// <returns></returns>
        public static IFDFilter CreateSimpleFilter(string LeftValueText, string OperandText, object RightValueText)
        {
            // Operand text goes through the same lenient mapping, so an unknown operand gives
            // equal rather than an error.
            FDFilter_operand fD_operand = CreateFilterOperand(OperandText);
            return CreateSimpleFilter(LeftValueText, fD_operand, RightValueText);
        }

        /// <summary>
        /// Builds one condition whose right side is a values list rather than a plain value.
        /// AddFilter gets null as the right value, and AddFilterValuesList is then called on what
        /// AddFilter returns with the part, select field, field, block operand and value.
        /// </summary>
        public static IFDFilter CreateSimpleFilter(string LeftValue, FDFilter_operand Operand, string Part, string SelectField, string Field, FDFilter_operand block_operand, object Value)
        {
            BELLERIA.BLL.Common.FDFilter filter = new FDFilter(FDFilterGroup_operand.AND);
            filter.AddFilter(LeftValue, Operand, null).AddFilterValuesList(Part, SelectField, Field, block_operand, Value);
            return filter;
        }

        /// <summary>
        /// With a null Filter this starts a new AND root. Otherwise it adds to the caller's filter
        /// in place and returns that same instance, so the argument and the result are one object.
        /// </summary>
        public static IFDFilter CreateSimpleFilter(IFDFilter Filter, string LeftValue, FDFilter_operand Operand, object RightValue)
        {
            BELLERIA.BLL.Common.FDFilter filter = null;
            if (Filter == null) filter = new FDFilter(FDFilterGroup_operand.AND);
            else filter = (BELLERIA.BLL.Common.FDFilter)Filter;
            filter.AddFilter(LeftValue, Operand, RightValue);
            return filter;
        }

        /// <summary>
        /// Works like the previous overload, but the added condition takes a values list, as in the
        /// standalone values-list overload.
        /// </summary>
        public static IFDFilter CreateSimpleFilter(IFDFilter Filter, string LeftValue, FDFilter_operand Operand, string Part, string SelectField, string Field, FDFilter_operand block_operand, object Value)
        {
            BELLERIA.BLL.Common.FDFilter filter = null;
            if (Filter == null) filter = new FDFilter(FDFilterGroup_operand.AND);
            else filter = (BELLERIA.BLL.Common.FDFilter)Filter;
            filter.AddFilter(LeftValue, Operand, null).AddFilterValuesList(Part, SelectField, Field, block_operand, Value);
            return filter;
        }

        public static IFDFilter CreateFilterGroup(FDFilterGroup_operand GroupOperand, string[] LeftValues, FDFilter_operand[] Operands, object[] RightValues)
        {
            // The three arrays are parallel: element i of each forms one condition. Any length
            // mismatch returns null without building anything, and a null array throws when its
            // Length is read.
            if (LeftValues.Length != Operands.Length ||
                LeftValues.Length != RightValues.Length)
            {
                return null;
            }
            // The group operand given here joins all the conditions at the root level.
            BELLERIA.BLL.Common.FDFilter root_filter = new FDFilter(GroupOperand);
            for (int i = 0; i < LeftValues.Length; i++)
            {
                root_filter.AddFilter(LeftValues[i], Operands[i], RightValues[i]);
            }
            return root_filter;
        }

        public static IFDFilter CreateFilterGroup(IFDFilter Filter, FDFilterGroup_operand GroupOperand, string[] LeftValues, FDFilter_operand[] Operands, object[] RightValues)
        {
            if (LeftValues.Length != Operands.Length ||
                LeftValues.Length != RightValues.Length)
            {
                return null;
            }

            // root_filter is the group that receives the conditions and root_group_filter is what
            // is returned. Without a Filter both point to one new FDFilter. With a Filter the
            // conditions go into a new child group and the caller's outer filter is returned.
            BELLERIA.BLL.Common.FDFilterGroup root_filter = null;
            IFDFilter root_group_filter = null;
            if (Filter == null)
            {
                root_filter = new FDFilter(GroupOperand);
                root_group_filter = (IFDFilter)root_filter;
            }
            else
            {
                // The new child group is created with GroupOperand and the arguments 0 and null.
                // The result is cast to FDFilterGroup, which is why the variable is declared as
                // FDFilterGroup and not FDFilter.
                root_filter = (BELLERIA.BLL.Common.FDFilterGroup)Filter.AddFilterGroup(GroupOperand, 0, null, (string)null);
                root_group_filter = Filter;
            }

            for (int i = 0; i < LeftValues.Length; i++)
            {
                root_filter.AddFilter(LeftValues[i], Operands[i], RightValues[i]);
            }
            return root_group_filter;
        }
    }
}
