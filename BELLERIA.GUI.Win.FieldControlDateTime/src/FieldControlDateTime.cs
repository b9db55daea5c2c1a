/*
 * Edits a date-time business field through a DateTimePicker. ControlInit passes the picker to the
 * base class as the edit control and sets a full date-time display pattern. RefreshData reloads
 * the picker from the field through SetData. User edits come back through the ValueChanged
 * handler, which writes the field, raises the data-changed event and validates it. The onload_
 * flag stays set while the code itself updates the picker, so those updates are not written back
 * as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Fields
{
	public class FieldControlDateTime : FieldControlBase
	{
        private ToolTip toolTip;
        private DateTimePicker dateTimePickerValue;
        public FieldControlDateTime() : this(null)
        {
        }

        private System.ComponentModel.IContainer components = null;

		public FieldControlDateTime(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
		}

        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
        {
            // The picker, not the toolTip argument, is handed to the base as the edit control; the
            // tooltip goes in as the last-but-three argument.
            bool result = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, dateTimePickerValue, toolTip, caption1, caption2);
            // Raised so that a ValueChanged fired by the format change below is ignored by the
            // handler.
            onload_ = true;
            dateTimePickerValue.Enabled = !IsFieldReadOnly;
            
            if (result)
            {
                // Only applied when base initialisation succeeded; doLocalize later uses the
                // culture from its parameters instead.
                dateTimePickerValue.CustomFormat = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.FullDateTimePattern;
            }
           
            onload_ = false;
            return result;
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            // Uses the control's own toolTip field, not the toolTip parameter.
            this.toolTip.SetToolTip(dateTimePickerValue, labelToolTip);
        }

        public FieldDateTime Value
        {
            get { return (FieldDateTime)base.FieldValue; }
            set { this.ChangeField(value, value == null ? null : value.ParentRow); }
        }

        private void SetData()
        {
            if (this.FieldValue != null)
            {
                onload_ = true;
                
                // A nullable field shows the picker's check box, and an unchecked box means no
                // value.
                if (Value.AllowDBNull)
                {
                    dateTimePickerValue.ShowCheckBox = true;
                    dateTimePickerValue.Checked = false;
                }
                else
                {
                    dateTimePickerValue.ShowCheckBox = false;
                }

                dateTimePickerValue.Enabled = !IsFieldReadOnly;
                DateTime dt = DateTime.MinValue;
                object o1 = Value.Value;
                // Convert.ToDateTime turns a null value into DateTime.MinValue, so null and the
                // minimum date both take the else branch below.
                dt = Convert.ToDateTime(Value.Value);
                if (dt != DateTime.MinValue)
                {
                    dateTimePickerValue.Value = dt;
                    dateTimePickerValue.Checked = true;
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // Shows the current hour as an unchecked placeholder; at 14:37:12 the picker
                    // shows 14:00:00.
                    now = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
                    dateTimePickerValue.Value = now;
                    dateTimePickerValue.Checked = false;
                }
                onload_ = false;
            }
            else
            {
                // With no bound field the picker is disabled rather than cleared.
                dateTimePickerValue.Enabled = false;
            }
        }


        public override void ChangeField(IField field, IRow row_)
        {
            base.ChangeField(field, row_);
        }

        public override void RefreshData()
        {
            base.RefreshData();
            SetData();
        }

        public override void ReadOnlyChange()
        {
            dateTimePickerValue.Enabled = !IsFieldReadOnly;
        }

        private void dateTimePickerValue_ValueChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made before initialisation or while the code itself is loading
			// values.
			if (inited_ && !onload_)
			{
                // Checked stores the picked date; unchecked stores null in the field.
                if (dateTimePickerValue.Checked)
                {
                    Value.Value = dateTimePickerValue.Value;
                }
                else
                    Value.FieldValue = null;
				// Listeners are told first, then the field is validated, then the control records
				// that it made a change.
				Rise_OnDataChanged(this, new FieldEventArgument(base.FieldValue, this.Row));
				ValidateFieldValue();
				was_ctlchange = true;
			}
		}

        private void dateTimePickerValue_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }

        private void dateTimePickerValue_Validating(object sender, CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        private void dateTimePickerValue_Validated(object sender, EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }

        internal static bool DesignTimeMode
        {
            get;
            set;
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return FieldControlDateTime_ResourceManager.Instance;
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // The format is only changed when interface localization is requested and a Manager is
            // set.
            if (localizeParameters.LocalizeInterface)
            {
                if (this.Manager != null)
                {
                  dateTimePickerValue.CustomFormat = localizeParameters.CurrentCulture.DateTimeFormat.FullDateTimePattern;
                }
            }
        }

        public virtual bool IsEmpty
        {
            // Empty means the check box is cleared, the same state SetData sets for a null or
            // minimum date.
            get { return dateTimePickerValue.Checked == false; }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The tooltip was created inside components, so disposing the container releases it
            // too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Format is set to Custom so that the CustomFormat pattern set elsewhere takes effect; the
        /// picker's own CausesValidation is false, and its Leave, Validating and Validated events
        /// are forwarded to the base handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldControlDateTime));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dateTimePickerValue = new System.Windows.Forms.DateTimePicker();
            this.panelChild.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Controls.Add(this.dateTimePickerValue);
            // 
            // dateTimePickerValue
            // 
            this.dateTimePickerValue.CausesValidation = false;
            resources.ApplyResources(this.dateTimePickerValue, "dateTimePickerValue");
            this.dateTimePickerValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerValue.Name = "dateTimePickerValue";
            this.dateTimePickerValue.ValueChanged += new System.EventHandler(this.dateTimePickerValue_ValueChanged);
            this.dateTimePickerValue.Leave += new System.EventHandler(this.dateTimePickerValue_Leave);
            this.dateTimePickerValue.Validating += new CancelEventHandler(this.dateTimePickerValue_Validating);
            this.dateTimePickerValue.Validated += new System.EventHandler(this.dateTimePickerValue_Validated);
            // 
            // FieldControlDateTime
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FieldControlDateTime";
            this.panelChild.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();

			this.ResumeLayout(false);
		}
		#endregion

    }
}
