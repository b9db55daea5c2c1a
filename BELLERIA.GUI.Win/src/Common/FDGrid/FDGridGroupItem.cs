/*
 * Holds one group header on a grid row: the grouped column, the caption shown, whether it is
 * expanded, and the nesting Level that FDGridRow uses as its lookup key.
 */
using System;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    [Serializable]
    public class FDGridGroupItem
    {
		public FDGridGroupItem(string columnname, string groupcaption, bool expanded, int level)
		{
            this.ColumnName = columnname;
            this.GroupCaption = groupcaption;
            this.Level = level;
            this.Expanded = expanded;
		}
		public string ColumnName;
        public string GroupCaption;
		public int Level;
		public bool Expanded;
    }
}
