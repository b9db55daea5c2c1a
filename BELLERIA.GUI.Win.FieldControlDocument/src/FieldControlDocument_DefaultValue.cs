/*
 * Wraps one FieldControlDocument so that a document reference can serve as a field's default
 * value. doInit shows the inner control only when FieldDefault asks for one, initializes it as
 * writable with the stored value, and copies the result back. Later edits in the inner control
 * reach FieldDefault.Value through its OnDataChanged event, and setResult copies the value again
 * on request.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using System.Resources;

namespace BELLERIA.GUI.Win.Fields
{
    public partial class FieldControlDocument_DefaultValue : FieldControlBase_DefaultValue
    {
        private FieldControlDocument fieldControlDocument1;
        private System.ComponentModel.IContainer components = null;

        public FieldControlDocument_DefaultValue()
        {
            InitializeComponent();
            // Switches off the inner control's validation, overriding the designer's setting made
            // just above.
            fieldControlDocument1.AllowValidate = false;
            fieldControlDocument1.OnDataChanged += new FieldEventHandler(fieldControlDocument1_OnDataChanged);
        }

        protected override void doInit()
        {
            base.doInit();
            if (FieldDefault != null)
            {
                // Without Needcontrol the inner control stays hidden and is never initialized, so
                // setResult then leaves FieldDefault.Value untouched.
                bool needControl = FieldDefault.Needcontrol;
                fieldControlDocument1.Visible = needControl;
                if (needControl)
                {
                    // The inner control is never read-only here, does not allow null, and gets no
                    // external ToolTip and empty secondary captions.
                    fieldControlDocument1.ControlInit(guiManager_, row_, fieldValue_, false, docManager_, false, FieldDefault.Caption, null, String.Empty, String.Empty);
                    setResult();
                }
            }
        }

        protected override void setResult()
        {
            // Copies only while the control is visible, so a hidden control cannot overwrite the
            // default with an empty value.
            if (FieldDefault != null && FieldControl.Visible)
            {
                FieldDefault.Value = FieldControl.FieldValue;
            }
        }

        private void fieldControlDocument1_OnDataChanged(object sender, FieldEventArgument e)
        {
            FieldDefault.Value = FieldControl.FieldValue;
        }
        protected override ResourceManager ResourceManager => BELLERIA.Common.ResourceManager.FieldControlDocument_ResourceManager.Instance;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fieldControlDocument1 = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.SuspendLayout();
            // 
            // fieldControlDocument1
            // 
            this.fieldControlDocument1.AllowNull = true;
            this.fieldControlDocument1.AllowValidate = true;
            this.fieldControlDocument1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fieldControlDocument1.CaptionVisible = true;
            this.fieldControlDocument1.Document_summary = "";
            this.fieldControlDocument1.Document_typename = "";
            this.fieldControlDocument1.FieldCaption = "";
            this.fieldControlDocument1.FilterChecked = false;
            this.fieldControlDocument1.FilterMode = false;
            this.fieldControlDocument1.IsFieldReadOnly = false;
            this.fieldControlDocument1.IsOK = false;
            this.fieldControlDocument1.Location = new System.Drawing.Point(22, 0);
            this.fieldControlDocument1.Name = "fieldControlDocument1";
            this.fieldControlDocument1.Padding = new System.Windows.Forms.Padding(5);
            this.fieldControlDocument1.Size = new System.Drawing.Size(189, 57);
            this.fieldControlDocument1.TabIndex = 2;
            this.fieldControlDocument1.Value = null;
            // 
            // FieldControlDocument_DefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldControlDocument1);
            this.Name = "FieldControlDocument_DefaultValue";
            this.Size = new System.Drawing.Size(219, 60);
            this.Controls.SetChildIndex(this.fieldControlDocument1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
