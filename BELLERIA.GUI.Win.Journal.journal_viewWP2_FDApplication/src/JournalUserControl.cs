/*
 * Wraps one inner journal control and connects it to the document managers, localization and an
 * optional host form. The constructor localizes with the current culture and subscribes to the
 * inner control's events. Init then takes the managers and parameters container from a journal
 * manager, merges any mandatory filter into the BLL journal manager and initializes the inner
 * control. Load refreshes the journal. When ParentDockForm is set, open and new row requests are
 * passed to that form, cast to IFormsHost. Language changes from the inner control re-localize
 * this control and are raised again to its own subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.Common;
using System.Xml.Serialization;

using BELLERIA.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
    /// <summary>
    /// Control implements documents journal. For using journal call Init method.
    /// Set SettingsFile property.
    /// </summary>
    public partial class JournalUserControl : LocalizableControlBase, IControlLocalizable,
        IControlLocalizator, IJournalUserControl
    {
        #region дополнительные поля
        /// <summary>
        /// флаг предотвращает повторный вызов события OnLoad
        /// </summary>
        bool form_load_was = false;

        protected bool default_localize_was = false;

        protected string default_localize_language = String.Empty;

        /// <summary>
        /// Created in the constructor and recreated in Init if null, then given to the inner grid
        /// as its resource manager. doLocalize replaces the grid's manager without updating this
        /// field.
        /// </summary>
        protected System.ComponentModel.ComponentResourceManager resources_ = null;

        /// <summary>
        /// Filled by Init or by the JournalManager getter. doLocalize localizes its filter form
        /// only when both it and its FilterForm are non-null.
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// May be null. When set, it receives the mandatory filter in Init and is passed to the
        /// inner control's Init.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager_ = null;

        protected IGUIJournalManager journalManager_ = null;

        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

        /// <summary>
        /// Set only through MandatoryFilter. Init merges it into the BLL journal manager.
        /// </summary>
        protected BELLERIA.IFDFilter mandatoryFilter_ = null;

        protected System.Windows.Forms.Form parentDockForm_ = null;

        #endregion дополнительные поля

        /// <summary>
        /// Together with GUIManager, it must be non-null before the JournalManager getter can build
        /// a manager on demand.
        /// </summary>
        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
            set
            {
                manager_ = value;
            }
        }

        public IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
            set
            {

                guiManager_ = value;
            }
        }

        /// <summary>
        /// Reading Handle forces the window handle to exist, because BeginInvoke needs one. The
        /// base handler then runs later from the message queue rather than inside this call. Any
        /// exception is discarded, and in that case the base handler is not called at all.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                IntPtr tmp_handle_ = this.Handle;

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    base.OnSizeChanged(e);
                }));
            }
            catch { }
        }


        /// <summary>
        /// Setting a form turns the inner control's OpenExternalHandler on, and null turns it off.
        /// The new and open row handlers below do nothing while this is null.
        /// </summary>
        public Form ParentDockForm
        {
            get
            {
                return parentDockForm_;

            }
            set
            {
                parentDockForm_ = value;

                if (value != null)
                {
                    journalControl.OpenExternalHandler = true;
                }
                else
                {
                    journalControl.OpenExternalHandler = false;
                }
            }

        }

        /// <summary>
        /// Hidden from designer serialization. In design mode reads return empty and writes are
        /// ignored; otherwise the value is forwarded to the inner control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SettingsFile
        {
            get
            {
                if (this.DesignMode)
                    return string.Empty;
                if (journalControl != null)
                    return journalControl.SettingsFile;
                return string.Empty;
            }
            set
            {
                if (!this.DesignMode && journalControl != null)
                    journalControl.SettingsFile = value;
            }
        }

        /// <summary>
        /// Follows the same forwarding and design-mode rules as SettingsFile, but for the filter
        /// settings file.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SettingsFilterFile
        {
            get
            {
                if (this.DesignMode)
                    return string.Empty;
                if (journalControl != null)
                    return journalControl.SettingsFilterFile;
                return string.Empty;
            }
            set
            {
                if (!this.DesignMode && journalControl != null)
                    journalControl.SettingsFilterFile = value;
            }
        }

        /// <summary>
        /// Returns the cached manager if there is one. Otherwise it returns null until both
        /// manager_ and guiManager_ are set, then builds a JournalManager once, caches it and also
        /// caches its parameters container. The setter replaces the cache but leaves the container
        /// alone.
        /// </summary>
        public IGUIJournalManager JournalManager
        {
            get
            {
                if (journalManager_ != null)
                    return journalManager_;

                if (this.manager_ == null || this.guiManager_ == null)
                {
                    return null;
                }
                journalManager_ = new JournalManager(this.manager_, this.guiManager_);
                journalParametersContainer_ = JournalManager.JournalParametersContainer;
                return journalManager_;

            }
            set
            {
                journalManager_ = value;
            }
        }

        /// <summary>
        /// Returns null while either manager is missing, even if a container was assigned.
        /// Otherwise each read overwrites the field with the journal manager's container, so a
        /// value given to the setter is replaced on the next read.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (this.manager_ == null || this.guiManager_ == null)
                {
                    return null;
                }

                journalParametersContainer_ = JournalManager.JournalParametersContainer;
                return journalParametersContainer_;

            }
            set
            {

                journalParametersContainer_ = value;
            }
        }

        /// <summary>
        /// When no filter is set here, the inner control's own filter is returned. The setter
        /// stores the value and pushes it to the inner control, so assigning null clears both.
        /// </summary>
        public IFDFilter MandatoryFilter
        {
            get
            {
                return (mandatoryFilter_ == null) ?
                    journalControl.MandatoryFilter : mandatoryFilter_;
            }
            set
            {
                mandatoryFilter_ = value;
                journalControl.MandatoryFilter = mandatoryFilter_;
            }
        }

        /// <summary>
        /// конструктор.
        /// </summary>
        public JournalUserControl()
            :
            base()
        {
            mandatoryFilter_ = null;

            // Must run first, because it creates journalControl, which the localization and event
            // subscriptions below use.
            InitializeComponent();

            // doLocalize acts only when the parameters' LocalizeInterface flag is set.
            Localize(
                new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture,
                false,
                true,
                false)
                );

            journalControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(journalControl_OnLanguageChanged);
            journalControl.OnBeforeDeleteJournalRow += new BELLERIA.GUI.GUIEvents.JournalRowCancelEventHandler(journalControl_OnBeforeDeleteJournalRow);


            journalControl.OnBeforeOpenJournalRow += new JournalRowCancelEventHandler(JournalControl_OnBeforeOpenJournalRow);
            journalControl.DoOpenJournalRow += new JournalRowEventHandler(JournalControl_DoOpenJournalRow);
            journalControl.DoNewJournalRow += new JournalRowEventHandler(JournalControl_DoNewJournalRow);

            resources_ = (new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl)));
        }

        private void JournalControl_DoNewJournalRow(object sender, JournalRowEventArgument e)
        {
            if (this.ParentDockForm != null)
            {

                // The document type name is passed for both type arguments, and a fresh Guid is
                // used as the ID. A null result ends the handler without showing anything.
                BELLERIA.BLL.Document.IDocument document = manager_.DocumentNew(System.Guid.NewGuid(), e.DocumentTypeName, e.DocumentTypeName);
                if (document == null)
                {
                    return;
                }

                //проверка на права создания документа данного типа
                if (this.GUIManager.WorkPlace != null)
                {
                    // Without write permission, the document just created is deleted and nothing
                    // is shown.
                    if (!this.GUIManager.WorkPlace.GetDocumentAllows(document).AllowWrite)
                    {
                        manager_.DocumentDelete(document);
                        return;
                    }
                }

                // Cancel starts as false. Subscribers of OnAfterNewBeforeShowJournalRow can set it
                // to veto showing the document, in which case the document is deleted.
                DocumentCancelEventArgument e_new = new DocumentCancelEventArgument(document, false);
                this.IJournal.Rise_OnAfterNewBeforeShowJournalRow(this.IJournal, e_new);

                if (e_new.Cancel)
                {
                    this.Manager.DocumentDelete(document);
                    document = null;
                }
                else
                {
                    String s1 = "";
                    bool b = false;
                    // The Ctrl and Alt states are read when the handler runs. Note the argument
                    // order: Alt (b1) goes before Ctrl (b) in the ShowDocument call.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        b = true;
                    }
                    bool b1= false;
                    if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                    {
                        b1 = true;
                    }

                    IDocumentControl documentControl = ( ParentDockForm as IFormsHost).ShowDocument(document, s1, b1, b);                    
                    // The returned document control is handed back to the inner journal control.
                    journalControl.ControlDocument(documentControl);

                }
            }
        }

        private void JournalControl_OnBeforeOpenJournalRow(object sender, JournalRowCancelEventArgument e)
        {

        }

        /// <summary>
        /// Uses the same modifier-key logic as the new row handler, but opens by document ID and
        /// type name. The returned control is not kept.
        /// </summary>
        private void JournalControl_DoOpenJournalRow(object sender, JournalRowEventArgument e)
        {
            if (this.ParentDockForm != null)
            {

                String s1 = "";

                bool b = false;
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    b = true;
                }

                bool b1 = false;
                if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    b1 = true;
                }

                ( ParentDockForm as IFormsHost).ShowDocument(e.DocumentID, e.DocumentTypeName, s1, b1, b);
            }
        }

        /// <summary>
        /// метод инициализации компонента
        /// </summary>
        /// <param name="journalManager">менеджер журнала</param>
        public void Init(IGUIJournalManager journalManager)
        {
            // With no BLL journal manager, Init skips merging the mandatory filter.
            Init(journalManager, null);
        }

        /// <summary>
        /// метод инициализации компонента
        /// </summary>
        /// <param name="journalManager">менеджер журнала</param>
        public void Init(IGUIJournalManager journalManager, IBLLJournalManager bllJournalManager_)
        {

            this.BLLJournalManager_ = bllJournalManager_;
            this.journalManager_ = journalManager;

            // journalManager, its parameters container and that container's FilterForm are all
            // dereferenced here, so none of them may be null.
            manager_ = journalManager.Manager;
            guiManager_ = journalManager.GUIManager;
            this.journalParametersContainer_ = journalManager.JournalParametersContainer;

            // A JournalFilterForm is pointed at the inner control as its source journal. Other
            // filter form types are left alone.
            if (journalParametersContainer_.FilterForm.DirectFilterForm is JournalFilterForm)
            {
                (this.journalParametersContainer_.FilterForm.DirectFilterForm as JournalFilterForm).SourceJournal = this.journalControl;
            }


            if (resources_ == null)
                resources_ = (new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl)));

            // Overrides the designer's values: documents open in non-dialog style and the journal
            // shows as a grid.
            journalControl.OpenDocumentDialogStyle = false;


            journalControl.JournalViewType = BELLERIA.GUI.Win.JournalViewType.grid;

            // If the BLL manager has no mandatory filter, this one is assigned directly. Otherwise
            // it is added as a filter group to the existing filter. Without a BLL manager, nothing
            // is merged here.
            if (mandatoryFilter_ != null)
            {
                if (this.BLLJournalManager_ != null && this.BLLJournalManager_.MandatoryFilter == null)
                    this.BLLJournalManager_.MandatoryFilter = mandatoryFilter_;
                else if (this.BLLJournalManager_ != null)
                {
                    this.BLLJournalManager_.MandatoryFilter.AddFilterGroup(mandatoryFilter_);
                }
            }

            journalControl.dataGridViewResourceManager = resources_;

            // Runs last, after the resource manager and filters are in place.
            journalControl.Init(journalParametersContainer_, this.BLLJournalManager_);
        }

        /// <summary>
        /// обработчик события OnLoad
        /// </summary>
        /// <param name="sender">источник события</param>
        /// <param name="e">параметры события</param>
        public void JournalForm_Load(object sender, EventArgs e)
        {
            if (form_load_was)
                return;


            // Refreshes the inner journal with whatever Init has configured by the time Load
            // fires.
            journalControl.RefreshJournal();
        }

        private void journalControl_OnBeforeDeleteJournalRow(object sender, BELLERIA.GUI.GUIEvents.JournalRowCancelEventArgument e)
        {


            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Caption and text are looked up from this control's resources. Any exception from the
            // first lookup is swallowed, and a blank or missing value falls back to the key with
            // "_ORIGINAL" appended.
            ComponentResourceManager resources_dlg_ = new ComponentResourceManager(typeof(JournalUserControl));

            String s1 = string.Empty;
            String s1_ = "DIALOG_DELETE_CAPTION"; String s1_original_ = "_ORIGINAL";
            try
            {
                s1 = resources_dlg_.GetString(s1_);
            }
            catch
            {
            }

            if (String.IsNullOrWhiteSpace(s1))
            {
                s1 = resources_dlg_.GetString(s1_ + s1_original_);
            }

            String s2 = string.Empty;
            String s2_ = "DIALOG_DELETE_TEXT"; String s2_original_ = "_ORIGINAL";
            try
            {
                s2 = resources_dlg_.GetString(s2_);
            }
            catch
            {
            }
            if (String.IsNullOrWhiteSpace(s2))
            {
                s2 = resources_dlg_.GetString(s2_ + s2_original_);
            }

            // The row summary goes on a new line and is cut to 200 characters. For example, a
            // 250-character summary shows only its first 200.
            if (!String.IsNullOrWhiteSpace(e.RowSummary))
            {
                if (e.RowSummary.Length < 200)
                    s2 += System.Environment.NewLine + e.RowSummary;
                else
                    s2 += System.Environment.NewLine + e.RowSummary.Substring(0, 200);
            }

            dialogResult = System.Windows.Forms.MessageBox.Show(
                s2,
                s1,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            // Cancel vetoes the delete. OK leaves e.Cancel unchanged, so the delete proceeds.
            if (dialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Re-localizes this control first, then re-raises the event to this control's own
        /// subscribers.
        /// </summary>
        private void journalControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);

            Rise_OnLanguageChanged(this, e);
        }

        #region Реализация IJournalUserControl

        public event LanguageChanged OnLanguageChanged;

        /// <summary>
        /// The sender argument is ignored; subscribers always receive this control as the sender.
        /// </summary>
        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null)
            {
                OnLanguageChanged(this, e);
            }

        }

        #endregion Реализация IJournalUserControl


        /// <summary>
        /// локализация компонента
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {

            // A fresh resource manager applies resources to the control itself ("$this") and
            // replaces the grid's resource manager. After that, the inner control and, if present,
            // the filter form are localized.
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources_local_ =
                  new ComponentResourceManager(typeof(JournalUserControl));

                resources_local_.ApplyResources(this, "$this");
                this.journalControl.dataGridViewResourceManager = resources_local_;
                this.journalControl.Localize(localizeParameters);

                if (this.journalParametersContainer_ != null
                    && this.journalParametersContainer_.FilterForm != null)
                    (this.journalParametersContainer_.FilterForm as BELLERIA.GUI.Win.IControlLocalizable).Localize(localizeParameters);
            }

        }

        /// <summary>
        /// Exposes the inner control. The new row handler uses it to raise
        /// OnAfterNewBeforeShowJournalRow.
        /// </summary>
        public IJournal IJournal
        {
            get
            {
                return this.journalControl;
            }
        }

    }
}
