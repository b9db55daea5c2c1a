/*
 * Turns a report table's flat header and row lists into nested tree records with merge spans, and
 * also holds the wizard's button handlers. DoHTreeBuild walks headers and then rows in Sequence
 * order. For each one it builds an in-memory hItem forest, either from a JSON H_PATH chain in
 * JSystemSettings or from the name split on H_DELIMETER, and consecutive siblings with the same
 * name share one node. Header trees then get their column spans summed upward. Row trees first
 * have leaves that span past their parent collapsed, then get row spans counted from leaves. Each
 * forest is written depth-first into its tree collection, and MaxLevels is then recomputed from
 * the saved records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        /// <summary>
        /// Shows a refusal message and writes nothing if either tree collection already holds
        /// records, so trees are only built for a table that has none. The root list is reused:
        /// filled with headers first, then replaced by a fresh list for rows.
        /// </summary>
        protected void DoHTreeBuild(LORRANIA_REPORT_TABLE table)
        {
            if (table.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0 || 
                table.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0)
            {
                MessageBox.Show("Отказано!");
                return;
            }

            int max_levels = 0;
            List<hItem> root = new List<hItem>();

            // Sorting by Sequence matters because both tree builders merge a path segment only
            // into the last sibling, so headers of one group must be adjacent to end up under one
            // node.
            table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
            foreach (LORRANIA_REPORT_TABLE_HEADER h in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
            {
                var x = HSplit(h.Name);
                if (x.Count > max_levels) max_levels = x.Count;

                if (!String.IsNullOrWhiteSpace(h.JSystemSettings))
                {
                    JsonableElement root_json = (JsonableElement)JSONHelper.ParseJSON(h.JSystemSettings, "Code");
                    
                    // The chain length is counted before the reversal; it is the same afterwards
                    // and gives each group node its Depth.
                    int max_count = calculate_count(root_json, "H_PATH");
                    // The stored chain is reversed, so its innermost element becomes the top node
                    // and the outermost one becomes the leaf that carries this header.
                    root_json = revert_json_sequence(root_json, "H_PATH");

                    addListTreeJSONStyle(ref root, h, root_json, max_count, 0, null);
                }
                else addListTree(ref root, x.ToArray(), h, 0, null);

                // The name is rewritten with '/' only after its path has been split and used, and
                // is then saved per header.
                h.Name = h.Name.Replace(H_DELIMETER, "/");
                h.Save();
            }           
            // Column spans must be summed before saving, because saveHItems copies
            // MergeColumnsCount into RMerge.
            fixHColumnsMergeCount(root);
            saveHItems(root, table.RALDEVIK_TREEHEADERCollection);
            // Runs on the saved records, not on the hItem forest, and overwrites the MaxLevels
            // that saveHItems took from Depth for every record that has children.
            recalculateHMaxLevel(table.RALDEVIK_TREEHEADERCollection);

            root = new List<hItem>();
            max_levels = 0;
            table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
            foreach (LORRANIA_REPORT_TABLE_ROW r in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
            {
                var x = HSplit(r.Name);
                if (x.Count > max_levels) max_levels = x.Count;

                if (!String.IsNullOrWhiteSpace(r.JSystemSettings))
                {
                    JsonableElement root_json = (JsonableElement)JSONHelper.ParseJSON(r.JSystemSettings, "Code");
                    int max_count = calculate_count(root_json, "H_PATH");
                    root_json = revert_json_sequence(root_json, "H_PATH");

                    addListTreeJSONStyle(ref root, r, root_json, max_count, 0, null);
                }
                else addListTree(ref root, x.ToArray(), r, 0, null);

                r.Name = r.Name.Replace(H_DELIMETER, "/");
                r.Save();
            }            
            // Row leaves whose span runs past their parent are collapsed first;
            // fixRRowsMergeCount_ByChild then either recounts spans or, if such leaves still carry
            // data, only logs a warning.
            analyzeRowTree(root);
            fixRRowsMergeCount_ByChild(root);

            saveRItems(root, table.RALDEVIK_TREEROWSCollection);
            recalculateRMaxLevel(table.RALDEVIK_TREEROWSCollection);            
        }

        #region Работа с объединением столбцов и строк
        /// <summary>
        /// When no such leaf remains, every top-level row node gets a span equal to its leaf count,
        /// and so does every node below it.
        /// </summary>
        private void fixRRowsMergeCount_ByChild(List<hItem> root)
        {
            bool hasSrange = IsHasStrangeRows(root);
            if (hasSrange)
            {
                this.AddLog("ВНИМАНИЕ! Есть строки, объединения которых невозможно просчитать!");
            }
            else
            {
                foreach (hItem h in root)
                {
                    h.MergeRowsCount = DoAutoMergeRowsByChildForRow(h);
                }
            }
        }

        /// <summary>
        /// Returns the number of leaves under h_item, with a leaf counting as 1, and stores that
        /// value in each descendant on the way. Example: a node whose children are one leaf and a
        /// node over two leaves gets 1 + 2 = 3. Leaf spans read from JSON are replaced by 1.
        /// </summary>
        private int DoAutoMergeRowsByChildForRow(hItem h_item)
        {
            int return_value = 0;

            foreach (hItem h in h_item.Childs)
            {
                h.MergeRowsCount = DoAutoMergeRowsByChildForRow(h);
                return_value += h.MergeRowsCount;
            }

            if (return_value > 0) 
                return return_value;
            else
                return 1;
        }

        /// <summary>
        /// Uses the same test as analyzeRowTree: a leaf with data and a parent whose MergeRowsCount
        /// is above 1 and also above its parent's. Returns true at the first such leaf.
        /// </summary>
        private bool IsHasStrangeRows(List<hItem> root)
        {
            foreach (hItem h in root)
            {
                List<hItem> last_items = getLastHItemTreeElements(h);
                foreach (hItem item in last_items)
                {
                    if (item.MergeRowsCount > 1)
                    {
                        if (item.Data != null && item.Parent != null)
                        {
                            if (item.MergeRowsCount > item.Parent.MergeRowsCount)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        private void fixHColumnsMergeCount(List<hItem> root)
        {
            foreach (hItem h in root)
            {
                fixHColumnsMergeCount_HItem(h);
            }
        }

        /// <summary>
        /// Post-order: children are fixed first so their totals are final before being summed. A
        /// node with children gets the sum of its children's column spans, and a leaf keeps its
        /// own. Example: a group over leaves spanning 2 and 3 columns becomes 5, and its parent
        /// adds that 5 to its other children.
        /// </summary>
        private void fixHColumnsMergeCount_HItem(hItem item)
        {
            int mergeColCount = 0;
            foreach (hItem h in item.Childs)
            {
                fixHColumnsMergeCount_HItem(h);
                mergeColCount += h.MergeColumnsCount;
            }

            if (item.MergeColumnsCount != mergeColCount && item.Childs.Count > 0)
                item.MergeColumnsCount = mergeColCount;
        }

        /// <summary>
        /// Finds the first leaf that spans more rows than its parent. The rows that follow it
        /// inside that span are located in the tree, and each of their parents is collapsed into a
        /// leaf: its children are cleared and its Data is set to RealData, the row that created it.
        /// The offending leaf's parent also takes its RealData, and the leaf loses its Data.
        /// </summary>
        private void analyzeRowTree(List<hItem> root)
        {
            foreach (hItem h in root)
            {
                List<hItem> last_items = getLastHItemTreeElements(h);
                foreach (hItem item in last_items)
                {
                    if (item.MergeRowsCount > 1)
                    {
                        if (item.Data != null && item.Parent != null)
                        {
                            if (item.MergeRowsCount > item.Parent.MergeRowsCount)
                            {
                                List<hItem> items_with_child_data = null;

                                if (item.Data is LORRANIA_REPORT_TABLE_HEADER) { }
                                else items_with_child_data = getTreeItemsWithChildDataR(
                                    root, item.Data as LORRANIA_REPORT_TABLE_ROW, item.MergeRowsCount);

                                foreach (hItem x in items_with_child_data)
                                {
                                    x.Parent.Childs.Clear();
                                    x.Parent.Data = x.Parent.RealData;
                                }

                                item.Parent.Data = item.Parent.RealData;
                                item.Data = null;
                                // The tree has changed under the enumerations above, so the scan
                                // restarts from the top and this call ends.
                                analyzeRowTree(root);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the rows after row in its own parent collection whose ExcelIndex lies within
        /// the merged span, then returns every tree item holding one of them. Example: ExcelIndex
        /// 10 with mergeCount 3 takes the following rows up to ExcelIndex 12. The scan breaks at
        /// the first later row outside the span, so it relies on the collection being in ascending
        /// ExcelIndex order.
        /// </summary>
        private List<hItem> getTreeItemsWithChildDataR(List<hItem> root, LORRANIA_REPORT_TABLE_ROW row, int mergeCount)
        {
            List<LORRANIA_REPORT_TABLE_ROW> rows = new List<LORRANIA_REPORT_TABLE_ROW>();

            bool isCatched = false;

            foreach (LORRANIA_REPORT_TABLE_ROW x in row.Parent.UnfilteredRows)
            {
                if (row.Equals(x))
                {
                    isCatched = true;
                }
                else if (isCatched && x.ExcelIndex <= (row.ExcelIndex + mergeCount - 1))
                {
                    rows.Add( x );
                }
                else if (isCatched)
                    break;
            }

            List<hItem> mergeRows = new List<hItem>();
            foreach (LORRANIA_REPORT_TABLE_ROW r in rows)
            {
                mergeRows.AddRange(getTreeItemsWithChildData(root, r));
            }

            return mergeRows;
        }

        /// <summary>
        /// Depth-first search over the whole forest. It returns, in pre-order, every item whose
        /// Data equals data, including matches nested under other matches. data must not be null,
        /// since Equals is called on it.
        /// </summary>
        private List<hItem> getTreeItemsWithChildData(List<hItem> root, object data)
        {        
            List<hItem> return_items = new List<hItem>();

            foreach (hItem test_item in root)
            {
                if (data.Equals(test_item.Data))
                {
                    return_items.Add(test_item);
                }                
                return_items.AddRange(getTreeItemsWithChildData(test_item.Childs, data));
            }

            return return_items;
        }

        /// <summary>
        /// Returns the leaves under h_elem from left to right, or h_elem itself if it has no
        /// children.
        /// </summary>
        private List<hItem> getLastHItemTreeElements(hItem h_elem)
        {
            List<hItem> return_items = new List<hItem>();
            if (h_elem.Childs.Count > 0)
            {
                foreach (hItem child in h_elem.Childs)
                {
                    return_items.AddRange(getLastHItemTreeElements(child));
                }
            }
            else
                return_items.Add(h_elem);

            return return_items;
        }
        #endregion

        /// <summary>
        /// Reverses a single chain in which each element holds the next one as the first item of
        /// its key collection. It descends to the deepest element, then climbs back through
        /// Parent.Parent (element, then collection, then owning element), copying properties into a
        /// new chain built downward from a fresh root. Example: A holding B holding C yields a new
        /// C holding B holding A. When the deepest element has no parent, no copy is made and that
        /// element is returned.
        /// </summary>
        private JsonableElement revert_json_sequence(JsonableElement current, string key)
        {
            JsonableElement return_value = current;

            while ((return_value.CollectionsDictionary.ContainsKey(key)) && 
                (return_value.CollectionsDictionary[key].Items.Count() > 0))
                return_value = (JsonableElement)return_value.CollectionsDictionary[key].Items.First();

            JsonableElement root = null;
            JsonableElement new_elem = null;
            while (return_value.Parent != null)
            {
                if (root == null)
                {
                    root = (JsonableElement)JSONHelper.CreateRootElement(default(JsonableElementType), key);
                    copyProperties(return_value, root);
                    new_elem = root;
                }

                return_value = (JsonableElement)return_value.Parent.Parent;
                // Each step adds a key collection with one key row under the last new element, so
                // the copy has the same nesting as the source.
                new_elem = (JsonableElement)((JsonableConstructor)(((JsonableConstructor)new_elem).AddCollection(key) as JsonableCollection)).AddRow(key);
                copyProperties(return_value, new_elem);
            }

            if (root != null)
                return root;
            else
                return return_value;
        }

        /// <summary>
        /// Properties of the same name are overwritten; others are added with the source's DB type,
        /// value type and value.
        /// </summary>
        private void copyProperties(JsonableElement elem, JsonableElement return_value)
        {
            foreach (JsonableProperty p in elem.Properties)
            {
                if (return_value.PropertiesDictionary.ContainsKey(p.Name))
                {
                    return_value.PropertiesDictionary[p.Name].Value = p.Value;
                }
                else
                {
                    ((JsonableConstructor)return_value).AddProperty(p.Name, p.DBType,
                        p.ValueType, p.Value);
                }
            }
        }

        /// <summary>
        /// Counts the elements along the chain by following the first item of each nested
        /// collection, starting at 1 for current. Example: A holding B holding C gives 3.
        /// </summary>
        private int calculate_count(JsonableElement current, string coll_and_item_name)
        {
            int return_value = 1;

            if (current.CollectionsDictionary.ContainsKey(coll_and_item_name))
            {
                return_value += calculate_count(
                    (JsonableElement)current.CollectionsDictionary[coll_and_item_name].Items.First(), coll_and_item_name);
            }

            return return_value;
        }

        /// <summary>
        /// Walks the reversed chain one element per level. An element with an H_PATH collection is
        /// a group: it reuses the last sibling if the name matches, or else creates a node with
        /// Depth = max_count - index - 1, the element's Columns and Rows, and RealData set to the
        /// current header or row, leaving Data unset. Example: with max_count 3, the top group gets
        /// Depth 2 and the next one 1. The element without H_PATH becomes a leaf with both Data and
        /// RealData.
        /// </summary>
        private void addListTreeJSONStyle(ref List<hItem> root, object h_data, JsonableElement current, int max_count, int index, hItem parent)
        {
            bool have_childs = false;
            JsonableElement next_arg = null;
            // Columns and Rows are read as whole numbers of whatever numeric type the parsed JSON holds.
            string name = (string)current.PropertiesDictionary["Name"].Value;
            // A null name becomes empty, so the sibling comparison and the later Caption always
            // get a string.
            if (name == null) name = string.Empty;

            if (current.CollectionsDictionary.ContainsKey("H_PATH"))
            {
                next_arg = (JsonableElement)current.CollectionsDictionary["H_PATH"].Items.First();
                have_childs = true;
            }

            if (!have_childs)
            {
                hItem h = new hItem();
                h.Name = name;
                h.MergeColumnsCount = Convert.ToInt32(current.PropertiesDictionary["Columns"].Value);
                h.MergeRowsCount = Convert.ToInt32(current.PropertiesDictionary["Rows"].Value);
                h.Data = h_data;
                h.RealData = h_data;
                h.done = true;
                h.Parent = parent;
                root.Add(h);
            }
            else
            {
                hItem item = null;
                // Only the last sibling is compared, so a name that reappears after a different
                // one opens a second node.
                if ((root.Count()) > 0 && (root[root.Count-1].Name == name))
                {
                    item = root[root.Count - 1];
                }
                if (item == null)
                {
                    item = new hItem();
                    item.Name = name;
                    item.Depth = (max_count) - index - 1;
                    item.MergeColumnsCount = Convert.ToInt32(current.PropertiesDictionary["Columns"].Value);
                    item.MergeRowsCount = Convert.ToInt32(current.PropertiesDictionary["Rows"].Value);
                    item.Parent = parent;
                    item.RealData = h_data;
                    root.Add(item);
                }
                else
                {
                    // A reused group takes the Columns value of the latest header that reaches it;
                    // its Rows value stays from the first.
                    if (item.MergeColumnsCount != Convert.ToInt32(current.PropertiesDictionary["Columns"].Value))
                        item.MergeColumnsCount = Convert.ToInt32(current.PropertiesDictionary["Columns"].Value);
                }

                addListTreeJSONStyle(ref item.Childs, h_data, next_arg, max_count, index = index + 1, item);
            }
        }

        /// <summary>
        /// Builds the same tree from name segments: the final segment always becomes a new leaf
        /// holding h_data, and earlier segments reuse or create group nodes. Merge counts and
        /// RealData are not set here. Example: segments Group, Sub, Item give Group Depth 2, Sub
        /// Depth 1 and a leaf Item.
        /// </summary>
        private void addListTree(ref List<hItem> root, string[] codes, object h_data, int index, hItem parent)
        {
            if (index == codes.Length - 1)
            {
                #region Окончательная подготовка заголовочного столбца
                hItem h = new hItem();
                h.Name = codes[index];
                h.Data = h_data;
                h.done = true;
                h.Parent = parent;
                root.Add(h);
                #endregion
            }
            else
            {
                #region Подготовка и поиск дерева элементов
                hItem item = null;
                if ((root.Count() > 0) && (root[root.Count - 1].Name == codes[index]))
                {
                    item = root[root.Count - 1];
                }
                if (item == null)
                {
                    item = new hItem();
                    item.Name = codes[index];
                    item.Depth = (codes.Length) - index - 1;
                    item.Parent = parent;
                    root.Add(item);
                }
                #endregion

                addListTree(ref item.Childs, codes, h_data, index = index + 1, item);
            }
        }

        #region Операции подсчета максимального количества уровней

        /// <summary>
        /// For each top-level record, MaxLevels becomes the tree height minus one, that is, the
        /// number of levels below it; a top-level record without children gets 0.
        /// </summary>
        private int recalculateRMaxLevel(RALDEVIK_TREEROWSCollection RCollection)
        {
            int maxLevels = 0;
            int tempLevels = 0;

            foreach (RALDEVIK_TREEROWS R in RCollection.UnfilteredRows)
            {
                tempLevels = recalculateRMaxLevelR(R);
                R.MaxLevels = tempLevels - 1;
                R.Save();
            }

            return maxLevels;
        }

        /// <summary>
        /// Returns the height of item's subtree, with a record without children counting 1, and
        /// stores the tallest child height in MaxLevels of each record that has children. Records
        /// without children are not saved here, so they keep what saveRItems wrote. Example: for a
        /// record over a child over a grandchild, the grandchild returns 1, the child stores 1 and
        /// returns 2, and the record stores 2 and returns 3.
        /// </summary>
        private int recalculateRMaxLevelR(RALDEVIK_TREEROWS item)
        {
            int maxLevels = 0;
            int tempLevels = 0;
            if (item.RALDEVIK_TREEROWSCollection.UnfilteredCount == 0) return 1;

            foreach (RALDEVIK_TREEROWS R in item.RALDEVIK_TREEROWSCollection.UnfilteredRows)
            {
                tempLevels = recalculateRMaxLevelR(R);
                if (tempLevels > maxLevels) maxLevels = tempLevels;
            }

            item.MaxLevels = maxLevels;
            item.Save();

            return ++maxLevels;
        }

        /// <summary>
        /// Header counterpart of recalculateRMaxLevel, with the same result per top-level record.
        /// </summary>
        private int recalculateHMaxLevel(RALDEVIK_TREEHEADERCollection HCollection)
        {
            int maxLevels = 0;
            int tempLevels = 0;

            foreach (RALDEVIK_TREEHEADER H in HCollection.UnfilteredRows)
            {
                tempLevels = recalculateHMaxLevelR(H);
                H.MaxLevels = tempLevels - 1;
                H.Save();
            }

            return maxLevels;
        }

        /// <summary>
        /// Same height calculation as recalculateRMaxLevelR, over header records.
        /// </summary>
        private int recalculateHMaxLevelR(RALDEVIK_TREEHEADER item)
        {
            int maxLevels = 0;
            int tempLevels = 0;
            if (item.RALDEVIK_TREEHEADERCollection.UnfilteredCount == 0) return 1;

            foreach (RALDEVIK_TREEHEADER R in item.RALDEVIK_TREEHEADERCollection.UnfilteredRows)
            {
                tempLevels = recalculateHMaxLevelR(R);
                if (tempLevels > maxLevels) maxLevels = tempLevels;
            }

            item.MaxLevels = maxLevels;
            item.Save();

            return ++maxLevels;
        }
        #endregion

        #region Операции сохранения дерева в БД
        /// <summary>
        /// Writes one record per node in list order, with Sequence starting at 1 within each
        /// parent, then recurses into the record's own child collection. Data, not RealData,
        /// becomes RowRef, so groups only get a reference if analyzeRowTree collapsed them. VMerge
        /// takes the row span and RMerge the column span.
        /// </summary>
        private void saveRItems(List<hItem> root, RALDEVIK_TREEROWSCollection collection)
        {
            int seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEROWS R = collection.NewRow();
                R.Sequence = seq; seq++;
                R.Caption = item.Name;
                if (item.Data != null)                
                    R.RowRef = (BELLERIA.BLL.Document.IRow)item.Data;
                R.MaxLevels = item.Depth;                
                R.LowLevelCount = calculateLeafCount(item);
                R.VMerge = item.MergeRowsCount;
                R.RMerge = item.MergeColumnsCount;
                // The record is saved before its children are added to its collection.
                R.Save();
                saveRItems(item.Childs, R.RALDEVIK_TREEROWSCollection);
            }
        }

        /// <summary>
        /// Example: a node over one leaf and a group of two leaves counts 3.
        /// </summary>
        private int calculateLeafCount(hItem Item)
        {
            if (Item.Childs.Count == 0) return 1;
            else
                return countOfLastHItems(Item.Childs);
        }

        private int countOfLastHItems(List<hItem> list)
        {            
            int return_value = 0;
            foreach (hItem item in list)
            {
                if (item.Childs.Count == 0)
                {
                    return_value++;
                }
                else
                {
                    return_value += countOfLastHItems(item.Childs);
                }
            }

            return return_value;
        }

        /// <summary>
        /// Header counterpart of saveRItems, filling HeaderRef instead of RowRef.
        /// </summary>
        private void saveHItems(List<hItem> root, RALDEVIK_TREEHEADERCollection collection)
        {
            int seq = 1;
            foreach (hItem item in root)
            {
                RALDEVIK_TREEHEADER H = collection.NewRow();
                H.Sequence = seq; seq++;
                H.Caption = item.Name;
                if (item.Data != null)
                    H.HeaderRef = (BELLERIA.BLL.Document.IRow)item.Data;
                H.MaxLevels = item.Depth;                
                H.LowLevelCount = calculateLeafCount(item);
                H.VMerge = item.MergeRowsCount;
                H.RMerge = item.MergeColumnsCount;
                H.Save();
                saveHItems(item.Childs, H.RALDEVIK_TREEHEADERCollection);
            }
        }
        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Splits on every occurrence of H_DELIMETER and keeps empty segments. An empty name gives
        /// one empty segment, and a trailing delimiter adds an empty last segment. A null name
        /// throws on Length.
        /// </summary>
        protected List<string> HSplit(string inData)
        {
            List<string> output = new List<string>();

            if (inData.Length == 0)
            {
                output.Add(String.Empty);
                return output;
            }

            int delindex = inData.IndexOf(H_DELIMETER);
            while (delindex >= 0)
            {
                string x = inData.Substring(0, delindex);
                output.Add(x);
                inData = inData.Substring(delindex + H_DELIMETER.Length);

                delindex = inData.IndexOf(H_DELIMETER);
            }

            output.Add(inData);
            return output;
        }

        #endregion

        #region Обработчики событий от кнопок на форме

        /// <summary>
        /// Reads the next rows from Excel, and if that fails the wizard stays on the rows page.
        /// Otherwise it switches to the progress panel, and DoEvents lets the form repaint before
        /// the table is read.
        /// </summary>
        private void buttonGetNextRows_Click(object sender, EventArgs e)
        {
            if (!this.doGetRowFromExcel()) return;

            this.panelRows.Visible = false;
            this.panelProcess.Dock = DockStyle.Fill;
            this.panelProcess.Visible = true;
            Application.DoEvents();

            // A failed read sends the wizard back to its first page.
            if (!this.doReadTable())
            {
                this.backToTheFirstPage();
                return;
            }

            // Optional renumbering runs in a modal dialog that starts by itself. Its OnInfo
            // messages go to this form's log, and the handler is detached once the dialog closes.
            if (this.checkBoxRenumber.Checked)
            {
                IXRIFEN.GUI.Helper.Actions.MEIGUIAction_ReportDefRowNumerForm f_rn = new 
                    IXRIFEN.GUI.Helper.Actions.MEIGUIAction_ReportDefRowNumerForm();
                f_rn.AutoStart = true;
                f_rn.report_table = this.row as LORRANIA_REPORT_TABLE;
                f_rn.OnInfo += Renumber_OnInfo;
                f_rn.ShowDialog();
                f_rn.OnInfo -= Renumber_OnInfo;
            }
        }

        private void Renumber_OnInfo(object sender, string e)
        {
            this.AddLog(e);
        }

        private void buttonCloseThis_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonExtraCell_Click(object sender, EventArgs e)
        {
            FormExtraCellLoader f_ext_cell_load = new FormExtraCellLoader();
            // The cast throws if this.row is not a report table.
            f_ext_cell_load.Table = (LORRANIA_REPORT_TABLE)this.row;
            f_ext_cell_load.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Disposes the designer components only when called with disposing true, not from a
        /// finalizer, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
