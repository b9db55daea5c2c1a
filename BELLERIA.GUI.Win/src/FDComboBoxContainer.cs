using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Dropped down container UI.
    /// </summary>
    public class FDComboBoxContainer : ToolStripDropDown
    {
        /// <summary>
        /// Container's control.
        /// </summary>
        public Control dropdowncontrol_ = null;
        /// <summary>
        /// Container host.
        /// </summary>
        protected ToolStripControlHost host;
        /// <summary>
        /// Default drop-down height.
        /// </summary>
        protected int default_Height_ = 100;

        /// <summary>
        /// Dropped down Height
        /// </summary>
        public int DefaultDropDownHeight
        {
            get { return default_Height_; }
            set { default_Height_ = value; }
        }

        /// <summary>
        /// Shown drp inner UI.
        /// </summary>
        protected bool isShownDropDown_ = false;

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="container">UI control to be shown on drop down.</param>
        public FDComboBoxContainer(Control container)            
        {
            if (container == null)
            {
                // A null control is replaced by a Label so the host always wraps a control.
                dropdowncontrol_ = new Label();
                dropdowncontrol_.Text = "!";
            }
            else
            {
                dropdowncontrol_ = container;
            }
             
            // Define a new ToolStripControlHost around our UserControl and add it to our ToolStripDropDown.
            dropdowncontrol_.Location = Point.Empty;
            // Width 10 is only a starting value; Show sets the width from the owner. The height is
            // read here once, so later changes to DefaultDropDownHeight take effect only in Show.
            dropdowncontrol_.Width = 10;
            dropdowncontrol_.Height = default_Height_;
            host = new ToolStripControlHost(dropdowncontrol_);
            this.Items.Add(host);
            this.Padding = new Padding(1);
            this.Margin = new Padding(1);

            this.Closed += FDCheckComboBoxContainer_Closed;
        }

        private void FDCheckComboBoxContainer_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Runs on every close, including auto-close on an outside click, so IsShownDropDown
            // stays in step.
            isShownDropDown_ = false;
        }

        /// <summary>
        /// Show control at drop down area.
        /// Fill drop down area
        /// </summary>
        public bool IsShownDropDown
        {
            get { return isShownDropDown_; }
        }
        /// <summary>
        /// Show default padding.
        /// </summary>
        protected override Padding DefaultPadding
        {
            get {
    // Matches the 1-pixel padding set in the constructor.
    return new Padding(1); }
        }

        protected override Padding DefaultMargin
        { get {
    return new Padding(1); }
        }
        /// <summary>
        /// Show control on drop down.
        /// </summary>
        /// <param name="control">Control owner</param>
        public void Show(Control control)
        {
            if (control == null)
            {
                throw new System.ArgumentNullException("control");
            }

            // The flag is set only after Show returns. area is not used by the overload below; the
            // pop-up is always fitted to the owner.
            Show(control, control.ClientRectangle);
            isShownDropDown_ = true;
        }

        /// <summary>
        /// Show control on drop down.
        /// </summary>
        /// <param name="control">Control owner</param>
        /// <param name="area">Drop down area</param>
        public void Show(Control control, Rectangle area)
        {
            // Unlike Show(Control), a null owner is ignored rather than throwing.
            if (control == null) return;
            // Width follows the owner, less the horizontal padding for the hosted control. For
            // example, an owner 150 wide with padding 1 gives 148 x 100. Minimum and maximum are
            // pinned to that size so the host cannot resize it.
            Size = new Size(control.Width, default_Height_);
            dropdowncontrol_.Dock = DockStyle.None;
            dropdowncontrol_.MinimumSize = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.MaximumSize = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.Size = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.Location = new Point(0, 0);
            // Opens just below the owner's client area, with the left edges aligned.
            Show(control, new Point(0, control.Height), ToolStripDropDownDirection.BelowRight);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Repeats the fit from Show whenever the pop-up changes size.
            dropdowncontrol_.Dock = DockStyle.None;
            dropdowncontrol_.MinimumSize = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.MaximumSize = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.Size = new Size(Size.Width - Padding.Horizontal, Size.Height);
            dropdowncontrol_.Location = new Point(0, 0);
        }
    }
}
