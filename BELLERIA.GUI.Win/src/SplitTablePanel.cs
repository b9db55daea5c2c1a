using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    /// <summary>A table layout whose rows and columns are set apart by a splitter of SplitterSize pixels.</summary>
    public class SplitTablePanel : TableLayoutPanel
    {
        int splitterSize_ = 1;

        [DefaultValue(1)]
        public int SplitterSize
        {
            get { return splitterSize_; }
            set { splitterSize_ = value; Padding = new Padding(value); foreach (Control c in Controls) c.Margin = new Padding(value); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Margin = new Padding(splitterSize_);
        }
    }
}
