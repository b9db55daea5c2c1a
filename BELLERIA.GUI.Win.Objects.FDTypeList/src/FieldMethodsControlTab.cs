/*
 * Builds the tab control's child controls and handles localization requests that can arrive before
 * those controls exist. The manager-aware constructor creates the controls at once through
 * FDInitializeComponents; the parameterless one passes nulls and falls back to
 * InitializeComponent. Localization parameters are stored and replayed once the children are
 * built. Language-change events from both children are passed upward.
 */
#define DEBUG
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
public partial class FieldMethodsControlTab : RowCollectionControlBase
{

  public delegate void OnEndHandler();
  private BackgroundWorker init_worker = null;


  public FieldMethodsControlTab() : this(null, null)
  {}
  
  public FieldMethodsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
  {
    GUIObjectManager_ = guiObjectManager;
    documentControl_ = documentControl;

    // FDInitializeComponents is also called from InitFDControls and InitTabControls, so its
    // components_created guard keeps the children from being created twice.
    if (!DesignMode && GUIObjectManager_ != null)
    {
      FDInitializeComponents();
    }
    else
    {
      // Это требуется для отображения дизайнера, не удалять!!!!
      InitializeComponent();
    }
  }

  private bool tabControlsInited_=false;
  private BELLERIA.BLL.Document.IRow last_row = null;
  bool components_created = false;

  protected override void doLocalize(LocalizeParameters localizeParameters)
  {
    // Only the latest parameters are kept; earlier unapplied ones are overwritten.
    localizeParameters_in = localizeParameters;
    if (components_created) laterDoLocalize();
  }

  private void FDInitializeComponents()
  {
    if (!components_created)
    {
      System.Diagnostics.Debug.WriteLine("FieldMethodsControlTab - controls created");
      InitializeComponent();
      // Replays parameters that doLocalize stored before the children existed.
      if (localizeParameters_in != null) laterDoLocalize();
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      FieldMethodsControl.OnLanguageChanged += Control_OnLanguageChanged;
      FieldMethodsRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
      // Set last, after both language-change handlers are attached.
      components_created = true;
    }
  }

  LocalizeParameters localizeParameters_in = null;
  /// <summary>
  /// Needs components_created and a non-null localizeParameters_in, which both callers check first.
  /// </summary>
  private void laterDoLocalize()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof (FieldMethodsControlTab));
    FieldMethodsControl.Localize(localizeParameters_in);
    resources.ApplyResources(this.tabPageFieldMethodsControl, "tabPageFieldMethodsControl");
    FieldMethodsRowControl_onTab.Localize(localizeParameters_in);
  }

  void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
  {
    Rise_OnLanguageChanged(sender, e);
    }

}//public class FieldMethodsControlTab : RowCollectionControlBase
}//namespace
