/*
 * Turns the path-like names of a report table's column headers and row captions into two saved
 * trees of tree-header and tree-row records. Each name is split on the "{\}" delimiter by HSplit,
 * and addListTree files the segments into an in-memory hItem tree. The name itself is then saved
 * with "/" in place of the delimiter. saveHItems and saveRItems write the trees depth-first, and
 * the recalculate methods then walk the saved records to store each node's level count. The header
 * tree is built completely before the row tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using BELLERIA.GUI.Win.Actions;
using BELLERIA.Common;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.StatReportTree
{
    /// <summary>
    /// Row action run against the currently selected row; doRunAction does all its work in one
    /// call.
    /// </summary>
    public class HTreeBuilder : GUIRowActionBase
    {
        #region GUIRowActionBase

        protected override string getName
        {
            get
            {
                return Resources.Name;
            }
        }

        protected override string getCaption
        {
            get
            {
                return Resources.Caption;
            }
        }

        protected override Image getLocalIcon
        {
            get
            {
                return IconManager.AddJournal_Image;
            }
        }

        protected override void doRunAction()
        {
            // Rows that are null or of any other type are ignored without a message.
            if (this.row_ == null || this.row_.TypeName != "LORRANIA_REPORT_TABLE") return;

            LORRANIA_REPORT_TABLE Table = (LORRANIA_REPORT_TABLE)this.row_;

            // If either tree already has records the action stops with a message and changes
            // nothing, so a second run cannot add a duplicate tree.
            if (Table.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0 ||
                Table.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0) {
                MessageBox.Show("Отказано!"); return;
            }

            int maxItems = 0;
            List<hItem> hTree = new List<hItem>();
            // Order matters: addListTree merges a segment only into the most recently added
            // sibling, so equal prefixes group together only when their items are adjacent by
            // Sequence.
            Table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
            foreach (LORRANIA_REPORT_TABLE_HEADER Header in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
            {
                var Items = HSplit(Header.Name);
                if (Items.Count > maxItems) maxItems = Items.Count;
                addListTree(ref hTree, Items.ToArray(), Header, 0);
                // The name is rewritten only after splitting, so the tree keeps separate segments
                // while the stored name shows them joined by "/".
                Header.Name = Header.Name.Replace(delimeter, new_4replcae_delimeter);
                Header.Save();
            }

            saveHItems(hTree, Table.RALDEVIK_TREEHEADERCollection);
            // Runs after saving because it walks the saved child collections, not the hItem tree.
            recalculateHMaxLevel(Table.RALDEVIK_TREEHEADERCollection);

            hTree = new List<hItem>();
            maxItems = 0;

            Table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
            foreach (LORRANIA_REPORT_TABLE_ROW Row in Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
            {
                var Items = HSplit(Row.Name);
                if (Items.Count > maxItems) maxItems = Items.Count;
                addListTree(ref hTree, Items.ToArray(), Row, 0);
                Row.Name = Row.Name.Replace(delimeter, new_4replcae_delimeter);
                Row.Save();
            }

            saveRItems(hTree, Table.RALDEVIK_TREEROWSCollection);
            recalculateRMaxLevel(Table.RALDEVIK_TREEROWSCollection);
        }
        #endregion GUIRowActionBase

        #region Поля и переменные

        const string delimeter = "{\\}";
        const string new_4replcae_delimeter = "/";
        #endregion Поля и переменные

        /// <summary>
        /// Рекурсивная функция расчета максимального уровня у исходящего дерева
        /// </summary>
        private int recalculateRMaxLevel(RALDEVIK_TREEROWSCollection RCollection)
        {
            int result = 0;

            int level = 0;
            // Each top-level record stores its height minus one; for A{\}B{\}C the helper returns
            // 3 for A, so A.MaxLevels becomes 2.
            foreach (RALDEVIK_TREEROWS Item in RCollection.UnfilteredRows)
            {
                level = recalculateRMaxLevelR(Item);
                Item.MaxLevels = level - 1;
                Item.Save();
            }

            return result;
        }

        /// <summary>
        /// Returns the height in nodes, with a leaf counting as 1; inner nodes store the largest
        /// child height, and leaves keep the value written at save time.
        /// </summary>
        private int recalculateRMaxLevelR(RALDEVIK_TREEROWS item)
        {
            int result = 0;

            int level = 0;
            if (item.RALDEVIK_TREEROWSCollection.UnfilteredCount == 0) return 1;
            else
            {
                foreach (RALDEVIK_TREEROWS Item in item.RALDEVIK_TREEROWSCollection.UnfilteredRows)
                {
                    level = recalculateRMaxLevelR(Item);
                    if (level > result) result = level;
                }

                item.MaxLevels = result;
                item.Save();

                return result = result + 1;
            }
        }
        
        /// <summary>
        /// Рекурсивная функция расчета максимального уровня у исходящего дерева
        /// </summary>
        private int recalculateHMaxLevel(RALDEVIK_TREEHEADERCollection HCollection)
        {
            int result = 0;

            int level = 0;
            foreach (RALDEVIK_TREEHEADER Item in HCollection.UnfilteredRows)
            {
                level = recalculateHMaxLevelR(Item);
                Item.MaxLevels = level - 1;
                Item.Save();
            }

            return result;
        }

        /// <summary>
        /// Same height calculation as the row version, applied to header records.
        /// </summary>
        private int recalculateHMaxLevelR(RALDEVIK_TREEHEADER item)
        {
            int result = 0;

            int level = 0;
            if (item.RALDEVIK_TREEHEADERCollection.UnfilteredCount == 0) return 1;
            else
            {
                foreach (RALDEVIK_TREEHEADER Item in item.RALDEVIK_TREEHEADERCollection.UnfilteredRows)
                {
                    level = recalculateHMaxLevelR(Item);
                    if (level > result) result = level;
                }

                item.MaxLevels = result;
                item.Save();

                return result = result + 1;
            }
        }

        /// <summary>
        /// Рекурсивный метод сохранения строк
        /// </summary>
        private void saveRItems(List<hItem> root,
            RALDEVIK_TREEROWSCollection collection)
        {
            // Sequence restarts at 1 in every sibling list, so it orders siblings only within
            // their parent.
            int Seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEROWS Row = collection.NewRow();
                Row.Sequence = Seq;
                Seq++;
                Row.Caption = item.Name;
                if (item.Data != null)
                    Row.RowRef = (IRow)item.Data;
                // Provisional value: leaves get 0, and any node with children is overwritten by
                // the later recalculation.
                Row.MaxLevels = item.Depth;
                // LowLevelCount is the number of leaf descendants, or 1 for a leaf itself.
                Row.LowLevelCount = calculateLeafCount(item);
                Row.Save();

                saveRItems(item.Childs, Row.RALDEVIK_TREEROWSCollection);
            }
        }

        private int calculateLeafCount(hItem Item)
        {
            if (Item.Childs.Count == 0) return 1;
            else return countOfLastHItems(Item.Childs);
        }

        /// <summary>
        /// Counts leaves recursively; for children B (leaf) and C with leaves D and E the result is
        /// 3.
        /// </summary>
        private int countOfLastHItems(List<hItem> list)
        {
            int result = 0;

            foreach (hItem child_item in list)
            {
                if (child_item.Childs.Count == 0)
                {
                    result++;
                }
                else
                {
                    result += countOfLastHItems(child_item.Childs);
                }
            }

            return result;
        }
        /// <summary>
        /// Рекурсивный метод сохранения заголовков
        /// </summary>
        private void saveHItems(List<hItem> root,
            RALDEVIK_TREEHEADERCollection collection)
        {
            int Seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEHEADER Header = collection.NewRow();
                Header.Sequence = Seq;
                Seq++;
                Header.Caption = item.Name;
                if (item.Data != null)
                    Header.HeaderRef = (IRow)item.Data;
                Header.MaxLevels = item.Depth;
                Header.LowLevelCount = calculateLeafCount(item);
                Header.Save();

                saveHItems(item.Childs, Header.RALDEVIK_TREEHEADERCollection);
            }
        }

        /// <summary>
        /// Adds one split name to the tree: each segment before the last finds or creates a group
        /// node, and the last segment always becomes a new leaf carrying the source row, even if a
        /// sibling has the same name.
        /// </summary>
        void addListTree(ref List<hItem> root, string[] codes, object h_data, int index)
        {
            if (index == codes.Length - 1)
            {
                hItem NewH = new hItem();
                NewH.Name = codes[index];
                NewH.Data = h_data;
                NewH.done = true;
                root.Add(NewH);
            }
            else
            {
                hItem current = null;
                // Only the last sibling is compared, and only by Name, so a leaf with a matching
                // name can also receive children.
                if (root.Count > 0 &&
                    root[root.Count - 1].Name == codes[index])
                {
                    current = root[root.Count - 1];
                }
                if (current == null) {
                    current = new hItem();
                    current.Name = codes[index];
                    // Depth is the number of segments still below this node, and a reused node
                    // keeps the value from its first creation.
                    current.Depth = codes.Length - index - 1;
                    root.Add(current);
                }
                // index advances by one level per call, and the call ends at the leaf branch.
                addListTree(ref current.Childs,
                            codes, h_data, ++index);
            }
        }

        /// <summary>
        /// Разделение текста по разделителю
        /// </summary>
        protected List<string> HSplit(string inData)
        {
            List<string> result = new List<string>();
            // An empty name yields one empty segment, so the item still becomes a single leaf.
            if (inData.Length == 0)
            {
                result.Add(string.Empty);
                return result;
            }

            // Each pass cuts off the text before the first delimiter; "A{\}B{\}C" gives A, B, then
            // C from the remainder, and a trailing delimiter leaves an empty last segment.
            for (int i = inData.IndexOf(delimeter); i >= 0; i = inData.IndexOf(delimeter))
            {

                string Item = inData.Substring(0, i);
                result.Add(Item);
                inData = inData.Substring(i + delimeter.Length);

            }
            result.Add(inData);
            return result;
        }
    }

    /// <summary>
    /// In-memory tree node; Name is the segment text, and Data is the source header or row, set
    /// only on leaves.
    /// </summary>
    class hItem
    {
        public override string ToString()
        {
            return Name;
        }

        public string Name = string.Empty;
        public List<hItem> Childs = new List<hItem>();
        public bool done = false;
        public object Data = null;
        public int Depth = 0;
        public int LeafCount = 0;
    }
}
