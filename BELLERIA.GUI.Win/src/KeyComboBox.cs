/*
 * Keeps an ordered list of keyed items, shows them in an editable combo box, and lets the user
 * switch, rename, copy and delete them. items_ mirrors the combo's item list, and current_ holds
 * the item that the buttons and renaming act on. Every selection change made in code is wrapped in
 * onLoad_, so only the user's own picks raise OnItemChanged. Copy and delete each raise a Before
 * event that can cancel, then change both lists, then raise the matching after event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// A list of named items (e.g. saved filter presets) kept by key: the combo box picks the
    /// current item and renames it in place, the copy button makes a new item from the current
    /// one and the delete button removes it (only items with AllowDelete).
    /// </summary>
    [ToolboxItem(true)]
    public class KeyComboBox : UserControl
    {
        #region Nested types

        /// <summary>
        /// One entry: Key identifies it, Text is shown, Tag carries the caller's object.
        /// </summary>
        public class KeyComboBoxItem
        {
            public string Key { get; set; } = string.Empty;
            public string Text { get; set; } = string.Empty;
            /// <summary>
            /// New items are deletable by default. False also protects the text from being renamed.
            /// </summary>
            public bool AllowDelete { get; set; } = true;
            public object Tag { get; set; }

            /// <summary>
            /// The combo box shows each entry through this. After Text changes, the entry must be
            /// stored back into the list before the box shows the new text.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(KeyComboBoxItem item)
            {
                Item = item;
            }

            public KeyComboBoxItem Item { get; private set; }
        }

        public class CancelItemEventArgs : CancelEventArgs
        {
            public CancelItemEventArgs(KeyComboBoxItem item)
            {
                Item = item;
            }

            public KeyComboBoxItem Item { get; private set; }
        }

        /// <summary>
        /// Asks for the key, text and tag of a copy of ItemOriginal; a handler that fills them in
        /// sets Renamed, otherwise the copy keeps the proposed key and text. Cancel stops the copy.
        /// </summary>
        public class KeyTextEventArgs : CancelEventArgs
        {
            public KeyTextEventArgs(KeyComboBoxItem itemOriginal, string key, string text)
            {
                ItemOriginal = itemOriginal;
                Key = key;
                Text = text;
                // The copy gets the original's Tag unless a handler replaces it; a null original
                // gives no tag.
                Tag = itemOriginal == null ? null : itemOriginal.Tag;
            }

            public KeyComboBoxItem ItemOriginal { get; private set; }
            public string Key { get; set; }
            public string Text { get; set; }
            public object Tag { get; set; }
            public bool Renamed { get; set; }
        }

        #endregion

        public event EventHandler<KeyTextEventArgs> OnBeforeItemCopy;
        public event EventHandler<CancelItemEventArgs> OnBeforeItemDelete;
        public event EventHandler<ItemEventArgs> OnItemChanged;
        public event EventHandler<ItemEventArgs> OnItemTextChanged;
        public event EventHandler<ItemEventArgs> OnItemCopy;
        public event EventHandler<ItemEventArgs> OnItemDeleted;

        private System.Windows.Forms.ComboBox comboBoxItems;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the same entries in the same order as the combo's items. SelectItemByTag searches
        /// it, and it supplies the item picked after a delete.
        /// </summary>
        private readonly List<KeyComboBoxItem> items_ = new List<KeyComboBoxItem>();
        /// <summary>
        /// The item the buttons and renaming act on; null only when the list is empty.
        /// </summary>
        private KeyComboBoxItem current_ = null;
        /// <summary>
        /// Set around every selection change made in code, so the change handler and renaming
        /// ignore the events those changes raise.
        /// </summary>
        private bool onLoad_ = false;

        public KeyComboBox()
        {
            // Must run first, because it creates the buttons the images are set on.
            InitializeComponent();
            buttonCopy.Image = BELLERIA.Common.IconExManager.Copy_Image;
            buttonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
        }

        #region Properties

        public string ToolTipCopySet
        {
            set { toolTip1.SetToolTip(buttonCopy, value); }
        }

        public string ToolTipDeleteSet
        {
            set { toolTip1.SetToolTip(buttonDelete, value); }
        }

        /// <summary>
        /// Question asked before an item is deleted; {0} is the item text. Empty deletes without
        /// asking.
        /// </summary>
        public string DeleteMessage { get; set; } = string.Empty;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KeyComboBoxItem SelectedItem
        {
            get { return current_; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Fills the list; the first item becomes the current one, without OnItemChanged.
        /// </summary>
        public void Init(List<KeyComboBoxItem> items)
        {
            // Items are copied into items_, so later changes to the caller's list do not reach
            // this control.
            onLoad_ = true;
            items_.Clear();
            if (items != null) items_.AddRange(items);
            comboBoxItems.Items.Clear();
            foreach (KeyComboBoxItem item in items_) comboBoxItems.Items.Add(item);
            current_ = items_.Count > 0 ? items_[0] : null;
            comboBoxItems.SelectedItem = current_;
            onLoad_ = false;
            setButtons();
        }

        /// <summary>
        /// Makes the item with this tag current, without OnItemChanged.
        /// </summary>
        public void SelectItemByTag(object tag)
        {
            // Takes the first item whose Tag equals the given one by Equals, so two null tags
            // match. No match leaves the current item as it is.
            KeyComboBoxItem item = items_.Find(i => Equals(i.Tag, tag));
            if (item == null) return;
            onLoad_ = true;
            current_ = item;
            comboBoxItems.SelectedItem = item;
            onLoad_ = false;
            setButtons();
        }

        #endregion

        #region Handlers

        private void setButtons()
        {
            buttonCopy.Enabled = current_ != null;
            buttonDelete.Enabled = current_ != null && current_.AllowDelete;
        }

        private void comboBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onLoad_) return;
            KeyComboBoxItem item = comboBoxItems.SelectedItem as KeyComboBoxItem;
            // Repeated notifications for the same item raise nothing.
            if (item == null || item == current_) return;
            current_ = item;
            setButtons();
            if (OnItemChanged != null) OnItemChanged(this, new ItemEventArgs(item));
        }

        /// <summary>
        /// Text typed over a deletable item renames it when the box is left or Enter is pressed.
        /// </summary>
        private void renameCurrent()
        {
            if (onLoad_ || current_ == null) return;
            string text = comboBoxItems.Text;
            // Leaving the box without typing changes nothing.
            if (text == current_.Text) return;
            // A protected item or blank text puts the old text back. For example, clearing the box
            // of a deletable item restores its name.
            if (!current_.AllowDelete || string.IsNullOrWhiteSpace(text))
            {
                comboBoxItems.Text = current_.Text;
                return;
            }
            current_.Text = text;
            onLoad_ = true;
            int index = comboBoxItems.Items.IndexOf(current_);
            // Storing the same item at its index makes the combo box redraw it with the new
            // ToString text, for example "Preset A" renamed to "Preset B".
            if (index >= 0) comboBoxItems.Items[index] = current_;
            comboBoxItems.SelectedItem = current_;
            onLoad_ = false;
            if (OnItemTextChanged != null) OnItemTextChanged(this, new ItemEventArgs(current_));
        }

        private void comboBoxItems_Leave(object sender, EventArgs e)
        {
            renameCurrent();
        }

        private void comboBoxItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                renameCurrent();
                // Marks the key as handled once Enter has triggered the rename.
                e.Handled = true;
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (current_ == null) return;
            // The proposed copy gets a fresh GUID key and the text with " (2)" appended, so
            // "Default" becomes "Default (2)". OnBeforeItemCopy handlers may change the key, text
            // and tag, or cancel.
            KeyTextEventArgs args = new KeyTextEventArgs(current_, Guid.NewGuid().ToString(), current_.Text + " (2)");
            if (OnBeforeItemCopy != null) OnBeforeItemCopy(this, args);
            if (args.Cancel) return;
            KeyComboBoxItem copy = new KeyComboBoxItem();
            copy.Key = args.Key;
            copy.Text = args.Text;
            copy.Tag = args.Tag;
            // Every copy is deletable and renamable, even when the original is not.
            copy.AllowDelete = true;
            items_.Add(copy);
            onLoad_ = true;
            comboBoxItems.Items.Add(copy);
            comboBoxItems.SelectedItem = copy;
            current_ = copy;
            onLoad_ = false;
            setButtons();
            if (OnItemCopy != null) OnItemCopy(this, new ItemEventArgs(copy));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            KeyComboBoxItem item = current_;
            if (item == null || !item.AllowDelete) return;
            // An empty DeleteMessage skips the question. Otherwise {0} is replaced by the item
            // text, so "Delete {0}?" becomes "Delete Default?", and any answer but Yes stops the
            // delete.
            if (!string.IsNullOrWhiteSpace(DeleteMessage) &&
                System.Windows.Forms.MessageBox.Show(FindForm(), string.Format(DeleteMessage, item.Text), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            CancelItemEventArgs args = new CancelItemEventArgs(item);
            if (OnBeforeItemDelete != null) OnBeforeItemDelete(this, args);
            if (args.Cancel) return;
            items_.Remove(item);
            // Removing the selected entry changes the combo's selection; the flag keeps that
            // change from being taken as a user pick.
            onLoad_ = true;
            comboBoxItems.Items.Remove(item);
            onLoad_ = false;
            if (OnItemDeleted != null) OnItemDeleted(this, new ItemEventArgs(item));
            // The first remaining item becomes current, as if the user had picked it.
            current_ = null;
            // current_ is null here, so selecting the first item passes the change handler's check
            // and raises OnItemChanged. With no items left, current stays null and both buttons
            // are disabled.
            if (items_.Count > 0) comboBoxItems.SelectedItem = items_[0];
            setButtons();
        }

        #endregion

        /// <summary>
        /// Disposing the components container also disposes the tooltip created in it.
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
        /// Creates the child controls and wires the combo's selection, Leave and KeyDown events to
        /// the handlers above. The DropDown style is what lets the user type over the text for
        /// renaming.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxItems = new System.Windows.Forms.ComboBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // comboBoxItems
            // 
            this.comboBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxItems.Location = new System.Drawing.Point(0, 8);
            this.comboBoxItems.Name = "comboBoxItems";
            this.comboBoxItems.Size = new System.Drawing.Size(230, 21);
            this.comboBoxItems.TabIndex = 0;
            this.comboBoxItems.SelectedIndexChanged += new System.EventHandler(this.comboBoxItems_SelectedIndexChanged);
            this.comboBoxItems.Leave += new System.EventHandler(this.comboBoxItems_Leave);
            this.comboBoxItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxItems_KeyDown);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Location = new System.Drawing.Point(236, 4);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(30, 30);
            this.buttonCopy.TabIndex = 1;
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(270, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(30, 30);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // KeyComboBox
            // 
            this.Controls.Add(this.comboBoxItems);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonDelete);
            this.MinimumSize = new System.Drawing.Size(120, 38);
            this.Name = "KeyComboBox";
            this.Size = new System.Drawing.Size(300, 38);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
