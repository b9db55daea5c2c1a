/*
 * Converts a tree of filter groups and items into a flat list of FDParameter values, and rebuilds
 * the tree from such a list. Filter2FDParameters walks the tree depth-first. For each group it
 * writes a header, the group's operand, its items and then its child groups. FDParameters2Filter
 * reads that sequence back through one List enumerator, passed by ref so that
 * _getTypeOfNextElement, the item loader and the recursive group loader take parameters in turn.
 * Names hold the element kind as a prefix and the element's internalID as a braced Guid suffix,
 * and values hold parent ids, so the reader depends on the writer's order.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// The root group of a filter tree: it adds parameter conversion, Clear and a deep Copy to the
    /// inherited group behaviour of items, child groups and operand.
    /// </summary>
    public class FDFilter
        : FDFilterGroup, IFDFilter
    {
        /// <summary>
        /// use_current_fro_next tells the caller that the enumerator already stands on a group
        /// header the callee did not take, so the caller must dispatch that same parameter instead
        /// of reading a new one.
        /// </summary>
        protected enum parse_result { failed, ok, use_current_fro_next };
        /// <summary>
        /// Kinds of parameter, told apart by name prefix in _getTypeOfNextElement; TYPE_END means
        /// the enumerator has run out of parameters.
        /// </summary>
        protected enum type_of_element
        {
            TYPE_FILTER_ELEMENT_LEFT, TYPE_FILTER_ELEMENT_OPERAND, TYPE_FILTER_ELEMENT_ROOT, TYPE_FILTER_ELEMENT_RIGHT,
            TYPE_FILTER_GROUP_OPERAND, TYPE_FILTER_GROUP_ROOT,
            TYPE_FILTER_ROOT,
            TYPE_END,TYPE_FILTER_ELEMENT_MULTI_PART,TYPE_FILTER_ELEMENT_MULTI_FIELD,TYPE_FILTER_ELEMENT_MULTI_SELECTFIELD,
            TYPE_FILTER_ELEMENT_MULTI_VALUE,TYPE_FILTER_ELEMENT_MULTI_VALUES
        }
        /// <summary>
        /// Not touched by the parameter conversion; only Copy carries it over.
        /// </summary>
        private string Encoded { get; set; }
        /// <summary>
        /// The base constructor already gives the root a new internalID, which becomes the value of
        /// the FDFILTER_ROOT_ parameter.
        /// </summary>
        public FDFilter():base()
        {
            Operand = FDFilterGroup_operand.AND;
        }
        public FDFilter(FDFilterGroup_operand operand): base()
        {
            Operand = operand;
        }
        public List<FDParameter> Filter2FDParameters()
        {
            IFDFilter root = this;
            List<FDParameter> flt_list = new List<FDParameter>();

            // The root name has no id suffix and its value is the root's own internalID, unlike
            // group and item headers, which carry their id in the name and their parent's id as
            // the value.
            FDParameter root_parameter = new FDParameter("FDFILTER_ROOT_", DbType.Guid, root.internalID, ParameterDirection.Input);
            flt_list.Add(root_parameter);
            // Every group's operand parameter has this same name, so a reader can pair it only
            // with the header just before it.
            FDParameter flt_root_param = new FDParameter("FDFILTER_GROUP_OPERAND", DbType.Int32, (int)root.Operand, ParameterDirection.Input);
            flt_list.Add(flt_root_param);

            // At every level items are written before child groups; the reader attaches each item
            // to the group it is loading, and this order keeps items with their own group.
            filter2FDParameters_filterItemsParse(flt_list, root.Filters);
            foreach (IFDFilterGroup fdf in root.ChildGroups)
            {
                filter2FDParameters_groupParse(flt_list, fdf);
            }
            return flt_list;
        }
        /// <summary>
        /// Each item yields a header parameter whose name ends in the item id in "B" format (braced
        /// Guid) and whose value is the parent id, followed by left value, operand and right side.
        /// </summary>
        private void filter2FDParameters_filterItemsParse(List<FDParameter> flt_list, List<IFDFilterItem> items)
        {
            foreach (IFDFilterItem fltrItem in items)
            {
                FDParameter filter_item = new FDParameter("FDFILTER_ITEM_" + fltrItem.internalID.ToString("B"), DbType.Guid, fltrItem.parentID, ParameterDirection.Input);
                flt_list.Add(filter_item);
                FDParameter filter_item_left = new FDParameter("FDFILTER_ITEM_LEFT" + fltrItem.internalID.ToString("B"), DbType.String, fltrItem.Left_value, ParameterDirection.Input);
                flt_list.Add(filter_item_left);
                FDParameter filter_item_operand = new FDParameter("FDFILTER_ITEM_OPERAND" + fltrItem.internalID.ToString("B"), DbType.Int32, (int)fltrItem.Operand, ParameterDirection.Input);
                flt_list.Add(filter_item_operand);
                filter2FDParameters_filterItems_getRightValue(flt_list, fltrItem);
            }
        }

        /// <summary>
        /// A values list writes four parameters in the fixed order part, filter field, select
        /// field, multi value, which the loader expects in exactly that order. Otherwise one
        /// FDFILTER_ITEM_RIGHT parameter carries Rigth_value. When both are set, only the list is
        /// written.
        /// </summary>
        private void filter2FDParameters_filterItems_getRightValue(List<FDParameter> flt_list,IFDFilterItem item)
        {
            if (item.Rigth_values != null)
            {
                FDParameter p1 = new FDParameter("FILTER_ELEMENT_VL_RIGHT_PART" + item.internalID.ToString("B"), DbType.String, item.Rigth_values.Part, ParameterDirection.Input);
                flt_list.Add(p1);
                FDParameter p21 = new FDParameter("FILTER_ELEMENT_VL_RIGHT_FILTERFIELD" + item.internalID.ToString("B"), DbType.String, item.Rigth_values.Field, ParameterDirection.Input);
                flt_list.Add(p21);
                FDParameter p22 = new FDParameter("FILTER_ELEMENT_VL_RIGHT_SELECTFIELD" + item.internalID.ToString("B"), DbType.String , item.Rigth_values.SelectField, ParameterDirection.Input);
                flt_list.Add(p22);
                FDParameter p3 = filter2FDParameters_fdparamtypedset("FILTER_ELEMENT_VL_RIGHT_MULTIVALUE" + item.internalID.ToString("B"), item.Rigth_values.Value);
                flt_list.Add(p3); 
            }
            else
            {
                FDParameter filtr_element_p = filter2FDParameters_fdparamtypedset("FDFILTER_ITEM_RIGHT" + item.internalID.ToString("B"), item.Rigth_value);
                flt_list.Add(filtr_element_p);
            }
        }
        /// <summary>
        /// Maps the runtime type to a DbType; any other type falls back to its ToString text as
        /// DbType.String. A null value (an equal_null item) is written as a null string.
        /// </summary>
        private FDParameter filter2FDParameters_fdparamtypedset(string name, object value)
        {
            FDParameter ret = null;
            if (value is string)
            {
                ret = new FDParameter(name, DbType.String, (string)value, ParameterDirection.Input);
            }
            else if (value is int)
            {
                ret = new FDParameter(name, DbType.Int32, (int)value, ParameterDirection.Input);
            }
            else if (value is long)
            {
                ret = new FDParameter(name, DbType.Int64, (long)value, ParameterDirection.Input);
            }
            else if (value is double)
            {
                ret = new FDParameter(name, DbType.Double, (double)value, ParameterDirection.Input);
            }
            else if (value is decimal)
            {
                ret = new FDParameter(name, DbType.Decimal, (decimal)value, ParameterDirection.Input);
            }
            else if (value is Guid)
            {
                ret = new FDParameter(name, DbType.Guid, (Guid)value, ParameterDirection.Input);
            }
            else if (value is DateTime)
            {
                ret = new FDParameter(name, DbType.DateTime2, (DateTime)value, ParameterDirection.Input);
            }
            else
            {
                // For example, a bool true is written as the string "True" and an enum as its
                // member name, so these come back as text when read.
                ret = new FDParameter(name, DbType.String, (string)value?.ToString(), ParameterDirection.Input);
            }
            return ret;
        }
        /// <summary>
        /// Same layout as the root, except that the header name ends in the group's braced id and
        /// its value is parentID; the recursion writes a group's whole subtree before its next
        /// sibling.
        /// </summary>
        private void filter2FDParameters_groupParse(List<FDParameter> flt_list, IFDFilterGroup group)
        {
            FDParameter root_parameter = new FDParameter("FDFILTER_GROUP_" + group.internalID.ToString("B"), DbType.Guid, group.parentID, ParameterDirection.Input);
            flt_list.Add(root_parameter);
            FDParameter flt_root_param = new FDParameter("FDFILTER_GROUP_OPERAND", DbType.Int32, (int)group.Operand, ParameterDirection.Input);
            flt_list.Add(flt_root_param);
            filter2FDParameters_filterItemsParse(flt_list, group.Filters);
            foreach (IFDFilterGroup fdf in group.ChildGroups)
            {
                filter2FDParameters_groupParse(flt_list, fdf);
            }
        }

        /// <summary>
        /// Skips to the first FDFILTER_ROOT_ parameter and takes the root id from its value and the
        /// operand from the next FDFILTER_GROUP_OPERAND. It then loads items and groups into this
        /// filter until the parameters run out. It returns false only when no operand follows the
        /// root, and a list with no root leaves the filter unchanged and returns true. Items and
        /// groups are added to the existing lists, so call Clear first to replace the contents.
        /// </summary>
        public bool FDParameters2Filter(FDParameterCollection parameters)
        {
            bool ret = true;
            // List<T>.Enumerator is a struct, so it is handed to each helper by ref and all of them
            // advance this one.
            List<FDParameter>.Enumerator enumerator = parameters.GetEnumerator();
            // Parameters before the root are ignored, and the break after the root's contents
            // means only the first root is read.
            while (enumerator.MoveNext())
            {
                FDParameter currentParameter = enumerator.Current;
                if (currentParameter.ParameterName.StartsWith("FDFILTER_ROOT_"))
                {
                    internalID = (Guid)currentParameter.Value;
                    // Any parameters between the root and its operand are skipped.
                    if (!this.moveWhileNotEqual(ref enumerator, "FDFILTER_GROUP_OPERAND")) return false;
                    Operand = (FDFilterGroup_operand)enumerator.Current.Value; 
                    type_of_element current_param = type_of_element.TYPE_END;
                    current_param = this._getTypeOfNextElement(ref enumerator);
                    while (current_param != type_of_element.TYPE_END)
                    {
                        parse_result parse_res = parse_result.ok;
                        switch (current_param)
                        {
                            case type_of_element.TYPE_FILTER_ELEMENT_ROOT:
                                _fdparameters2filter_loadfilterItem(ref enumerator, this);
                                break;
                            case type_of_element.TYPE_FILTER_GROUP_ROOT:
                                parse_res = _fdparameters2filter_loadgroup(ref enumerator, this);
                                break;
                            case type_of_element.TYPE_END:
                                return true;
                        }
                        // At this level, a header no open group claimed is loaded under the root
                        // whatever its value, though that value still becomes its parentID. Any
                        // other result, failed included, moves on to the next parameter.
                        if (parse_res != parse_result.use_current_fro_next)
                        {
                            current_param = _getTypeOfNextElement(ref enumerator);
                        }
                        else current_param = type_of_element.TYPE_FILTER_GROUP_ROOT;
                    }
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads the group whose header is the current parameter: its id from the name after
        /// FDFILTER_GROUP_, its parent from the value, then its operand, which must be the next
        /// recognised parameter. Example: ROOT R, GROUP G1=R, GROUP G2=G1, GROUP G3=R. G1 nests G2.
        /// G2 sees G3's value R, which is not G2, and returns use_current_fro_next. G1 re-checks
        /// G3, finds R is not G1, and returns it too. The root loop then loads G3 under the root.
        /// </summary>
        private parse_result _fdparameters2filter_loadgroup(ref List<FDParameter>.Enumerator enumerator,FDFilterGroup parent_group)
        {
            FDFilterGroup group = new FDFilterGroup(FDFilterGroup_operand.AND);
            group.parentID = (Guid)enumerator.Current.Value;
            // new Guid(string) accepts the braced "B" form the writer puts in the name.
            group.internalID = new Guid(enumerator.Current.ParameterName.Substring("FDFILTER_GROUP_".Length));
            if (_getTypeOfNextElement(ref enumerator) == type_of_element.TYPE_FILTER_GROUP_OPERAND)
            {
                group.Operand = (FDFilterGroup_operand)enumerator.Current.Value;
            }else return parse_result.failed;
            ((IFDFilterGroup)parent_group).ChildGroups.Add(group);
            parse_result child_res = parse_result.ok;
            type_of_element parametr_type = _getTypeOfNextElement(ref enumerator);
            // Items are attached here by position, not by their parentID value; since the writer
            // puts a group's items before its child groups, an item belongs to the innermost group
            // still loading.
            for (; parametr_type != type_of_element.TYPE_END; parametr_type = child_res == parse_result.use_current_fro_next ? type_of_element.TYPE_FILTER_GROUP_ROOT : _getTypeOfNextElement(ref enumerator) ){
                child_res = parse_result.ok;
                switch (parametr_type)
                {
                    case type_of_element.TYPE_FILTER_ELEMENT_ROOT:
                        _fdparameters2filter_loadfilterItem(ref enumerator, group);
                        break;
                    case type_of_element.TYPE_FILTER_GROUP_ROOT:
                        Guid pgroup_guid = (Guid)enumerator.Current.Value;
                        // A following group whose value equals this group's id is nested in it;
                        // any other parent ends this group and is handed back to the caller.
                        if (pgroup_guid == group.internalID) child_res = _fdparameters2filter_loadgroup(ref enumerator, group);
                        else return parse_result.use_current_fro_next;
                        // A failed nested group ends this group too, and the failure is passed to
                        // the caller.
                        if (child_res == parse_result.failed) return parse_result.failed;
                        break;
                    case type_of_element.TYPE_END:
                        return parse_result.ok;
                }
            }
            return parse_result.ok;
        }
        /// <summary>
        /// Reads the fixed sequence of header, left, operand, then either one right value or the
        /// four values-list parameters in the writer's order. A parameter of any other kind at one
        /// of these steps returns failed before the item is added, leaving the enumerator on that
        /// parameter; both callers discard this result.
        /// </summary>
        private parse_result _fdparameters2filter_loadfilterItem(ref List<FDParameter>.Enumerator enumerator, FDFilterGroup group)
        {
            FDFilterItem item = new FDFilterItem();
            // The header's value is the owning group's id, and the item's own id comes from the
            // name after FDFILTER_ITEM_.
            item.parentID = (Guid)enumerator.Current.Value;
            item.internalID = new Guid(enumerator.Current.ParameterName.Substring("FDFILTER_ITEM_".Length));
            type_of_element parametr_type = _getTypeOfNextElement(ref enumerator);
            if (parametr_type == type_of_element.TYPE_FILTER_ELEMENT_LEFT){
                item.Left_value = enumerator.Current.Value.ToString();
            }else return parse_result.failed;
            if (_getTypeOfNextElement(ref enumerator) == type_of_element.TYPE_FILTER_ELEMENT_OPERAND)
            {
                item.Operand = (FDFilter_operand)enumerator.Current.Value;

            }else return parse_result.failed;
            parametr_type = _getTypeOfNextElement(ref enumerator);
            if (parametr_type == type_of_element.TYPE_FILTER_ELEMENT_RIGHT)
            {
                    // The right value is kept as stored in the parameter, with the type chosen
                    // when it was written.
                    item.Rigth_value = enumerator.Current.Value;
            }else if (parametr_type == type_of_element.TYPE_FILTER_ELEMENT_MULTI_PART)
            {
                if(item.Rigth_values==null)
                {
                    item.Rigth_values = new FDFilterItemValuesList();
                }
                item.Rigth_values.Part = enumerator.Current.Value.ToString();
                parametr_type = _getTypeOfNextElement(ref enumerator);
                if (parametr_type != type_of_element.TYPE_FILTER_ELEMENT_MULTI_FIELD) return parse_result.failed;
                item.Rigth_values.Field = enumerator.Current.Value.ToString();
                parametr_type = _getTypeOfNextElement(ref enumerator);
                if (parametr_type != type_of_element.TYPE_FILTER_ELEMENT_MULTI_SELECTFIELD) return parse_result.failed;
                item.Rigth_values.SelectField = enumerator.Current.Value.ToString();
                parametr_type = _getTypeOfNextElement(ref enumerator);
                if (parametr_type != type_of_element.TYPE_FILTER_ELEMENT_MULTI_VALUE) return parse_result.failed;
                item.Rigth_values.Value = enumerator.Current.Value;
            }
            else return parse_result.failed;
            ((IFDFilterGroup)group).Filters.Add(item);
            return parse_result.ok;
        }
        /// <summary>
        /// Advances the shared enumerator to the next parameter whose name has a known prefix,
        /// skipping all others, and reports its kind; TYPE_END means the list is exhausted.
        /// </summary>
        private type_of_element _getTypeOfNextElement(ref List<FDParameter>.Enumerator enumerator)
        {
            while (enumerator.MoveNext())
            {
                string param_name = enumerator.Current.ParameterName;
                // The first matching prefix wins, so the longer names are tested before the
                // FDFILTER_GROUP_ and FDFILTER_ITEM_ prefixes they start with.
                if(param_name.StartsWith("FDFILTER_ROOT_"))
                {
                    return type_of_element.TYPE_FILTER_ROOT;
                }else if(param_name.StartsWith("FDFILTER_ITEM_LEFT"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_LEFT;
                }else if(param_name.StartsWith("FDFILTER_ITEM_OPERAND"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_OPERAND;
                }else if(param_name.StartsWith("FDFILTER_ITEM_RIGHT"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_RIGHT;
                }else if(param_name.StartsWith("FILTER_ELEMENT_VL_RIGHT_FILTERFIELD"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_MULTI_FIELD;
                }else if(param_name.StartsWith("FILTER_ELEMENT_VL_RIGHT_MULTIVALUE"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_MULTI_VALUE;
                }else if(param_name.StartsWith("FILTER_ELEMENT_VL_RIGHT_PART"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_MULTI_PART;
                }else if(param_name.StartsWith("FILTER_ELEMENT_VL_RIGHT_SELECTFIELD"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_MULTI_SELECTFIELD;
                }
                else if(param_name.StartsWith("FDFILTER_GROUP_OPERAND"))
                {
                    return type_of_element.TYPE_FILTER_GROUP_OPERAND;
                }
                else if (param_name.StartsWith("FDFILTER_GROUP_"))
                {
                    return type_of_element.TYPE_FILTER_GROUP_ROOT;
                }
                else if (param_name.StartsWith("FDFILTER_ITEM_"))
                {
                    return type_of_element.TYPE_FILTER_ELEMENT_ROOT;
                }
            }
            return type_of_element.TYPE_END;
        }
        /// <summary>
        /// Advances until a name starts with the given prefix and leaves the enumerator on that
        /// parameter; false means the list ran out first.
        /// </summary>
        protected bool moveWhileNotEqual(ref List<FDParameter>.Enumerator enumerator,string param_startwith)
        {
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.ParameterName.StartsWith(param_startwith)){
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Force-disposes each item and child group, then empties both lists; the filter's own ids
        /// and operand stay as they were.
        /// </summary>
        public void Clear()
        {
            foreach(IFDFilterItem f in filters_)
            {
                (f as IFDDisposable).ForceDispose();
            }
            foreach(IFDFilterGroup g in childGroups_)
            {
                (g as IFDDisposable).ForceDispose();
            }
            filters_.Clear();
            childGroups_.Clear();
        }
        IFDFilter IFDFilter.Copy()
        {
            return Copy();
        }
        /// <summary>
        /// Items and child groups are copied recursively and keep their ids, as do the root's
        /// internalID and ID, so the copy serializes to the same parameter names as the original.
        /// </summary>
        public IFDFilter Copy()
        {
            FDFilter ret = new FDFilter(Operand);
            ret.Encoded = Encoded;
            ret.ID = ID;
            ret.internalID = internalID;
            foreach (IFDFilterItem i in filters_)
            {
                ret.filters_.Add((i as FDFilterItem).Copy());
            }
            foreach (IFDFilterGroup i in childGroups_)
            {
                ret.childGroups_.Add((i as FDFilterGroup).Copy());
            }
            return ret;
        }
    }
}
