using System;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <exclude/>
    public class LayoutInfoEventArgument : EventArgs
    {
    }
}
