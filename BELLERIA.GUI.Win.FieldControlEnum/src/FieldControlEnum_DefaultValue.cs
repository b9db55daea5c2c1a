/*
 * Edits the default value of an enumeration field on top of the base default-value editor, and
 * uses the same resources as FieldControlEnum. doInit gives an unset inner field the value 0, and
 * setResult copies the inner field's value into FieldDefault only while the editor is visible.
 */
using BELLERIA.BLL.Fields;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Редактор поля - Перечисление, значения по умолчанию
    /// </summary>
    public class FieldControlEnum_DefaultValue : FieldControlBase_DefaultValue
    {
        public FieldControlEnum_DefaultValue()
        {
            // Localization runs right after the layout is built, using the current application
            // culture.
            InitializeComponent();
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        protected override void doInit()
        {
            base.doInit();

            if (FieldControl != null)
            {
                // An unset value becomes 0, so the editor starts with a definite value instead of
                // null.
                if (FieldControl.FieldValue.FieldValue == null)
                {
                    FieldControl.FieldValue.FieldValue = 0;
                }
            }
        }

        protected override void setResult()
        {
            // Nothing is written when there is no default target or the editor is hidden, so the
            // stored default then keeps its earlier value.
            if (FieldDefault != null && FieldControl.Visible)
                FieldDefault.Value = FieldControl.FieldValue.FieldValue;
        }

        #region Localize
        //Languages
        /// <summary>
        /// ResourceManager as static link to Manager of resources by current type
        /// </summary>
        protected override ResourceManager ResourceManager
        {
            // Returns the same resource manager instance as FieldControlEnum, so both editors read
            // one resource set.
            get { return FieldControlEnum_ResourceManager.Instance; }
        }
        #endregion Localize

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.panelFieldMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFieldMain
            // 
            this.panelFieldMain.Size = new System.Drawing.Size(225, 55);
            // 
            // FieldControlEnum_DefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FieldControlEnum_DefaultValue";
            this.Size = new System.Drawing.Size(225, 55);
            this.panelFieldMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
