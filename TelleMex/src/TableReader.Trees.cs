/*
 * Builds, prunes and stores trees of hItem nodes that carry a caption, row and column merge counts
 * and bound data, as part of the TableReader form. Trees are grown from an array of codes
 * (addListTree) or from a JSON chain linked through an "H_PATH" collection (addListTreeJSONStyle).
 * Both reuse only the most recently appended sibling with the same name. analyzeRowTree collapses
 * leaves whose row span covers later rows by rewriting Data, RealData and Childs of the shared
 * nodes in place. saveRItems and saveHItems write a tree recursively into RALDEVIK_TREEROWS or
 * RALDEVIK_TREEHEADER collections, and recalculateRMaxLevel and recalculateHMaxLevel recompute
 * MaxLevels from a stored hierarchy.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        #region private methods LORRANIA_REPORT - saving

        #region testing

        /// <summary>
        /// Post-order pass: children are fixed first, then a node with children takes the sum of
        /// its children's MergeColumnsCount, so spans build up from the leaves. Example: leaves
        /// spanning 2 and 3 columns give their parent 5, and that 5 feeds the grandparent's sum.
        /// </summary>
        private void fixHColumnsMergeCount_HItem(hItem item)
        {
            int child_count = 0;

            foreach (hItem child in item.Childs)
            {
                fixHColumnsMergeCount_HItem(child);
                child_count += child.MergeColumnsCount;
            }

            // The Childs.Count check keeps a leaf at its own value, since child_count stays 0 for
            // it.
            if (item.MergeColumnsCount != child_count && item.Childs.Count > 0)
            {
                item.MergeColumnsCount = child_count;
            }
        }

        /// <summary>
        /// Visits the leaves of each top-level node from left to right and hands any leaf spanning
        /// more than one row to analyzeRowK. analyzeRowK restarts this scan itself after changing
        /// the tree, so the first success ends this call. The leaf it handled has its Data cleared
        /// and is not picked again, so the repetition stops once no leaf with Data, a Parent and a
        /// MergeRowsCount above 1 is left.
        /// </summary>
        private void analyzeRowTree(List<hItem> root)
        {
            // hItem to analyze
            List<hItem> last_items = null;

            // find all lowest hIems to analyze
            foreach (hItem item in root)
            {
                last_items = getLastHItemTreeElements(item);

                foreach (hItem last_item in last_items)
                {
                    if (last_item.MergeRowsCount > 1)
                    {
                        if (analyzeRowK(root, last_item))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on a leaf with Data and a Parent, and in that case returns true after
        /// re-running analyzeRowTree on the changed tree; otherwise it returns false and changes
        /// nothing.
        /// </summary>
        private bool analyzeRowK(List<hItem> root, hItem h_item)
        {
            if (h_item.Data != null && h_item.Parent != null)
            {
                List<hItem> child_items_data = new List<hItem>();
                // A header leaf collects no covered rows, so for it only the leaf and its own
                // parent are changed below.
                if (h_item.Data is LORRANIA_REPORT_TABLE_HEADER)
                {
                }
                else
                {
                    // Data is read as a table row, and every tree item bound to a row inside this
                    // leaf's row span is collected.
                    child_items_data = getTreeItemsWithChildDataR(root, h_item.Data as LORRANIA_REPORT_TABLE_ROW, h_item.MergeRowsCount);
                }

                // The parent of each covered item loses all of its children and has Data reset
                // from RealData, so that parent becomes a leaf bound to its own data.
                foreach (hItem child in child_items_data)
                {
                    child.Parent.Childs.Clear();
                    child.Parent.Data = child.Parent.RealData;
                }
                // The leaf's own parent is rebound to its RealData in the same way, and clearing
                // the leaf's Data keeps the restarted scan from selecting it again.
                h_item.Parent.Data = h_item.Parent.RealData;
                h_item.Data = null;

                analyzeRowTree(root);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scans UnfilteredRows of the row's parent in order, starts collecting just after the row
        /// itself and stops at the first later row whose ExcelIndex is outside the span. Example:
        /// ExcelIndex 10 with mergeCount 3 gives a limit of 12, so rows at 11 and 12 are taken and
        /// a row at 13 ends the scan. The row itself is never included.
        /// </summary>
        private List<hItem> getTreeItemsWithChildDataR(List<hItem> root, LORRANIA_REPORT_TABLE_ROW row, int mergeCount)
        {
            List<LORRANIA_REPORT_TABLE_ROW> rows_list = new List<LORRANIA_REPORT_TABLE_ROW>();

            bool continue_from = false;

            foreach (LORRANIA_REPORT_TABLE_ROW item in row.Parent.UnfilteredRows)
            {
                if (row.Equals(item))
                {
                    continue_from = true;
                }
                else
                {
                    // continue_from turns true only once the row has been met, so rows listed
                    // before it are skipped without ending the scan.
                    if (continue_from && item.ExcelIndex <= row.ExcelIndex + mergeCount - 1)
                    {
                        rows_list.Add(item);
                    }
                    else
                    {
                        if (continue_from)
                        {
                            break;
                        }
                    }
                }
            }

            List<hItem> return_list = new List<hItem>();

            foreach (LORRANIA_REPORT_TABLE_ROW item in rows_list)
            {
                return_list.AddRange(getTreeItemsWithChildData(root, item));
            }

            return return_list;
        }

        /// <summary>
        /// Pre-order search of the whole forest that returns every node at any depth whose Data
        /// equals data; a node and its descendants can both match. Equals is called on the
        /// argument, so data must not be null.
        /// </summary>
        private List<hItem> getTreeItemsWithChildData(List<hItem> root, object data)
        {
            List<hItem> retList = new List<hItem>();

            foreach (hItem item in root)
            {
                if (data.Equals(item.Data))
                {
                    retList.Add(item);
                }

                retList.AddRange(getTreeItemsWithChildData(item.Childs, data));
            }

            return retList;
        }

        /// <summary>
        /// Returns the leaves under a node from left to right; a node without children yields a
        /// list holding only itself.
        /// </summary>
        private List<hItem> getLastHItemTreeElements(hItem h_item)
        {
            List<hItem> hItem_last_list = new List<hItem>();

            if (h_item.Childs.Count > 0)
            {
                foreach (hItem child in h_item.Childs)
                {
                    hItem_last_list.AddRange(getLastHItemTreeElements(child));
                }
            }
            else
            {
                hItem_last_list.Add(h_item);
            }

            return hItem_last_list;
        }

        #endregion testing

        #region JSON Style

        /// <summary>
        /// Reverses a chain of elements linked through the first item of the collection named key.
        /// It walks down to the deepest element, then climbs through Parent.Parent (element, then
        /// its collection, then the element above) until it reaches an element with no Parent. Each
        /// element's properties are copied into a new chain in reverse order: A holding B holding C
        /// becomes a new root with C's properties, holding a copy of B, holding a copy of A. If the
        /// deepest element has no Parent, that element itself is returned instead of a copy.
        /// </summary>
        private JsonableElement revert_json_sequence(JsonableElement current, string key)
        {
            JsonableElement first_element = current;

            while (first_element.CollectionsDictionary.ContainsKey(key) && first_element.CollectionsDictionary[key].Items.Count() > 0)
            {
                first_element = (JsonableElement)first_element.CollectionsDictionary[key].Items.First();
            }

            JsonableElement return_value = null;
            JsonableElement _PATH_item_elem = null;

            // The first pass creates the new root from the deepest element. Each pass then steps
            // up one element and appends a copy of it one level lower in the new chain.
            while (first_element.Parent != null)
            {
                if (return_value == null)
                {
                    return_value = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, key);
                    copyProperties(first_element, return_value);

                    _PATH_item_elem = return_value;
                }

                first_element = (JsonableElement)first_element.Parent.Parent;

                _PATH_item_elem = (JsonableElement)(_PATH_item_elem.AddCollection(key) as JsonableCollection).AddRow(key);
                copyProperties(first_element, _PATH_item_elem);
            }

            if (return_value == null)
                return first_element;
            else
                return return_value;
        }

        /// <summary>
        /// Merges the source's properties into the target by name. Existing properties take the
        /// source value, missing ones are added with the same DBType and ValueType, and target
        /// properties the source lacks stay untouched.
        /// </summary>
        private void copyProperties(JsonableElement elem, JsonableElement return_value)
        {
            foreach (JsonableProperty property in elem.Properties)
            {
                JsonableProperty current_property = property as JsonableProperty;

                if (return_value.PropertiesDictionary.ContainsKey(current_property.Name))
                {
                    return_value.PropertiesDictionary[current_property.Name].Value = current_property.Value;
                }
                else
                {
                    return_value.AddProperty(
                    current_property.Name,
                    current_property.DBType,
                    current_property.ValueType,
                    current_property.Value);
                }
            }
        }

        /// <summary>
        /// Counts the elements of a chain that follows the first item of the named collection, with
        /// current counting as 1. Example: A holding B holding C gives 3. The recursion ends only
        /// at an element that lacks that collection.
        /// </summary>
        private int calculate_count(JsonableElement current, string coll_and_item_name)
        {
            int return_value = 1;
            if (current.CollectionsDictionary.ContainsKey(coll_and_item_name))
            {
                return_value += calculate_count(current.CollectionsDictionary[coll_and_item_name].Items.First() as JsonableElement, coll_and_item_name);
            }
            return return_value;
        }

        /// <summary>
        /// Inserts one JSON chain, linked through "H_PATH", as a path in the hItem forest. index is
        /// the chain position of current and max_count is the chain length, so an inner node gets
        /// Depth = max_count - index - 1; in a 3-element chain the first node gets 2 and the second
        /// gets 1. "Columns" and "Rows" are unboxed as int, so they must hold boxed int values.
        /// </summary>
        private void addListTreeJSONStyle(ref List<hItem> root, object h_data, JsonableElement current, int max_count, int index, hItem parent)
        {
            string name = (string)current.PropertiesDictionary["Name"].Value;

            if (name == null)
                name = string.Empty;

            bool has_H_PATH = false;
            JsonableElement next_item_elem = null;

            if (current.CollectionsDictionary.ContainsKey("H_PATH"))
            {
                next_item_elem = current.CollectionsDictionary["H_PATH"].Items.First() as JsonableElement;
                has_H_PATH = true;
            }

            if (has_H_PATH == false)
            {
                // The element without H_PATH becomes the leaf, holding h_data as both Data and
                // RealData. Leaves are never merged: two chains that end in the same name produce
                // two sibling leaves.
                hItem final_item = new hItem();
                final_item.Name = name;
                final_item.MergeColumnsCount = (int)current.PropertiesDictionary["Columns"].Value;
                final_item.MergeRowsCount = (int)current.PropertiesDictionary["Rows"].Value;
                final_item.Data = h_data;
                final_item.RealData = h_data;
                final_item.done = true;
                final_item.Parent = parent;
                root.Add(final_item);
            }
            else
            {
                hItem hItem = null;

                // Only the last sibling is compared, so consecutive chains sharing a prefix merge
                // into one branch, while a same-named node separated by another sibling starts a
                // new branch.
                if (root.Count > 0 && root[root.Count - 1].Name == name)
                {
                    hItem = root[root.Count - 1] as hItem;
                }

                if (hItem == null)
                {
                    hItem = new hItem();
                    hItem.Name = name;
                    hItem.Depth = max_count - index - 1;
                    hItem.MergeColumnsCount = (int)current.PropertiesDictionary["Columns"].Value;
                    hItem.MergeRowsCount = (int)current.PropertiesDictionary["Rows"].Value;
                    hItem.Parent = parent;
                    // Inner nodes keep h_data only as RealData; pruning in analyzeRowK later
                    // copies it into Data.
                    hItem.RealData = h_data;
                    root.Add(hItem);
                }
                else
                {
                    // On reuse the column span is overwritten with the latest chain's value, while
                    // the row span keeps the first value.
                    if (hItem.MergeColumnsCount != (int)current.PropertiesDictionary["Columns"].Value)
                        hItem.MergeColumnsCount = (int)current.PropertiesDictionary["Columns"].Value;
                }

                addListTreeJSONStyle(ref hItem.Childs, h_data, next_item_elem, max_count, ++index, hItem);
            }
        }

        #endregion JSON Style

        /// <summary>
        /// Inserts a path given as an array of codes: codes[index] names the node at this level and
        /// the last code becomes the leaf holding h_data. Example: inserting A,B,C and then A,B,D
        /// yields A (Depth 2) with child B (Depth 1) holding leaves C and D. No merge counts or
        /// RealData are set here.
        /// </summary>
        private void addListTree(ref List<hItem> root, string[] codes, object h_data, int index, hItem parent)
        {
            if (index == codes.Length - 1)
            {
                hItem final_item = new hItem();

                final_item.Name = codes[index];
                final_item.Data = h_data;
                final_item.done = true;
                final_item.Parent = parent;
                root.Add(final_item);
            }
            else
            {
                hItem hItem = null;

                if (root.Count > 0 && root[root.Count - 1].Name == codes[index])
                {
                    hItem = root[root.Count - 1];
                }

                if (hItem == null)
                {
                    hItem = new hItem();
                    hItem.Name = codes[index];
                    hItem.Depth = codes.Length - index - 1;
                    hItem.Parent = parent;
                    root.Add(hItem);
                }

                addListTree(ref hItem.Childs, codes, h_data, ++index, hItem);
            }
        }

        #region ROW

        /// <summary>
        /// Gives each top-level saved row its height in levels below it, 0 when it has no children,
        /// and saves it. The return value is always 0.
        /// </summary>
        private int recalculateRMaxLevel(RALDEVIK_TREEROWSCollection RCollection)
        {
            int returnValue = 0;
            int deph = 0;

            foreach (RALDEVIK_TREEROWS row in RCollection.UnfilteredRows)
            {
                deph = recalculateRMaxLevelR(row);
                row.MaxLevels = deph - 1;
                row.Save();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the number of levels from this row down to its deepest leaf, 1 for a leaf, which
        /// is returned unchanged and unsaved. A row with children stores and saves the deepest
        /// child's count as MaxLevels. Example: for row, child and grandchild leaf, the leaf
        /// returns 1, the child saves 1 and returns 2, and the row saves 2 and returns 3; the
        /// caller then stores 3 - 1 = 2.
        /// </summary>
        private int recalculateRMaxLevelR(RALDEVIK_TREEROWS item)
        {
            int returnValue = 0;
            int child_deph = 0;

            if (item.RALDEVIK_TREEROWSCollection.UnfilteredCount == 0)
                return 1;

            foreach (RALDEVIK_TREEROWS child in item.RALDEVIK_TREEROWSCollection.UnfilteredRows)
            {
                child_deph = recalculateRMaxLevelR(child);
                if (child_deph > returnValue)
                    returnValue = child_deph;
            }
            item.MaxLevels = returnValue;
            item.Save();

            return ++returnValue;
        }

        #endregion ROW

        #region COLUMN

        /// <summary>
        /// Column-header counterpart of recalculateRMaxLevel, with the same rules and the same
        /// constant 0 result.
        /// </summary>
        private int recalculateHMaxLevel(RALDEVIK_TREEHEADERCollection HCollection)
        {
            int returnValue = 0;
            int deph = 0;

            foreach (RALDEVIK_TREEHEADER row in HCollection.UnfilteredRows)
            {
                deph = recalculateHMaxLevelR(row);
                row.MaxLevels = deph - 1;
                row.Save();
            }

            return returnValue;
        }

        /// <summary>
        /// Same height calculation as recalculateRMaxLevelR, run over header children.
        /// </summary>
        private int recalculateHMaxLevelR(RALDEVIK_TREEHEADER item)
        {
            int returnValue = 0;
            int child_deph = 0;

            if (item.RALDEVIK_TREEHEADERCollection.UnfilteredCount == 0)
                return 1;

            foreach (RALDEVIK_TREEHEADER child in item.RALDEVIK_TREEHEADERCollection.UnfilteredRows)
            {
                child_deph = recalculateHMaxLevelR(child);
                if (child_deph > returnValue)
                    returnValue = child_deph;
            }
            item.MaxLevels = returnValue;
            item.Save();

            return ++returnValue;
        }

        #endregion COLUMN

        #region ROWS

        /// <summary>
        /// Writes the hItem forest as nested rows, numbering each sibling level from 1 in list
        /// order. Each row is saved before the recursive call fills its own child collection.
        /// RowRef is set only for non-null Data, and the as cast gives null when Data is not an
        /// IRow. VMerge takes MergeRowsCount, RMerge takes MergeColumnsCount, and LowLevelCount is
        /// the number of leaves beneath the node.
        /// </summary>
        private void saveRItems(List<hItem> root, RALDEVIK_TREEROWSCollection collection)
        {
            int seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEROWS row = collection.NewRow();
                row.Sequence = seq;
                seq++;
                row.Caption = item.Name;
                if (item.Data != null)
                    row.RowRef = item.Data as BELLERIA.BLL.Document.IRow;
                row.MaxLevels = item.Depth;
                row.LowLevelCount = calculateLeafCount(item);
                row.VMerge = item.MergeRowsCount;
                row.RMerge = item.MergeColumnsCount;
                row.Save();

                saveRItems(item.Childs, row.RALDEVIK_TREEROWSCollection);
            }
        }

        /// <summary>
        /// For a node A with children B (holding leaves C and D) and E, this gives 3; a leaf counts
        /// as 1.
        /// </summary>
        private int calculateLeafCount(hItem Item)
        {
            if (Item.Childs.Count == 0)
                return 1;

            return countOfLastHItems(Item.Childs);
        }

        /// <summary>
        /// Adds leaves across a list of siblings, descending into each node that has children; an
        /// empty list gives 0.
        /// </summary>
        private int countOfLastHItems(List<hItem> list)
        {
            int returnValue = 0;
            foreach (hItem item in list)
            {
                if (item.Childs.Count == 0)
                {
                    returnValue++;
                }
                else
                {
                    returnValue += countOfLastHItems(item.Childs);
                }
            }

            return returnValue;
        }

        #endregion ROWS

        #region HEADERS

        /// <summary>
        /// Header counterpart of saveRItems, with the same numbering, merge and leaf-count mapping
        /// and Data stored as HeaderRef.
        /// </summary>
        private void saveHItems(List<hItem> root, RALDEVIK_TREEHEADERCollection collection)
        {
            int seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEHEADER row = collection.NewRow();
                row.Sequence = seq;
                seq++;
                row.Caption = item.Name;
                if (item.Data != null)
                    row.HeaderRef = item.Data as BELLERIA.BLL.Document.IRow;
                row.MaxLevels = item.Depth;
                row.LowLevelCount = calculateLeafCount(item);
                row.VMerge = item.MergeRowsCount;
                row.RMerge = item.MergeColumnsCount;
                row.Save();

                saveHItems(item.Childs, row.RALDEVIK_TREEHEADERCollection);
            }
        }

        #endregion HEADERS

        #endregion private methods

        #region HEADER INTERACTION FUNCTIONS

        /// <summary>
        /// Splits on H_DELIMETER and keeps empty parts, so the result has one more entry than the
        /// number of delimiters found. Example with a delimiter of "/": "a//b/" gives "a", "", "b",
        /// "". Empty input returns a single empty string without searching.
        /// </summary>
        protected List<string> HSplit(string inData)
        {
            List<string> list = new List<string>();

            if (inData.Length == 0)
            {
                list.Add(string.Empty);
                return list;
            }

            while (true)
            {
                int position = inData.IndexOf(H_DELIMETER);

                if (position < 0)
                    break;

                string ret = inData.Substring(0, position);
                list.Add(ret);
                // Cutting off the prefix plus the full delimiter length makes the next search
                // start just after the last match.
                inData = inData.Substring(position + H_DELIMETER.Length);
            }

            // The remainder after the last delimiter, or the whole input when none is found, is
            // always added as the final part.
            list.Add(inData);

            return list;
        }

        #endregion HEADER INTERACTION FUNCTIONS

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region GUI FUNCTIONS

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose and not during
            // finalization; base.Dispose runs in both cases so the Form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion GUI FUNCTIONS
    }
}
