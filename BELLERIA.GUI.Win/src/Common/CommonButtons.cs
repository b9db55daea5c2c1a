/*
 * Builds a bar of seven image-only buttons and forwards each click to its own public event, with
 * the bar as sender. The constructor lays out the buttons, sets the built-in images, then
 * localizes. Localizing turns the resource captions into accessible names and tooltips rather than
 * button text. Assigning GUIManager can later swap the images for icons from the work place. The
 * Enabled and Visible properties write straight through to the underlying buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Common
{
    /// <summary>
    /// The row-collection button bar: Add, Edit, View, Delete, Refresh, Copy and Paste. Each button
    /// has its own Enabled and Visible flag and raises its own event with this bar as sender.
    /// </summary>
    public partial class CommonButtons : LocalizableControlBase
    {
        #region Control events

        public event EventHandler OnAdd;
        public event EventHandler OnEdit;
        public event EventHandler OnView;
        public event EventHandler OnDelete;
        public event EventHandler OnRefresh;
        public event EventHandler OnCopy;
        public event EventHandler OnPaste;

        #endregion

        /// <summary>
        /// Icons by lower-case key; null until a GUIManager whose work place has active icons is
        /// assigned.
        /// </summary>
        private Dictionary<string, Icon> alliconlist_ = null;
        /// <summary>
        /// Only assigned in the GUIManager setter; nothing here reads it afterwards.
        /// </summary>
        private IGUIManager guiManager_ = null;

        public CommonButtons()
        {
            InitializeComponent();
            setImages();
            // Localizes at construction with the application's current culture; doLocalize acts
            // only when the interface flag is set.
            this.doLocalize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Takes the work place's active icons when present, as OkButtons does.
        /// </summary>
        public IGUIManager GUIManager
        {
            set
            {
                guiManager_ = value;
                // If the manager, its work place or its icons are null, the previous icon set and
                // images stay as they are, although guiManager_ is still replaced.
                if ((guiManager_ != null) && (guiManager_.WorkPlace != null) && (guiManager_.WorkPlace.ActiveIcons != null))
                {
                    alliconlist_ = guiManager_.WorkPlace.ActiveIcons;
                    // Reapplies all seven images; keys absent from the new set fall back to the
                    // built-in images.
                    setImages();
                }
            }
        }

        #region Enabled / Visible

        /// <summary>
        /// Live pass-throughs with no stored state; as with any WinForms control, the Visible
        /// getter also reports false while the bar itself is not shown.
        /// </summary>
        public bool AddEnabled { get { return buttonAdd.Enabled; } set { buttonAdd.Enabled = value; } }
        public bool AddVisible { get { return buttonAdd.Visible; } set { buttonAdd.Visible = value; } }
        public bool EditEnabled { get { return buttonEdit.Enabled; } set { buttonEdit.Enabled = value; } }
        public bool EditVisible { get { return buttonEdit.Visible; } set { buttonEdit.Visible = value; } }
        public bool ViewEnabled { get { return buttonView.Enabled; } set { buttonView.Enabled = value; } }
        public bool ViewVisible { get { return buttonView.Visible; } set { buttonView.Visible = value; } }
        public bool DeleteEnabled { get { return buttonDelete.Enabled; } set { buttonDelete.Enabled = value; } }
        public bool DeleteVisible { get { return buttonDelete.Visible; } set { buttonDelete.Visible = value; } }
        public bool RefreshEnabled { get { return buttonRefresh.Enabled; } set { buttonRefresh.Enabled = value; } }
        public bool RefreshVisible { get { return buttonRefresh.Visible; } set { buttonRefresh.Visible = value; } }
        public bool CopyEnabled { get { return buttonCopy.Enabled; } set { buttonCopy.Enabled = value; } }
        public bool CopyVisible { get { return buttonCopy.Visible; } set { buttonCopy.Visible = value; } }
        public bool PasteEnabled { get { return buttonPaste.Enabled; } set { buttonPaste.Enabled = value; } }
        public bool PasteVisible { get { return buttonPaste.Visible; } set { buttonPaste.Visible = value; } }

        #endregion

        /// <summary>
        /// Other localization flags are ignored; the inherited currentInterfaceCulture_ records the
        /// culture the tooltips were built for.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                currentInterfaceCulture_ = Application.CurrentCulture;
                setText(buttonAdd, "buttonAdd");
                setText(buttonEdit, "buttonEdit");
                setText(buttonView, "buttonView");
                setText(buttonDelete, "buttonDelete");
                setText(buttonRefresh, "buttonRefresh");
                setText(buttonCopy, "buttonCopy");
                setText(buttonPaste, "buttonPaste");
            }
        }

        /// <summary>
        /// The buttons show only images; the caption goes to the tooltip, and the tooltip text
        /// of the resources after it when there is one.
        /// </summary>
        private void setText(Button button, string key)
        {
            // Keys are the button name plus ".Text" or ".ToolTip", e.g. "buttonAdd.Text".
            string text = GUI_Win_Common_CommonButtons.GetString(key + ".Text");
            string tip = GUI_Win_Common_CommonButtons.GetString(key + ".ToolTip");
            // Falls back to the key without its "button" prefix: "buttonAdd" gives "Add".
            if (string.IsNullOrWhiteSpace(text)) text = key.Substring("button".Length);
            button.AccessibleName = text;
            // The tooltip prefers the dedicated resource and otherwise repeats the caption.
            toolTip1.SetToolTip(button, string.IsNullOrWhiteSpace(tip) ? text : tip);
        }

        private void setImages()
        {
            setImage(buttonAdd, BELLERIA.Common.IconExManager.Add_Image, "addbutton");
            setImage(buttonEdit, BELLERIA.Common.IconExManager.Edit_Image, "editbutton");
            setImage(buttonView, BELLERIA.Common.IconExManager.View_Image, "viewbutton");
            setImage(buttonDelete, BELLERIA.Common.IconExManager.Delete_Image, "deletebutton");
            setImage(buttonRefresh, BELLERIA.Common.IconExManager.Refresh_Image, "refreshbutton");
            setImage(buttonCopy, BELLERIA.Common.IconExManager.Copy_Image, "copybutton");
            setImage(buttonPaste, BELLERIA.Common.IconExManager.Paste_Image, "pastebutton");
        }

        /// <summary>
        /// An icon of the work place under the key replaces the built-in image.
        /// </summary>
        private void setImage(Button button, Image image, string key)
        {
            // Uses the work-place icon only when the key is present and its icon is non-null;
            // ToBitmap makes a new bitmap on every call.
            if (alliconlist_ != null && alliconlist_.ContainsKey(key) && alliconlist_[key] != null)
                button.Image = alliconlist_[key].ToBitmap();
            else
                button.Image = image;
        }

        private void raise(EventHandler handler)
        {
            // Handlers get the bar, not the clicked button, as sender, so one handler cannot tell
            // the buttons apart by sender.
            if (handler != null) handler(this, new EventArgs());
        }

        private void buttonAdd_Click(object sender, EventArgs e) { raise(OnAdd); }
        private void buttonEdit_Click(object sender, EventArgs e) { raise(OnEdit); }
        private void buttonView_Click(object sender, EventArgs e) { raise(OnView); }
        private void buttonDelete_Click(object sender, EventArgs e) { raise(OnDelete); }
        private void buttonRefresh_Click(object sender, EventArgs e) { raise(OnRefresh); }
        private void buttonCopy_Click(object sender, EventArgs e) { raise(OnCopy); }
        private void buttonPaste_Click(object sender, EventArgs e) { raise(OnPaste); }
    }
}
