using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <exclude/>
    public delegate void LayoutInfo(object sender, LayoutInfoEventArgument e);
    /// <exclude/>
    public delegate void LayoutResizeEventHandler(object sender, LayoutResizeEventArgs args);

}
