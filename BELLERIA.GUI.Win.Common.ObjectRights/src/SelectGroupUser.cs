/*
 * Offers two checked lists, one for account groups and one for accounts, filled from the given
 * documents' rows in row order and shown by each row's summary. A parallel list keeps each row at
 * the same index as its item, so the OK handler can turn checked indices back into rows. The OK
 * button's DialogResult then closes a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    /// <summary>
    /// Lists the groups and accounts of the two dictionaries; on OK GroupResult and UserResult hold
    /// the checked ones. The checks stay when the dialog is shown again.
    /// </summary>
    public partial class SelectGroupUser : Form
    {
        public List<BLL.Objects.STDAccountGroup.STDAccountGroup> GroupResult = new List<BLL.Objects.STDAccountGroup.STDAccountGroup>();

        public List<BLL.Objects.STDAccount.STDAcc_Account> UserResult = new List<BLL.Objects.STDAccount.STDAcc_Account>();

        // Same order as the items of the two lists.
        private List<BLL.Objects.STDAccountGroup.STDAccountGroup> groups_ = new List<BLL.Objects.STDAccountGroup.STDAccountGroup>();

        private List<BLL.Objects.STDAccount.STDAcc_Account> users_ = new List<BLL.Objects.STDAccount.STDAcc_Account>();

        public SelectGroupUser(BLL.Objects.STDAccount.Document accounts, BLL.Objects.STDAccountGroup.Document groups)
        {
            InitializeComponent();

            // A null document leaves its list empty instead of failing.
            if (groups != null)
            {
                foreach (BLL.Objects.STDAccountGroup.STDAccountGroup grp in groups.STDAccountGroupCollection.Rows)
                {
                    groups_.Add(grp);
                    checkedListBoxGroups.Items.Add(grp.Summary);
                }
            }
            if (accounts != null)
            {
                foreach (BLL.Objects.STDAccount.STDAcc_Account acc in accounts.STDAcc_AccountCollection.Rows)
                {
                    users_.Add(acc);
                    checkedListBoxUsers.Items.Add(acc.Summary);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Results are rebuilt only on OK; after Cancel they keep whatever the previous OK
            // left. CheckedIndices ascend, so the results follow list order: checking items 2 and
            // 0 gives rows 0 then 2.
            GroupResult.Clear();
            foreach (int index in checkedListBoxGroups.CheckedIndices)
            {
                GroupResult.Add(groups_[index]);
            }
            UserResult.Clear();
            foreach (int index in checkedListBoxUsers.CheckedIndices)
            {
                UserResult.Add(users_[index]);
            }
        }
    }
}
