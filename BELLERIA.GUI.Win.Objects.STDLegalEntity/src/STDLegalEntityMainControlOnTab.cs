/*
 * Shows a single legal-entity main row on a tab, through a docked row control that stays hidden
 * behind a loading label until data is loaded. ShowData loads either on the calling thread or on a
 * background worker, and both paths run InitFDControls. InitFDControls binds the row control to
 * the first row of the inherited row collection, hooks selection events and localizes.
 * OnEnd_Loading then swaps the label for the row control on the UI thread and sets the loaded
 * flag. Language-change and item-select events from the row control are re-raised as this
 * control's own.
 */
#pragma warning disable
namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	using BELLERIA.BLL.Document;
	using BELLERIA.GUI.Common;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Win.Common;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;


	public class STDLegalEntityMainControlOnTab: RowCollectionControlBase
	{

		private PieceRowControlBase rowControlSTDLegalEntityMain;
		private System.Windows.Forms.Label labelProcessInfo;
    
        public STDLegalEntityMainControlOnTab()
			: this(null, null)
		{       
		}
		/// <summary>
		/// Created on the first asynchronous ShowData call and never replaced, so at most one
		/// background load starts for each instance.
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set only by OnEnd_Loading; once true, ShowData returns at once, so data is loaded a
		/// single time.
		/// </summary>
		bool loaded_ = false; 
		public STDLegalEntityMainControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
			documentControl_ = documentControl;

			if(!DesignMode) 
			{
				if(guiObjectManager != null)
				{
					this.Controls.Remove(rowControlSTDLegalEntityMain);


                    if (documentControl_ == null)
					{
						rowControlSTDLegalEntityMain = new STDLegalEntityMainRowControl(GUIObjectManager);

					}
					else
					{
						switch (documentControl_.Mode) {}
						rowControlSTDLegalEntityMain = new STDLegalEntityMainRowControl(GUIObjectManager);


					}
					rowControlSTDLegalEntityMain.Dock = System.Windows.Forms.DockStyle.Fill;
					rowControlSTDLegalEntityMain.Location = new System.Drawing.Point(0, 0);
					rowControlSTDLegalEntityMain.Name = "rowControlSTDLegalEntityMain";
					rowControlSTDLegalEntityMain.Size = new System.Drawing.Size(663, 320);
					rowControlSTDLegalEntityMain.TabIndex = 1;
					rowControlSTDLegalEntityMain.Visible = false;
					rowControlSTDLegalEntityMain.ShowClose = false;
					rowControlSTDLegalEntityMain.ShowSave = true;
					this.Controls.Add(rowControlSTDLegalEntityMain);
					rowControlSTDLegalEntityMain.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
				}



			}
			InitializeComponent();
        }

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
        
		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			if(loaded_) return;
			// True runs the load on the caller's thread and blocks it until done; false hands the
			// load to the background worker.
			if(synchronized)
			{
				InitFDControls();
			}
			else
			{
				if(init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Set on the worker thread before InitFDControls, so localization done on this thread
			// uses the interface culture rather than the pool thread's own.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			
			InitFDControls();
		}

		public delegate void OnEndHandler();

		void OnEnd_Loading()
		{
			// When the load ran on the worker, the UI updates below are marshalled to the
			// control's thread by re-entering this method through Invoke, which waits until they
			// finish.
			if(this.InvokeRequired)
			{
				this.Invoke(new OnEndHandler(OnEnd_Loading), new object[]{});
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowControlSTDLegalEntityMain.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Only a focused tab announces itself as the active item, once its data is
				// visible.
				if(this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			// The row control is bound to the first row of the collection and also gets the whole
			// collection, the document control and the read-only flag.
			rowControlSTDLegalEntityMain.Init(this.guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);


			((IActiveItem)rowControlSTDLegalEntityMain).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock(this)
			{
				OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if(localizeParameters.LocalizeInterface)
			{
			}
		}

		public override void ChangeRow(IRow row)
		{
			// Swaps the shown row without reloading, using the read-only state held by the base
			// class.
			this.rowControlSTDLegalEntityMain.ChangeRow(row, base.ReadOnly);
		}

		private System.ComponentModel.IContainer components = null;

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
			this.rowControlSTDLegalEntityMain = new STDLegalEntityMainRowControl(GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.rowControlSTDLegalEntityMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowControlSTDLegalEntityMain.Location = new System.Drawing.Point(0, 0);
			this.rowControlSTDLegalEntityMain.Name = "rowControlSTDLegalEntityMain";
			this.rowControlSTDLegalEntityMain.Size = new System.Drawing.Size(663, 320);
			this.rowControlSTDLegalEntityMain.TabIndex = 1;
			this.rowControlSTDLegalEntityMain.Visible = false;
			this.rowControlSTDLegalEntityMain.ShowClose = false;
			this.rowControlSTDLegalEntityMain.ShowSave = true;
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
			this.labelProcessInfo.TabIndex = 2;
			this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowControlSTDLegalEntityMain);
			this.Name = "STDLegalEntityMainControlOnTab";
			this.Size = new System.Drawing.Size(663, 320);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
#pragma warning restore
