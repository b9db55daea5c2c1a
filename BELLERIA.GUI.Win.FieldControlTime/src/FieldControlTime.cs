/*
 * Binds a FieldTime value to a time picker with a checkbox. ControlInit hands the picker to the
 * base as its edit control, then assigns Value with onload_ set. Assigning Value goes through
 * ChangeField, which clears inited_. SetData, run from RefreshData, copies the stored TimeSpan
 * into the picker. ValueChanged writes user edits back and raises the data-changed event, but only
 * when inited_ is set and onload_ is not. An unchecked picker stands for a null field value.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Поле ввода времени
    /// </summary>
    public partial class FieldControlTime : FieldControlBase
    {
        /// <summary>
        /// В состояниии пустого, dateTimePicker1 проставляет текущую дату... считаю это не верным
        /// поэтому вношу поправку на малость
        /// </summary>
        protected DateTime dtEmptyNow;
        public FieldControlTime() : this(null)
        {

        }
        public FieldControlTime(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            DateTime dtnow = DateTime.Now;
            // Midnight of the day the control is built: stored times are added to it, so 14:30
            // shows as that day at 14:30:00.
            dtEmptyNow = new DateTime(dtnow.Year, dtnow.Month, dtnow.Day);

            //Контрол переводим на текущий язык UI
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly,
            IDocumentManager Manager, bool allowNull, string FieldCaption, System.Windows.Forms.ToolTip toolTip, string caption1, string caption2)
        {
            bool res = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, dateTimePicker1, toolTip, caption1, caption2);
            // Keeps ValueChanged from writing back or raising events while the field is being
            // assigned.
            onload_ = true;
            Value = FieldValue as FieldTime;
            onload_ = false;
            return res;
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            toolTip.SetToolTip(dateTimePicker1, labelToolTip);
        }
        public FieldTime Value
        {
            get => (FieldTime)FieldValue;
            set => ChangeField(value, value == null ? null : value.ParentRow);
        }
        public override void ChangeField(IField field, IRow row_)
        {
            // Cleared during the base call so picker changes it triggers are ignored by
            // ValueChanged.
            inited_ = false;
            base.ChangeField(field, row_);
            inited_ = true;
        }
        public override void RefreshData()
        {
            base.RefreshData();
            SetData();
        }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (Value == null) return;
            if (inited_ && !onload_)
            {
                // Only hour, minute and second are kept; the date part and milliseconds of the
                // picker are dropped.
                if (dateTimePicker1.Checked)
                    Value.Value = new TimeSpan(dateTimePicker1.Value.Hour, dateTimePicker1.Value.Minute, dateTimePicker1.Value.Second);
                else Value.FieldValue = null;
                Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, this.Row));
                was_ctlchange = true;
            }
        }
        public override void ReadOnlyChange()
        {
            // SetData also sets Enabled when a field is bound, so whichever of the two runs last
            // decides.
            dateTimePicker1.Enabled = !IsFieldReadOnly;
        }
        private void SetData()
        {
            if (FieldValue != null)
            {
                dateTimePicker1.Enabled = true;
                // A bound field with a null value gives an unchecked picker at midnight, not the
                // current time.
                if (((FieldTime)FieldValue).FieldValue != null)
                {
                    dateTimePicker1.Visible = true;
                    dateTimePicker1.Checked = true;
                    dateTimePicker1.Value = dtEmptyNow.Add(((FieldTime)FieldValue).Value);
                }
                else
                {
                    //значение не установлено, установим пустое
                    dateTimePicker1.Checked = false;
                    dateTimePicker1.Value = dtEmptyNow;
                }
            }
            else
            {
                // With no field bound, the picker is only disabled and keeps whatever value it
                // last showed.
                dateTimePicker1.Enabled = false;
            }
        }

        #region Designer support
        internal static bool DesignTimeMode { get; set; }
        private void dateTimePicker1_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }
        private void dateTimePicker1_Validated(object sender, EventArgs e)
        {
            this.FieldControlBase_Validated(sender, e);
        }
        private void dateTimePicker1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }
        #endregion
    }
}
