/*
 * Hosts one GALNEVO record on a tab. It picks a row control by the document control's Mode and
 * shows a loading label until that control is initialised. The constructor builds the row control,
 * and ShowData initialises it, either right away or after a BackgroundWorker sets the interface
 * culture on a worker thread. Loading always ends in OnEnd_Loading, which hides the label, shows
 * the row control and sets loaded_, so later ShowData calls do nothing. Language-change and
 * item-select events from the row control are passed on through this control's own Rise_ methods.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects.GALNEVO;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Класс <c>GALNEVOControlOnTab</c>  - контрол для вывоженния одиночного документа
	/// </summary>
	public class GALNEVOControlOnTab : RowCollectionControlBase
	{
        /// <summary>
        /// Конструктор класса
        /// </summary>
		public GALNEVOControlOnTab(): this(null,null){}

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="guiObjectManager"> менеджер редакторов баз документов</param>
        /// <param name="documentControl"> контрол базы документа</param>
		public GALNEVOControlOnTab(IGUIObjectManager guiObjectManager,IDocumentControl documentControl) : base(guiObjectManager)
		{
            documentControl_ = documentControl;

			InitializeComponent();

			if (!DesignMode)
			{
                if (guiObjectManager != null)
                {
                    // The row control made in InitializeComponent is taken out and replaced by one
                    // chosen here, so the tab shows the variant that matches the document
                    // control's mode.
                    this.Controls.Remove(rowControlGALNEVO);
                    if (documentControl_ == null)
                    {
                        rowControlGALNEVO = new BELLERIA.GUI.Win.Objects.GALNEVO.GALNEVORowControl(GUIObjectManager);
                    }
                    else
                    {
                        // Mode "RO" gives GALNEVORowControl_RO and "EDIT" gives
                        // GALNEVORowControl_EDIT. Any other string, for example "VIEW", falls to
                        // the plain GALNEVORowControl, the same type used when there is no
                        // document control.
                        switch (documentControl_.Mode)
                        {
                            case "RO":
                                rowControlGALNEVO = new BELLERIA.GUI.Win.Objects.GALNEVO.GALNEVORowControl_RO(GUIObjectManager);
                                break;
                            case "EDIT":
                                rowControlGALNEVO = new BELLERIA.GUI.Win.Objects.GALNEVO.GALNEVORowControl_EDIT(GUIObjectManager);
                                break;
                            default:
                                rowControlGALNEVO = new BELLERIA.GUI.Win.Objects.GALNEVO.GALNEVORowControl (GUIObjectManager);
                                break;
                        }
                    }
                    // These settings repeat the ones from InitializeComponent because the new
                    // instance starts without them. Visible stays false until OnEnd_Loading shows
                    // it.
                    rowControlGALNEVO.Dock = System.Windows.Forms.DockStyle.Fill;
                    rowControlGALNEVO.Location = new System.Drawing.Point(0, 0);
                    rowControlGALNEVO.Name = "rowControlGALNEVO";
                    rowControlGALNEVO.Size = new System.Drawing.Size(663, 320);
                    rowControlGALNEVO.TabIndex = 1;
                    rowControlGALNEVO.Visible = false;
                    rowControlGALNEVO.ShowClose = false;
                    rowControlGALNEVO.ShowSave = true;
                    this.Controls.Add(rowControlGALNEVO);
                    // Language changes from the row control are passed up to this control's own
                    // listeners.
                    rowControlGALNEVO.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
		}

        #region LanguageChanged
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion


        
        /// <summary>
        /// The worker is made only once. It is never reset, so a second asynchronous ShowData while
        /// it exists starts nothing new.
        /// </summary>
        private BackgroundWorker init_worker = null;
        #region GUI

        private bool loaded_ = false;
        public bool Loaded
        { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// If synchronized is true, the controls are initialised on the calling thread. If it is
        /// false, initialisation waits until the background worker completes.
        /// </summary>
        public void ShowData( bool synchronized)
        {
            // Once loading has finished, repeated calls return at once and do not initialise the
            // row control twice.
            if (loaded_) return;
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
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the interface culture. It is set here so that
            // resources resolved on this thread use the interface language.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        /// <summary>
        /// BackgroundWorker raises RunWorkerCompleted through the synchronization context captured
        /// by RunWorkerAsync. When ShowData is called from the UI thread, InitFDControls therefore
        /// runs on that thread.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitFDControls();
        }


        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // This method may be reached off the control's thread. Invoke marshals the UI changes
            // onto the control's thread and waits for them.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowControlGALNEVO.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-select event is raised only when this control has focus, so a tab
                // loading in the background does not become the active item.
                if (this.Focused)
                {
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }

        private void InitFDControls()
        {
            // The row control is bound to the first row of the collection, the whole collection,
            // the document control and the read-only flag.
            rowControlGALNEVO.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            rowControlGALNEVO.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The row control is localised with the current application culture once it has been
            // initialised.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // The end-of-loading step runs while a lock on this control is held.
            lock (this) { OnEnd_Loading(); }
        }

        #endregion
        
        #region Piece events
       
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion

        #region Localize
        /// <summary>
        /// The body is empty, so this control adds no localisation of its own. Texts are handled by
        /// the row control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }  
        #endregion

        #region IRowCollectionControl
        /// <summary>
        /// The row shown is switched with this control's current ReadOnly value.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            rowControlGALNEVO.ChangeRow(row, ReadOnly);
        }
        #endregion
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is typed as the base class so that it can hold the plain, RO or EDIT variant chosen
        /// in the constructor.
        /// </summary>
        private PieceRowControlBase rowControlGALNEVO;
        private Label labelProcessInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowControlGALNEVO = new GALNEVORowControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.rowControlGALNEVO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlGALNEVO.Location = new System.Drawing.Point(0, 0);
            this.rowControlGALNEVO.Name = "rowControlGALNEVO";
            this.rowControlGALNEVO.Size = new System.Drawing.Size(663, 320);
            this.rowControlGALNEVO.TabIndex = 1;
            this.rowControlGALNEVO.Visible = false;
            this.rowControlGALNEVO.ShowClose = false;
            this.rowControlGALNEVO.ShowSave = true;

            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlGALNEVO);
            this.Name = "GALNEVOControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
		

	}
}
