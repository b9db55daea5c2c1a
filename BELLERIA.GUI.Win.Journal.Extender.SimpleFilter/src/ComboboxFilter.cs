using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Journal.ExtenderBase;

namespace BELLERIA.GUI.Win.Journal.Extender.SimpleFilter
{
    /// <summary>
    /// Journal extender that puts a combo box on the journal's tool strip; the item chosen in it
    /// narrows the journal through a filter group of its own in the journal's mandatory filter.
    /// XMLConfig is set before Init and read at Init: the root element's attributes Caption (the
    /// label), AllowNull (an empty item that shows every row) and Default (the item chosen at
    /// start, by key or text); the child elements Part (the row view the items come from, or %YEAR% for the years), Field
    /// (the column shown), KeyField (the column whose value is filtered on; without it the shown
    /// text is), SortField (the order of the items) and JournalColumn (the journal column that is
    /// filtered), each naming its value in the attribute name.
    /// </summary>
    public class ComboboxFilter : JournalExtenderBase
    {
        /// <summary>
        /// The Part that names no row view but the list of years.
        /// </summary>
        private const string YearPart = "%YEAR%";

        private ToolStripLabel label_ = null;
        private ToolStripComboBox combo_ = null;

        private string caption_ = string.Empty;
        private bool allowNull_ = false;
        private string default_ = string.Empty;
        private string part_ = string.Empty;
        private string field_ = string.Empty;
        private string keyField_ = string.Empty;
        private string sortField_ = string.Empty;
        private string journalColumn_ = string.Empty;

        /// <summary>
        /// One entry of the combo box: the shown text and the value filtered on.
        /// </summary>
        private class FilterItem
        {
            public string Text;
            public object Key;

            public override string ToString()
            {
                return Text;
            }
        }

        public ComboboxFilter() : base()
        {
        }

        /// <summary>
        /// Reads the configuration and puts the label and the combo box on the journal's tool strip.
        /// </summary>
        protected override void registerMenuItem()
        {
            onLoad_ = true;
            readConfig();

            if (journal_ != null && journal_.ToolStrip != null)
            {
                label_ = new ToolStripLabel(caption_);
                combo_ = new ToolStripComboBox();
                combo_.DropDownStyle = ComboBoxStyle.DropDownList;
                combo_.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
                journal_.ToolStrip.Items.Add(new ToolStripSeparator());
                journal_.ToolStrip.Items.Add(label_);
                journal_.ToolStrip.Items.Add(combo_);
            }
            onLoad_ = false;
        }

        /// <summary>
        /// Fills the combo box from the configured rows, chooses the default item and hooks the
        /// journal's refresh, where the chosen item is put into the mandatory filter.
        /// </summary>
        protected override void LoadData()
        {
            if (combo_ != null)
            {
                onLoad_ = true;
                if (allowNull_)
                    combo_.Items.Add(new FilterItem() { Text = string.Empty, Key = null });

                DataView rows = null;
                if (part_ == YearPart)
                {
                    // No row view: the items are the years from the one Field names (else this
                    // one) up to this year, the latest first, each filtering the column by its number.
                    int first;
                    if (!int.TryParse(field_, out first) || first > DateTime.Today.Year)
                        first = DateTime.Today.Year;
                    for (int year = DateTime.Today.Year; year >= first; year--)
                        combo_.Items.Add(new FilterItem() { Text = year.ToString(), Key = year });
                }
                else if (manager_ != null && !string.IsNullOrWhiteSpace(part_))
                {
                    try
                    {
                        rows = manager_.RowDefView(part_);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("ComboboxFilter: " + ex.Message);
                        rows = null;
                    }
                }
                if (rows != null && rows.Table.Columns.Contains(field_))
                {
                    if (!string.IsNullOrWhiteSpace(sortField_) && rows.Table.Columns.Contains(sortField_))
                        rows.Sort = sortField_;
                    bool keyed = !string.IsNullOrWhiteSpace(keyField_) && rows.Table.Columns.Contains(keyField_);
                    foreach (DataRowView row in rows)
                    {
                        string text = row[field_] == DBNull.Value ? string.Empty : row[field_].ToString();
                        object key = keyed ? row[keyField_] : text;
                        if (key == DBNull.Value) key = null;
                        combo_.Items.Add(new FilterItem() { Text = text, Key = key });
                    }
                }

                int selected = combo_.Items.Count > 0 ? 0 : -1;
                if (part_ == YearPart)
                    selected = allowNull_ ? 1 : 0; // this year, unless Default names another item
                if (!string.IsNullOrEmpty(default_))
                {
                    for (int i = 0; i < combo_.Items.Count; i++)
                    {
                        FilterItem item = (FilterItem)combo_.Items[i];
                        if (item.Text == default_ || (item.Key != null && item.Key.ToString() == default_))
                        {
                            selected = i;
                            break;
                        }
                    }
                }
                combo_.SelectedIndex = selected;
                default_value = selected >= 0 ? ((FilterItem)combo_.Items[selected]).Key : null;
                onLoad_ = false;
            }

            if (journal_ != null)
                journal_.OnBeforeRefreshJournal += new EventHandler(journal_OnBeforeRefreshJournal);

            base.LoadData();
        }

        /// <summary>
        /// Reads XMLConfig; a missing or unreadable configuration leaves the filter empty.
        /// </summary>
        private void readConfig()
        {
            if (string.IsNullOrWhiteSpace(XMLConfig_))
                return;
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(XMLConfig_);
            }
            catch (XmlException ex)
            {
                System.Diagnostics.Debug.WriteLine("ComboboxFilter: " + ex.Message);
                return;
            }
            XmlElement root = doc.DocumentElement;
            caption_ = root.GetAttribute("Caption");
            allowNull_ = string.Equals(root.GetAttribute("AllowNull"), "true", StringComparison.OrdinalIgnoreCase);
            default_ = root.GetAttribute("Default");
            part_ = childName(root, "Part");
            field_ = childName(root, "Field");
            keyField_ = childName(root, "KeyField");
            sortField_ = childName(root, "SortField");
            journalColumn_ = childName(root, "JournalColumn");
        }

        private static string childName(XmlElement root, string element)
        {
            XmlElement child = root[element];
            return child == null ? string.Empty : child.GetAttribute("name");
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onLoad_ || !inited_)
                return;
            default_value = combo_.SelectedItem == null ? null : ((FilterItem)combo_.SelectedItem).Key;
            journal_.RefreshJournal();
        }

        /// <summary>
        /// Puts the chosen value into this extender's group of the mandatory filter; with nothing
        /// chosen the group is taken out, so every row shows. A keyed item filters the column's
        /// identifier (the view's "&lt;column&gt;_ID"), an unkeyed one the column itself.
        /// </summary>
        private void journal_OnBeforeRefreshJournal(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(journalColumn_))
                return;
            IFDFilter filter = journal_.MandatoryFilter;
            if (filter == null)
                filter = new FDFilter(FDFilterGroup_operand.AND);

            IFDFilterGroup group = filter.GetGroup(filter_group_ID, FDFilterGroup_operand.AND, false);
            if (group != null)
                filter.ChildGroups.Remove(group);
            if (default_value != null)
            {
                string column = string.IsNullOrWhiteSpace(keyField_) ? journalColumn_ : journalColumn_ + "_ID";
                group = filter.GetGroup(filter_group_ID, FDFilterGroup_operand.AND, true);
                group.AddFilter(column, FDFilter_operand.equal, default_value);
            }
            journal_.MandatoryFilter = filter;
        }

        /// <summary>
        /// Takes the combo box off the tool strip and stops filtering the journal.
        /// </summary>
        public override void Unregister()
        {
            if (journal_ != null)
            {
                journal_.OnBeforeRefreshJournal -= new EventHandler(journal_OnBeforeRefreshJournal);
                if (journal_.ToolStrip != null && combo_ != null)
                {
                    journal_.ToolStrip.Items.Remove(label_);
                    journal_.ToolStrip.Items.Remove(combo_);
                }
            }
            combo_ = null;
            label_ = null;
            base.Unregister();
        }
    }
}
