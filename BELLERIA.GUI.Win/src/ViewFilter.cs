/*
 * User control with an on/off radio-button pair, off checked at start; Localize passes the
 * control, its resource manager and the current culture to LocalizeHelper.
 */
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win
{
    public partial class ViewFilter : System.Windows.Forms.UserControl   
    {
        #region Constructors and Destructor

        public ViewFilter()
        {

            components = null;

            InitializeComponent();
        }

        public void Localize()
        {
            LocalizeHelper.TranslateFormTo(this, ViewFilterControl_ResourceManager.Instance, Application.CurrentCulture);
        }
        #endregion

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps Dispose from
            // calling into null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Off gets tab index 0 and starts checked, so focus and selection begin on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.Location = new System.Drawing.Point(0, 0);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOn.TabIndex = 1;
            this.radioButtonOn.Text = "Вкл";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.Checked = true;
            this.radioButtonOff.Location = new System.Drawing.Point(72, 0);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(78, 24);
            this.radioButtonOff.TabIndex = 0;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "Выкл";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // ViewFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonOff);
            this.Controls.Add(this.radioButtonOn);
            this.Name = "ViewFilter";
            this.ResumeLayout(false);

        }
    }
}
