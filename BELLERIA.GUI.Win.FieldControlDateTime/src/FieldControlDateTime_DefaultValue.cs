/*
 * Edits the default value of a date-time field in two steps. doInit, after the base setup, gives
 * an empty edit control the current time, and setResult later turns what that control holds into
 * ticks for the stored default. When doInit has run first, an empty field is saved as the time of
 * setup rather than as zero ticks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
	/// <summary>
	/// Edits a field's default date, which is stored as a tick count.
	/// </summary>
	public class FieldControlDateTime_DefaultValue : FieldControlBase_DefaultValue
	{
		private System.ComponentModel.IContainer components = null;

		public FieldControlDateTime_DefaultValue()
		{
			InitializeComponent();
		}

        protected override void doInit()
        {
            // FieldControl is checked only after the base setup has run; when it is null, no start
            // value is set.
            base.doInit();
            if (this.FieldControl != null)
            {
                // Starting from the current time avoids null, which setResult would store as 0
                // ticks.
                if (this.FieldControl.FieldValue.FieldValue == null)
                {
                    // DateTime.Now keeps minutes and seconds, unlike FieldControlDateTime.SetData,
                    // which cuts an empty display to the hour.
                    this.FieldControl.FieldValue.FieldValue = DateTime.Now;
                }    
            }
        }

		protected override void setResult()
		{
			// Written only while the editor is visible. Ticks count 100 ns intervals from
			// 0001-01-01, so DateTime.MinValue becomes 0.
			if (this.FieldDefault != null && this.FieldControl.Visible)
				this.FieldDefault.Value = Convert.ToDateTime(this.FieldControl.FieldValue.FieldValue).Ticks;
		}

        protected override System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Uses the same resource manager as FieldControlDateTime, so both editors read one
                // set of localized resources.
                return FieldControlDateTime_ResourceManager.Instance;
            }
        }

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.panelFieldMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFieldMain
            // 
            this.panelFieldMain.Size = new System.Drawing.Size(225, 55);
            // 
            // FieldControlDateTime_DefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FieldControlDateTime_DefaultValue";
            this.Size = new System.Drawing.Size(225, 55);
            this.panelFieldMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
