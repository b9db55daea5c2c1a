using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ZalveVel;

public partial class MainMDI
{
    /// <summary>
    /// Builds the controls (InitializeComponent, which also subscribes Load, Shown, FormClosing
    /// and KeyDown), gives the dock panel its theme, creates the window dictionaries, the icon
    /// set of the workplace and the activation timer used by Frm_Shown.
    /// </summary>
    public MainMDI()
    {
        this.components = new System.ComponentModel.Container();
        this.t1 = new System.Windows.Forms.Timer(this.components);
        InitializeComponent();
        this.dockPanelMain.Theme = this.vS2005Theme1;
        // Documents and journals dock as tabs of the dock panel itself, so the form needs no MDI
        // client (under Mono an MDI client is drawn over the dock panel and hides it).
        this.dockPanelMain.DocumentStyle = DocumentStyle.DockingWindow;
        this.IsMdiContainer = false;
        OpenedSelfForms = new Dictionary<string, Form>();
        OpenedNavigatorForms = new Dictionary<string, Form>();
        iconsSummary = WorkPlaceResourcesManager.AllIconList("IXRIFEN", nameof(ZalveVel));
        AfterConstructor_CustomCode();
    }
}
