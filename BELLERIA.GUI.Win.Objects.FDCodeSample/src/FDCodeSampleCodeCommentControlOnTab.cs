/*
 * Shows the code-comment rows of a document on a tab through one inner RowCollectionControl, and
 * puts off building it until ShowData is called. ShowData either runs InitFDControls at once or
 * starts a BackgroundWorker that first takes the manager's interface culture and then runs the
 * same method. InitFDControls builds the grid layout settings, passes the base class's row
 * collection and flags to the inner grid, and hooks every grid event to a handler that passes it
 * on through the matching base Rise_ method. OnEnd_Loading then moves to the UI thread, swaps the
 * loading label for the grid and sets loaded_. The Finish* and ChangeRowCollection overrides hand
 * their calls straight to the inner grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDCodeSample;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;


namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
    //Контрол для таба
    public class FDCodeSampleCodeCommentControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {

        #region Конструкторы

        //Требуется для поддержки конструктора форм Windows
        public FDCodeSampleCodeCommentControlOnTab()
            : this(null, null)
        {
        }
        #endregion


        /// <summary>
        /// Created at most once, by ShowData; its IsBusy state decides whether a later synchronous
        /// ShowData may build the controls itself.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only at the end of OnEnd_Loading; once true, ShowData returns at once, so the
        /// controls are never built twice.
        /// </summary>
        private bool loaded_ = false;

        RowCollectionControl rowCollectionControlFDCodeSampleCodeComment;
        private Label labelProcessInfo;
        private IContainer components = null;

        #region Конструкторы

        public FDCodeSampleCodeCommentControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept in the base field so InitFDControls can later read its Mode and pass it to the
            // inner grid.
            documentControl_ = documentControl;
            //Требуется для поддержки конструктора форм Windows
            InitializeComponent();

            // Event wiring and localization happen only at run time with a manager. A
            // parameterless (designer) instance skips them, because Localize and the language
            // event rely on the manager.
            if(!DesignMode && manager != null)
            {
                rowCollectionControlFDCodeSampleCodeComment.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            // The designer hides the grid until loading ends. With no manager nothing would ever
            // load it, so it is shown disabled instead.
            if(manager == null)
            {
                rowCollectionControlFDCodeSampleCodeComment.Enabled = false;
                rowCollectionControlFDCodeSampleCodeComment.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        //Было ли загружено содержимое вкладки
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // A finished load makes every later call a no-op, whichever mode is asked for.
            if(loaded_) return;

            // Example: ShowData(false) starts the worker. A following ShowData() sees IsBusy true,
            // goes to the else branch, finds the worker already made and does nothing. Once the
            // worker has ended, loaded_ is true and the check above returns first.
            if(synchronized && (init_worker == null || !init_worker.IsBusy))
            {
                InitFDControls();
            }
            else
            {
                // Only one background worker is ever created. Further calls made while it is
                // still loading do nothing; a synchronous one leaves the loading to it.
                if(init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, whose culture is not the one chosen in the interface.
            // Setting all three makes the Application.CurrentCulture handed to Localize, and the
            // resource lookups in InitFDControls, resolve to the manager's interface culture.
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Reached from the worker thread in the background path. Invoke blocks until the same
            // method has run on the UI thread, where InvokeRequired is false and the control
            // changes below are made.
            if(InvokeRequired)
            {
                OnEndHandler ssh = new OnEndHandler(OnEnd_Loading);
                Invoke(ssh, new object[] { });
                return;
            }
            // The label and the grid share the tab area, so the label is hidden and the grid shown
            // only now that it is fully set up.
            labelProcessInfo.Visible = false;
            rowCollectionControlFDCodeSampleCodeComment.Visible = true;
            loaded_ = true;
            Refresh();

            // Focus may have reached the tab while it was still loading, so a focused tab
            // announces itself as the active row collection control once data is there.
            if(Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        //Обработчик события "По окончании инициализации"
        public delegate void OnEndHandler();

        //Метод инициализации данных на вкладке
        private void InitFDControls()
        {
            #region Инициализация контролов Раздела

            // Key under which LayoutHelper finds the grid layout for this row type.
            typeName_ = "FDCodeSampleCodeComment";
            // The layout file depends on the document control's mode, the language system code and
            // the session's layouts folder. Its FileName becomes the settings file of both this
            // control and the inner grid.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode,
                manager_.SessionInfo.PathLayouts);
            base.SettingsFile = layoutHelper_.FileName;

            // Copies the base class's setting over the designer's default of true, so the base
            // decides whether rows are edited outside the grid.
            rowCollectionControlFDCodeSampleCodeComment.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFDCodeSampleCodeComment.SettingsFile = layoutHelper_.FileName;

            // Gives the grid this control's resources, so its captions are looked up under this
            // type's resource names.
            rowCollectionControlFDCodeSampleCodeComment.InterfaceResourceSet = new ComponentResourceManager(typeof(FDCodeSampleCodeCommentControlOnTab));
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(FDCodeSampleCodeCommentControlOnTab));

            // Hands the grid the collection, GUI manager, document control and the read-only and
            // immediate-save flags held by the base class. This comes after the settings file and
            // resource set have been assigned.
            rowCollectionControlFDCodeSampleCodeComment.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // From here on, each grid event is passed on to this control's own listeners through
            // the base Rise_ methods, so outside code can subscribe to the tab and not to the
            // inner grid.
            rowCollectionControlFDCodeSampleCodeComment.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            rowCollectionControlFDCodeSampleCodeComment.OnAfterSelection += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnAfterSelection);
            rowCollectionControlFDCodeSampleCodeComment.OnAfterAdd += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnAfterAdd);
            rowCollectionControlFDCodeSampleCodeComment.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnAfterDelete);
            rowCollectionControlFDCodeSampleCodeComment.OnAfterEdit += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnAfterEdit);
            rowCollectionControlFDCodeSampleCodeComment.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnBeforeAdd);
            rowCollectionControlFDCodeSampleCodeComment.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnBeforeDelete);
            rowCollectionControlFDCodeSampleCodeComment.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnBeforeEdit);
            rowCollectionControlFDCodeSampleCodeComment.OnCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnCancelAdd);
            rowCollectionControlFDCodeSampleCodeComment.OnCancelDelete += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnCancelDelete);
            rowCollectionControlFDCodeSampleCodeComment.OnCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnCancelEdit);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelEdit);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalStartEdit += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalStartEdit);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelAdd);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalStartAdd += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalStartAdd);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalCancelView += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelView);
            rowCollectionControlFDCodeSampleCodeComment.OnExternalStartView += new GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnExternalStartView);
            rowCollectionControlFDCodeSampleCodeComment.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(rowCollectionControlFDCodeSampleCodeComment_OnAfterRowCollectionSelection);
            rowCollectionControlFDCodeSampleCodeComment.OnItemSelect += new GUIEvents.ActiveItemHandler(rowCollectionControlFDCodeSampleCodeComment_OnItemSelect);
            rowCollectionControlFDCodeSampleCodeComment.OnLanguageChanged += new GUIEvents.LanguageChanged(rowCollectionControlFDCodeSampleCodeComment_OnLanguageChanged);

            // Localizes again now that the grid exists, this time passing the manager's
            // multi-language setting.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            #endregion

            // OnEnd_Loading is run without holding a lock on this control.
            OnEnd_Loading();
        }
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Called through the base Localize. The loading label is re-translated only when interface
        /// localization is requested, while the grid always receives the resource set and the same
        /// parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDCodeSampleCodeCommentControlOnTab));
            if(localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlFDCodeSampleCodeComment.InterfaceResourceSet = resources;
            rowCollectionControlFDCodeSampleCodeComment.Localize(localizeParameters);

        }
        /// <summary>
        /// Pass-through handlers: each one hands the grid's event argument unchanged to the
        /// matching base Rise_ method.
        /// </summary>
        void rowCollectionControlFDCodeSampleCodeComment_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is always the inner grid, since this handler is attached only to it. It
            // is passed on so listeners know which collection control raised the event.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        /// <summary>
        /// The external start and cancel events go out with the grid as sender; they mark where a
        /// row editor outside the grid begins or abandons adding, editing or viewing a row.
        /// </summary>
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        void rowCollectionControlFDCodeSampleCodeComment_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Панель редактирования строки

        /// <summary>
        /// These overrides take the outcome of row editing done outside the grid, as a row and a
        /// DialogResult, and hand it back to the inner grid.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCodeComment.FinishAdd(row, result);
        }
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCodeComment.FinishEdit(row, result);
        }
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCodeComment.FinishDelete(rowinfo, result);

        }
        /// <summary>
        /// Swaps the collection shown by the inner grid without building the tab's controls again.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlFDCodeSampleCodeComment.ChangeRowCollection(rowCollection);
        }

        #endregion  

        #endregion

        /// <summary>
        /// Only the components container is disposed here; the inner controls are in Controls and
        /// are handled by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeCommentControlOnTab));
            this.rowCollectionControlFDCodeSampleCodeComment = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDCodeSampleCodeComment
            // 
            resources.ApplyResources(this.rowCollectionControlFDCodeSampleCodeComment, "rowCollectionControlFDCodeSampleCodeComment");
            this.rowCollectionControlFDCodeSampleCodeComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDCodeSampleCodeComment.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDCodeSampleCodeComment.Name = "rowCollectionControlFDCodeSampleCodeComment";
            this.rowCollectionControlFDCodeSampleCodeComment.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDCodeSampleCodeComment.TabIndex = 1;
            this.rowCollectionControlFDCodeSampleCodeComment.Visible = false;
            this.rowCollectionControlFDCodeSampleCodeComment.ShowEditPanel = false;
            this.rowCollectionControlFDCodeSampleCodeComment.ExternalRowEditor = true;
            this.rowCollectionControlFDCodeSampleCodeComment.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // FDCodeSampleCodeCommentControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDCodeSampleCodeComment);
            this.Name = "FDCodeSampleCodeComment";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
