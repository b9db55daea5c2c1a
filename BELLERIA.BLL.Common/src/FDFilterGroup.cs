/*
 * One node of a filter tree: filter items and child groups combined by an operand, identified by
 * an internalID that every constructor sets to a new Guid, and linked to its owner by parentID.
 * The Add methods and GetGroup set the parentID of whatever they create or add to this group's
 * internalID; FDFilter writes that link as the header value. Disposal cascades to children and
 * then nulls both lists, and Copy builds a deep copy that keeps every id.
 */
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL.Common
{
    public class FDFilterGroup : FDDisposable, IFDFilterGroup
    {
        public int Sequence { get; set; }
        /// <summary>
        /// ID is a caller-chosen key matched by GetGroup, while internalID is the generated Guid
        /// used for parent links.
        /// </summary>
        public string ID { get; set; }
        public Guid internalID { get; set; }
        public Guid parentID { get; set; }
        public string Comment { get; set; }
        public FDFilterGroup_operand Operand { get; set; }

        protected List<IFDFilterGroup> childGroups_ = new List<IFDFilterGroup>();
        protected List<IFDFilterItem> filters_ = new List<IFDFilterItem>();

        /// <summary>
        /// Setting Filters replaces the list without changing the parentID of its items.
        /// </summary>
        public List<IFDFilterItem> Filters
        {
            get { return filters_; }
            set { filters_ = value; }
        }

        public List<IFDFilterGroup> ChildGroups
        {
            get
            {
                return childGroups_;
            }
        }
        protected void initDisposableBase()
        {
            FDDisposable_isLockable_ = false;
        }
        public FDFilterGroup()
        {
            Operand = FDFilterGroup_operand.AND;
            internalID = Guid.NewGuid();
        }
        public FDFilterGroup(FDFilterGroup_operand operand)
        {
            Operand = operand;
            internalID = Guid.NewGuid();
        }
        /// <summary>
        /// Each item passed in gets the new group's id as parentID, and the items themselves, not
        /// copies, are stored.
        /// </summary>
        public FDFilterGroup(FDFilterGroup_operand operand, int sequence, string comment, List<IFDFilterItem> filters) : base()
        {
            Operand = operand;
            Sequence = sequence;
            Comment = comment;

            internalID = Guid.NewGuid();
            foreach (FDFilterItem fd in filters)
            {
                fd.parentID = internalID;
            }
            filters_.AddRange(filters);
        }
        public FDFilterGroup(FDFilterGroup_operand operand, int sequence, string comment)
        {
            Operand = operand;
            Sequence = sequence;
            Comment = comment;
            internalID = Guid.NewGuid();
        }
        public FDFilterGroup(FDFilterGroup_operand operand, int sequence, string comment, string iD)
        {
            Operand = operand;
            Sequence = sequence;
            Comment = comment;
            ID = iD;
            internalID = Guid.NewGuid();
        }
        /// <summary>
        /// True when the group has no items and every child group is empty, checked recursively, so
        /// a group with neither items nor children is empty. After disposal both lists are null and
        /// the result is false.
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            {
                if (filters_ != null && filters_.Count > 0) return false;
                else if (childGroups_ == null) return false;
                else
                {
                    foreach (IFDFilterGroup i in childGroups_)
                    {
                        if (i.IsEmpty == false) return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// With check_existance set, returns the first item with the same left value, operand and
        /// right value instead of adding one. object.Equals compares boxed values by type and
        /// value, so 5 matches 5 but not 5L. Only Rigth_value is compared, not a values list.
        /// </summary>
        public IFDFilterItem AddFilter(string left_value, FDFilter_operand operand, object right_value, bool check_existance)
        {
            FDFilterItem ret = null;
            if (check_existance)
            {
                foreach (IFDFilterItem l in filters_)
                {
                    if (l.Left_value == left_value && l.Operand == operand && object.Equals(l.Rigth_value, right_value))
                    {
                        return l;
                    }
                }
            }
            ret = new FDFilterItem(left_value, operand, right_value, internalID);
            filters_.Add(ret);

            return ret;
        }
        public IFDFilterItem AddFilter(string left_value, FDFilter_operand operand, object right_value)
        {
            FDFilterItem ret = new FDFilterItem(left_value, operand, right_value, internalID);
            filters_.Add(ret);
            return ret;
        }

        /// <summary>
        /// Returns false once this group is disposed; otherwise sets the item's parentID to this
        /// group before adding it.
        /// </summary>
        public bool AddFilter(IFDFilterItem filter_item)
        {
            if (IsDisposed == true) return false;
            (filter_item as FDFilterItem).parentID = internalID;
            filters_.Add(filter_item);
            return true;
        }
        /// <summary>
        /// The new child has its own new id, and its single item gets that child id as parent.
        /// </summary>
        public IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand,int sequence,string comment,string left_value,FDFilter_operand item_operand,object right_value)
        {
            FDFilterGroup ret = new FDFilterGroup(operand, sequence, comment);
            ret.parentID = internalID;
            ret.AddFilter(left_value, item_operand, right_value);
            childGroups_.Add(ret);
            return ret;
        }
        public IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence, string comment,string ID)
        {
            FDFilterGroup ret = new FDFilterGroup(operand, sequence, comment, ID);
            ret.parentID = internalID;
            childGroups_.Add(ret);
            return ret;
        }
        public IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence, string comment, List<IFDFilterItem> filters)
        {
            FDFilterGroup ret = new FDFilterGroup(operand, sequence, comment, filters);
            ret.parentID = internalID;
            childGroups_.Add(ret);
            return ret;
        }
        public bool AddFilterGroup(IFDFilterGroup group)
        {
            (group as FDFilterGroup).parentID = internalID;
            childGroups_.Add(group);
            return true;
        }

        /// <summary>
        /// Returns the first child whose ID and operand both match. If none matches and create is
        /// set, a group with that ID and operand is added; otherwise the result is null. The same
        /// ID with another operand counts as missing, so it yields a second group.
        /// </summary>
        public IFDFilterGroup GetGroup(string ID, FDFilterGroup_operand operand,bool create)
        {
            bool find = false;
            foreach (FDFilterGroup fg in childGroups_)
            {
                if (fg.ID == ID && operand == fg.Operand)
                {
                    find = true;
                    return fg;
                }
            }
            if ((find == false) & create)
            {
                FDFilterGroup fg = new FDFilterGroup(operand);
                fg.ID = ID;
                fg.parentID = internalID;
                childGroups_.Add(fg);
                return fg;
            }
            return null;
        }
        /// <summary>
        /// Disposes each child group and item, which cascades down the tree, then drops both lists
        /// before the base cleanup runs.
        /// </summary>
        public override void FDDisposable_CleanResources(bool force)
        {
            if (childGroups_ != null)
            {
                foreach (FDFilterGroup g in childGroups_)
                {
                    (g as IFDDisposable).Dispose();
                }
                childGroups_.Clear();
                childGroups_ = null;
            }
            if (filters_ != null)
            {
                foreach (FDFilterItem f in filters_)
                {
                    (f as IFDDisposable).Dispose();
                }
                filters_.Clear();
                filters_ = null;
            }
            base.FDDisposable_CleanResources(force);
        }

        /// <summary>
        /// The constructor's fresh internalID is overwritten, so the copy shares internalID and
        /// parentID with the original, and the copied children keep theirs as well.
        /// </summary>
        public virtual IFDFilterGroup Copy()
        {
            FDFilterGroup ret = new FDFilterGroup(Operand, Sequence, Comment);
            ret.parentID = parentID;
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
