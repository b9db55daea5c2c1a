using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <summary>
    /// What LayoutFormProvider.Edit works on. Kept as public fields: PieceRowControlBase sets
    /// them by name through reflection.
    /// </summary>
    public class LayoutFormProviderProperties
    {
        /// <summary>The panel whose child controls are laid out.</summary>
        public Control sourceControl = null;
        /// <summary>File the layout is saved to (ControlSettingsCollection XML, root "CustomRoot").</summary>
        public string fileNameProperties = string.Empty;
        /// <summary>
        /// Optional file of the extra properties (Buttons/SaveAndClose/Checked). When it is set the
        /// designer offers the Save-and-Close button setting.
        /// </summary>
        public string fileNamePropertiesEx = string.Empty;
        /// <summary>Visibility of the form's Save-and-Close button; the designer leaves the chosen value here.</summary>
        public bool buttonSaveAndCloseVisible = false;
        /// <summary>Icons of the workplace; may be null.</summary>
        public Dictionary<string, Icon> allIconList = null;
        /// <summary>Control name to List&lt;string&gt; of properties the screen sets itself.</summary>
        public Hashtable controlsHandOperated = null;
    }
}
