namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{
	using BELLERIA.GUI;
	using System.Windows;
	using System.Windows.Forms;
	using System.Drawing;
	using BELLERIA.BLL.Document;
	using System.ComponentModel;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Common;
	using BELLERIA.GUI.Win.Common;

	/// <summary>
	/// STDCryptoProviderControl association with Tab/Content
	/// </summary>
	public class STDCryptoProviderControlOnTab : RowCollectionControlBase
	{
		private PieceRowControlBase rowControlSTDCryptoProvider;

	    private BackgroundWorker init_worker = null;
	    private Label labelProcessInfo;
	    private bool loaded_ = false;

        public delegate void OnEndHandler();

		/// <summary>
		/// Control constructor
		/// </summary>
		public STDCryptoProviderControlOnTab()
			:this(null, null)
		{
		}

		/// <summary>
		/// Control constructor
		/// </summary>
		public STDCryptoProviderControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
		{
            documentControl_ = documentControl;

			if(!DesignMode) // if inneficial mode -- visual editing controls on Content && Tab not needed
			{
				if(guiObjectManager != null)
				{
					Controls.Remove(rowControlSTDCryptoProvider);

					if(documentControl_ == null)
					{
						rowControlSTDCryptoProvider		= new BELLERIA.GUI.Win.Objects.STDCryptoProvider.STDCryptoProviderRowControl(GUIObjectManager);
					}
					else
					{
						string currentMode = documentControl_.Mode;
						rowControlSTDCryptoProvider		= new BELLERIA.GUI.Win.Objects.STDCryptoProvider.STDCryptoProviderRowControl(GUIObjectManager);
					}
					//
					// rowControlSTDCryptoProvider
					//
					this.rowControlSTDCryptoProvider.Dock = DockStyle.Fill;
					this.rowControlSTDCryptoProvider.Location = new Point(0, 0);
					this.rowControlSTDCryptoProvider.Name = "rowControlSTDCryptoProvider";
					this.rowControlSTDCryptoProvider.Size = new Size(663, 320);
					this.rowControlSTDCryptoProvider.TabIndex = 1;
					this.rowControlSTDCryptoProvider.Visible = false;
					this.rowControlSTDCryptoProvider.ShowClose = false;
					this.rowControlSTDCryptoProvider.ShowSave = true;
					//
					Controls.Add(rowControlSTDCryptoProvider);

					rowControlSTDCryptoProvider.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);

				} // if guiManager_ != null
			}

			InitializeComponent();
		} // constructor

		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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

		/// <summary>
		/// Show control on tabControl_
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Check load only for tabControl, due to separate must not contains deferred loading tabs
			if(loaded_)
				return;

			if(synchronized)
			{
				// synchronized loading
				InitFDControls();
			}
			else
			{
				if(init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();	
				}
			}
		} // method ShowData

		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			if(InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		private void OnEnd_Loading()
	    {
	        if (InvokeRequired)
	        {
                OnEndHandler doOnEnd = new OnEndHandler(OnEnd_Loading);
	            Invoke(doOnEnd, new object[] {});
	        }
	        else
	        {
	            labelProcessInfo.Visible = false;
	            rowControlSTDCryptoProvider.Visible = true;

	            loaded_ = true;

                this.Refresh();

	            if (Focused)
	            {
	                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
	            }
	        }
	    }

		private void InitFDControls()
		{
			rowControlSTDCryptoProvider.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);		
			rowControlSTDCryptoProvider.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Localize embed controls 
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock(this)
			{
                OnEnd_Loading();
			}
		} // method InitFDControls

		/// <summary>
		/// Event hadler UI must be activated
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameter</param>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#region IControlLocalizable Members

		/// <summary>
		/// Localize control
		/// </summary>
		/// <param name="localizeParameters">Lacalize parameters</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
			}
		} // void doLocalize
		#endregion

		/// <summary>
		/// Show specific in document row in grid control
		/// </summary>
		/// <param name="row">Row for show</param>
		public override void ChangeRow(IRow row)
		{
			rowControlSTDCryptoProvider.ChangeRow(row, ReadOnly);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up all resources during the tear.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code, которое сгенерировано Designer'ом

		/// <summary> 
		/// Required function for the designer support - do not edit
		/// the contents of this function by the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    if (this.rowControlSTDCryptoProvider == null)
		        this.rowControlSTDCryptoProvider = new BELLERIA.GUI.Win.Objects.STDCryptoProvider.STDCryptoProviderRowControl(GUIObjectManager);
		    this.labelProcessInfo = new System.Windows.Forms.Label();
		    this.SuspendLayout();
		    // 
		    // rowControlSTDCryptoProvider
		    // 
		    this.rowControlSTDCryptoProvider.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.rowControlSTDCryptoProvider.Location = new System.Drawing.Point(0, 0);
		    this.rowControlSTDCryptoProvider.Name = "rowControlSTDCryptoProvider";
		    this.rowControlSTDCryptoProvider.Size = new System.Drawing.Size(663, 320);
		    this.rowControlSTDCryptoProvider.TabIndex = 1;
		    this.rowControlSTDCryptoProvider.Visible = false;
		    this.rowControlSTDCryptoProvider.ShowClose = false;
		    this.rowControlSTDCryptoProvider.ShowSave = true;
		    // 
		    // labelProcessInfo
		    // 
		    this.labelProcessInfo.AutoSize = true;
		    this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
		    this.labelProcessInfo.Name = "labelProcessInfo";
		    this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
		    this.labelProcessInfo.TabIndex = 2;
		    this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
		    // 
		    // STDCryptoProviderControlOnTab
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.labelProcessInfo);
		    this.Controls.Add(this.rowControlSTDCryptoProvider);
		    this.Name = "STDCryptoProviderControlOnTab";
		    this.Size = new System.Drawing.Size(663, 320);
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion
	} // class STDCryptoProviderControlOnTab
} // namespace FD.GUI.Win.Objects.STDCryptoProvider
