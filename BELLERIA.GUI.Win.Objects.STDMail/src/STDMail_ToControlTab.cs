using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
	public partial class STDMail_ToControlTab: RowCollectionControlBase
	{
		public STDMail_ToControlTab(): this( null, null )
		{}

		/// <param name="guiObjectManager"></param>
		/// <param name="documentControl"></param>
		public STDMail_ToControlTab( IGUIObjectManager guiObjectManager,
			IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			if (!DesignMode && GUIObjectManager_ != null)
				FDInitializeComponents();
			else
				InitializeComponent();
		}

		private System.ComponentModel.BackgroundWorker init_worker=null;
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		private bool loaded_ = false;

		private void FDInitializeComponents()
		{
            if (!components_created)
            {
#if DEBUG
				System.Diagnostics.Debug.WriteLine( "STDMail_ToControlTab - controls created" );
#endif
				InitializeComponent();

				if (localizeParameters_in != null) laterDoLocalize();
				Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );

				STDMail_ToControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );
				STDMail_ToRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged( object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender, e );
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
			if (loaded_)
			{
				STDMail_ToControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			{
				if (synchronized)
					InitFDControls();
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
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			if (InvokeRequired) Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
		}

		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				object[] args = new object[] {  };
				Invoke(d,args);
			}
			else
			{
				STDMail_ToRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
				manager_.SessionInfo.PathLayouts + @"STDMail.STDMail_ToTabControl_"+ documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts+@"\STDMail.STDMail_ToTabControl_"+ documentControl_.Mode + "_.xml";

			STDMail_ToControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlTab));
			STDMail_ToControl.Init(guiManager_,
				rowCollection_, documentControl_, readOnly_,
				true);

			((IActiveItem)STDMail_ToControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDMail_ToControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMail_ToControl_OnExternalStartAdd);
            STDMail_ToControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMail_ToControl_OnExternalStartEdit);
			STDMail_ToControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMail_ToControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			STDMail_ToControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void InitTabControls( IRow row )
		{
			FDInitializeComponents();

			checkAllows();

			STDMail_ToRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlTab));
			STDMail_ToRowControl_onTab.ParentRowCollectionControl = this;
			STDMail_ToRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_ );
			

			((IActiveItem)STDMail_ToRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDMail_ToRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMail_ToRowControl_onTab_OnLanguageChanged);
			STDMail_ToRowControl_onTab.OnClose += new EventHandler(STDMail_ToRowControl_onTab_OnClose);
			STDMail_ToRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMail_ToRowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		private void ChangeTabControls( IRow row )
		{
			STDMail_ToRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageSTDMail_ToControl;
		}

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

		private GUIRowCollectionAccess currentAllows = null;

		private void Piece_OnItemSelect( object sender, ActiveItemArgument e )
		{
			Rise_OnItemSelect( e );
		}
		
		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlTab));
			STDMail_ToControl.Localize( localizeParameters_in );

			resources.ApplyResources(this.tabPageSTDMail_ToControl, "tabPageSTDMail_ToControl");

			STDMail_ToRowControl_onTab.Localize(localizeParameters_in);
		}

		private bool is_new = false;
		private bool is_edit = false;

		private void STDMail_ToControl_OnExternalStartAdd( object sender, RowEventArgument e )
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			STDMail_ToControl.Visible = false;
			tabControlMain.Visible = true;
			STDMail_ToRowControl_onTab.Focus();
		}

		private void STDMail_ToControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
            STDMail_ToControl.Visible = false;
			tabControlMain.Visible = true;
			STDMail_ToRowControl_onTab.Focus();
        }

        private void STDMail_ToControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			STDMail_ToControl.Visible = false;
			tabControlMain.Visible = true;
			STDMail_ToRowControl_onTab.Focus();
        }

		private void STDMail_ToRowControl_onTab_OnAfterSave( object sender, RowEventArgument e )
		{
			if (is_new)
			{
				STDMail_ToControl.FinishAdd( e.Row, DialogResult.OK );
				is_new = false;
			}
			else
				STDMail_ToControl.FinishEdit( e.Row, DialogResult.OK );
		}

		private void STDMail_ToRowControl_onTab_OnClose( object sender, EventArgs e )
		{
			last_row = null;
			is_new = false;
			is_edit = false;
            
			STDMail_ToControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageSTDMail_ToControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!STDMail_ToRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		
		}

		public override void ChangeRowCollection( IRowCollection rowCollection )
		{
			base.ChangeRowCollection( rowCollection );
			
			STDMail_ToControl.ChangeRowCollection( rowCollection );
			STDMail_ToControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow( IRow row )
		{
			base.ChangeRow( row );
			STDMail_ToControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void STDMail_ToRowControl_onTab_OnLanguageChanged( object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender, e );
		}
	}
}
