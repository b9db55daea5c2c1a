/*
 * Edits a field's default value as a Guid: on init an empty field value is seeded with a newly
 * generated Guid, and on result the field value is written back into FieldDefault.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Editor for a field's default value. doInit seeds the editor and setResult copies its value
    /// back into FieldDefault.
    /// </summary>
    public class FieldControlGuid_DefaultValue : FieldControlBase_DefaultValue
    {
        private System.ComponentModel.IContainer components = null;

        public FieldControlGuid_DefaultValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Base initialization runs first; a value is generated only when none exists, so an
        /// existing value is kept.
        /// </summary>
        protected override void doInit()
        {
            base.doInit();
            // With no FieldControl, no initial value is seeded.
            if (FieldControl != null)
            {
                if (FieldControl.FieldValue.FieldValue == null)
                {
                    // Each call on an empty value yields a different Guid.
                    FieldControl.FieldValue.FieldValue = Guid.NewGuid();
                }
            }
        }

        protected override void setResult()
        {
            // A hidden editor or a missing FieldDefault leaves the stored default untouched.
            if (FieldDefault != null && FieldControl.Visible)
            {
                // The value is copied as it stands.
                FieldDefault.Value = FieldControl.FieldValue.FieldValue;
            }
        }

        protected override global::System.Resources.ResourceManager ResourceManager => FieldControlDateTime_ResourceManager.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the panel and control are both sized to 225 by 55.
        /// </summary>
        private void InitializeComponent()
        {
            panelFieldMain.SuspendLayout();
            SuspendLayout();
            // 
            // panelFieldMain
            // 
            panelFieldMain.Size = new System.Drawing.Size(225, 55);
            // 
            // FieldControlGuid_DefaultValue
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FieldControlDateTime_DefaultValue";
            Size = new System.Drawing.Size(225, 55);
            panelFieldMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
