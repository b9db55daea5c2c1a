/*
 * Modal dialog for choosing objects from a checked list; the host calls Init and then ShowDialog.
 * Loading and single-select rules match ControlListChooser: null items are skipped, each item is
 * wrapped in an LItemEx labelled through Property, and in single-select mode ticking one item
 * clears the others. OK builds SelectedObjects from the ticked items and returns DialogResult.OK,
 * while Cancel sets DialogResult.Cancel and closes. Settings are public fields, so the host can
 * also change them directly.
 */
using BELLERIA.GUI.Win.Common;

using System.Collections.Generic;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Common
{
    /// <summary>
    /// Modal counterpart of ControlListChooser. After ShowDialog, OK means SelectedObjects holds
    /// the ticked items; Cancel leaves SelectedObjects as it was.
    /// </summary>
    public class FormListChooser : Form
    {
        private CheckedListBox checkedListBox1;
        private OkButtons okButtons1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read by the ItemCheck handler on every click, not only during Init.
        /// </summary>
        public bool AllowMultiSelect = false;

        /// <summary>
        /// Used only while items load, so changing it after Init leaves existing labels as they
        /// are.
        /// </summary>
        public string Property = string.Empty;

        public bool IsAllChecked = false;

        public List<object> SelectedObjects = null;

        public FormListChooser()
        {
            InitializeComponent();
            // Overrides the icon that InitializeComponent loaded from the form's resources.
            if (!DesignMode)
                this.Icon = IXRIFEN.Resources.FD.GUI.Defaults.Resource.OKButton_ico;
        }

        /// <summary>
        /// This overload starts with every item checked.
        /// </summary>
        public bool Init(IEnumerable<object> data, string property, bool multiSelect)
        {
            return Init(data, property, multiSelect, true);
        }

        public bool Init(IEnumerable<object> data, string property, bool multiSelect, bool allChecked)
        {
            bool result = default;

            Property = property;
            // Set before LoadList, which reads Property and IsAllChecked for each item.
            AllowMultiSelect = multiSelect;
            IsAllChecked = allChecked;

            LoadList(data);

            return result;
        }

        /// <summary>
        /// Appends to the list, so repeated Init calls accumulate items. Null entries are skipped.
        /// </summary>
        private void LoadList(IEnumerable<object> data)
        {

            foreach (object item in data)
            {
                if (item != null)
                {
                    LItemEx itemEx = new LItemEx(item, Property);
                    int j = checkedListBox1.Items.Add(itemEx, IsAllChecked);
                }
            }
        }

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only a new tick with multi-select off needs handling.
            if (AllowMultiSelect || e.NewValue != CheckState.Checked)
                return;
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                // The clicked item is skipped because its new state is applied only after this
                // event. Each SetItemChecked raises ItemCheck again as an untick, which returns
                // immediately.
                if (i != e.Index && checkedListBox1.GetItemChecked(i))
                    checkedListBox1.SetItemChecked(i, false);
            }
        }

        private void okButtons1_Cancel_Click(object sender, System.EventArgs e)
        {
            // Close also closes a form shown modelessly, which the OK path does not.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButtons1_OK_Click(object sender, System.EventArgs e)
        {
            // A new list on each OK, empty when nothing is ticked.
            SelectedObjects = new List<object>();
            // The cast relies on LoadList adding only LItemEx wrappers; Object returns the
            // caller's original item.
            foreach (LItemEx item in checkedListBox1.CheckedItems)
            {
                SelectedObjects.Add(item.Object);
            }
            // Setting DialogResult closes a form shown with ShowDialog, so no Close call is
            // needed. A form shown modelessly stays open.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title is set here, and the icon read from resources is replaced at runtime by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListChooser));
            this.checkedListBox1 = new CheckedListBox();
            this.okButtons1 = new OkButtons();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(912, 373);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.Dock = DockStyle.Bottom;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(0, 373);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(912, 53);
            this.okButtons1.TabIndex = 5;
            this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.okButtons1_Cancel_Click);
            // 
            // FormListChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 426);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.okButtons1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormListChooser";
            this.Text = "Выбор";
            this.ResumeLayout(false);
        }
    }
}
