/*
 * A tab that wraps one STDPersonMainControlOnTab and delays building and filling it until data is
 * requested. fdInitializeComponents creates the inner control once, replays any stored
 * localization and forwards its language events. ShowData then fills the tab, either directly or
 * from a BackgroundWorker that marshals InitFDControls onto the UI thread. InitFDControls reads
 * the collection's access rules, which can make the tab read-only, builds the layout file path,
 * and initializes and shows the inner control. Loading ends in OnEnd_Loading, which sets Loaded;
 * once Loaded is true, later ShowData calls do nothing.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Summary description for STDPersonMainControlTab.
	/// </summary>
    public class STDPersonMainControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{


    	/// <summary>
    	/// Through this delegate, InitFDControls and OnEnd_Loading are handed to Control.Invoke so
    	/// that they run on the UI thread.
    	/// </summary>
    	public delegate void OnEndHandler();

      
        /// <summary>
        /// With a null manager, this constructor takes the plain InitializeComponent path, as the
        /// designer does.
        /// </summary>
        public STDPersonMainControlTab()
            : this(null, null)
        { }

		/// <summary>
		/// This inner control carries all rows of the collection. The tab only forwards data, rows,
		/// selection and language changes to it.
		/// </summary>
		private STDPersonMainControlOnTab STDPersonMainControl;
        /// <summary>
        /// The worker is created at most once, by the first ShowData(false) call.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// флаг обозначающий была ли выполнена инициализация "на вкладке" трех контролов 
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// последняя строка для инициализации компонентов выполняющих показ "приложений"
        /// вторым параметром
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// This flag makes fdInitializeComponents build the inner control and hook its events only
        /// once.
        /// </summary>
        private Boolean components_created = false; 

        /// <summary>
        /// These are the last parameters given to doLocalize. laterDoLocalize applies them once the
        /// inner control exists.
        /// </summary>
        private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Признак завершения вставки данных в контролы
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// текущий объект с истройками доступа к функциям колекции
        /// </summary>
        private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;
        private System.ComponentModel.IContainer components = null;

        public STDPersonMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{ 
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

            // At runtime with a manager, creation goes through fdInitializeComponents, which also
            // localizes the tab and hooks language events. Otherwise only the layout is built.
            if ((!base.DesignMode) && (GUIObjectManager_ != null))
            {
                fdInitializeComponents();

            } // if (this.GUIObjectManager_ != null)
            else
            {
                InitializeComponent();
            }
		}
        
        private void fdInitializeComponents()
        {
            if (!this.components_created)
            {
                System.Diagnostics.Debug.WriteLine("STDPersonMainControlTab - controls created");

                InitializeComponent();
                // A doLocalize call that arrived before the controls existed is replayed here,
                // before the tab localizes itself with the current culture.
                if (this.localizeParameters_in != null) laterDoLocalize(); 
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
				STDPersonMainControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                this.components_created = true;
            }
        }

        /// <summary>
        /// The inner control's language change is re-raised as this tab's own event.
        /// </summary>
        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Svойство обозначающее, что ВСЯ информация загружена для показа на контролах колекции
        /// </summary>
        public bool Loaded
        {
            get
            {
                return this.loaded_;
            }
        } // public bool Loaded

        /// <summary>
        /// Without an argument, loading is synchronous on the calling thread.
        /// </summary>
        public void ShowData()
        {
            this.ShowData(true); 
        }
        
        public void ShowData(bool synchronized)
        {
            // After loading has finished, every further call returns at once.
            if (this.loaded_)
            {
                return ;
            }
            if (synchronized)
                InitFDControls();
            else
            {
                // A second asynchronous call while the worker exists starts nothing new.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
                
            }
        } // public void ShowData()

        /// <summary>
        /// This runs on the worker thread. It first copies the manager's interface culture onto
        /// that thread, then runs InitFDControls on the UI thread through Invoke, which blocks the
        /// worker until it returns.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(this.InitFDControls)); else this.InitFDControls();

        }

        /// <summary>
        /// окончание функции загрузки данных в контролы. в потоке "появился курсор"
        /// для загрузки данных из самого вызывающего потока - не использовать - "вечное взаимное ожидание"
        /// </summary>
        private void OnEnd_Loading()
        {
            // When called from another thread, the method re-enters itself on the UI thread, so
            // loaded_ is always set on the thread that owns the control.
            if (this.InvokeRequired)
            { 
                OnEndHandler method = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(method);
            }
            else
            {
                this.loaded_ = true;
                this.Refresh();
                // Selection is announced only if the tab has focus when loading ends.
                if (this.Focused) base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        } // private void OnEnd_Loading()


        private void InitFDControls()
        {
            fdInitializeComponents();
            checkAllows();
            
  
            // A backslash is inserted only when the layout path lacks one. For example, path C:\L
            // and mode M give C:\L\STDPerson.STDPersonMainTabControl_M_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonMainTabControl_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "STDPerson.STDPersonMainTabControl_" + this.documentControl_.Mode + "_.xml";


            // last_row becomes the first row. On an empty collection it keeps its earlier value.
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
            //To STDPersonMainControl

            STDPersonMainControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonMainControlTab));
            // The resource set is assigned before Init. The selection handler, localization and
            // ShowData follow in that order.
            STDPersonMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDPersonMainControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            STDPersonMainControl.ShowData();

			
            // Reached through Invoke, this already runs on the UI thread, so OnEnd_Loading takes
            // its direct branch while the lock on this instance is held.
            lock(this)
            {
                this.OnEnd_Loading();
            }
            
            
            
        } // private void InitFDControls()


        /// <summary>
        /// This prepares the components and access rules as InitFDControls does, but loads no data
        /// and does not touch the settings file.
        /// </summary>
        private void InitTabControls(IRow row)
        {

            fdInitializeComponents();
            checkAllows();
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
		} // private void InitTabControls(IRow row)

        /// <summary>
        /// The given row is recorded as last_row and is not forwarded to the inner control.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
			last_row = row;

		} // private void ChangeTabControls(IRow row)



        /// <summary>
        /// The first successful lookup is cached in currentAllows, and later calls only report it.
        /// Here readOnly_ can change only from false to true, when editing is not allowed. The
        /// method returns whether access rules are known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName] as BELLERIA.GUI.Win.GUIRowCollectionAccess;
                        
                        if (!readOnly_) 
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }
                    else
                    { // не устанавливаем - устанавливается из документа
                    } // if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                }
            }

            if (currentAllows != null) return true;
            else return false;
        } // private bool checkAllows()


        #region Piece_OnItemSelect

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}


		#endregion Piece_OnItemSelect
    

        /// <summary>
        /// Parameters are only stored until the components exist. After that they are applied at
        /// once.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize(); 
        } // protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)

        /// <summary>
        /// The stored parameters are passed on to the inner control.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonMainControlTab));
            
			
			this.STDPersonMainControl.Localize(localizeParameters_in);
			

        } // private void laterDoLocalize()

        /// <summary>
        /// last_row is taken from the collection held before the change, because
        /// base.ChangeRowCollection runs afterwards.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
            base.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// The base handles the row first. The row is then recorded and forwarded to the inner
        /// control.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            this.last_row = row;
            
            STDPersonMainControl.ChangeRow(row);


        } // public override void ChangeRow(IRow row)

        /// <summary>
        /// A language change is re-raised through this tab's own event.
        /// </summary>
        private void STDPersonMainRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The inner control is a child control,
			// so base.Dispose disposes it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonMainControlTab));
			
			this.STDPersonMainControl = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
			
			this.SuspendLayout();
			// 
            // STDPersonMainControl
			// 
			this.STDPersonMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonMainControl.Location = new System.Drawing.Point(0, 0);
			this.STDPersonMainControl.Name = "STDPersonMainControl";
			this.STDPersonMainControl.Visible = true;
			this.STDPersonMainControl.Size = new System.Drawing.Size(518, 258);
			this.STDPersonMainControl.TabIndex = 0;
			this.STDPersonMainControl.ExternalRowEditor = true;

			     
			// 
            // STDPersonMainControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.Controls.Add(this.STDPersonMainControl);
			this.Name = "STDPersonMainControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			
			
			
			this.STDPersonMainControl.ResumeLayout(false);
			this.ResumeLayout(false);
			 
		}
		#endregion
		 
	}
}
