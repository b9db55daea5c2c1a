namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{
	using System;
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
	/// STDCryptoProviderControl association with document control
	/// </summary>
	public class STDCryptoProviderControlTab : RowCollectionControlBase
	{
		public delegate void OnEndHandler();

		// embedded main tab user control with controls
		private STDCryptoProviderControlOnTab STDCryptoProviderControl;

		private BackgroundWorker init_worker = null;		
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private bool components_created = false;
		private bool loaded_ = false;
		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Control constructor
		/// </summary>
		public STDCryptoProviderControlTab()
			:this(null, null)
		{
		}

		/// <summary>
		/// Control constructor
		/// </summary>
		public STDCryptoProviderControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if(!DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else // minimum components creation
			{
				InitializeComponent();
			}
		}

		// O4 optimization
		//--------------------------
		// Fill controls if only they must be filled to inculde information in
		// Printer's fields.
		private void FDInitializeComponents()
		{
			if(!components_created)
			{
				#if DEBUG
				System.Diagnostics.Debug.WriteLine("STDCryptoProviderControlTab - controls created");
				#endif

				// if documentControl, that where control is inculde, NOT null
				// do first initialisation of controls -- people call lazy loading
				InitializeComponent();

				// Check if LanguageChanged event was occured before the form creation,
				// then perform delayed doLocalize
				if(localizeParameters_in != null) laterDoLocalize();

				// Do localize already loaded tabs
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				// Passing throuh LanguageChanged event
				STDCryptoProviderControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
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
			{
				// do not load that data
			}
			else
			{
			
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
			}
		} // method ShowData

		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			if(InvokeRequired)
			{
				OnEndHandler doOnEnd = new OnEndHandler(OnEnd_Loading);
				Invoke(doOnEnd, new object[]{});				
			}
			else
			{
				loaded_ = true;

                this.Refresh();

				if(Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			// O4 optimization
			//--------------------------
			// controls that will be included document control must be already created and localized
			FDInitializeComponents();

			checkAllows();

			// Definition of name of interface configuration file
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				manager_.SessionInfo.PathLayouts + "STDCryptoProvider.STDCryptoProviderTabControl_" + documentControl_.Mode + "_.xml"
				:
				manager_.SessionInfo.PathLayouts + "\\STDCryptoProvider.STDCryptoProviderTabControl_" + documentControl_.Mode + "_.xml";

			// field controls
			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			// initialise inner controls
			STDCryptoProviderControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDCryptoProviderControlTab));
			STDCryptoProviderControl.Init(guiManager_, rowCollection_ , documentControl_, readOnly_, true);
			STDCryptoProviderControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Localize embed controls 
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			// show data in inner controls
			STDCryptoProviderControl.ShowData();

			lock(this)
			{
				OnEnd_Loading();
			}
		} // method InitFDControls

		// O4 OPTIMIZATION (code not called with new strategy)
		private void InitTabControls(IRow row)
		{
			// O4 optimization
			//--------------------------
			// controls that will be included document control must be already created and localized
			FDInitializeComponents();

			checkAllows();

			// field controls
			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];
		}

		// O4 OPTIMIZATION (code not called with new strategy)
		private void ChangeTabControls(IRow row)
		{
			last_row = row;
		}

		private bool checkAllows()
		{
			// Obtaining current access rights to the user for different row types:
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

						// If allow to edit document document also editing is allowed.
						if(!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if(currentAllows != null)
				return true;
			return false;
		}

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
		private LocalizeParameters localizeParameters_in = null;
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;

			// O4 optimization
			//--------------------------
			// Do not work if controls are not created
			if (components_created) laterDoLocalize();
		} // void doLocalize

		private void laterDoLocalize()
		{
			// Localization of the control interface:
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDCryptoProviderControlTab));
			STDCryptoProviderControl.Localize(localizeParameters_in);

		} // void laterDoLocalize
		#endregion

		/// <summary>
		/// Change collection for all controls etc.
		/// </summary>
		/// <param name="rowCollection">Document section collection</param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			base.ChangeRowCollection(rowCollection);
		}

		/// <summary>
		/// Show specific in document row in grid control
		/// </summary>
		/// <param name="row">Row for show</param>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			last_row = row;
			STDCryptoProviderControl.ChangeRow(row);
		}

		private void STDCryptoProviderRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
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

		#region Code, which generated by Designer

		/// <summary> 
		/// Required function for the designer support - do not edit
		/// the contents of this function by the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDCryptoProviderControlTab));
			this.STDCryptoProviderControl = new STDCryptoProviderControlOnTab(GUIObjectManager, DocumentControl);
			this.SuspendLayout();
			// 
			// STDCryptoProviderControl
			// 
			this.STDCryptoProviderControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDCryptoProviderControl.Location = new System.Drawing.Point(0, 0);
			this.STDCryptoProviderControl.Name = "STDCryptoProviderControl";
			this.STDCryptoProviderControl.Visible = true;
			this.STDCryptoProviderControl.Size = new System.Drawing.Size(518, 258);
			this.STDCryptoProviderControl.TabIndex = 0;
			this.STDCryptoProviderControl.ExternalRowEditor = true;
			// 
			// STDCryptoProviderControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDCryptoProviderControl);
			this.Name = "STDCryptoProviderControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDCryptoProviderControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	} // class STDCryptoProviderControlTab
} // namespace FD.GUI.Win.Objects.STDCryptoProvider
