/*
 * Pairs a control with a location and size fixed at construction; the properties only read them
 * back, and nothing here moves or resizes the control.
 */
namespace BELLERIA.GUI.Win.Common.FormLayout
{
    public class LocationSize
    {
        private System.Drawing.Point location_;
        private System.Drawing.Size size_;

        public System.Windows.Forms.Control Control { get { return control_; } }
        public System.Drawing.Point Location { get { return location_; } }
        public System.Drawing.Size Size { get { return size_; } }

        System.Windows.Forms.Control control_ = null;

        /// <summary>
        /// Point and Size are structs, so these values are copied and stay unchanged when the
        /// control later moves, while the control is held by reference.
        /// </summary>
        public LocationSize(
            System.Windows.Forms.Control c,
            System.Drawing.Point p,
            System.Drawing.Size s)
        {
            control_ = c;
            location_ = p;
            size_ = s;
        }
    }
}
