/*
 * Two WinForms controls that show a single SMTP server settings row inside a tab. The outer tab
 * control hosts the inner control, and the inner control hosts a row editor and a loading label.
 * On each control, ShowData either runs InitFDControls on the calling thread, or starts a
 * BackgroundWorker that sets the culture and then marshals InitFDControls to the UI thread with
 * Invoke. OnEnd_Loading then sets loaded_ and refreshes the control. A Localize request that
 * arrives before the child controls exist is stored and replayed once they are built. The row
 * collection must hold at least one row before ShowData runs, because the inner control reads
 * index 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDSMTPServer
{
    /// <summary>
    /// Tab-level wrapper that fills its area with one STD_SMTPServerMainControlOnTab. It passes
    /// that control's item-select and language-change events on as its own.
    /// </summary>
    public class STD_SMTPServerMainControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created in InitializeComponent, then given its rows and permissions in InitFDControls.
        /// </summary>
        STD_SMTPServerMainControlOnTab STD_SMTPServerMainControl;

        /// <summary>
        /// With a null manager, the chained constructor skips FDInitializeComponents and only
        /// builds the designer layout.
        /// </summary>
        public STD_SMTPServerMainControlTab()
            : this( null, null )
        {
        }

        #region Background loader block
        
        /// <summary>
        /// Created lazily by ShowData(false) and never reset, so a second asynchronous call while
        /// it exists starts nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        
        #endregion // Background loader block
        
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Holds the first row of the collection after init, or the row most recently passed to
        /// ChangeRow or ChangeTabControls.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        
        public STD_SMTPServerMainControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl )
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // Outside design mode, and only with a manager, the controls are built through the
            // components_created guard and localized; otherwise only the designer layout is built.
            if (!DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }

            else
                InitializeComponent();

        }
        /// <summary>
        /// Lets FDInitializeComponents build, localize and wire the controls only once, even though
        /// InitFDControls and InitTabControls both call it.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize; laterDoLocalize forwards them to the inner control
        /// once it exists.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        
        private void FDInitializeComponents()
        {
            if (!this.components_created)
            {
                System.Diagnostics.Debug.WriteLine( "STD_SMTPServerMainControlTab - controls created" );
                InitializeComponent();
                // A Localize request that came before the controls existed is applied first; then
                // the controls are localized with the application's current culture.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );
                // Subscribed only after InitializeComponent, because the inner control field is
                // null until then.
                this.STD_SMTPServerMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( this.Control_OnLanguageChanged );
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged( object sender, LanguageChangedArgument e )
        {
            this.Rise_OnLanguageChanged( sender, e );
        }
        private bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData( true );
        }
        /// <summary>
        /// Returns at once after loading has finished. When true, it builds on the calling thread.
        /// When false, it starts the background worker only if none exists yet.
        /// </summary>
        public void ShowData( bool synchronized )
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
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.init_worker_DoWork );
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A worker thread does not take on the interface culture by itself, so it is set here. The
        /// controls are then built on the UI thread.
        /// </summary>
        private void init_worker_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // If the control has no window handle yet, InvokeRequired is false, and InitFDControls
            // then runs on the worker thread itself instead of the UI thread.
            if (this.InvokeRequired) this.Invoke( new OnEndHandler( InitFDControls ) ); else InitFDControls();
        }

        /// <summary>
        /// Used for both the Invoke of InitFDControls and the re-entry into OnEnd_Loading.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Called from another thread, it blocks on Invoke so that loaded_ and the refresh are
        /// handled on the UI thread. Item selection is raised only if this control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler( this.OnEnd_Loading );
                this.Invoke( d );
            }
            else
            {
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) );
            }
        }

        /// <summary>
        /// The order matters here. Build the controls, then resolve permissions, which can turn
        /// readOnly_ on before it is passed to the inner Init. Then set the layout file,
        /// initialize, subscribe and localize, and show the inner data. Only then mark this control
        /// loaded.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // The check avoids a doubled separator. With PathLayouts "D:\L" and Mode "Edit", the
            // path becomes "D:\L\STDSMTPServer.STD_SMTPServerMainTabControl_Edit_.xml"; with
            // "D:\L\" the result is the same.
            this.SettingsFile = this.manager_.SessionInfo.PathLayouts.EndsWith( "\\" )
            ? (this.manager_.SessionInfo.PathLayouts + "STDSMTPServer." + "STD_SMTPServerMainTabControl_" + this.documentControl_.Mode + "_.xml")
            : (this.manager_.SessionInfo.PathLayouts + "\\STDSMTPServer." + "STD_SMTPServerMainTabControl_" + this.documentControl_.Mode + "_.xml");
            // An empty collection leaves last_row as it was.
            if (this.rowCollection_.Count > 0)
                last_row = this.rowCollection_[0];
            this.STD_SMTPServerMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager( typeof( STD_SMTPServerMainControlTab ) );
            this.STD_SMTPServerMainControl.Init( guiManager_, rowCollection_, documentControl_, readOnly_, true );
            this.STD_SMTPServerMainControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler( this.Piece_OnItemSelect );
            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, true, true, false, false ) );
            // The inner ShowData() runs synchronously, so the inner control has finished loading
            // before this control sets its own loaded_.
            this.STD_SMTPServerMainControl.ShowData();
            // OnEnd_Loading runs while this thread holds the control's monitor, including the
            // blocking Invoke when it is called from another thread.
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        
        /// <summary>
        /// Builds the controls, resolves permissions and records the first row, but does not
        /// initialize the inner control or mark anything loaded.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            if (this.rowCollection_.Count > 0)
                last_row = this.rowCollection_[0];
        }
        private void ChangeTabControls( BELLERIA.BLL.Document.IRow row )
        {
            last_row = row;
        }

        /// <summary>
        /// Cached permission entry; once found, checkAllows no longer reads the document control.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Returns true only after a permission entry has been found. It can switch readOnly_ from
        /// false to true when editing is not allowed, but never back to false.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey( typeName_ ))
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
        
        private void Piece_OnItemSelect( object sender, ActiveItemArgument e )
        {
            this.Rise_OnItemSelect( e );
        }
        /// <summary>
        /// Only stores the parameters until the controls exist; after that each call is forwarded
        /// to the inner control at once.
        /// </summary>
        protected override void doLocalize( LocalizeParameters localizeParameters )
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Forwards the stored parameters to the inner control, which must already be created.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( STD_SMTPServerMainControlTab ) );
                this.STD_SMTPServerMainControl.Localize( localizeParameters_in );

        }

        /// <summary>
        /// last_row is read from the current collection before base.ChangeRowCollection replaces
        /// it, so it holds the first row of the outgoing collection.
        /// </summary>
        public override void ChangeRowCollection( BELLERIA.BLL.Document.IRowCollection rowCollection )
        {
            if (this.rowCollection_.Count > 0)
                last_row = this.rowCollection_[0];
            base.ChangeRowCollection( rowCollection );
        }

        /// <summary>
        /// The base class updates first; then the row is recorded and pushed down to the inner
        /// control.
        /// </summary>
        public override void ChangeRow( BELLERIA.BLL.Document.IRow row )
        {
            base.ChangeRow( row );
                last_row = row;
                this.STD_SMTPServerMainControl.ChangeRow( row );
        }


        private void STD_SMTPServerMainRowControl_onTab_OnLanguageChanged( object sender, LanguageChangedArgument e )
        {
            this.Rise_OnLanguageChanged( sender, e );
        }

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposes the components container when disposing is true and then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Creates the inner control with this control's manager and document control, docks it to
        /// fill 518x258, and marks it as using an external row editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( STD_SMTPServerMainControlTab ) );
            this.STD_SMTPServerMainControl = new STD_SMTPServerMainControlOnTab( this.GUIObjectManager, this.DocumentControl );
            this.SuspendLayout();
            //
            // STD_SMTPServerMainControl
            //
            this.STD_SMTPServerMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STD_SMTPServerMainControl.Location = new System.Drawing.Point( 0, 0 );
            this.STD_SMTPServerMainControl.Name = "STD_SMTPServerMainControl";
            this.STD_SMTPServerMainControl.Visible = true;
            this.STD_SMTPServerMainControl.Size = new System.Drawing.Size( 518, 258 );
            this.STD_SMTPServerMainControl.TabIndex = 0;
            STD_SMTPServerMainControl.ExternalRowEditor = true;
            //
            // STD_SMTPServerMainControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.STD_SMTPServerMainControl );
            this.Name = "STD_SMTPServerMainControlTab";
            this.Size = new System.Drawing.Size( 518, 258 );
            this.STD_SMTPServerMainControl.ResumeLayout( false );
            this.ResumeLayout( false );

        }
    }

    /// <summary>
    /// Hosts the editor for the first row of the collection. A loading label stays in front until
    /// OnEnd_Loading hides it and shows the editor.
    /// </summary>
    public class STD_SMTPServerMainControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created in the constructor when a manager is given; otherwise InitializeComponent
        /// creates it.
        /// </summary>
        PieceRowControlBase rowControlSTD_SMTPServerMain;
        /// <summary>
        /// Shows the loading message until OnEnd_Loading hides it.
        /// </summary>
        System.Windows.Forms.Label labelProcessInfo;

        public STD_SMTPServerMainControlOnTab()
            : this( null, null )
        {
        }

        #region Background loader block
        
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by OnEnd_Loading; after that, ShowData does nothing.
        /// </summary>
        private bool loaded_ = false;
        
        #endregion // Background loader block
        
        /// <summary>
        /// The base constructor receives the manager. The row editor is built and wired for
        /// language changes only outside design mode and with a manager.
        /// </summary>
        public STD_SMTPServerMainControlOnTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl )
            : base( guiObjectManager )
        {
            this.documentControl_ = documentControl;

            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    
                    Controls.Remove( rowControlSTD_SMTPServerMain );

                    if (documentControl_ == null)
                    {
                        rowControlSTD_SMTPServerMain = new STD_SMTPServerMainRowControl( this.GUIObjectManager );
                    }
                    else
                    {
                        string mymode = documentControl_.Mode;
                        rowControlSTD_SMTPServerMain = new STD_SMTPServerMainRowControl( this.GUIObjectManager );
                    }
                    
                    // InitializeComponent sets these same layout values again afterwards, because
                    // the field is no longer null by then.
                    rowControlSTD_SMTPServerMain.Dock = System.Windows.Forms.DockStyle.Fill;
                    rowControlSTD_SMTPServerMain.Location = new System.Drawing.Point( 0, 0 );
                    rowControlSTD_SMTPServerMain.Name = "rowControlSTD_SMTPServerMain";
                    rowControlSTD_SMTPServerMain.Size = new System.Drawing.Size( 663, 320 );
                    rowControlSTD_SMTPServerMain.TabIndex = 1;
                    rowControlSTD_SMTPServerMain.Visible = false;
                    rowControlSTD_SMTPServerMain.ShowClose = false;
                    rowControlSTD_SMTPServerMain.ShowSave = true;

                    Controls.Add( rowControlSTD_SMTPServerMain );
                    rowControlSTD_SMTPServerMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( rowControl_OnLanguageChanged );
                }
            }

            // Runs in every case; it creates the row editor itself only when the constructor did
            // not.
            InitializeComponent();

        }

        private void rowControl_OnLanguageChanged( object sender, LanguageChangedArgument e )
        {
            this.Rise_OnLanguageChanged( sender, e );
        }

        public bool Loaded
        {
            get { return loaded_; }
        }
        public void ShowData()
        {
            ShowData( true );
        }
        
        /// <summary>
        /// Same loading scheme as the tab control: return once loaded, else build synchronously or
        /// through a single background worker.
        /// </summary>
        public void ShowData( bool synchronized )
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
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.init_worker_DoWork );
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the interface culture on the worker thread, then builds the controls on the UI
        /// thread when a handle exists.
        /// </summary>
        private void init_worker_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            if (this.InvokeRequired) this.Invoke( new OnEndHandler( InitFDControls ) ); else InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Swaps the loading label for the editor, then marks the control loaded and refreshes it.
        /// It raises an IRowControl selection only when the control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler( this.OnEnd_Loading );
                this.Invoke( d );
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowControlSTD_SMTPServerMain.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                {
                    this.Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
                }
            }
        }
        
        /// <summary>
        /// Needs at least one row, because the editor is initialized with rowCollection_[0].
        /// Localization passes the manager's multi-language flag.
        /// </summary>
        private void InitFDControls()
        {
            rowControlSTD_SMTPServerMain.Init( guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_ );
            // Every run adds a handler; ShowData's loaded_ check keeps it from running twice
            // through ShowData.
            rowControlSTD_SMTPServerMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler( this.Piece_OnItemSelect );

            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System ) );
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect( object sender, ActiveItemArgument e )
        {
            this.Rise_OnItemSelect( e );
        }
        
        /// <summary>
        /// Does no localization of its own for any parameters.
        /// </summary>
        protected override void doLocalize( LocalizeParameters localizeParameters )
        {
            if (localizeParameters.LocalizeInterface)
            {
            }

        }

        /// <summary>
        /// Passes the row and the current ReadOnly setting straight to the editor without calling
        /// base.ChangeRow, unlike the tab control.
        /// </summary>
        public override void ChangeRow( BELLERIA.BLL.Document.IRow row )
        {
            rowControlSTD_SMTPServerMain.ChangeRow( row, this.ReadOnly );
        }

        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Builds the editor only if it is still null, adds the loading label and the editor, and
        /// sizes the control to 663x320.
        /// </summary>
        private void InitializeComponent()
        {
            if (this.rowControlSTD_SMTPServerMain == null)
                this.rowControlSTD_SMTPServerMain = new STD_SMTPServerMainRowControl( this.GUIObjectManager );
            this.labelProcessInfo = new System.Windows.Forms.Label();

            this.SuspendLayout();
            //
            // rowControlSTD_SMTPServerMain
            //
            this.rowControlSTD_SMTPServerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlSTD_SMTPServerMain.Location = new System.Drawing.Point( 0, 0 );
            this.rowControlSTD_SMTPServerMain.Name = "rowControlSTD_SMTPServerMain";
            this.rowControlSTD_SMTPServerMain.Size = new System.Drawing.Size( 663, 320 );
            this.rowControlSTD_SMTPServerMain.TabIndex = 1;
            this.rowControlSTD_SMTPServerMain.Visible = false;
            this.rowControlSTD_SMTPServerMain.ShowClose = false;
            this.rowControlSTD_SMTPServerMain.ShowSave = true;
            //
            // labelProcessInfo
            //
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point( 15, 15 );
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size( 49, 13 );
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            //
            // STD_SMTPServerMainControlOnTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.labelProcessInfo );
            this.Controls.Add( this.rowControlSTD_SMTPServerMain );
            this.Name = "STD_SMTPServerMainControlOnTab";
            this.Size = new System.Drawing.Size( 663, 320 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}
