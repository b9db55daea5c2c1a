/*
 * Creates the control's child controls, then relabels them using the application's current
 * culture.
 */
using BELLERIA.Common.ResourceManager;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win {
    public partial class ViewFilter : UserControl {
        public ViewFilter() {
            // Localize should run only after this call, since the radio buttons exist only once
            // this call has created them.
            InitializeComponent();
        }

        internal static bool DesignTimeMode { get; set; }
        public void Localize() {
            // The control, its own resource manager and the current culture are passed together to
            // the shared translation helper.
            BELLERIA.Common.LocalizeHelper.TranslateFormTo(this,
                ViewFilterControl_ResourceManager.Instance,
                Application.CurrentCulture);
        }
    }
}
