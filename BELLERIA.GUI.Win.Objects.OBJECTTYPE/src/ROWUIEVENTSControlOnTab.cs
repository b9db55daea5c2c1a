/*
 * Hosts one RowCollectionControl grid for the "ROWUIEVENTS" row type inside a tab panel and shows
 * a loading label until that grid is ready. Construction only builds and localises the controls.
 * The grid's layout file, row collection and event subscriptions are wired in InitFDControls,
 * which ShowData runs either directly or through a BackgroundWorker that hands the work back to
 * the UI thread. OnEnd_Loading then swaps the label for the grid and sets loaded_, so later
 * ShowData calls return at once. Grid events are relayed through the base class's Rise_ methods,
 * and the Finish* and ChangeRowCollection overrides pass straight to the grid.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Представление типа объекта "Таблица RowUIEvent"
    /// </summary>
    public class ROWUIEVENTSControlOnTab : RowCollectionControlBase 
    {
        /// <summary>
        /// Inner grid built in InitializeComponent, where it starts hidden with ExternalRowEditor
        /// set; only OnEnd_Loading, or the constructor when there is no manager, makes it visible.
        /// </summary>
        private RowCollectionControl rowCollectionControlROWUIEVENTS;
        /// <summary>
        /// Placeholder text at the top left while the grid is hidden; OnEnd_Loading hides it again.
        /// </summary>
        private Label labelProcessInfo;

        #region RowCollectionControl Members


        /// <summary>
        /// Parameterless form that passes a null manager and document control, so the constructor
        /// shows the grid disabled and skips localisation; documentControl_ stays null, and
        /// InitFDControls reads its Mode.
        /// </summary>
        public ROWUIEVENTSControlOnTab() : this((IGUIObjectManager)null, (IDocumentControl)null)
        {
            return;
        }

        /// <summary>
        /// Created on the first asynchronous ShowData call and kept, so later asynchronous calls
        /// find it set and start no second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread; ShowData and the invoked initialisation
        /// check it so InitFDControls does not run twice.
        /// </summary>
        private bool loaded_ = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base(manager) runs before InitializeComponent, so the grid is constructed with
        /// base.GUIObjectManager already available.
        /// </summary>
        public ROWUIEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            this.documentControl_ = documentControl;

            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                // Подключаем прослушивание события OnLanguageChange в самом конце, 
                // иначе при инициализации возникнет ошибка 
                // (событие срабатывает до окончания инициализации)
                this.rowCollectionControlROWUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localises with Application.CurrentCulture right after construction;
                // InitFDControls localises again later with a different flag set and the manager's
                // MultiLanguage_System value.
                Localize(new LocalizeParameters( Application.CurrentCulture,true,true,false));
            }
            else if (manager == null)
            {
                // With no manager nothing is initialised, so the grid is shown disabled instead of
                // waiting behind the loading label.
                this.rowCollectionControlROWUIEVENTS.Enabled = false;
                this.rowCollectionControlROWUIEVENTS.Visible = true;
            }
        }

        /// <summary>
        /// Relays the grid's language change to this panel's own listeners through the base class.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return this.loaded_; }
        }

        /// <summary>
        /// Same as ShowData(true): initialisation runs on the calling thread before this returns.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once loading has finished, calls of either form do nothing.
            if (this.loaded_)
                return;
            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                // A second asynchronous call while the worker is still pending finds init_worker
                // set and returns, so only one background initialisation is queued.
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    // RunWorkerCompleted is not handled; the end of loading is signalled only
                    // through OnEnd_Loading.
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread does not inherit the UI culture, so it is set from the manager's
            // interface culture; once they have a handle, the controls themselves are initialised
            // on the UI thread, and only if loading has not already finished there.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            // InvokeRequired is false while neither the panel nor a parent has a window handle;
            // nothing can be marshalled then, so the controls are set up directly on the worker
            // thread.
            if (!this.InvokeRequired)
            {
                this.InitFDControls();
                return;
            }
            // Invoke blocks the worker until the delegate has finished on the UI thread.
            this.Invoke(new OnEndHandler(delegate
            {
                // A synchronous ShowData may have completed while the worker was starting;
                // checking loaded_ again on the UI thread prevents a second initialisation and a
                // second set of event subscriptions.
                if (!this.loaded_)
                    this.InitFDControls();
            }));
        }

        /// <summary>
        /// Parameterless delegate used for both Invoke calls in this class.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Last step of InitFDControls; when called off the UI thread it calls itself again through
        /// Invoke, so the control changes below always happen on the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler inner = new OnEndHandler(OnEnd_Loading);
                Invoke(inner);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlROWUIEVENTS.Visible = true;
                this.loaded_ = true;
                // Refresh repaints at once, so the grid replaces the loading label without waiting
                // for the next paint message.
                this.Refresh();
                // If the panel already has focus when loading ends, it reports itself to listeners
                // as the active IRowCollectionControl item.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
            }
        }

        /// <summary>
        /// Reads manager_, documentControl_ and the base fields guiManager_, rowCollection_,
        /// readOnly_ and immediatelySave_ without null checks, so they must be set before ShowData
        /// is called.
        /// </summary>
        private void InitFDControls()
        {
            // The type name chooses the layout file: LayoutHelper combines it with the document
            // mode, the manager's language code and the session's layouts path.
            this.typeName_ = "ROWUIEVENTS";

            // Инициализация     
            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            // The base class and the grid are given the same file name, so both refer to one
            // layout file.
            base.SettingsFile = this.layoutHelper_.FileName;

            // Passes the base class's ExternalRowEditor value on, replacing the true set in
            // InitializeComponent.
            this.rowCollectionControlROWUIEVENTS.ExternalRowEditor = this.ExternalRowEditor;            
            this.rowCollectionControlROWUIEVENTS.SettingsFile = this.layoutHelper_.FileName;

            // The grid takes its interface texts from this panel's resource set; doLocalize
            // assigns a fresh one on each language change.
            this.rowCollectionControlROWUIEVENTS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlOnTab)); 

            System.ComponentModel.ComponentResourceManager InterfaceResources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlOnTab)); 
            
            // Init runs before the subscriptions below, so events the grid raises during Init are
            // not relayed.
            this.rowCollectionControlROWUIEVENTS.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);

            ((IActiveItem)this.rowCollectionControlROWUIEVENTS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Each handler below calls the matching base Rise_ method with the same argument
            // object; for the Before* events a cancellation set by outer listeners is therefore
            // seen by the grid.
            this.rowCollectionControlROWUIEVENTS.OnAfterSelection += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnAfterSelection);
            this.rowCollectionControlROWUIEVENTS.OnAfterAdd += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnAfterAdd);
            this.rowCollectionControlROWUIEVENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlROWUIEVENTS_OnAfterDelete);
            this.rowCollectionControlROWUIEVENTS.OnAfterEdit += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnAfterEdit);            
            this.rowCollectionControlROWUIEVENTS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlROWUIEVENTS_OnBeforeAdd);
            this.rowCollectionControlROWUIEVENTS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlROWUIEVENTS_OnBeforeDelete);
            this.rowCollectionControlROWUIEVENTS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlROWUIEVENTS_OnBeforeEdit);
            this.rowCollectionControlROWUIEVENTS.OnCancelAdd += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnCancelAdd);
            this.rowCollectionControlROWUIEVENTS.OnCancelDelete += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnCancelDelete);
            this.rowCollectionControlROWUIEVENTS.OnCancelEdit += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnCancelEdit);
            // The External* handlers cast the sender to IRowCollectionControl when relaying, so
            // the outer listener gets the grid itself.
            this.rowCollectionControlROWUIEVENTS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalCancelEdit);
            this.rowCollectionControlROWUIEVENTS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalStartEdit);
            this.rowCollectionControlROWUIEVENTS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalCancelAdd);
            this.rowCollectionControlROWUIEVENTS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalStartAdd);
            this.rowCollectionControlROWUIEVENTS.OnExternalCancelView += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalCancelView);
            this.rowCollectionControlROWUIEVENTS.OnExternalStartView += new RowEventHandler(rowCollectionControlROWUIEVENTS_OnExternalStartView);
            this.rowCollectionControlROWUIEVENTS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlROWUIEVENTS_OnAfterRowCollectionSelection);
            this.rowCollectionControlROWUIEVENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlROWUIEVENTS_OnItemSelect);
            
            this.rowCollectionControlROWUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlROWUIEVENTS_OnLanguageChanged);
            
            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading is entered under a lock on this panel; this method runs on the UI
            // thread (or before the panel has a handle), so OnEnd_Loading does not wait in Invoke
            // while holding that lock.
            lock (this)
                this.OnEnd_Loading();
        }

        /// <summary>
        /// Forwards the item selection the grid raises through its IActiveItem interface.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Переводит интерфейс на другой язык
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Готовим объект с ресурсами для данного элемента управления
            System.ComponentModel.ComponentResourceManager InterfaceResources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlOnTab));

                // Only the loading label is localised here; the grid gets the same resource set
                // and localises itself with the same parameters.
                if (localizeParameters.LocalizeInterface)
                {
                    InterfaceResources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
                }

                this.rowCollectionControlROWUIEVENTS.InterfaceResourceSet = InterfaceResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.rowCollectionControlROWUIEVENTS).Localize(localizeParameters);
        }

        private void rowCollectionControlROWUIEVENTS_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The sender is cast, so relaying throws InvalidCastException for a sender that does
            // not implement IRowCollectionControl.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWUIEVENTS_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlROWUIEVENTS_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Перебрасываем событие
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion


        #region RowCollectionControlBase Members

        /// <summary>
        /// Completes an add started through the external editor by passing the row and dialog
        /// result to the grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlROWUIEVENTS.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlROWUIEVENTS.FinishEdit(row, result);
        }

        /// <summary>
        /// Deletion is completed from the row info rather than the row itself, matching the
        /// OnAfterDelete argument type.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlROWUIEVENTS.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Replaces the collection shown by the grid; the base field rowCollection_ is not changed
        /// here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlROWUIEVENTS.ChangeRowCollection(rowCollection);
        }

        #endregion        


        #region IDisposable Members

        /// <summary>
        /// Disposes the components container when there is one, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlOnTab));
            this.rowCollectionControlROWUIEVENTS = new RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlROWUIEVENTS
            // 
            resources.ApplyResources(this.rowCollectionControlROWUIEVENTS, "rowCollectionControlROWUIEVENTS");
            this.rowCollectionControlROWUIEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlROWUIEVENTS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlROWUIEVENTS.Name = "rowCollectionControlROWUIEVENTS";
            this.rowCollectionControlROWUIEVENTS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlROWUIEVENTS.TabIndex = 1;
            this.rowCollectionControlROWUIEVENTS.Visible = false;
            this.rowCollectionControlROWUIEVENTS.ShowEditPanel = false;
            this.rowCollectionControlROWUIEVENTS.ExternalRowEditor = true;
            this.rowCollectionControlROWUIEVENTS.RowLoadStyle = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlROWUIEVENTS);
            this.Name = "ROWUIEVENTS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
