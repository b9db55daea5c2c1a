/*
 * Edits the access-control list of one document. Init reads the document's entries through its
 * manager, matches each to an account or group, and keeps them in GroupUserACLResult, which feeds
 * the tree. Selecting a node builds five allow/deny rows whose events change that entry's
 * ACLDefinition in memory only. Add appends picked groups and accounts with default rights, Delete
 * removes entries (through the manager for saved ones), and OK, Apply and Save each write every
 * entry back. A non-empty type name routes every read, write and delete to the Document* manager
 * calls; Init must run before any button is used.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.STDAccountGroup;
using BELLERIA.BLL.Objects.STDAccount;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    public partial class ObjectRightsUserControl : UserControl
    {
        /// <summary>
        /// Pairs one ACLDefinition with a group or an account; Init and Add always leave the other
        /// one null. isNew marks entries not yet written successfully, which Delete then drops only
        /// from the list without calling the manager.
        /// </summary>
        public class GroupUserACL {
            public bool isNew = true;
            public ACLDefinition ACL = null;
            public BLL.Objects.STDAccountGroup.STDAccountGroup Group = null;
            public BLL.Objects.STDAccount.STDAcc_Account Account = null;
            public GroupUserACL(ACLDefinition ACL_,BLL.Objects.STDAccountGroup.STDAccountGroup Group_,BLL.Objects.STDAccount.STDAcc_Account Account_,bool IsNew_){
                this.ACL = ACL_;
                this.Group = Group_;
                this.Account = Account_;
                this.isNew = IsNew_;
            }
        }
        /// <summary>
        /// Working list behind the tree; each node's Tag is one of these entries, so edits made
        /// through the selected node change these objects directly.
        /// </summary>
        public List<GroupUserACL> GroupUserACLResult = new List<GroupUserACL>();

        /// <summary>
        /// Codes given to each OneACLUserControl row in LoadACL and matched in the allow and deny
        /// handlers to choose which flag pair to change.
        /// </summary>
        private const string ACLcode = "ACL";
        private const string StatusChangeCode = "StatusChange";
        private const string ReadCode = "Read";
        private const string WriteCode = "Write";
        private const string DeleteCode = "Delete";
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelGroupOrUserName;
        private System.Windows.Forms.Label labelGroupOrUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelACL;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Panel panelGroupUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelObjectName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TreeView treeViewGroupsUsers;
        private System.Windows.Forms.ImageList imageListForTree;
        private OkButtons okButtons1;

        /// <summary>
        /// Set only when Init receives an IDocument; the manager below comes from that document and
        /// serves the dictionaries and all ACL reads, writes and deletes.
        /// </summary>
        private object targetObject_ = null;
        private BELLERIA.BLL.Document.IDocument targetDoc_ = null;
        private BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// Both dictionaries stay null unless Init finds them with the expected type; Init's
        /// matching loops and the Add picker both use them.
        /// </summary>
        private BLL.Objects.STDAccount.Document accountsDictionary = null;
        private BLL.Objects.STDAccountGroup.Document groupsDictionary = null;
        private Form parentForm_ = null;
        /// <summary>
        /// An empty string selects ACLRead, ACLWrite and ACLDelete; any other value is passed to
        /// the DocumentACL* variants.
        /// </summary>
        private string target_TypeName = string.Empty;
        /// <summary>
        /// Created on the first Add and reused, so the same picker instance is shown each time.
        /// </summary>
        private SelectGroupUser selectGroupUser_ = null;



        public ObjectRightsUserControl()
        {
            InitializeComponent();
        }

        public void Init(object obj_, Form parentForm)
        {
            Init(obj_, parentForm, string.Empty);
        }
        /// <summary>
        /// Stores the arguments, then loads only when the object is an IDocument; for any other
        /// object the tree stays empty and the manager stays null.
        /// </summary>
        public void Init(object obj_, Form parentForm, string TypeName)
        {
            target_TypeName = TypeName;
            parentForm_ = parentForm;
            targetObject_ = obj_;

            if (targetObject_ is BELLERIA.BLL.Document.IDocument && targetObject_ != null)
            {
                manager_ = (targetObject_ as BELLERIA.BLL.Document.IDocument).Manager;
                // Looks up the account and group dictionaries by type name; each is kept only if
                // the returned object is of the expected Document type.
                object accounDocDictionary_ = manager_.DictionaryByTypeName("STDAccount");
                if (accounDocDictionary_ != null && accounDocDictionary_ is BELLERIA.BLL.Objects.STDAccount.Document)
                {
                    accountsDictionary = accounDocDictionary_ as BELLERIA.BLL.Objects.STDAccount.Document;
                }
                object groupDocDictionary_ = manager_.DictionaryByTypeName("STDAccountGroup");
                if (groupDocDictionary_ != null && groupDocDictionary_ is BELLERIA.BLL.Objects.STDAccountGroup.Document)
                {
                    groupsDictionary = groupDocDictionary_ as BELLERIA.BLL.Objects.STDAccountGroup.Document;
                }

                targetDoc_ = (targetObject_ as BELLERIA.BLL.Document.IDocument);
                // Caption combines name and type, e.g. a document named Invoice of type Order
                // shows "Invoice [Order]".
                labelObjectName.Text = targetDoc_.Name + " [" + targetDoc_.TypeName + "]";

                List<BELLERIA.BLL.IACLItem> AccessControlList_ = null;
                if (target_TypeName != string.Empty)
                {
                    AccessControlList_ = manager_.DocumentACLRead((targetObject_ as BELLERIA.BLL.Document.IDocument).DocumentID, target_TypeName);
                }
                else {
                    AccessControlList_ = manager_.ACLRead((targetObject_ as BELLERIA.BLL.Document.IDocument).DocumentID);
                }
                // For each entry, copies its ten flags into a fresh ACLDefinition and keeps the
                // entry itself in Permissions, so saving updates that same item. If the entry is
                // not an ACLItem, Permissions is null and SaveData later creates a new one.
                foreach (BELLERIA.BLL.IACLItem item in AccessControlList_)
                {
                    ACLDefinition acl_ = new ACLDefinition();
                    acl_.Permissions = item as BELLERIA.BLL.ACLItem;
                    acl_.ACL = item.ACL;
                    acl_.Deny_ACL = item.Deny_ACL;
                    acl_.Delete = item.Delete;
                    acl_.Deny_Delete = item.Deny_Delete;
                    acl_.Read = item.Read;
                    acl_.Deny_Read = item.Deny_Read;
                    acl_.StatusChange = item.StatusChange;
                    acl_.Deny_StatusChange = item.Deny_StatusChange;
                    acl_.Write = item.Write;
                    acl_.Deny_Write = item.Deny_Write;

                    // Linear search of all accounts for the entry's user; the first match adds a
                    // user entry. The group search below runs independently, so an entry matching
                    // both adds two list entries sharing one ACLDefinition, and one matching
                    // neither is left out of the list.
                    Guid UserID_ = item.UserID;
                    foreach (BELLERIA.BLL.Objects.STDAccount.STDAcc_Account acc in accountsDictionary.STDAcc_AccountCollection.Rows)
                    {
                        if (acc.ID.Equals(item.UserID))
                        {
                            GroupUserACLResult.Add(new GroupUserACL(acl_, null, acc, false));
                            break;
                        }
                    }
                    Guid GroupID_ = item.GroupID;
                    foreach (BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup grp in groupsDictionary.STDAccountGroupCollection.Rows)
                    {
                        if (grp.ID.Equals(item.GroupID))
                        {
                            GroupUserACLResult.Add(new GroupUserACL(acl_, grp, null, false));
                            break;
                        }
                    }
                }
                // Builds the tree only after every entry has been matched.
                LoadGroupUsers();
            }



        }

        /// <summary>
        /// Rebuilds the tree from GroupUserACLResult in list order; groups get image index 1 and
        /// accounts index 0 from imageListForTree, and entries with neither are skipped. Clearing
        /// the nodes also drops the current selection.
        /// </summary>
        private void LoadGroupUsers()
        {
            
            treeViewGroupsUsers.Nodes.Clear();

            foreach (GroupUserACL item in GroupUserACLResult)
            {
                TreeNode newNode = null;
                if (item.Group != null)
                {
                    newNode = new TreeNode(item.Group.Summary, 1, 1);
                    newNode.Tag = item;
                }
                else if (item.Account != null)
                {
                    newNode = new TreeNode(item.Account.Summary, 0, 0);
                    newNode.Tag = item;
                }

                if (newNode != null)
                    treeViewGroupsUsers.Nodes.Add(newNode);
            }

        }

        /// <summary>
        /// Opens the picker and, on OK, appends each chosen group and account not already listed,
        /// matched by ID, with default rights and isNew set. The tree is rebuilt even when the
        /// picker is cancelled.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (selectGroupUser_ == null)
            {
                selectGroupUser_ = new SelectGroupUser(accountsDictionary, groupsDictionary);
            }
            if (selectGroupUser_.ShowDialog() == DialogResult.OK)
            {
                foreach (BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup item in selectGroupUser_.GroupResult)
                {
                    if (!GroupUserACLResultContainsGroup(item))
                    {
                        GroupUserACLResult.Add(new GroupUserACL(CreateDefaultACL(), item, null, true));
                    }
                }
                foreach (BELLERIA.BLL.Objects.STDAccount.STDAcc_Account item in selectGroupUser_.UserResult)
                {
                    if (!GroupUserACLResultContainsAccount(item))
                    {
                        GroupUserACLResult.Add(new GroupUserACL(CreateDefaultACL(), null, item, true));
                    }
                }
            }

            LoadGroupUsers();
            // With exactly one node, selecting it fires AfterSelect, so its rights appear without
            // a click.
            if (treeViewGroupsUsers.Nodes.Count == 1)
            {
                treeViewGroupsUsers.SelectedNode = treeViewGroupsUsers.Nodes[0];
            }
        }

        /// <summary>
        /// Allows Read, Write and StatusChange; Delete and ACL are left neither allowed nor denied,
        /// and Permissions stays null until SaveData creates it.
        /// </summary>
        private ACLDefinition CreateDefaultACL()
        {
            ACLDefinition newACL = new ACLDefinition();
            newACL.Read = true;
            newACL.Write = true;
            newACL.StatusChange = true;
            return newACL;
        }

        /// <summary>
        /// True when any group entry has the same ID; account entries are skipped. The account
        /// check below mirrors it.
        /// </summary>
        private bool GroupUserACLResultContainsGroup(BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup group)
        {
            bool result = false;
            foreach (GroupUserACL item in GroupUserACLResult)
            {
                if (item.Group != null)
                {
                    if (item.Group.ID.Equals(group.ID))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        private bool GroupUserACLResultContainsAccount(BELLERIA.BLL.Objects.STDAccount.STDAcc_Account account)
        {
            bool result = false;
            foreach (GroupUserACL item in GroupUserACLResult)
            {
                if (item.Account != null)
                {
                    if (item.Account.ID.Equals(account.ID))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }


        private void treeViewGroupsUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadItemData(e.Node);
        }

        /// <summary>
        /// Shows the user or group caption and the name, then rebuilds the rights rows. A node
        /// whose Tag is not a GroupUserACL leaves labels and rows unchanged.
        /// </summary>
        private void LoadItemData(TreeNode node) {
            if (node.Tag != null && node.Tag is GroupUserACL) {
                GroupUserACL item = node.Tag as GroupUserACL;
                if (item.Account != null)
                {
                    labelGroupOrUser.Text =  Properties.Resources.UserText;
                    labelGroupOrUserName.Text =  item.Account.Summary;
                }
                else if (item.Group != null)
                {
                    labelGroupOrUser.Text = Properties.Resources.GroupText;
                    labelGroupOrUserName.Text = item.Group.Summary;
                }

                LoadACL(item.ACL);
            }
        }

        /// <summary>
        /// Discards the previous rows and adds one per right, passing only the current flag values;
        /// changes come back through OnAllow and OnDeny. Because controls docked to Top later in
        /// the collection are placed above earlier ones, the panel shows ACL, Delete, Read, Write,
        /// StatusChange from top to bottom.
        /// </summary>
        private void LoadACL(ACLDefinition ACL)
        {
            panelACL.Controls.Clear();
            OneACLUserControl one = new OneACLUserControl();
            one.Init(StatusChangeCode, Properties.Resources.StatusChangeName, ACL.StatusChange, ACL.Deny_StatusChange);
            one.Dock = DockStyle.Top;
            one.OnAllow += new EventHandler(userCtrl_OnAllow);
            one.OnDeny += new EventHandler(userCtrl_OnDeny);
            panelACL.Controls.Add(one);

            OneACLUserControl two = new OneACLUserControl();
            two.Init(WriteCode, Properties.Resources.WriteName, ACL.Write, ACL.Deny_Write);
            two.Dock = DockStyle.Top;
            two.OnAllow += new EventHandler(userCtrl_OnAllow);
            two.OnDeny += new EventHandler(userCtrl_OnDeny);
            panelACL.Controls.Add(two);

            OneACLUserControl three = new OneACLUserControl();
            three.Init(ReadCode, Properties.Resources.ReadName, ACL.Read, ACL.Deny_Read);
            three.Dock = DockStyle.Top;
            three.OnAllow += new EventHandler(userCtrl_OnAllow);
            three.OnDeny += new EventHandler(userCtrl_OnDeny);
            panelACL.Controls.Add(three);

            OneACLUserControl four = new OneACLUserControl();
            four.Init(DeleteCode, Properties.Resources.DeleteName, ACL.Delete, ACL.Deny_Delete);
            four.Dock = DockStyle.Top;
            four.OnAllow += new EventHandler(userCtrl_OnAllow);
            four.OnDeny += new EventHandler(userCtrl_OnDeny);
            panelACL.Controls.Add(four);

            OneACLUserControl five = new OneACLUserControl();
            five.Init(ACLcode, Properties.Resources.ACLName, ACL.ACL, ACL.Deny_ACL);
            five.Dock = DockStyle.Top;
            five.OnAllow += new EventHandler(userCtrl_OnAllow);
            five.OnDeny += new EventHandler(userCtrl_OnDeny);
            panelACL.Controls.Add(five);


        }

        /// <summary>
        /// Sets the deny flag of the clicked right and clears its allow flag on the selected node's
        /// entry, e.g. denying Read gives Deny_Read true and Read false. With no selected node, or
        /// an unknown code, nothing changes; nothing is saved until OK, Apply or Save.
        /// </summary>
        private void userCtrl_OnDeny(object sender, EventArgs e)
        {
            if (sender is OneACLUserControl)
            {
                OneACLUserControl selectedItem = sender as OneACLUserControl;
                TreeNode node = treeViewGroupsUsers.SelectedNode;
                if (node != null)
                {
                    if (node.Tag is GroupUserACL)
                    {
                        GroupUserACL item = node.Tag as GroupUserACL;
                        switch (selectedItem.Code)
                        {
                            case ACLcode: item.ACL.Deny_ACL = true; item.ACL.ACL = false; break;
                            case StatusChangeCode: item.ACL.Deny_StatusChange = true; item.ACL.StatusChange = false; break;
                            case ReadCode: item.ACL.Deny_Read = true; item.ACL.Read = false; break;
                            case WriteCode: item.ACL.Deny_Write = true; item.ACL.Write = false; break;
                            case DeleteCode: item.ACL.Deny_Delete = true; item.ACL.Delete = false; break;
                            default: break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the deny handler: sets the allow flag and clears the deny flag, so these two
        /// handlers never leave both flags of one right set.
        /// </summary>
        private void userCtrl_OnAllow(object sender, EventArgs e)
        {
            if (sender is OneACLUserControl)
            {
                OneACLUserControl selectedItem = sender as OneACLUserControl;
                TreeNode node = treeViewGroupsUsers.SelectedNode;
                if (node != null)
                {
                    if (node.Tag is GroupUserACL)
                    {
                        GroupUserACL item = node.Tag as GroupUserACL;
                        switch (selectedItem.Code)
                        {
                            case ACLcode: item.ACL.Deny_ACL = false; item.ACL.ACL = true; break;
                            case StatusChangeCode: item.ACL.Deny_StatusChange = false; item.ACL.StatusChange = true; break;
                            case ReadCode: item.ACL.Deny_Read = false; item.ACL.Read = true; break;
                            case WriteCode: item.ACL.Deny_Write = false; item.ACL.Write = true; break;
                            case DeleteCode: item.ACL.Deny_Delete = false; item.ACL.Delete = true; break;
                            default: break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer wires both Apply_Click and Save_Click here, and OK_Click to the handler
        /// below; all three only call SaveData.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Writes every entry in list order, changed or not, one manager call each; a failed write
        /// does not stop the rest and shows no message. A true result clears isNew, while a new
        /// entry whose write fails stays new.
        /// </summary>
        private void SaveData()
        {
            // Сохранить данные
            foreach (GroupUserACL item in GroupUserACLResult)
            {
                if (item.ACL.Permissions == null)
                {
                    // Entries added in the dialog, or loaded from a non-ACLItem, get a new item
                    // here so CopyPermissions has a target.
                    item.ACL.Permissions = new BELLERIA.BLL.ACLItem();
                }
                CopyPermissions(item.ACL, item.Group, item.Account);
                // Set on every save, after the flags are copied, so each written item refers to
                // the document being edited.
                item.ACL.Permissions.SecuredID = targetDoc_.DocumentID;
                bool res = false;
                if (target_TypeName != string.Empty)
                {
                    res = manager_.DocumentACLWrite(targetDoc_.DocumentID, item.ACL.Permissions, target_TypeName);
                }
                else {
                    res = manager_.ACLWrite(targetDoc_.DocumentID, item.ACL.Permissions);
                }
                if (res)
                {
                    item.isNew = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when Permissions is null, which SaveData rules out beforehand. A group sets
        /// the group ID and name and clears the user ID and name to Guid.Empty and an empty string;
        /// an account does the reverse; with neither, the identity fields keep their old values.
        /// </summary>
        private void CopyPermissions(ACLDefinition item, BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup Group, BELLERIA.BLL.Objects.STDAccount.STDAcc_Account Account)
        {
            if (item.Permissions != null)
            {
                BELLERIA.BLL.ACLItem acl_ = item.Permissions;
                if (Group != null)
                {
                    acl_.GroupID = Group.ID;
                    acl_.GroupName = Group.Summary;
                    acl_.UserID = Guid.Empty;
                    acl_.UserName = string.Empty;
                }
                else if (Account != null)
                {
                    acl_.GroupID = Guid.Empty;
                    acl_.GroupName = string.Empty;
                    acl_.UserID = Account.ID;
                    acl_.UserName = Account.Summary;
                }


                // The ten flags are copied one to one, in the same pairs that Init read them.
                acl_.ACL = item.ACL;
                acl_.Delete = item.Delete;
                acl_.Deny_ACL = item.Deny_ACL;
                acl_.Deny_Delete = item.Deny_Delete;
                acl_.Deny_Read = item.Deny_Read;
                acl_.Deny_StatusChange = item.Deny_StatusChange;
                acl_.Deny_Write = item.Deny_Write;
                acl_.Read = item.Read;
                acl_.StatusChange = item.StatusChange;
                acl_.Write = item.Write;
            }
        }

        /// <summary>
        /// Acts only on a selected node tagged with a GroupUserACL and asks for confirmation, with
        /// No as the default button. The message uses the caption and name from the last
        /// LoadItemData.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (treeViewGroupsUsers.SelectedNode != null && treeViewGroupsUsers.SelectedNode.Tag != null && treeViewGroupsUsers.SelectedNode.Tag is GroupUserACL)
            {
                GroupUserACL item = treeViewGroupsUsers.SelectedNode.Tag as GroupUserACL;
                if (System.Windows.Forms.MessageBox.Show(this.ParentForm, string.Format(BELLERIA.GUI.Win.Common.ObjectRights.Properties.Resources.DeleteQuestion, labelGroupOrUser.Text, labelGroupOrUserName.Text), BELLERIA.GUI.Win.Common.ObjectRights.Properties.Resources.ApplicationCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    bool res = true;
                    // Only entries already stored are deleted through the manager, by their ACLID;
                    // new entries have nothing stored, so res stays true and they are just
                    // dropped.
                    if (!item.isNew)
                    {
                        if (target_TypeName != string.Empty)
                        {
                            res = manager_.DocumentACLDelete(targetDoc_.DocumentID, item.ACL.Permissions.ACLID, target_TypeName);
                        }
                        else
                        {
                            res = manager_.ACLDelete(targetDoc_.DocumentID, item.ACL.Permissions.ACLID);
                        }
                    }
                    // The list entry and tree node are removed together only when deletion
                    // succeeded; otherwise a warning is shown and both stay.
                    if (res)
                    {
                        GroupUserACLResult.Remove(item);
                        treeViewGroupsUsers.Nodes.Remove(treeViewGroupsUsers.SelectedNode);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this.ParentForm, string.Format(BELLERIA.GUI.Win.Common.ObjectRights.Properties.Resources.DeleteError, labelGroupOrUser.Text, labelGroupOrUserName.Text), BELLERIA.GUI.Win.Common.ObjectRights.Properties.Resources.ApplicationCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }
}
