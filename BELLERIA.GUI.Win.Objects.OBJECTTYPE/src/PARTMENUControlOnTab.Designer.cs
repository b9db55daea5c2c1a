using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class PARTMENUControlOnTab : RowCollectionControlBase
	{
		#region Design
		private RowCollectionControl rowCollectionControlPARTMENU;
		private System.Windows.Forms.Label labelProcessInfo;

        public delegate void OnEndHandler();
        public PARTMENUControlOnTab()
            :
            this(null, null)
        {
        }

        private BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;

        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;



        //########################################################################

        public PARTMENUControlOnTab(IGUIObjectManager manager,
                                     IDocumentControl documentControl) : base(manager)
        {

            documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                rowCollectionControlPARTMENU.OnLanguageChanged += rowControl_OnLanguageChanged;
                this.Localize(new LocalizeParameters(Application.CurrentCulture,
                                                       true,
                                                       true,
                                                       false
                                                       ));
            }
            else if (manager == null)
            {
                this.rowCollectionControlPARTMENU.Enabled = false;
                this.rowCollectionControlPARTMENU.Visible = true;              
            }

            return;
        }

        void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        public void ShowData()
        {
            this.ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }

        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler h = new OnEndHandler(OnEnd_Loading);
                this.Invoke(h);
            }
            else
            {
                this.labelProcessInfo.Visible = false;

                rowCollectionControlPARTMENU.Visible = true;

                loaded_ = true;
                this.Refresh();
                if(this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
        typeName_ = "PARTMENU";
        this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
                                               typeName_,
                                               documentControl_.Mode,
                                               manager_.LanguageSystemCode,
                                               manager_.SessionInfo.PathLayouts);

        this.SettingsFile = layoutHelper_.FileName;

                  rowCollectionControlPARTMENU.ExternalRowEditor = ExternalRowEditor;
          rowCollectionControlPARTMENU.SettingsFile = layoutHelper_.FileName;
          rowCollectionControlPARTMENU.InterfaceResourceSet = new ComponentResourceManager(typeof(PARTMENUControlOnTab));
         rowCollectionControlPARTMENU.Init(guiManager_,
                                            rowCollection_,
                                            documentControl_,
                                            this.readOnly_,
                                            this.immediatelySave_);
          //events
          ((IActiveItem)rowCollectionControlPARTMENU).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
          rowCollectionControlPARTMENU.OnAfterSelection += new RowEventHandler(this.rowCollectionControlPARTMENU_OnAfterSelection);
          rowCollectionControlPARTMENU.OnAfterAdd += new RowEventHandler(this.rowCollectionControlPARTMENU_OnAfterAdd);
          rowCollectionControlPARTMENU.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlPARTMENU_OnAfterDelete);
          rowCollectionControlPARTMENU.OnAfterEdit += new RowEventHandler(this.rowCollectionControlPARTMENU_OnAfterEdit);
          rowCollectionControlPARTMENU.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlPARTMENU_OnBeforeAdd);
          rowCollectionControlPARTMENU.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlPARTMENU_OnBeforeDelete);
          rowCollectionControlPARTMENU.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlPARTMENU_OnBeforeEdit);
          rowCollectionControlPARTMENU.OnCancelAdd += new RowEventHandler(this.rowCollectionControlPARTMENU_OnCancelAdd);
          rowCollectionControlPARTMENU.OnCancelDelete += new RowEventHandler(this.rowCollectionControlPARTMENU_OnCancelDelete);
          rowCollectionControlPARTMENU.OnCancelEdit += new RowEventHandler(this.rowCollectionControlPARTMENU_OnCancelEdit);
          rowCollectionControlPARTMENU.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalCancelEdit);
          rowCollectionControlPARTMENU.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalStartEdit);
          rowCollectionControlPARTMENU.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalCancelAdd);
          rowCollectionControlPARTMENU.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalStartAdd);
          rowCollectionControlPARTMENU.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalCancelView);
          rowCollectionControlPARTMENU.OnExternalStartView += new RowEventHandler(this.rowCollectionControlPARTMENU_OnExternalStartView);
          rowCollectionControlPARTMENU.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlPARTMENU_OnAfterRowCollectionSelection);
          rowCollectionControlPARTMENU.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlPARTMENU_OnItemSelect);
          rowCollectionControlPARTMENU.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlPARTMENU_OnLanguageChanged);

          ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
                                               false,
                                               true,
                                               false,
                                               manager_.MultiLanguage_System));

          lock (this)
          {
            this.OnEnd_Loading();
          }
        }

        private void Piece_OnItemSelect(Object sender, ActiveItemArgument e)
        {
          this.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
          ComponentResourceManager resources = new ComponentResourceManager(typeof(PARTMENUControlOnTab));

          if (localizeParameters.LocalizeInterface)
          {
             resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
          }


          rowCollectionControlPARTMENU.InterfaceResourceSet = resources;
          rowCollectionControlPARTMENU.Localize(localizeParameters);
        }

        #region Events

        #region sender

        private void rowCollectionControlPARTMENU_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlPARTMENU_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlPARTMENU_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlPARTMENU_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlPARTMENU_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlPARTMENU_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlPARTMENU_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlPARTMENU_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlPARTMENU_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlPARTMENU_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlPARTMENU_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnExternalCancelView(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnExternalStartAdd(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnExternalStartEdit(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTMENU_OnExternalStartView(object sender, RowEventArgument e)
        {
          this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        #endregion

        #region manual

        private void rowCollectionControlPARTMENU_OnItemSelect(Object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlPARTMENU_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #endregion

        #region Methods

        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlPARTMENU.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlPARTMENU.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlPARTMENU.FinishDelete(rowinfo, result);
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlPARTMENU.ChangeRowCollection(rowCollection);
        }
        #endregion

        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PARTMENUControlOnTab));
            this.rowCollectionControlPARTMENU = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.rowCollectionControlPARTMENU, "rowCollectionControlPARTMENU");
            this.rowCollectionControlPARTMENU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlPARTMENU.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlPARTMENU.Name = "rowCollectionControlPARTMENU";
            this.rowCollectionControlPARTMENU.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlPARTMENU.TabIndex = 1;
            this.rowCollectionControlPARTMENU.Visible = false;
            this.rowCollectionControlPARTMENU.ShowEditPanel = false;
            this.rowCollectionControlPARTMENU.ExternalRowEditor = true;
            this.rowCollectionControlPARTMENU.RowLoadStyle = true;

            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlPARTMENU);
            this.Name = "PARTMENU";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
		#endregion
	}
}
