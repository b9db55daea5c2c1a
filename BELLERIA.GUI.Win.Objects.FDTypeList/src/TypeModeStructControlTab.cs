using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDTypeList;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public partial class TypeModeStructControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// TypeModeStructControlTab - BELLERIA Type mode struct control.
        /// ~ FDTypeList.TypeModeStruct [1:M]
        /// </summary>
        public TypeModeStructControlTab() : this(null, null) { }

        #region Constructors
        /// <summary>
        /// TypeModeStructControlTab.
        /// </summary>
        /// <param name="guiObjectManager">GUI object manager.</param>
        /// <param name="documentControl">Document control.</param>
        public TypeModeStructControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl; 
            
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// FDInitializeComponents.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
#if DEBUG
                    Debug.WriteLine("TypeModeStructControlTab - controls created");
#endif
                InitializeComponent();

                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(
                    Application.CurrentCulture, false, true, false));

                TypeModeStructControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                TypeModeStructRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                ModeStructFieldControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                ModeStructMethodsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Зафиксированность загрузки.
        /// </summary>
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
            if (loaded_)
            {
                TypeModeStructControl.Visible = true;
                tabControlMain.Visible = false;

            }
            else
            {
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
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired)
                Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                TypeModeStructRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        public delegate void OnEndHandler();

        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ? (manager_.SessionInfo.PathLayouts + "FDTypeList.TypeModeStructTabControl_" + documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\FDTypeList.TypeModeStructTabControl_" + documentControl_.Mode + "_.xml");
            
            TypeModeStructControl.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeModeStructControlTab));
            TypeModeStructControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            TypeModeStructControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(
                Piece_OnItemSelect);
            TypeModeStructControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeStructControl_OnExternalStartAdd);
            TypeModeStructControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeStructControl_OnExternalStartEdit);
            TypeModeStructControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeStructControl_OnExternalStartView);
            ((IControlLocalizable)(this)).Localize(new LocalizeParameters(
                Application.CurrentCulture,
                true, true, false, false));
            TypeModeStructControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }


        bool tabControlsInited_ = false;


        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            TypeModeStructRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeModeStructControlTab));
            TypeModeStructRowControl_onTab.ParentRowCollectionControl = this;
            TypeModeStructRowControl_onTab.Init(
                guiManager_, row,
                rowCollection_,
                documentControl_,
                readOnly_);
            TypeModeStructRowControl_onTab.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(
                    Piece_OnItemSelect);
            TypeModeStructRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(TypeModeStructRowControl_onTab_OnLanguageChanged);
            TypeModeStructRowControl_onTab.OnClose += new EventHandler(TypeModeStructRowControl_onTab_OnClose);
            TypeModeStructRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeStructRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)(this)).Localize(new LocalizeParameters(
                Application.CurrentCulture,
                false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        bool ModeStructFieldTabInited = false;
        private void InitModeStructFieldTab(IRow row)
        {
            ModeStructFieldControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ? (manager_.SessionInfo.PathLayouts + "FDTypeList.ModeStructFieldOnTab_" + documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\FDTypeList.ModeStructFieldOnTab_" + documentControl_.Mode + "_.xml");
            ModeStructFieldControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(ModeStructFieldControlTab));
            ModeStructFieldControl_onTab.TypeName = "ModeStructField";            
            ModeStructFieldControl_onTab.Init(guiManager_, ((TypeModeStruct)row).ModeStructFieldCollection, documentControl_, readOnly_, immediatelySave_);
            ModeStructFieldControl_onTab.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(
                    Piece_OnItemSelect);
            if (row.IsNew & row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageModeStructField.Enabled = !r.IsNew;
            }
            else
                tabPageModeStructField.Enabled = !row.IsNew;

            ModeStructFieldTabInited = true;
        }

        private void ChangeModeStructFieldTab(IRow row)
        { 
            ModeStructFieldControl_onTab.ChangeRowCollection(((TypeModeStruct)row).ModeStructFieldCollection);
            if (row.IsNew & row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageModeStructField.Enabled = !r.IsNew;
            }
            else
                tabPageModeStructField.Enabled = !row.IsNew;
        }

        bool ModeStructMethodsTabInited = false;
        private void InitModeStructMethodsTab(IRow row)
        {
            ModeStructMethodsControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ? (manager_.SessionInfo.PathLayouts + "FDTypeList.ModeStructMethodsOnTab_" + documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\FDTypeList.ModeStructMethodsOnTab_" + documentControl_.Mode + "_.xml");
            ModeStructMethodsControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(ModeStructMethodsControlTab));
            ModeStructMethodsControl_onTab.TypeName = "ModeStructMethods";            
            ModeStructMethodsControl_onTab.Init(guiManager_, ((TypeModeStruct)row).ModeStructMethodsCollection, documentControl_, readOnly_, immediatelySave_);
            ModeStructMethodsControl_onTab.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(
                    Piece_OnItemSelect);
            if (row.IsNew & row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageModeStructMethods.Enabled = !r.IsNew;
            }
            else
                tabPageModeStructMethods.Enabled = !row.IsNew;

            ModeStructMethodsTabInited = true;
        }

        private void ChangeModeStructMethodsTab(IRow row)
        { 
            ModeStructMethodsControl_onTab.ChangeRowCollection(((TypeModeStruct)row).ModeStructMethodsCollection);
            if (row.IsNew & row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageModeStructMethods.Enabled = !r.IsNew;
            }
            else
                tabPageModeStructMethods.Enabled = !row.IsNew;
        }
        private void ChangeTabControls(IRow row)
        {
            TypeModeStructRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageTypeModeStructControl;
        }        

        GUIRowCollectionAccess currentAllows = null;
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Обратный вызов локализации контрола.
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации.</param>
        protected override void doLocalize(
            LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }
        private LocalizeParameters localizeParameters_in = null;
        private void laterDoLocalize()
        {
            ComponentResourceManager resources_ = 
                new ComponentResourceManager(typeof(TypeModeStructControlTab));
            TypeModeStructControl.Localize(localizeParameters_in);
            resources_.ApplyResources(this.tabPageTypeModeStructControl, "tabPageTypeModeStructControl");
            TypeModeStructRowControl_onTab.Localize(localizeParameters_in);

            ModeStructFieldControl_onTab.Localize(localizeParameters_in);
            resources_.ApplyResources(this.tabPageModeStructField, "tabPageModeStructField");

            ModeStructMethodsControl_onTab.Localize(localizeParameters_in);
            resources_.ApplyResources(this.tabPageModeStructMethods, "tabPageModeStructMethods");
        }

        IRow last_row = null;
        bool is_new = false;
        bool is_edit = false;

        private void TypeModeStructControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            TypeModeStructControl.Visible = false;
            tabControlMain.Visible = true;
            TypeModeStructRowControl_onTab.Focus();
        }

        private void TypeModeStructControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            TypeModeStructControl.Visible = false;
            tabControlMain.Visible = true;
            TypeModeStructRowControl_onTab.Focus();
        }

        private void TypeModeStructControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            TypeModeStructControl.Visible = false;
            tabControlMain.Visible = true;
            TypeModeStructRowControl_onTab.Focus();
        }

        private void TypeModeStructRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageModeStructField.Enabled = true;
                tabPageModeStructMethods.Enabled = true;
                TypeModeStructControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                TypeModeStructControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void TypeModeStructRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            TypeModeStructControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageModeStructField_Enter(object sender, EventArgs e)
        {
            if (ModeStructFieldTabInited && ModeStructFieldControl_onTab.Initialized)
                ChangeModeStructFieldTab(last_row);
            else
                InitModeStructFieldTab(last_row);
            ModeStructFieldControl_onTab.ShowData(true);
            ModeStructFieldControl_onTab.Focus();
        }
        private void tabPageModeStructMethods_Enter(object sender, EventArgs e)
        {
            if (ModeStructMethodsTabInited && ModeStructMethodsControl_onTab.Initialized)
                ChangeModeStructMethodsTab(last_row);
            else
                InitModeStructMethodsTab(last_row);
            ModeStructMethodsControl_onTab.ShowData(true);
            ModeStructMethodsControl_onTab.Focus();
        }

        private void tabPageTypeModeStructControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!TypeModeStructRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageModeStructField))
            {
                tabPageModeStructField_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageModeStructMethods))
            {
                tabPageModeStructMethods_Enter(sender, e);
            }
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            TypeModeStructControl.ChangeRowCollection(rowCollection);
            TypeModeStructControl.Visible = true;
            tabControlMain.Visible = false;

        }

        /// <summary>
        /// Изменить документ.
        /// </summary>
        /// <param name="row">Объект - источник данных</param>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            TypeModeStructControl.Visible = true;
            tabControlMain.Visible = false;

        }

        private void TypeModeStructRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private bool components_created = false;
        private bool loaded_ = false;

        #endregion
    }
}
