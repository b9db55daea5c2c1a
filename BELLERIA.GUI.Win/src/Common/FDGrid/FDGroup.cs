/*
 * Describes one group in the strip and in the grid's group collection: Name is the column name and
 * the key, GroupCaption is the label text, and Order is the sort direction.
 */
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    [Serializable]
    public class FDGroup
    {
        public FDGroup()
        {
            Name = string.Empty;
            Order = SortOrder.None;
            GroupCaption = string.Empty;
        }

        public FDGroup(string name, SortOrder order, string groupCaption)
        {
            Name = name;
            Order = order;
            GroupCaption = groupCaption;
        }

        public string Name;
        public string GroupCaption;
       /// <summary>
       /// Both constructors overwrite this initializer, and the parameterless one sets None.
       /// </summary>
       public SortOrder Order = SortOrder.Ascending;
    }
}
