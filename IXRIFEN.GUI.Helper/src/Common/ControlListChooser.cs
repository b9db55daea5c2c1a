/*
 * Shows a checked list of arbitrary objects with an OK/Cancel bar inside a host form, without
 * closing anything itself. Init stores the display property, starting tick state and multi-select
 * flag, then wraps each non-null object in an LItemEx and appends it to the list. In single-select
 * mode the ItemCheck handler clears other ticks whenever an item is ticked. OK copies the ticked
 * objects into SelectedObjects through GetSelected and then raises OnOk; Cancel only raises
 * OnCancel.
 */
using BELLERIA.GUI.Win.Common;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace IXRIFEN.GUI.Helper.Common
{
    /// <summary>
    /// Embeddable checked-list picker with no dialog result. The host listens to OnOk and OnCancel
    /// and reads SelectedObjects after OnOk, or calls GetSelected itself when the buttons are
    /// hidden.
    /// </summary>
    public class ControlListChooser : UserControl
    {
        private CheckedListBox checkedListBox1;
        private OkButtons okButtons1;
        private IContainer components = null;

        /// <summary>
        /// Read by the ItemCheck handler on every tick, so changing it later takes effect on the
        /// next click.
        /// </summary>
        public bool AllowMultiSelect { get; set; } = false;

        /// <summary>
        /// Passed to each LItemEx as it is created, so changing it after Init does not affect items
        /// already in the list.
        /// </summary>
        public string Property { get; set; } = String.Empty;


        public bool IsAllChecked { get; set; } = false;

        public bool ShowButtons
        {
            get
            {
                return showButtons;
            }
            set
            {
                // Hiding the OK/Cancel bar means OnOk is never raised, so SelectedObjects stays
                // null unless the host fills it.
                showButtons = value;
                if (showButtons)
                    okButtons1.Visible = true;
                else
                    okButtons1.Visible = false;
            }
        }

        protected bool showButtons = true;

        /// <summary>
        /// Public field written only by the OK handler; the host may also assign it.
        /// </summary>
        public List<Object> SelectedObjects = null;
         
        protected bool loaded = false;

        public event EventHandler OnOk;
        public event EventHandler OnCancel;

        public ControlListChooser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload starts with every item checked.
        /// </summary>
        public bool Init(IEnumerable<Object> data, String property, Boolean multiSelect)
        {
            return Init(data, property, multiSelect, true);
        }
        public bool Init(IEnumerable<Object> data, String property, Boolean multiSelect, Boolean allChecked)
        {
            Boolean result = false;

            // These must be set before loadList, which reads Property and IsAllChecked for every
            // item it adds.
            Property = property;
            IsAllChecked = allChecked;
            AllowMultiSelect = multiSelect;

            loadList(data);

            return result;
        }

        /// <summary>
        /// Items are appended, so a second Init adds to the existing list instead of replacing it.
        /// Null entries are skipped.
        /// </summary>
        private void loadList(IEnumerable<Object> data)
        {

            foreach (var item in data)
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
            // Only a new tick in single-select mode needs work; unticking, or any change with
            // multi-select on, is left alone.
            if (AllowMultiSelect || e.NewValue != CheckState.Checked)
                return;
            // While ItemCheck runs, the new state is not yet applied, so the clicked item is
            // skipped by index. Example: item 1 is ticked and the user ticks item 3, so the loop
            // unticks 1 and item 3 then becomes the only tick.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                // SetItemChecked raises ItemCheck again with Unchecked, which returns at once
                // through the early exit.
                if (i != e.Index && checkedListBox1.GetItemChecked(i))
                    checkedListBox1.SetItemChecked(i, false);
            }
        }

        private void okButtons1_Cancel_Click(object sender, EventArgs e)
        {
            // No state changes on cancel; the host alone decides what happens next.
            if (OnCancel != null)
                OnCancel(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the current ticks on each call, in list order. Returns an empty list, never null,
        /// when nothing is checked.
        /// </summary>
        public List<Object> GetSelected()
        {
            List<Object> result = new List<object>();
            // The cast holds because loadList puts only LItemEx wrappers into the list; Object
            // unwraps each one back to the caller's item.
            foreach (LItemEx item in checkedListBox1.CheckedItems)
            {
                result.Add(item.Object);
            }

            return result;
        }
        private void okButtons1_OK_Click(object sender, EventArgs e)
        {
            // SelectedObjects is filled only here. Cancel leaves it as it was, null if OK was
            // never pressed.
            SelectedObjects = GetSelected();

            if (OnOk != null)
                OnOk(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in practice only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoCloseForm is false so pressing a button never closes the parent form, and the bar
        /// docks at the bottom while the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBox1 = new CheckedListBox();
            this.okButtons1 = new OkButtons();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new Size(774, 394);
            this.checkedListBox1.TabIndex = 6;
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
            this.okButtons1.Location = new Point(0, 394);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OverrideCancel_ToolTip = "";
            this.okButtons1.OverrideOK_ToolTip = "";
            this.okButtons1.OverrideSave_ToolTip = "";
            this.okButtons1.OverrideSaveAndClose_ToolTip = "";
            this.okButtons1.Size = new Size(774, 53);
            this.okButtons1.TabIndex = 7;
            this.okButtons1.OK_Click += new EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Cancel_Click += new EventHandler(this.okButtons1_Cancel_Click);
            // 
            // ControlListChooser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.okButtons1);
            this.Name = "ControlListChooser";
            this.Size = new Size(774, 447);
            this.ResumeLayout(false);
        }
    }
}
