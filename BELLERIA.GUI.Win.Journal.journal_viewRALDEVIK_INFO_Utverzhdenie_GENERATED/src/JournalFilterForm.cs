/*
 * Hosts the journal's filter fields and turns the user's checked entries into one filter. The
 * constructor embeds a JournalFilterUserControl in panelJournalFilter and localizes. Init must
 * follow, since it hands the journal parameters container down to that control, which binds its
 * fields; without Init, Field_controls is empty and OK yields an empty AND group. OK reads
 * Field_controls, stores the built AND group in Filter and raises OnClose. Cancel, or closing the
 * form before either button, raises OnCancel, and DialogResult is the shared state that tells
 * FormClosing whether a button has already run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED
{
    /// <summary>
    /// Filter form of the journal: the filter fields of JournalFilterUserControl and the buttons to
    /// apply (OK) or clear (Cancel) the filter. The journal docks it beside its grid.
    /// </summary>
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Null until OK runs or a caller sets Filter; Cancel leaves any earlier filter in place.
        /// </summary>
        protected BELLERIA.IFDFilter filter_ = null;

        /// <summary>
        /// The journal grid this form filters.
        /// </summary>
        public BELLERIA.GUI.Win.Journal.JournalControl SourceJournal = null;

        JournalFilterUserControl journalFilterUserControl1 = null;

        public BELLERIA.IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// Raised by the Cancel button and by closing the form while DialogResult is still Abort.
        /// </summary>
        public event EventHandler OnCancel;

        public event EventHandler OnClose;

        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        public JournalFilterForm()
        {
            InitializeComponent();
            // Abort marks that neither OK nor Cancel has run yet; closing the form then counts as
            // a cancel.
            DialogResult = System.Windows.Forms.DialogResult.Abort;

            // Created here rather than by the designer, so it can be added to panelJournalFilter
            // only once InitializeComponent has created that panel.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            if (!DesignMode)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// The form is docked into the journal, not shown as a dialog.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowFilterDialog()
        {
            // Always Cancel, so a caller that applies the filter only on OK gets nothing from this
            // call.
            return System.Windows.Forms.DialogResult.Cancel;
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            if ((journalParametersContainer_ != null) &&
                (journalParametersContainer_.GUIManager != null) &&
                (journalParametersContainer_.GUIManager.WorkPlace != null))
            {
                okButtons1.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            // The user control binds its fields here. It casts the container to the BLL interface
            // and reads DocumentManager from it, so a null container throws there, even though the
            // check above tolerates null.
            journalFilterUserControl1.Init(journalParametersContainer_);
        }

        /// <summary>
        /// Builds the filter from the checked fields (all conditions joined by AND) and raises
        /// OnClose. References filter on the "_ID" column, enumerations on their text, strings by
        /// part, "_From"/"_To" fields bound the column from below/above, the rest by equality.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Example: with only CreatedDT_From checked, the group gets one condition, CreatedDT
            // >= the entered date; with nothing checked it stays an empty AND group.
            var fdGroupAnd = new BELLERIA.BLL.Common.FDFilter(BELLERIA.BLL.FDFilterGroup_operand.AND);

            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                if (!fc.FilterChecked)
                    continue;
                BELLERIA.BLL.Document.IField field = fc.FieldValue;
                string name = field.Name;

                // Type tests come before the suffix tests, so a string or reference field whose
                // name ends in _From or _To still takes its own branch.
                if (field is BELLERIA.BLL.Fields.FieldRow || field is BELLERIA.BLL.Fields.GalbeTec)
                {
                    Guid id = (field is BELLERIA.BLL.Fields.FieldRow)
                        ? ((BELLERIA.BLL.Fields.FieldRow)field).RowID
                        : ((BELLERIA.BLL.Fields.GalbeTec)field).DocumentID;
                    // An empty id adds an equal_null test on the _ID column instead of matching
                    // the empty Guid.
                    if (id.Equals(Guid.Empty))
                        fdGroupAnd.AddFilter(name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                    else
                        fdGroupAnd.AddFilter(name + "_ID", BELLERIA.BLL.FDFilter_operand.equal, id);
                }
                else if (field is BELLERIA.BLL.Fields.FieldEnum)
                {
                    // Enums match on the displayed text, not the stored number; a null ViewValue
                    // becomes an empty string.
                    string text = (field.ViewValue == null) ? string.Empty : field.ViewValue.ToString();
                    fdGroupAnd.AddFilter(name, BELLERIA.BLL.FDFilter_operand.equal, text);
                }
                else if (field is BELLERIA.BLL.Fields.FieldString)
                {
                    string text = (field.FieldValue == null) ? string.Empty : field.FieldValue.ToString();
                    fdGroupAnd.AddFilter(name, BELLERIA.BLL.FDFilter_operand.contains, text);
                }
                else if (name.EndsWith("_From"))
                {
                    // Stripping the suffix turns "CreatedDT_From" (14 characters) into "CreatedDT"
                    // (the first 9), so both halves of a pair bound the same column.
                    fdGroupAnd.AddFilter(name.Substring(0, name.Length - "_From".Length), BELLERIA.BLL.FDFilter_operand.greater_or_equal, field.FieldValue);
                }
                else if (name.EndsWith("_To"))
                {
                    fdGroupAnd.AddFilter(name.Substring(0, name.Length - "_To".Length), BELLERIA.BLL.FDFilter_operand.less_or_equal, field.FieldValue);
                }
                else
                {
                    fdGroupAnd.AddFilter(name, BELLERIA.BLL.FDFilter_operand.equal, field.FieldValue);
                }
            }

            Filter = fdGroupAnd;
            // DialogResult changes before the event, so if a handler closes the form, FormClosing
            // sees OK and does not also raise OnCancel.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            OnClose?.Invoke(this, new EventArgs());
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Set before the event for the same reason: a close from a handler then raises no
            // second OnCancel.
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            OnCancel?.Invoke(this, new EventArgs());
        }

        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                OnCancel?.Invoke(this, new EventArgs());
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                this.okButtons1.Localize(localizeParameters);
                this.journalFilterUserControl1.Localize(localizeParameters);
            }
        }
    }
}
