using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <summary>
    /// Pairs a control of the edited form with the LayoutUserControl frame that stands for it in
    /// the designer. The frame keeps this object in its Tag and mirrors its selection into
    /// Selected.
    /// </summary>
    public class LayoutControlContainer
    {
        private Control sourceControl_;
        private LayoutUserControl layout_;

        public Control SourceControl { get { return sourceControl_; } }
        public LayoutUserControl Layout { get { return layout_; } }
        public bool Selected { get; set; }

        public LayoutControlContainer(Control sourceControl, LayoutUserControl layout)
        {
            sourceControl_ = sourceControl;
            layout_ = layout;
        }
    }
}
