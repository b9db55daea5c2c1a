using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;


using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
public partial class FieldMethodsControlTab : RowCollectionControlBase
{

private FieldMethodsControlOnTab FieldMethodsControl;

private System.Windows.Forms.TabControl tabControlMain;

private System.Windows.Forms.TabPage tabPageFieldMethodsControl;

private FieldMethodsRowControl FieldMethodsRowControl_onTab;

  /// <summary>
  /// Component determine was the controls loaded 
  /// or not (not single flag here)
  /// </summary>
  private bool loaded_ = false;
  private GUIRowCollectionAccess currentAllows=null;


  public bool Loaded{get{return loaded_;}}

  public void ShowData()
  {
    ShowData(true);
  }//public void ShowData()

  public void ShowData(bool synchronized)
  {    
    if(loaded_)
    {
      FieldMethodsControl.Visible = true;
      tabControlMain.Visible = false;
    }
    else if(synchronized)
    {    
      InitFDControls();
    }
    else
    {
      if(init_worker==null)
      {
        init_worker = new BackgroundWorker();
        init_worker.DoWork+=new DoWorkEventHandler(init_worker_DoWork);
        init_worker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
        init_worker.RunWorkerAsync();
      }
    }    
  }//public void ShowData(bool synchronized)

  private void init_worker_DoWork(object sender, DoWorkEventArgs e)
  {
    System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
    System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
    System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
  }

  private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    InitFDControls();
  }

  private bool is_new = false;
  private bool is_edit = false;
  private void OnEnd_Loading()
  {
    if(InvokeRequired)
    {
      OnEndHandler c = new OnEndHandler(OnEnd_Loading);
      Invoke(c,new object[]{});
    }
    else
    {
      FieldMethodsRowControl_onTab.Visible = true;
      loaded_ = true;
      Refresh();
      if(Focused)Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
    }
  }//private void OnEnd_Loading()


  private void InitFDControls()
  {
    FDInitializeComponents();
    checkAllows();
    SettingsFile = manager_.SessionInfo.PathLayouts + 
          (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? "" : "\\")+ 
          "FDTypeList.FieldMethodsTabControl_"+documentControl_.Mode+"_.xml";
    FieldMethodsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlTab));
    FieldMethodsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
    FieldMethodsControl.OnItemSelect += Piece_OnItemSelect;
    FieldMethodsControl.OnExternalStartAdd += FieldMethodsControl_OnExternalStartAdd;
    FieldMethodsControl.OnExternalStartEdit += FieldMethodsControl_OnExternalStartEdit;
    FieldMethodsControl.OnExternalStartView += FieldMethodsControl_OnExternalStartView;
    ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, 
      true, true, false, false));
    FieldMethodsControl.ShowData();
    lock(this){OnEnd_Loading();}
  }//private void InitFDControls()




  private void InitTabControls(BELLERIA.BLL.Document.IRow row)
  {
    FDInitializeComponents();
    checkAllows();
    FieldMethodsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlTab));
    FieldMethodsRowControl_onTab.ParentRowCollectionControl = this;
    FieldMethodsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
    FieldMethodsRowControl_onTab.OnItemSelect+=Piece_OnItemSelect;
    FieldMethodsRowControl_onTab.OnLanguageChanged+=FieldMethodsRowControl_onTab_OnLanguageChanged;
    FieldMethodsRowControl_onTab.OnClose+=new EventHandler(FieldMethodsRowControl_onTab_OnClose);
    FieldMethodsRowControl_onTab.OnAfterSave +=  new RowEventHandler(FieldMethodsRowControl_onTab_OnAfterSave);
    ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, 
      false, true, false, true));
    tabControlsInited_=true;
    OnEnd_Loading();
  }



  private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
  {
    FieldMethodsRowControl_onTab.ChangeRow(row, ReadOnly);
    this.tabControlMain.SelectedTab = tabPageFieldMethodsControl;
  }

  private bool checkAllows()
  {
    if(currentAllows==null)
      if(documentControl_!=null)
        if(documentControl_.AllowedCollections.ContainsKey(typeName_))
        {
          currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
          if(!readOnly_)
            {
            readOnly_ = !currentAllows.AllowEdit;
            }
        }
    if(currentAllows!=null) return true;
    return false;
  }

  /// <summary>
  /// Пробрасывает на верх событие нажатия и захвата фокуса элемента
  /// </summary>
  private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
  {
    Rise_OnItemSelect(e);
  }

  #region Localize
  
  private void FieldMethodsControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if(tabControlsInited_)ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      FieldMethodsControl.Visible = false;
      tabControlMain.Visible = true;
      FieldMethodsRowControl_onTab.Focus();
  }

  private void FieldMethodsControl_OnExternalStartEdit(object sender, RowEventArgument e)
  {
    last_row = e.Row;
    is_new = false;
    is_edit = true;
    if(tabControlsInited_)ChangeTabControls(e.Row);
    else InitTabControls(e.Row);

    FieldMethodsControl.Visible = false;
    tabControlMain.Visible = true;
    FieldMethodsRowControl_onTab.Focus();
  }

  private void FieldMethodsControl_OnExternalStartView(object sender, RowEventArgument e)
  {
    last_row = e.Row;
    is_new = false;
    is_edit = true;
    if(tabControlsInited_)ChangeTabControls(e.Row);
    else InitTabControls(e.Row);

    FieldMethodsControl.Visible = false;
    tabControlMain.Visible = true;
    FieldMethodsRowControl_onTab.Focus();
  }


  private void FieldMethodsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
  {
    if(is_new) 
    {
      FieldMethodsControl.FinishAdd(e.Row, DialogResult.OK);
      is_new = false;
    }
    else 
      FieldMethodsControl.FinishEdit(e.Row, DialogResult.OK);
  }

  void FieldMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
  {
    last_row = null;
    is_new = false;
    is_edit = false;

    FieldMethodsControl.Visible = true;
    tabControlMain.Visible = false;
  }

  
  private void tabPageFieldMethodsControl_Validating(object sender, CancelEventArgs e)
  {
    if(!loaded_) return;
    if(!FieldMethodsRowControl_onTab.CanChangeRow())
      e.Cancel = true;
  }

  void tabControlMain_Click(object sender, EventArgs e)
  {
    
  }

    /// <override>RowCollectionControlBase.ChangeRowCollection</override>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      FieldMethodsControl.ChangeRowCollection(rowCollection);
      FieldMethodsControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <override>RowCollectionControlBase.ChangeRow</override>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      base.ChangeRow(row);
      FieldMethodsControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void FieldMethodsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
  #endregion

  private IContainer components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FieldMethodsControlTab));
    this.FieldMethodsControl = new FieldMethodsControlOnTab(this.GUIObjectManager, this.DocumentControl);
    this.tabControlMain = new System.Windows.Forms.TabControl();
    this.tabPageFieldMethodsControl = new System.Windows.Forms.TabPage();
    this.FieldMethodsRowControl_onTab = new FieldMethodsRowControl(this.GUIObjectManager);
    this.tabPageFieldMethodsControl.SuspendLayout();
    this.tabControlMain.SuspendLayout();
    this.SuspendLayout();
    // 
    // FieldMethodsControl
    // 
    this.FieldMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.FieldMethodsControl.ExternalRowEditor = true;
    this.FieldMethodsControl.Location = new System.Drawing.Point(0, 0);
    this.FieldMethodsControl.Name = "FieldMethodsControl";
    this.FieldMethodsControl.Visible = true;
    this.FieldMethodsControl.Size = new System.Drawing.Size(518, 258);
    this.FieldMethodsControl.TabIndex = 0;
    // 
    // tabControlMain
    // 
    this.tabControlMain.Controls.Add(this.tabPageFieldMethodsControl);
    this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControlMain.Location = new System.Drawing.Point(0, 0);
    this.tabControlMain.Name = "tabControlMain";
    this.tabControlMain.SelectedIndex = 0;
    this.tabControlMain.Visible = false;
    this.tabControlMain.Size = new System.Drawing.Size(518, 258);
    this.tabControlMain.TabIndex = 0;
    this.tabControlMain.Click += tabControlMain_Click;
    // 
    // tabPageFieldMethodsControl
    // 
    this.tabPageFieldMethodsControl.Controls.Add(this.FieldMethodsRowControl_onTab);
    this.tabPageFieldMethodsControl.Location = new System.Drawing.Point(4, 22);
    this.tabPageFieldMethodsControl.Name = "tabPageFieldMethodsControl";
    this.tabPageFieldMethodsControl.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageFieldMethodsControl.Size = new System.Drawing.Size(510, 232);
    this.tabPageFieldMethodsControl.TabIndex = 0;
    this.tabPageFieldMethodsControl.Text = "tabPageFieldMethodsControl";
    this.tabPageFieldMethodsControl.UseVisualStyleBackColor = true;
    this.tabPageFieldMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFieldMethodsControl_Validating);
    // 
    // FieldMethodsRowControl_onTab
    // 
    this.FieldMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
    this.FieldMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
    this.FieldMethodsRowControl_onTab.Name = "FieldMethodsRowControl_onTab";
    this.FieldMethodsRowControl_onTab.ShowClose = true;
    this.FieldMethodsRowControl_onTab.ShowSave = true;
    this.FieldMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
    this.FieldMethodsRowControl_onTab.TabIndex = 0;
    // 
		// FieldMethodsControlTab
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.FieldMethodsControl);
		this.Controls.Add(this.tabControlMain);
		this.Name = "FieldMethodsControlTab";
		this.Size = new System.Drawing.Size(518, 258);
    this.FieldMethodsControl.ResumeLayout(false);
    this.tabPageFieldMethodsControl.ResumeLayout(false);
    this.tabControlMain.ResumeLayout(false);
    this.ResumeLayout(false);
	}
}

}
