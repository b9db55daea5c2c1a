using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;  

namespace BELLERIA.GUI.Win
{   
    /// <summary>
    /// Combo Box with Check Items.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description(
        "Displays an editable text box with a drop-down list of permitted values.")]
    [ToolboxBitmap(typeof(ComboBox))]
    public class FDCheckComboBox : ComboBox
    {
        /// <summary>
        /// Current values.
        /// </summary>
        public List<FDComboBoxItem> Values;
        // Constrols
        /// <summary>
        /// Container used to display also a drop-down command.
        /// </summary>
        protected FDComboBoxContainer container_;
        /// <summary>
        /// Check item list box control
        /// </summary>
        protected CheckedListBox checkedListBox_;
        /// <summary>
        /// Called on load UI.
        /// </summary>
        protected bool on_load_;

        /// <summary>
        /// Event called Item is checked or uncheked .
        /// </summary>
        public event System.EventHandler ItemCheck;

        /// <summary>
        /// Initialize 
        /// </summary>
        public FDCheckComboBox()
            : base()
        {
            Values = new System.Collections.Generic.List<FDComboBoxItem>();

            container_ = null;
            checkedListBox_ = new System.Windows.Forms.CheckedListBox();
            on_load_ = false;

            checkedListBox_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            container_ = new FDComboBoxContainer(checkedListBox_);
            // The native list is shrunk to 1 pixel because the FDComboBoxContainer pop-up shows
            // the items instead. IntegralHeight is off so that height is not rounded up to whole
            // rows.
            DropDownHeight = DropDownWidth = 1;
            IntegralHeight = false;
            // One click toggles an item instead of first selecting it.
            checkedListBox_.CheckOnClick = true;
            checkedListBox_.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedListBox__ItemCheck);
        }

        #region *** Override Events ***

        /// <summary>
        /// On control is clicked.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnClick(EventArgs e)
        {            
            // on_load_ is true only for the click that just opened the pop-up in OnDropDown. That
            // click passes to base, and any later click closes both the native list and the
            // pop-up.
            if (container_.IsShownDropDown && !on_load_)
            {
                this.DroppedDown = false;
                container_.Hide();
            }
            else
                base.OnClick(e);
            // Cleared after every click, so the skip applies to one click only.
            on_load_ = false;
        }

        /// <summary>
        ///  Event function Value is checked or unchecked.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void checkedListBox__ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // e is null only when LoadValues rebuilds the text. Then no item changes and ItemCheck
            // is not raised.
            if (e != null)
            {
                // ItemCheck fires before the list box applies the new state, so the item is
                // updated from e.NewValue. Every item must be an FDComboBoxItem or the cast
                // throws.
                FDComboBoxItem item = (FDComboBoxItem)checkedListBox_.Items[e.Index];
                item.Checked = e.NewValue == CheckState.Checked ? true : false;
            }

            // Text is rebuilt from all Checked flags and joined by "; ". For example, items A
            // (ticked), B and C (ticked) give "A; C". With nothing ticked, Text stays empty.
            Text = string.Empty;
            foreach (FDComboBoxItem v in checkedListBox_.Items)
                if(v.Checked)
                {
                    if(string.IsNullOrWhiteSpace(Text))
                    {
                        Text = v.ToString();
                    }
                    else
                    {
                        Text = Text + "; " + v.ToString();
                    }
                } 

            if (ItemCheck != null && e != null)
                ItemCheck(this, new System.EventArgs());
        }

        /// <summary>
        /// Load values into the check item list.
        /// </summary>
        public void LoadValues()
        {
            checkedListBox_.Items.Clear();
            // The list holds the same FDComboBoxItem objects as Values, so ticking changes Checked
            // on the entries of Values. Edits to Values show only after this is called again.
            foreach (FDComboBoxItem v in Values)
            {
                checkedListBox_.Items.Add(v,v.Checked);
            }
            checkedListBox__ItemCheck(null,null);
        }
        #endregion

        #region *** Public ***

        /// <summary>
        /// Show drop down UI
        /// </summary>
        public void ShowDropDownList()
        {
            container_.Show(this);
        }

        /// <summary>
        /// Hide drop down UIs.
        /// </summary>
        public void HideDropDownList()
        {
            container_.Hide();
        }

        #endregion

        protected override void OnDropDown(EventArgs e)
        {
            // When the pop-up is already open, only the native list is collapsed and on_load_ is
            // cleared.
            if (!container_.IsShownDropDown)
            {
                on_load_ = true;
                ShowDropDownList();
            }
            else
            {
                on_load_ = false;
                this.DroppedDown = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// Combo box item
    /// </summary>
    public class FDComboBoxItem
    {
        /// <summary>
        /// Item value key (unique)
        /// </summary>
        public string Key = string.Empty;
        /// <summary>
        /// Item value caption
        /// </summary>
        public string Caption = string.Empty;
        /// <summary>
        /// Item value checked?
        /// </summary>
        public bool Checked = false;
        /// <summary>
        /// Item value Tag. Additional value.
        /// </summary>
        public object Tag = null;

        /// <summary>
        /// Check Item value.
        /// </summary>
        /// <param name="key">Unique key</param>
        /// <param name="ischecked">Values checked?</param>
        /// <param name="tag">Optional value</param>
        public FDComboBoxItem(string key, bool ischecked, object tag)
        {
            Key = key;
            Checked = ischecked;
            Tag = tag;
        }

        /// <summary>
        /// Check Item value.
        /// </summary>
        /// <param name="key">Unique key</param>
        /// <param name="caption">Value caption</param>
        /// <param name="ischecked">Values checked?</param>
        /// <param name="tag">Optional value</param>
        public FDComboBoxItem(string key, string caption, bool ischecked, object tag)
        {
            Key = key;
            Checked = ischecked;
            Tag = tag;
            Caption = caption;           
        }
        /// <summary>
        /// Check Item value.
        /// </summary>
        /// <param name="key">Unique key</param>
        /// <param name="ischecked">Values checked?</param>
        public FDComboBoxItem(string key, bool ischecked)
        {
            Key = key;
            Checked = ischecked;
            Tag = null;
        }

        /// <summary>
        /// Display value caption or key if caption is empty.
        /// </summary>
        /// <returns>Display value.</returns>
        public override string ToString()
        {
            // The constructors without a caption leave Caption empty, so Key is shown.
            return string.IsNullOrWhiteSpace(Caption) ? Key : Caption;
        }
    }
}
