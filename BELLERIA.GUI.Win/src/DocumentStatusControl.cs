/*
 * Shows a document's current status in a drop-down, together with the statuses it can move to
 * next, and lets the user switch to one of them. Init stores the document, GUI manager and
 * read-only flag, then SyncLoadData fills the list. AllignButtons then sets visibility and enabled
 * state from the flags that loading set. CheckChangeButton enables the button only while the
 * selection differs from the current status. A successful change calls Init again so the list is
 * rebuilt around the new status, and Localize can also reload the list or rename its items when
 * the culture changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using System.Globalization;

namespace BELLERIA.GUI.Win
{
    public partial class DocumentStatusControl : UserControl, IControlLocalizable
    {
         #region Private properties
        /// <summary>
        /// Stays false until the first load finishes, so selection events raised while the list is
        /// being filled are ignored.
        /// </summary>
        protected bool inited_ = false;
        protected bool readonly_ = false;
        protected IDocument document_ = null;
        protected IGUIManager guimanager_ = null;
        /// <summary>
        /// Set by SyncLoadData when the document reports at least one next status; it decides
        /// whether the status row is shown at all.
        /// </summary>
        protected bool has_statuses = false;
        protected bool has_next = false;
        #endregion

        #region Public properties
        public System.ComponentModel.ComponentResourceManager StatusControlResource = null;
        #endregion

        #region Construct
        /// <summary>
        /// The status row stays hidden until Init has loaded a document that has next statuses.
        /// </summary>
        public DocumentStatusControl()
        {
            InitializeComponent();
            labelState.Visible = false;
            cbxStatuses.Visible = false;
            buttonChange.Visible = false;
        }
        public bool Init(IDocument document, IGUIManager guidmanager, bool readOnly)
        {
            document_ = document;
            guimanager_ = guidmanager;
            readonly_ = readOnly;

            CheckForIllegalCrossThreadCalls = false;
            CheckForIllegalCrossThreadCalls = false;
            CheckForIllegalCrossThreadCalls = false;
            // Loading runs before inited_ is set, so setting SelectedItem during the load does not
            // reach CheckChangeButton through the event handler.
            SyncLoadData();
            inited_ = true;
            CheckChangeButton();
            return true;
        }

        #endregion
        private void SyncLoadData()
        {
            // The list holds the next statuses first, then the current status, which is added last
            // and selected. For example, a document in status A with next statuses B and C lists
            // B, C, A with A selected.
            cbxStatuses.Items.Clear();
            if (document_ != null)
            {
                if (document_.DocumentStatus.GetNextStatuses().Count > 0)
                    has_statuses = true;
                foreach (IStatusItem item in document_.DocumentStatus.GetNextStatuses())
                {
                    has_next = true;
                    cbxStatuses.Items.Add(item);
                }
                if (document_.DocumentStatus.Status!=null)
                {
                    cbxStatuses.Items.Add(document_.DocumentStatus.Status);
                    cbxStatuses.SelectedItem = document_.DocumentStatus.Status;
                }
            }
            // When document_ is null the list stays empty and the flags keep their earlier values.
            AllignButtons();
        }

        private void AllignButtons()
        {
            if (has_statuses)
            {
                labelState.Visible = true;
                cbxStatuses.Visible = true;  
                buttonChange.Visible = true;
                
                // In read-only mode the row is shown but every control is disabled, so the status
                // can be seen but not changed.
                if (readonly_)
                {
                    labelState.Enabled = false;
                    cbxStatuses.Enabled = false;
                    buttonChange.Enabled = false;
                }
                else
                {
                    labelState.Enabled = true;
                    if (has_next)
                    {
                        cbxStatuses.Enabled = true;
                        buttonChange.Enabled = true;
                    }
                    else
                    {
                        cbxStatuses.Enabled = false;
                        buttonChange.Enabled = false;
                    }

                }
            }
            else
            {
                labelState.Visible = false;
                cbxStatuses.Visible = false;
                buttonChange.Visible = false;
            }
            // Runs last, so its check of the selection decides the final enabled state of the
            // button.
            CheckChangeButton();
        }

        private void CheckChangeButton()
        {
            if (cbxStatuses.SelectedItem != null)
            {
                // Compares against the document's current StatusID. Right after loading, the
                // selected item is the current status, so the button starts disabled.
                if (((IStatusItem)cbxStatuses.SelectedItem).StatusID != document_.DocumentStatus.StatusID)
                {
                    buttonChange.Enabled = true;
                }
                else
                    buttonChange.Enabled = false;
            }
            else
                buttonChange.Enabled = false;

        }

        private void cbxStatuses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inited_)
                CheckChangeButton();
                
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (inited_ && has_statuses && has_next)
            {
                // ChangeStatus receives the selected item's StatusID; a false result leaves the
                // control unchanged.
                if (cbxStatuses.SelectedItem == null) return;

                if (document_.DocumentStatus.ChangeStatus(((IStatusItem)cbxStatuses.SelectedItem).StatusID))
                {
                    // Reloads the list so the new status becomes the selected last item and its
                    // own next statuses are offered.
                    Init(document_, guimanager_, readonly_);
                }
            }
        }

        internal static bool DesignTimeMode
        {
            get;
            set;
        }

        #region Localization
        void IControlLocalizable.Localize(LocalizeParameters localizeParameters)
        {
            // The stored cultures start as null, so the first call with a flag set always
            // localizes.
            if (localizeParameters.LocalizeInterface && 
                !System.Windows.Forms.Application.CurrentCulture.Equals(((IControlLocalizable)this).CurrentInterfaceCulture))
            {
                #region Main categories
                buttonChange.Text = DocumentStatusControl_ResourceManager.GetString("buttonChange.Text");
                labelState.Text = DocumentStatusControl_ResourceManager.GetString("labelState.Text");
                #endregion

                if (StatusControlResource!=null)
                {
                    foreach (IStatusItem item in cbxStatuses.Items)
                    {
                        // The status ID formatted with "N" is the resource key. Lookup exceptions
                        // are swallowed, and a blank result leaves the item's existing name in
                        // place.
                        string skey = item.StatusID.ToString("N");
                        string strans = string.Empty;
                        try
                        {
                            strans = StatusControlResource.GetString(skey);
                        }
                        catch
                        {
                        }
                        if (!string.IsNullOrWhiteSpace(strans))
                        {
                            item.Name = strans;
                        }
                    }
                    // Recorded only when StatusControlResource is set; otherwise a later call will
                    // try the interface localization again.
                    currentInterfaceCulture_ = System.Windows.Forms.Application.CurrentCulture;
                }
            }

            if (localizeParameters.LocalizeDataBase &&
                !System.Windows.Forms.Application.CurrentCulture.Equals(((IControlLocalizable)this).CurrentDataBaseCulture))
            {
                // Reloading rebuilds the items from the document, which replaces any names set by
                // interface localization.
                SyncLoadData();
                currentDataBaseCulture_ = System.Windows.Forms.Application.CurrentCulture;
            }
        }

        protected CultureInfo currentDataBaseCulture_;
        CultureInfo IControlLocalizable.CurrentDataBaseCulture
        {
            get { return currentDataBaseCulture_; }
        }

        protected CultureInfo currentInterfaceCulture_;
        CultureInfo IControlLocalizable.CurrentInterfaceCulture
        {
            get { return currentInterfaceCulture_; }
        }
        #endregion
    }
}
