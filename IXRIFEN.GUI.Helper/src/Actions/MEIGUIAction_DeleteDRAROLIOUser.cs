/*
 * Row-collection action that removes an account row and the records it links to, in a fixed order.
 * After the user confirms, the login user is deleted first, then the STDAcc_Account. Then the
 * row's account reference is cleared and the row itself is deleted. The ReadOnly flag of each
 * owning document is turned off before its Delete call.
 */
using BELLERIA.BLL.Objects.QUAVEVIA;

namespace IXRIFEN.GUI.Helper.Actions
{
    /// <summary>
    /// After a Yes answer, deletes the DRAROLIO account row together with its linked STDAcc_Account and
    /// that account's login user.
    /// </summary>
    public class MEIGUIAction_DeleteDRAROLIOUser : BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase.GUIRowCollectionActionBase
    {
        protected override void doRunAction()
        {
            if (was_IRow_ != null)
            {
                QUAVEVIA_Accounts acc = (QUAVEVIA_Accounts)was_IRow_;
                if (acc != null)
                {
                    // When the row has no linked account, nothing happens and no question is
                    // asked.
                    if (acc.AccountRef != null)
                    {
                        if (System.Windows.Forms.MessageBox.Show(IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_DeleteDRAROLIOUser_Qest, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (acc.Document.ReadOnly)
                            {
                                acc.Document.ReadOnly = false;
                            }

                            BELLERIA.BLL.Objects.STDAccount.STDAcc_Account fd_acc = acc.AccountRef as BELLERIA.BLL.Objects.STDAccount.STDAcc_Account;

                            // An account without a login skips the user deletion and goes straight
                            // to deleting the account.
                            if(fd_acc.Login != null)
                            {
                                BELLERIA.BLL.Objects.FDUsers.Users user_login = (BELLERIA.BLL.Objects.FDUsers.Users)fd_acc.Login;
                                if (user_login.Document.ReadOnly)
                                {
                                    user_login.Document.ReadOnly = false;
                                }
                                bool fdu_login_del = user_login.Delete();
                            }                            

                            if (fd_acc.Document.ReadOnly)
                            {
                                fd_acc.Document.ReadOnly = false;
                            }
                            bool fdacc_del = fd_acc.Delete();

                            // The reference is cleared before the row is deleted, so the row no
                            // longer points at the removed account.
                            acc.AccountRef = null;

                            acc.Delete();
                            // This is set only on the Yes path, after all the deletions have been
                            // issued.
                            cancelEvent_ = true;
                        }
                    }
                }
            }
        }
    }
}
