/*
 * Default-value editor for string fields, which turns the current value of the edited field into
 * C# expression text and stores it as the default.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// contol for FieldDefault
    /// </summary>
    public partial class FieldControlString_DefaultValue : FieldControlBase_DefaultValue
    {
        private IContainer components = null;

        /// <summary>
        /// default constructor
        /// </summary>
        public FieldControlString_DefaultValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text is Base64-encoded and wrapped in a call that decodes it as UTF-8, so any quotes
        /// or line breaks in the value go into the expression without escaping.
        /// </summary>
        protected override void setResult() => FieldDefault.Value = "new UTF8Encoding().GetString(System.Convert.FromBase64String(\"" + SystemUtils.StringToBase64String(FieldControl.FieldValue.FieldValue.ToString()) + "\"))";

        /// <summary>
        /// список ресурсов С#
        /// </summary>
        protected override ResourceManager ResourceManager => FieldControlString_ResourceManager.Instance;

        /// <summary>
        /// освобождение ресурсов формы
        /// </summary>
        /// <param name="disposing">true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // panelFieldMain
            // 
            panelFieldMain.Size = new System.Drawing.Size(300, 62);
            // 
            // FieldControlString_DefaultValue
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FieldControlString_DefaultValue";
            Size = new System.Drawing.Size(300, 62);
            Controls.SetChildIndex(panelFieldMain, 0);
            ResumeLayout(false);
        }
    }
}
