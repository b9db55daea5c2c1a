using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


using BELLERIA.Resources;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
        public class STDPersonDocumentsControlOnTab : RowCollectionControlBase
        {
                #region Ïîëÿ

                /// <summary>
                /// Created hidden in InitializeComponent. It becomes visible in OnEnd_Loading, or
                /// right away in the constructor when there is no manager.
                /// </summary>
                private RowCollectionControl rowCollectionControlSTDPersonDocuments;


				/// <summary>
				/// Shows "Loading..." until OnEnd_Loading hides it. If the background load fails,
				/// it stays visible and shows the exception message instead.
				/// </summary>
				private Label labelProcessInfo;

                /// <summary>
                /// Chains with a null manager, so the constructor takes its no-manager branch and
                /// shows a disabled inner list.
                /// </summary>
                public STDPersonDocumentsControlOnTab() : this(null, null)
                {
                }
                #endregion


                #region Êîíñòðóêòîðû/äåñòðóêòîðû ýëåìåíòà óïðàâëåíèÿ
                /// <summary>
                /// Created at most once, by the first ShowData(false) call. The null check in
                /// ShowData keeps a second worker from being started, even after the first one has
                /// finished.
                /// </summary>
                private BackgroundWorker init_worker = null;
                /// <summary>
                /// Built in InitFDControls. Its FileName becomes the settings file for both this
                /// control and the inner list.
                /// </summary>
                protected LayoutHelper layoutHelper_ = null;
                /// <summary>
                /// Set only at the end of OnEnd_Loading. Once it is true, ShowData returns at once,
                /// so initialization is not repeated after a successful load.
                /// </summary>
                private Boolean loaded_ = false;


				/// <summary>
				/// Disposed in Dispose only when it is non-null.
				/// </summary>
				private System.ComponentModel.IContainer components = null;

                /// <summary>
                /// documentControl_ is stored here but is only read later, by InitFDControls.
                /// InitializeComponent needs the GUIObjectManager that the base constructor has
                /// already set up from the manager argument.
                /// </summary>
                public STDPersonDocumentsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
                {
                        documentControl_ = documentControl;

                        InitializeComponent();

                        // If DesignMode is true while a manager is given, neither branch runs, so
                        // the inner list stays hidden and unsubscribed.
                        if (!DesignMode && manager != null)
                        {
                        rowCollectionControlSTDPersonDocuments.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                        // Localizes at construction with the application's current culture, before
                        // any data is loaded.
                        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false));

                                
                        }
                        else if (manager == null)
                        {
                        // Without a manager the list is shown but disabled. With a null manager,
                        // InitFDControls would fail, because it reads manager_ members.
                        rowCollectionControlSTDPersonDocuments.Enabled = false;
                        rowCollectionControlSTDPersonDocuments.Visible = true;
                        }
                }
                /// <summary>
                /// Passes a language change from the inner list on to this control's subscribers.
                /// </summary>
                private void rowControl_OnLanguageChanged(Object sender, LanguageChangedArgument e)
                {
                        Rise_OnLanguageChanged(sender, e);
                }
                #endregion
//------------------------------------------------------------
//                ÊÎÍÒÐÎËËÛ
//------------------------------------------------------------


                #region Ñâîéñòâà

                public Boolean Loaded
                {
                        // Read-only view of loaded_. It is true only after OnEnd_Loading has run.
                        get
                        {
                                return loaded_;
                        }
                }


                #endregion

                #region Ìåòîäû

                /// <summary>
                /// The default is synchronous, so InitFDControls runs on the calling thread.
                /// </summary>
                public void ShowData()
                {
                        ShowData(true);
                }

                /// <summary>
                /// When synchronized is true, the caller's thread does the work, so it must be the
                /// UI thread. When it is false, a worker is used and the call returns at once.
                /// </summary>
                public void ShowData(Boolean synchronized)
                {
                        if (loaded_) return;

                        if (synchronized)
                        {
                                //äâèãàåìñÿ
                                InitFDControls();
                        }
                        else
                        {
                                // If an earlier worker failed, init_worker is non-null while
                                // loaded_ is still false. ShowData(false) will then not retry, but
                                // ShowData(true) will.
                                if (init_worker == null)
                                {
                                        init_worker = new BackgroundWorker();
                                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                                        // DoWork runs on a thread-pool thread. RunWorkerCompleted
                                        // is raised after DoWork returns or throws.
                                        init_worker.RunWorkerAsync();
                                }
                        }
                }
                private void init_worker_DoWork(Object sender, DoWorkEventArgs e)
                {
                        // The worker thread does not take the UI thread's culture, so it is set
                        // here; InitFDControls then sets up the inner list on the UI thread.
                        Application.CurrentCulture = Manager.InterfaceCultureInfo;

                        // Setting both culture properties covers formatting as well as resource
                        // lookups done on the worker thread.
                        Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
                        Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

                        // Invoke blocks the worker until InitFDControls finishes on the UI thread.
                        // An exception thrown there is rethrown on the worker and so arrives in
                        // RunWorkerCompleted as e.Error.
                        if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
                }

                /// <summary>
                /// When the worker was started from the UI thread, this handler runs on that
                /// thread, so setting the label is done on its owner thread. On error, loaded_
                /// stays false and the list stays hidden.
                /// </summary>
                private void init_worker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
                {
                        if (e.Error != null)
                                labelProcessInfo.Text = e.Error.Message;
                }

                #region Îïðåäåëåíèÿ äåëåãàòîâ

                /// <summary>
                /// Parameterless delegate used with Invoke for both InitFDControls and
                /// OnEnd_Loading.
                /// </summary>
                public delegate void OnEndHandler();

                #endregion

                private void OnEnd_Loading()
                {
                        // Called from another thread, Invoke moves the
                        // work to the UI thread and blocks the worker until it finishes, so the
                        // label and list are only changed on the thread that created them.
                        if (InvokeRequired)
                        {
                                OnEndHandler F = new OnEndHandler(OnEnd_Loading);
                                Invoke(F);
                                return;
                        }

                        // Swaps the placeholder for the list. Both controls sit at the same spot,
                        // with the label added first, so it is the one drawn in front.
                        labelProcessInfo.Visible = false;
                        rowCollectionControlSTDPersonDocuments.Visible = true;

                        // Set only after the UI has been switched, so a ShowData call that sees
                        // true never finds the label still showing.
                        loaded_ = true;

                        Refresh();

                        // Reports this control as the active row-collection item, but only when it
                        // already has focus.
                        if (this.Focused)
                                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }

                

                /// <summary>
                /// Must end up on the UI thread, since it changes child controls and ends in
                /// OnEnd_Loading. It reads documentControl_.Mode and several manager_ members, so
                /// both must be non-null. The inner list gets its settings file, editor mode and
                /// resources before Init hands it the managers, row collection and
                /// readOnly_/immediatelySave_ flags.
                /// </summary>
                private void InitFDControls()
                {
                        typeName_ = "STDPersonDocuments";
                
                        // Grid layout keyed by type name, document mode and language code, under
                        // the session's layout path. The resulting FileName is shared with the
                        // inner list.
                        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
                        this.SettingsFile = layoutHelper_.FileName;
            
                        

                        // Replaces the true set in InitializeComponent with this control's own
                        // ExternalRowEditor value.
                        this.rowCollectionControlSTDPersonDocuments.ExternalRowEditor = this.ExternalRowEditor;
                        this.rowCollectionControlSTDPersonDocuments.SettingsFile = layoutHelper_.FileName;
                        // Gives the inner list this control's resources, so it is localized with
                        // the same resource set that doLocalize later passes it.
                        this.rowCollectionControlSTDPersonDocuments.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonDocumentsControlOnTab));

                        this.rowCollectionControlSTDPersonDocuments.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

                        rowCollectionControlSTDPersonDocuments.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
                        
                        // Each handler below only forwards the event to this control's subscribers
                        // through the matching Rise_ method. Cancel arguments are passed on as the
                        // same objects, so a subscriber that cancels acts on the inner list's own
                        // argument.
                        this.rowCollectionControlSTDPersonDocuments.OnAfterSelection += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnAfterSelection);
                        this.rowCollectionControlSTDPersonDocuments.OnAfterAdd += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnAfterAdd);
                        this.rowCollectionControlSTDPersonDocuments.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDPersonDocuments_OnAfterDelete);
                        this.rowCollectionControlSTDPersonDocuments.OnAfterEdit += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnAfterEdit);
                        this.rowCollectionControlSTDPersonDocuments.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlSTDPersonDocuments_OnBeforeAdd);
                        this.rowCollectionControlSTDPersonDocuments.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlSTDPersonDocuments_OnBeforeDelete);
                        this.rowCollectionControlSTDPersonDocuments.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlSTDPersonDocuments_OnBeforeEdit);
                        this.rowCollectionControlSTDPersonDocuments.OnCancelAdd += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnCancelAdd);
                        this.rowCollectionControlSTDPersonDocuments.OnCancelDelete += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnCancelDelete);
                        this.rowCollectionControlSTDPersonDocuments.OnCancelEdit += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnCancelEdit);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalCancelEdit);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalStartEdit);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalCancelAdd);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalStartAdd);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalCancelView);
                        this.rowCollectionControlSTDPersonDocuments.OnExternalStartView += new RowEventHandler(this.rowCollectionControlSTDPersonDocuments_OnExternalStartView);
                        this.rowCollectionControlSTDPersonDocuments.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlSTDPersonDocuments_OnAfterRowCollectionSelection);
                        

                        this.rowCollectionControlSTDPersonDocuments.OnItemSelect += new ActiveItemHandler(rowCollectionControlSTDPersonDocuments_OnItemSelect);
                        this.rowCollectionControlSTDPersonDocuments.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlSTDPersonDocuments_OnLanguageChanged);
                
                        // Localizes again, now that the manager's multi-language setting is
                        // available, and passes it along.
                        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

                         // The lock is held while OnEnd_Loading runs.
                         lock (this)
                         {
                                OnEnd_Loading();
                         }
                }

                /// <summary>
                /// Re-raises the inner list's item selection as this control's own.
                /// </summary>
                private void Piece_OnItemSelect(Object sender, ActiveItemArgument e)
                {
                        Rise_OnItemSelect(e);
                }

                /// <summary>
                /// Label resources are reapplied only when LocalizeInterface is set. The inner list
                /// always gets a fresh resource manager and the same parameters.
                /// </summary>
                protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
                {
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsControlOnTab));
                if (localizeParameters.LocalizeInterface)
                {
                
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
                
                }

                this.rowCollectionControlSTDPersonDocuments.InterfaceResourceSet = resources; this.rowCollectionControlSTDPersonDocuments.Localize(localizeParameters);
                }

                #endregion

                private void rowCollectionControlSTDPersonDocuments_OnAfterAdd(Object sender, RowEventArgument e)
                {
                        Rise_OnAfterAdd(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnAfterDelete(Object sender, RowCollectionRowInfoEventArgument e)
                {
                        Rise_OnAfterDelete(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnAfterEdit(Object sender, RowEventArgument e)
                {
                        Rise_OnAfterEdit(e);
                }
                /// <summary>
                /// The sender is the inner list, which is cast so that subscribers receive the list
                /// as the source control.
                /// </summary>
                private void rowCollectionControlSTDPersonDocuments_OnAfterRowCollectionSelection(Object sender, RowCollectionEventArgument e)
                {
                        Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnAfterSelection(Object sender, RowEventArgument e)
                {
                        Rise_OnAfterSelection(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnBeforeAdd(Object sender, RowCancelEventArgument e)
                {
                        Rise_OnBeforeAdd(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnBeforeDelete(Object sender, RowCancelEventArgument e)
                {
                        Rise_OnBeforeDelete(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnBeforeEdit(Object sender, RowCancelEventArgument e)
                {
                        Rise_OnBeforeEdit(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnCancelAdd(Object sender, RowEventArgument e)
                {
                        Rise_OnCancelAdd(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnCancelDelete(Object sender, RowEventArgument e)
                {
                        Rise_OnCancelDelete(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnCancelEdit(Object sender, RowEventArgument e)
                {
                        Rise_OnCancelEdit(e);
                }
                /// <summary>
                /// The external start/cancel events also pass the inner list as the source, so
                /// subscribers can later call FinishAdd or FinishEdit on it.
                /// </summary>
                private void rowCollectionControlSTDPersonDocuments_OnExternalCancelAdd(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnExternalCancelEdit(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnExternalCancelView(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnExternalStartAdd(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnExternalStartEdit(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnExternalStartView(Object sender, RowEventArgument e)
                {
                        Rise_OnExternalStartView((IRowCollectionControl)sender, e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnItemSelect(Object sender, ActiveItemArgument e)
                {
                        Rise_OnItemSelect(e);
                }
                private void rowCollectionControlSTDPersonDocuments_OnLanguageChanged(Object sender, LanguageChangedArgument e)
                {
                        Rise_OnLanguageChanged(sender, e);
                }

                /// <summary>
                /// Completes an add with the dialog result by passing it straight to the inner
                /// list.
                /// </summary>
                public override void FinishAdd(IRow row, DialogResult result)
                {
                        rowCollectionControlSTDPersonDocuments.FinishAdd(row, result);
                }
                /// <summary>
                /// Completes an edit by passing the row and dialog result to the inner list.
                /// </summary>
                public override void FinishEdit(IRow row, DialogResult result)
                {
                        rowCollectionControlSTDPersonDocuments.FinishEdit(row, result);
                }
                /// <summary>
                /// Completes a delete for the given row info by passing it to the inner list.
                /// </summary>
                public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
                {
                        rowCollectionControlSTDPersonDocuments.FinishDelete(rowinfo, result);
                }
                /// <summary>
                /// Swaps the collection only in the inner list. This method does not change this
                /// control's rowCollection_ field.
                /// </summary>
                public override void ChangeRowCollection(IRowCollection rowCollection)
                {
                        rowCollectionControlSTDPersonDocuments.ChangeRowCollection(rowCollection);
                }

				/// <summary>
				/// Disposes the components container when it exists, then lets the base class
				/// release the rest.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing && (components != null))
					{
						components.Dispose();
					}
					base.Dispose(disposing);
				}

				/// <summary>
				/// Creates the inner list hidden and docked to fill the control, and the label at
				/// (15,15). ApplyResources runs before the explicit property assignments, so those
				/// assigned values are the ones that take effect. The label is added before the
				/// list, which places it in front in z-order.
				/// </summary>
				private void InitializeComponent()
				{
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsControlOnTab));
                this.rowCollectionControlSTDPersonDocuments = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
                this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDPersonDocuments
            // 
            
            resources.ApplyResources(this.rowCollectionControlSTDPersonDocuments, "rowCollectionControlSTDPersonDocuments");
            this.rowCollectionControlSTDPersonDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDPersonDocuments.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDPersonDocuments.Name = "rowCollectionControlSTDPersonDocuments";
            this.rowCollectionControlSTDPersonDocuments.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDPersonDocuments.TabIndex = 1;
            this.rowCollectionControlSTDPersonDocuments.Visible = false;

            this.rowCollectionControlSTDPersonDocuments.ShowEditPanel = false;
            this.rowCollectionControlSTDPersonDocuments.ExternalRowEditor = true;
            this.rowCollectionControlSTDPersonDocuments.RowLoadStyle = true;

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
            // STDPersonDocuments
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDPersonDocuments);
            this.Name = "STDPersonDocuments";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
				}
         }
}
