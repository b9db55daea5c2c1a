using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.Common
{
    /// <summary>
    /// Asks for a new custom attribute: key, caption, description and value. The attribute is
    /// edited on the attributes form with a text box (System.Windows.Forms.TextBox, Text,
    /// TextChanged). OK is taken only with a key.
    /// </summary>
    public partial class CustomAttributeAddForm : Form
    {
        private ICustomAttribute customAttribute_ = null;

        public CustomAttributeAddForm()
        {
            InitializeComponent();
            Icon = IconExManager.ImageToIcon(IconExManager.FD1_Image);
        }

        /// <summary>
        /// The attribute built on OK; null before that.
        /// </summary>
        public ICustomAttribute CustomAttribute
        {
            get { return customAttribute_; }
        }

        private void okButtons1_OK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxKey.Text))
            {
                DialogResult = DialogResult.None;
                textBoxKey.Focus();
                return;
            }
            ICustomAttribute attribute = new CustomAttribute();
            attribute.Key = textBoxKey.Text.Trim();
            attribute.Caption = string.IsNullOrWhiteSpace(textBoxCaption.Text) ? attribute.Key : textBoxCaption.Text;
            attribute.Description = textBoxDescription.Text;
            attribute.Value = textBoxValue.Text;
            attribute.Control = typeof(TextBox).FullName;
            attribute.ControlAssembly = typeof(TextBox).Assembly.FullName;
            attribute.ControlPropertyValue = "Text";
            attribute.ChangeEvent = "TextChanged";
            customAttribute_ = attribute;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okButtons1_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
