/*
 * A reusable button bar with up to four buttons (OK, Cancel, Save, Save-and-close), each sitting
 * in its own panel inside panelMain. Each button click is passed on as one of the control's own
 * events, with the control itself as the sender. Most property setters store a flag, copy it to
 * the button, and then call retextControl. That method chooses between images and text and then
 * calls resizeControl, which recomputes the size of every button and panel and of the whole
 * control. doLocalize fills in the texts and tooltips from resources and then runs the same path
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Common
{
    public partial class OkButtons : LocalizableControlBase
    {
        #region Control events

        /// <summary>
        /// Raised by buttonOK_Click. The designer also gives buttonOK DialogResult.OK, so on a
        /// modal form WinForms sets the form's DialogResult when it is clicked, alongside this
        /// event.
        /// </summary>
        public event EventHandler OK_Click;

        public event EventHandler Cancel_Click;

        public event EventHandler Apply_Click;

        public event EventHandler Save_Click;

        /// <summary>
        /// Raised by the save-and-close button only while AutoCloseForm is false. If this event has
        /// no subscriber, Save_Click is raised instead.
        /// </summary>
        public event EventHandler SaveAndClose_Click;

        #endregion

        #region Public properties

        /// <summary>
        /// Starts as true, but the constructor sets AllowIcons to false, so a newly built control
        /// shows text buttons.
        /// </summary>
        private bool allowIcons_ = true;

        /// <summary>
        /// Write-only. In icon mode, the entries "okbutton", "cancelbutton", "savebutton" and
        /// "saveandclosebutton" replace the default images. Setting it redraws at once through
        /// retextControl.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                alliconlist_ = value;

                retextControl();
            }
        }

        /// <summary>
        /// Takes the icon list only when the manager, its WorkPlace and ActiveIcons are all
        /// non-null. Unlike AllIconList, it does not call retextControl, so the icons show up only
        /// on the next setter or localization that does.
        /// </summary>
        public IGUIManager GUIManager
        {
            set
            {
                guiManager_ = value;

                if ((guiManager_ != null) && (guiManager_.WorkPlace != null) && (guiManager_.WorkPlace.ActiveIcons != null))
                {
                    alliconlist_ = guiManager_.WorkPlace.ActiveIcons;
                }
            }
        }

        /// <summary>
        /// Chooses what the Save-and-close click does. See buttonApply_Click_1.
        /// </summary>
        public bool AutoCloseForm
        {
            set
            {
                autoCloseForm_ = value;
            }
            get
            {
                return autoCloseForm_;
            }
        }

        private bool buttonOKEnabled_ = true;

        private bool buttonOKVisible_ = true;

        private bool buttonCancelVisible_ = true;

        private bool buttonSaveVisible_ = true;

        private bool buttonSaveEnabled_ = true;

        /// <summary>
        /// This is the only button hidden by default. resizeControl hides its panel entirely while
        /// this is false.
        /// </summary>
        private bool buttonSaveAndCloseVisible_ = false;

        private bool autoCloseForm_ = false;

        private Dictionary<string, Icon> alliconlist_ = null;

        private IGUIManager guiManager_ = null;

        /// <summary>
        /// Used as the button size in icon mode. In text mode buttonSize_ (75x23) is used instead,
        /// and padding_ is added on each side to get the panel size.
        /// </summary>
        private Size iconSize_ = new Size(45, 45);

        private int padding_ = 2;

        private Size buttonSize_ = new Size(75, 23);

        /// <summary>
        /// The override tooltips are read only by doLocalize. A null, empty or whitespace value
        /// falls back to the resource tooltip. Setting one after localization has no effect until
        /// doLocalize runs again.
        /// </summary>
        public string OverrideOK_ToolTip { get; set; } = string.Empty;

        public string OverrideCancel_ToolTip { get; set; } = string.Empty;

        public string OverrideSave_ToolTip { get; set; } = string.Empty;

        public string OverrideSaveAndClose_ToolTip { get; set; } = string.Empty;

        #endregion

        #region C-TORs and D-TORs

        public OkButtons()
        {
            InitializeComponent();

            // This runs retextControl, which clears the images and sizes the control for text
            // buttons before localization sets the texts.
            this.AllowIcons = false;
            this.doLocalize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Acts only when LocalizeInterface is set. Setting each Text fires button_TextChanged and
        /// so a resize. The final retextControl empties the texts again when AllowIcons is true, so
        /// icon mode shows images only.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                currentInterfaceCulture_ = Application.CurrentCulture;

                buttonSaveAndClose.Text = GUI_Win_Common_OkButtons.GetString("buttonAppl.Text");
                buttonOK.Text = GUI_Win_Common_OkButtons.GetString("buttonOK.Text");
                buttonCancel.Text = GUI_Win_Common_OkButtons.GetString("buttonCancel.Text");
                buttonSave.Text = GUI_Win_Common_OkButtons.GetString("buttonSave.Text");

                if (string.IsNullOrWhiteSpace(OverrideSaveAndClose_ToolTip)) toolTip1.SetToolTip(buttonSaveAndClose, GUI_Win_Common_OkButtons.GetString("buttonApply.Tooltip"));
                else toolTip1.SetToolTip(buttonSaveAndClose, OverrideSaveAndClose_ToolTip);

                if (string.IsNullOrWhiteSpace(OverrideOK_ToolTip)) toolTip1.SetToolTip(buttonOK, GUI_Win_Common_OkButtons.GetString("buttonOK.Tooltip"));
                else toolTip1.SetToolTip(buttonOK, OverrideOK_ToolTip);

                if (string.IsNullOrWhiteSpace(OverrideCancel_ToolTip)) toolTip1.SetToolTip(buttonCancel, GUI_Win_Common_OkButtons.GetString("buttonCancel.Tooltip"));
                else toolTip1.SetToolTip(buttonCancel, OverrideCancel_ToolTip);

                if (string.IsNullOrWhiteSpace(OverrideSave_ToolTip)) toolTip1.SetToolTip(buttonSave, GUI_Win_Common_OkButtons.GetString("buttonSave.Tooltip"));
                else toolTip1.SetToolTip(buttonSave, OverrideSave_ToolTip);

                retextControl();
            }
        }

        #endregion

        #region Public properties

        public bool ButtonOKEnabled
        {
            set
            {
                buttonOKEnabled_ = value;

                // The flag is stored even while the button is hidden. It is written to buttonOK
                // only while buttonOKVisible_ is true.
                if (buttonOKVisible_)
                {
                    buttonOK.Enabled = buttonOKEnabled_;
                }
                else
                {
                    // The Control is not Visible
                }

                retextControl();
            }
            get
            {
                return buttonOKEnabled_;
            }
        }

        public bool ButtonOKVisible
        {
            set
            {
                buttonOKVisible_ = value;
                buttonOK.Visible = buttonOKVisible_;

                retextControl();
            }
            get
            {
                return buttonOKVisible_;
            }
        }

        public bool ButtonCancelVisible
        {
            set
            {
                buttonCancelVisible_ = value;
                buttonCancel.Visible = buttonCancelVisible_;

                retextControl();
            }
            get
            {
                return buttonCancelVisible_;
            }
        }

        /// <summary>
        /// One flag enables or disables both the Save button and the Save-and-close button.
        /// </summary>
        public bool ButtonSaveEnabled
        {
            set
            {
                buttonSaveEnabled_ = value;
                buttonSave.Enabled = buttonSaveEnabled_;
                buttonSaveAndClose.Enabled = buttonSaveEnabled_;

                retextControl();
            }
            get
            {
                return buttonSaveEnabled_;
            }
        }

        public bool ButtonSaveVisible
        {
            set
            {
                buttonSaveVisible_ = value;
                buttonSave.Visible = buttonSaveVisible_;

                retextControl();
            }
            get
            {
                return buttonSaveVisible_;
            }
        }

        /// <summary>
        /// Writes are ignored and reads always return false.
        /// </summary>
        public bool ButtonApplyVisible
        {
            set
            {
            }
            get
            {
                return false;
            }
        }

        public bool ButtonSaveAndCloseVisible
        {
            set
            {
                buttonSaveAndCloseVisible_ = value;
                buttonSaveAndClose.Visible = buttonSaveAndCloseVisible_;
                retextControl();
            }
            get
            {
                return buttonSaveAndCloseVisible_;
            }
        }

        public bool AllowIcons
        {
            set
            {
                allowIcons_ = value;
                retextControl();
            }
            get
            {
                return allowIcons_;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// In icon mode, this loads the default images from IconExManager, empties every text, and
        /// lets AllIconList entries override the defaults by key. In text mode, it removes the
        /// images but does not restore the texts; only doLocalize sets them back. It always ends
        /// with resizeControl.
        /// </summary>
        private void retextControl()
        {
            this.SuspendLayout();

            buttonSaveAndClose.SuspendLayout();
            buttonOK.SuspendLayout();
            buttonCancel.SuspendLayout();
            buttonSave.SuspendLayout();


            if (AllowIcons == true)
            {
                buttonOK.Image = BELLERIA.Common.IconExManager.OK_Image;
                buttonCancel.Image = BELLERIA.Common.IconExManager.Close_Image;
                buttonSave.Image = BELLERIA.Common.IconExManager.Save_Image;
                buttonSaveAndClose.Image = BELLERIA.Common.IconExManager.SaveAndClose_Image;


                buttonSaveAndClose.Text = string.Empty;
                buttonOK.Text = string.Empty;
                buttonCancel.Text = string.Empty;
                buttonSave.Text = string.Empty;

                if (alliconlist_ != null)
                {
                    Icon icon = null;

                    if (alliconlist_.ContainsKey("okbutton"))
                    {
                        icon = alliconlist_["okbutton"];
                        buttonOK.Image = icon.ToBitmap();
                    }

                    if (alliconlist_.ContainsKey("cancelbutton"))
                    {
                        icon = alliconlist_["cancelbutton"];
                        buttonCancel.Image = icon.ToBitmap();
                    }

                    if (alliconlist_.ContainsKey("savebutton"))
                    {
                        icon = alliconlist_["savebutton"];
                        buttonSave.Image = icon.ToBitmap();
                    }

                    if (alliconlist_.ContainsKey("saveandclosebutton"))
                    {
                        icon = alliconlist_["saveandclosebutton"];
                        buttonSaveAndClose.Image = icon.ToBitmap();
                    }
                }
            }
            else
            {
                buttonSaveAndClose.Image = null;
                buttonOK.Image = null;
                buttonCancel.Image = null;
                buttonSave.Image = null;
            }

            this.ResumeLayout();
            buttonSaveAndClose.ResumeLayout();
            buttonOK.ResumeLayout();
            buttonCancel.ResumeLayout();
            buttonSave.ResumeLayout();

            resizeControl();
        }

        /// <summary>
        /// Every button and panel is first set to 0x0, so hidden buttons take no space. Each
        /// visible one then gets sizeOfButton and a panel padded by padding_ on each side. Example
        /// in text mode: 75x23 gives a 79x27 panel and a control height of 31.
        /// </summary>
        private void resizeControl()
        {
            this.SuspendLayout();

            buttonSaveAndClose.SuspendLayout();
            buttonOK.SuspendLayout();
            buttonCancel.SuspendLayout();
            buttonSave.SuspendLayout();

            Size sizeOfButton;

            Size emptySize = new Size(0, 0);

            // assume Buttons with icon
            if (AllowIcons)
            {
                sizeOfButton = iconSize_;
            }
            else
            {
                // assume Buttons with text
                sizeOfButton = buttonSize_;
            }

            buttonSaveAndClose.Size = emptySize;
            panelSaveAndClose.Size = emptySize;

            buttonOK.Size = emptySize;
            panelOK.Size = emptySize;

            buttonCancel.Size = emptySize;
            panelCancel.Size = emptySize;

            buttonSave.Size = emptySize;
            panelSave.Size = emptySize;

            Size panelSize = new Size(sizeOfButton.Width + (padding_ * 2), sizeOfButton.Height + (padding_ * 2));

            if (this.ButtonOKVisible == true)
            {
                buttonOK.Size = sizeOfButton;
                panelOK.Size = panelSize;
            }

            if (this.ButtonSaveVisible == true)
            {
                panelSave.Size = panelSize;

                buttonSave.Size = sizeOfButton;

                // The enabled state is re-applied here only when Save is visible. Save-and-close
                // is left untouched otherwise.
                buttonSave.Enabled = this.ButtonSaveEnabled;
                buttonSaveAndClose.Enabled = this.ButtonSaveEnabled;
            }

            if (this.ButtonSaveAndCloseVisible == true)
            {
                // Save-and-close is hidden through Visible, while the other panels stay visible at
                // size 0x0.
                panelSaveAndClose.Visible = true;
                panelSaveAndClose.Size = panelSize;
                buttonSaveAndClose.Size = sizeOfButton;
            }
            else
            {
                panelSaveAndClose.Visible = false;
            }

            if (this.ButtonCancelVisible == true)
            {
                panelCancel.Size = panelSize;
                buttonCancel.Size = sizeOfButton;
            }

            // Icon mode gives 45 + 4 = 49 for the panel and 53 for the control; text mode gives
            // 31.
            this.Height = panelSize.Height + (padding_ * 2);

            // Each visible button adds buttonSize_.Width + 4 = 79, even in icon mode where the
            // panels are only 49 wide. With OK, Cancel and Save visible and Save-and-close hidden,
            // the width is 237.
            this.Width = 0;
            if (this.ButtonOKVisible == true)
            {
                this.Width = buttonSize_.Width + (padding_ * 2);
            }

            if (this.ButtonCancelVisible == true)
            {
                this.Width = this.Width + buttonSize_.Width + (padding_ * 2);
            }

            if (this.ButtonSaveAndCloseVisible == true)
            {
                this.Width = this.Width + buttonSize_.Width + (padding_ * 2);
            }

            if (this.ButtonSaveVisible == true)
            {
                this.Width = this.Width + buttonSize_.Width + (padding_ * 2);
            }

            this.ResumeLayout();

            buttonSaveAndClose.ResumeLayout();
            buttonOK.ResumeLayout();
            buttonCancel.ResumeLayout();
            buttonSave.ResumeLayout();
        }

        /// <summary>
        /// Like the other click handlers, this does nothing when there are no subscribers.
        /// Otherwise it raises the event with this control as the sender and a new EventArgs.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (OK_Click != null)
            {
                OK_Click(this, new EventArgs());
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (Cancel_Click != null)
            {
                Cancel_Click(this, new EventArgs());
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (Apply_Click != null)
            {
                Apply_Click(this, new EventArgs());
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (Save_Click != null)
            {
                Save_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// The designer wires this to TextChanged on all four buttons, so any text change,
        /// including the emptying in retextControl, triggers a resize.
        /// </summary>
        private void button_TextChanged(object sender, EventArgs e)
        {
            resizeControl();
        }

        /// <summary>
        /// The designer wires this to the Save-and-close button. With AutoCloseForm true, it raises
        /// Save_Click and then closes the form found by FindForm, whatever the handlers did, unless
        /// one of them throws. With AutoCloseForm false, it raises SaveAndClose_Click, or
        /// Save_Click if that event has no subscriber, and leaves the form open.
        /// </summary>
        private void buttonApply_Click_1(object sender, EventArgs e)
        {
            if (autoCloseForm_ == true)
            {
                if (this.Save_Click != null)
                {
                    this.Save_Click(this, new EventArgs());
                }

                Form frm = this.FindForm();

                if (frm != null)
                {
                    frm.Close();
                }
            }
            else
            {
                if (this.SaveAndClose_Click != null)
                {
                    this.SaveAndClose_Click(this, new EventArgs());
                }
                else
                    if (this.Save_Click != null)
                {
                    this.Save_Click(this, new EventArgs());
                }
            }
        }

        #endregion




    }
}
