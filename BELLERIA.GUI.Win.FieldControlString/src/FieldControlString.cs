/*
 * A Windows Forms control that edits a string document field through one text box, with a globe
 * picture panel shown for localized fields when the database is multi-language. ControlInit hands
 * the text box to the base class, binds the field through the Value setter and then sets the
 * multi-language panel. The onload_ and inited_ flags keep text changes made during setup or
 * rebinding from being written back to the field. After that, each user edit copies the text into
 * the field, raises the data-changed event and sets was_ctlchange; leave and validation events go
 * to the base handlers.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields.Properties;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// string edit control
    /// </summary>
    public partial class FieldControlString : FieldControlBase
    {
        /// <summary>
        /// A new settings object is built on each read of this property.
        /// </summary>
        protected override ControlSettings getControlSettings => new FieldControlString_ControlSettings();

        /// <summary>
        /// ScrollBars to the text box
        /// </summary>
        public ScrollBars ScrollBars { get => textBoxValue.ScrollBars; set => textBoxValue.ScrollBars = value; }
        /// <summary>
        /// Multiline to the text box
        /// </summary>
        public bool Multiline { get => textBoxValue.Multiline; set => textBoxValue.Multiline = value; }

        /// <summary>
        /// конструктор для дизайнера
        /// </summary>
        public FieldControlString() : this(null) { }


        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="manager">менеджер GUI</param>
        public FieldControlString(IGUIObjectManager manager) : base(manager)
        {
            // Components must exist before localizing, because doLocalize sets the tooltip of
            // pictureBoxMultilang.
            InitializeComponent();
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        /// <summary>
        /// инициализация
        /// </summary>
        /// <param name="guiManager">менеджер GUI</param>
        /// <param name="row">строка</param>
        /// <param name="FieldValue">поле</param>
        /// <param name="isFieldReadOnly">поле только для чтения</param>
        /// <param name="Manager">класс доступа к данным документа</param>
        /// <param name="allowNull">является ли поле обязательным</param>
        /// <param name="FieldCaption">заголовок поля</param>
        /// <param name="toolTip">подсказка</param>
        /// <param name="caption1">первая строка заголовка</param>
        /// <param name="caption2">вторая строка заголовка</param>
        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
        {
            // The text box is passed as the edit control, so the base class works with it, not
            // with the whole user control.
            var result = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, textBoxValue, toolTip, caption1, caption2);

            // While onload_ is true, textBoxValue_TextChanged does not write text back into the
            // field.
            onload_ = true;

            // A field that is not a FieldString becomes null here, and the control is then rebound
            // to no field.
            Value = FieldValue as FieldString;

            // The panel is shown only for a localized field with a non-null Manager whose
            // DBVersion is multi-language; with a null Manager its visibility is left as it was.
            if ((Manager != null && Manager.MultiLanguage_System && Value != null && Value.Localized) || Value != null && Value.Localized)
            {
                if (Manager != null)
                {
                    if (Manager.DBVersion.MultiLanguage)
                        panelMultilang.Visible = true;
                    else
                        panelMultilang.Visible = false;
                }
            }
            else
                panelMultilang.Visible = false;

            onload_ = false;

            // Validation runs once on the loaded value with a fresh, uncancelled argument.
            textBoxValue_Validating(this, new CancelEventArgs());

            return result;
        }

        /// <summary>
        /// Doc field value
        /// </summary>
        public FieldString Value
        {
            get => (FieldString)FieldValue;
            set => ChangeField(value, value == null ? null : value.ParentRow);
        }

        /// <summary>
        /// change displayed field
        /// </summary>
        public override void ChangeField(IField field, IRow row_)
        {
            // Text changes raised during base.ChangeField are ignored, because the TextChanged
            // handler needs inited_ to be true.
            inited_ = false;

            base.ChangeField(field, row_);

            inited_ = true;
        }

        /// <summary>
        /// change data in the controls after record change
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();

            // With no field the text is cleared but the text box keeps its current visibility.
            if (FieldValue == null)
                textBoxValue.Text = string.Empty;
            else
            {
                textBoxValue.Visible = true;
                textBoxValue.Text = ((FieldString)FieldValue).Value;
            }
        }

        /// <summary>
        /// changing Read Only property
        /// </summary>
        public override void ReadOnlyChange()
        {
            textBoxValue.ReadOnly = IsFieldReadOnly;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // A control with no bound field ignores all text changes.
            if (Value == null)
                return;

            // Only user edits after setup reach the field, for example typing "ab" sets
            // Value.Value to "ab" and raises OnDataChanged.
            if (inited_ && !onload_)
            {
                Value.Value = textBoxValue.Text;
                Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                was_ctlchange = true;
            }
        }

        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }

        private void textBoxValue_Validated(object sender, EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }

        private void textBoxValue_Validating(object sender, CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        internal static bool DesignTimeMode { get; set; }

        protected override ResourceManager ResourceManager => FieldControlString_ResourceManager.Instance;

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            if (localizeParameters.LocalizeInterface)
            {
                try
                {
                    // Any error while localizing the tooltip is swallowed, so the rest of
                    // localization still completes.
                    if (toolTip != null)
                    {
                        // localize control
                        toolTip.SetToolTip(pictureBoxMultilang, FieldControlString_ResourceManager.GetString("TOOLTIP_MULTILANG"));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The field hint is shown on the text box itself.
        /// </summary>
        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            toolTip.SetToolTip(textBoxValue, labelToolTip);
        }

        /// <summary>
        /// Проверка на пустую строку
        /// </summary>
        public virtual bool IsEmpty
        {
            // This checks the displayed text, not the stored field value.
            get => string.IsNullOrEmpty(textBoxValue.Text);
        }
    }
}
