/*
 * Shows a row collection as a list and, when the list asks to add, edit or view a row, swaps it
 * for a hidden tab page holding a single-row editor. ShowData builds the child controls once,
 * either on the calling thread or on a BackgroundWorker. It then initialises the list with the
 * manager, collection, document and read-only flag, and OnEnd_Loading marks the control loaded on
 * the GUI thread. The list's add, edit and view events hand the row to the editor, which is set up
 * on first use and pointed at the new row afterwards; the editor's save and close events report
 * back to the list and restore it. Localisation requests that arrive before the controls exist are
 * stored and applied once they are built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using System.IO;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Diagnostics;
using System.ComponentModel.Design.Serialization;
using System.Threading;
using System.Data.Common;
using BELLERIA.BLL.Common;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.Resources;

using BELLERIA.BLL.Objects.RALDEVIK;




namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public partial class RALDEVIK_COMMENTSControlTab : RowCollectionControlBase
    {

        


        /// <summary>
        /// Инициализация контролов на форме
        /// </summary>
        
        private void FDInitializeComponents()
        {
            // components_created means the layout is built only once, although the constructor,
            // InitFDControls and InitTabControls can all call this method.
            if (!components_created)
            {

                System.Diagnostics.Debug.WriteLine("RALDEVIK_COMMENTSControlTab - controls created");
            
                InitializeComponent();
                // A localisation request that doLocalize stored before the controls existed is
                // applied now that they do.
                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes in the list and in the editor are re-raised as this control's
                // own event.
                RALDEVIK_COMMENTSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                
                

                
                RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);


                
                

                
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        //
        // Область реализации обработчиков событий
        #region Обработчики событий

        //
        // Область публичных методов и свойств
        #region Open

        /// <summary>
        /// отображает данные в контроле
        /// </summary>
        public void ShowData()
        {
            // With no argument, loading runs on the calling thread.
            ShowData(true);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }


        /// <summary>
        /// Once loaded_ is set, a call only switches back to the list view. Before that,
        /// synchronized chooses between loading inline and loading on a background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_COMMENTSControl.Visible = true;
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
                    // The worker is created only once, so repeated asynchronous calls during
                    // loading start no second load. It has no completion handler, so OnEnd_Loading
                    // is what finishes the load.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }                    
                }
            }
        }


        BackgroundWorker init_worker = null;

        /// <summary>
        /// Sets the worker thread's culture to the interface culture before loading, so resources
        /// and localisation used during InitFDControls follow that culture rather than the thread
        /// default.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();

        }



        /// <summary>
        /// Окончание загрузки контролов на форму
        /// Вызывается внутри lock в потоке GUI
        /// </summary>
        private void OnEnd_Loading()
        {
            // When reached from the background worker, the call is sent synchronously to the
            // control's thread, and the rest runs there.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                RALDEVIK_COMMENTSRowControl_onTab.Visible = true;
                // loaded_ becomes true only here, and only from then on do ShowData and the tab
                // page's validation take their loaded path.
                loaded_ = true;

                this.Refresh();

                // The control announces itself as the active row-collection control only when it
                // has focus.
                if (this.Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        public delegate void OnEndHandler();


        private bool tabControlsInited_ = false;

        /// <summary>
        /// Order matters: the children must exist and checkAllows must settle readOnly_ before the
        /// list is initialised with that flag.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();


            // The separator is added only when it is missing. For example, PathLayouts
            // "C:\layouts2003" gives "C:\layouts2003\RALDEVIK.RALDEVIK_COMMENTSTabControl_" + Mode +
            // "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
                manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_COMMENTS" + "TabControl_" + documentControl_.Mode + "_.xml" : 
                manager_.SessionInfo.PathLayouts + @"\" + "RALDEVIK.RALDEVIK_COMMENTS" + "TabControl_" + documentControl_.Mode + "_.xml";


            // With a pattern of "X", the "layouts2003" part of the path becomes "layoutsX". The
            // other path is used only if that file exists; otherwise the default stays.
            if (GuiCommon.AdditionalLayoutPattern.Length > 0)
            {
                string addLayoutPath = SettingsFile.Replace("layouts2003", "layouts" + GuiCommon.AdditionalLayoutPattern);
                if (System.IO.File.Exists(addLayoutPath))
                    SettingsFile = addLayoutPath;
            }
            
            // The list reads its interface resources from this control's resource set.
            RALDEVIK_COMMENTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));

            RALDEVIK_COMMENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_COMMENTSControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // These three events send the list's add, edit and view requests to the editor tab,
            // which the handlers below manage.
            RALDEVIK_COMMENTSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartAdd);
            RALDEVIK_COMMENTSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartEdit);
            RALDEVIK_COMMENTSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartView);



            
            
            ((IControlLocalizable)(this)).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            RALDEVIK_COMMENTSControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }


        /// <summary>
        /// Runs on the first add, edit or view request. It sets up the editor for that row and the
        /// current collection, and sets tabControlsInited_ so later requests use ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {

            FDInitializeComponents();

            checkAllows();
            
            
            
            RALDEVIK_COMMENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));            
            // The editor is given this control as its parent collection control before Init.
            RALDEVIK_COMMENTSRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_COMMENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            
            RALDEVIK_COMMENTSRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);            

            RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged);                

            RALDEVIK_COMMENTSRowControl_onTab.OnClose += new EventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnClose);
            
            // The editor's save and close events drive the way back: OnAfterSave finishes the add
            // or edit in the list, and OnClose restores the list view.
            RALDEVIK_COMMENTSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave);
            

            ((IControlLocalizable)(this)).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }


        /// <summary>
        /// Points the already initialised editor at another row and brings its tab to the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_COMMENTSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_COMMENTSControl;
        }      


        /// <summary>
        /// The permission entry is looked up until one is found, then kept in currentAllows. It can
        /// only turn readOnly_ on: with AllowEdit false a writable control becomes read-only, and a
        /// read-only control stays read-only. Returns whether an entry is known; with no document
        /// control, nothing changes and it returns false.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
            }

            if (currentAllows != null)            
                return true;
            else
                return false;
            }

        /// <summary>
        /// Selections in the list or the editor are forwarded as this control's own item-select
        /// event.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion


        #region Локализация

        /// <summary>
        /// The parameters are stored on every call. They are applied at once only if the children
        /// exist; otherwise FDInitializeComponents applies them after building.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
                        
            RALDEVIK_COMMENTSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_COMMENTSControl, "tabPageRALDEVIK_COMMENTSControl");
            RALDEVIK_COMMENTSRowControl_onTab.Localize(localizeParameters_in);
        }


        #endregion

        #endregion

        #region Изменения состояния строки
        

        /// <summary>
        /// Stores the row and marks it new, so the next save in the editor is reported to the list
        /// as a finished add.
        /// </summary>
        private void RALDEVIK_COMMENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The list is hidden and the editor's tab control is shown in its place; both fill the
            // same area.
            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }

        private void RALDEVIK_COMMENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save after viewing is reported as a finished
        /// edit.
        /// </summary>
        private void RALDEVIK_COMMENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_COMMENTSControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_COMMENTSRowControl_onTab.Focus();
        }


        /// <summary>
        /// is_new is cleared after the first save, so saving the same row again calls FinishEdit
        /// and not a second FinishAdd.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_COMMENTSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_COMMENTSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the stored row and flags and returns to the list view without notifying the list.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading ends there is nothing to check. After that, leaving the editor's page is
        /// cancelled while the editor refuses to change row.
        /// </summary>
        private void tabPageRALDEVIK_COMMENTSControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;

            if (!RALDEVIK_COMMENTSRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching collection passes the new collection to the list and returns to the list view,
        /// hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_COMMENTSControl.ChangeRowCollection(rowCollection);
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row also goes back to the list view and hides the editor.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_COMMENTSControl.Visible = true;
            tabControlMain.Visible = false;            
        }
        #endregion

        private bool loaded_ = false;
        /// <summary>
        /// Stays null until checkAllows finds an entry for the collection.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private bool is_new = false;
        private bool is_edit = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        private LocalizeParameters localizeParameters_in = null;



        #region Component Designer generated code

        
        /// <summary>
        /// Re-raises language changes from the editor; InitTabControls subscribes this handler.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Guards FDInitializeComponents and tells doLocalize whether to apply localisation now or
        /// defer it.
        /// </summary>
        private bool components_created = false;
        








        #endregion




    }
}
