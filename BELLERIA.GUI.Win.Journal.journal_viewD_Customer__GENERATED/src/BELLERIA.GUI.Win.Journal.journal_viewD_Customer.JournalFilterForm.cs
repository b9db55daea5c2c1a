/*
 * Builds a filter for a customer journal from four field controls (first name, last name, email
 * and account reference) and keeps a list of named, saved filter sets in a settings data file.
 * Init must run first: it stores the parameters container, initializes the embedded filter user
 * control and then loads the saved sets into the key combo box. Loading picks the active set,
 * copies its values back into the field controls and, if that set is flagged as activated, applies
 * it at once without rewriting the file. Pressing OK turns the checked controls into an IFDFilter,
 * raises OnClose and saves the active set. Picking, copying, renaming or deleting a set in the
 * combo box updates the shared list and the file, and the in_load_settings_combobox flag mutes
 * those combo handlers while the list is being loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Journal;
using System.IO;
using BELLERIA.GUI.Win;
using BELLERIA.Common;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Customer__GENERATED
{
	public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
	{

        /// <summary>
        /// Raised by the Cancel button, or when the form closes while DialogResult is still Abort.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised after buttonOK_Click stores the new filter and before it saves; loading and
        /// activating a saved set also reach it, because they call buttonOK_Click.
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Write-only: keeps the icons for DesignFilter and passes them to the OK buttons. The
        /// value must not be null, since ContainsKey is called on it.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                this.allIconList_ = value;
                this.okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                {
                    // Replaces the default design-button image that the constructor set.
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
                }
            }
        }

        /// <summary>
        /// Returns empty when no container has been given; otherwise it caches the container's
        /// SettingsFilterFile, re-reading it only while the cached value is blank.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Set by Init; SaveXML and InitFilterSettingsCombobox read its SettingsFilterDataFile
        /// path.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every saved filter set; it is loaded from the data file and written back to it as one
        /// text block.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The selected set. SaveXML writes the field states into it without a null check, so it
        /// must be set first; InitFilterSettingsCombobox makes sure it is.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

#region ////////////////////////// Start fields

        /// <summary>
        /// Last filter built by buttonOK_Click, read and written through Filter.
        /// </summary>
        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        /// <summary>
        /// When false, SaveXML returns at once; it is cleared only while loading applies the stored
        /// filter.
        /// </summary>
        protected bool save_filter_ = true;
        public JournalControl SourceJournal = null;
#endregion


        /// <summary>
        /// Owns the four field controls; it is created in the constructor and docked into
        /// panelJournalFilter.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;
        private Dictionary<string, Icon> allIconList_ = null;
        protected string settingsFileName_ = string.Empty;

		/// <summary>
		/// DialogResult starts as Abort so the closing handler can tell a close that came from
		/// neither OK nor Cancel and treat it as a cancel. The icon and the localization are
		/// applied only at run time.
		/// </summary>
		public JournalFilterForm()
		{
            InitializeComponent();
            this.DialogResult = DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);


            if (!DesignMode)
            {
                this.buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;

                Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );
            }
		}

        /// <summary>
        /// The order matters: the container is stored and the user control is initialized before
        /// InitFilterSettingsCombobox, which reads the data-file path and writes saved values into
        /// that control's Field_controls.
        /// </summary>
        public void Init( IFDJournalParametersContainer journalParametersContainer )
        {
            this.journalParametersContainer_ = journalParametersContainer;
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;
            journalFilterUserControl1.Init(journalParametersContainer_);
            
            #region /////////////// Add your customizations after this line ///////////////

            // Runs last, so loading a saved set can fill the already-built field controls and, if
            // the set is activated, apply it straight away.
            InitFilterSettingsCombobox();

            #endregion /////////////// End of customizations ///////////////

        }
                

		/// <summary>
		/// Each checked text field adds a "contains" condition on its value name with its text, or
		/// with an empty string when there is no text; unchecked fields add nothing. For example,
		/// first name checked with "Ann" and email checked but blank give two items: contains "Ann"
		/// and contains "".
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            // The conditions are gathered in this AND group and later copied one by one into the
            // result filter as top-level items.
            FDFilter oldfilter = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter filter = new FDFilter(FDFilterGroup_operand.OR);
            if (journalFilterUserControl1.fieldControlCustomerFirstName.FilterChecked)
            {
                // The first name is read through ViewValue, while the other text fields use
                // FieldValue with a null check.
                if (journalFilterUserControl1.fieldControlCustomerFirstName.FieldValue.ViewValue.ToString().Length > 0)
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerFirstName.FieldValue.Name,
                    FDFilter_operand.contains, journalFilterUserControl1.fieldControlCustomerFirstName.FieldValue.ViewValue.ToString());
                else
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerFirstName.FieldValue.Name,
                    FDFilter_operand.contains, string.Empty);
            }
            if (journalFilterUserControl1.fieldControlCustomerLastName.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.FieldValue != null && 
                    journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.FieldValue.ToString().Length > 0)
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.Name,
                    FDFilter_operand.contains, journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.FieldValue.ToString());
                else
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.Name,
                    FDFilter_operand.contains, string.Empty);
            }
            if (journalFilterUserControl1.fieldControlCustomerEmail.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.FieldValue != null && 
                    journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.FieldValue.ToString().Length > 0)
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.Name,
                    FDFilter_operand.contains, journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.FieldValue.ToString());
                else
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.Name,
                    FDFilter_operand.contains, string.Empty);
            }
            if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
            {
                // When no account is chosen (null or Guid.Empty), the filter matches rows whose
                // "_ID" column is null; otherwise it matches the DocumentID of the value cast to
                // GalbeTec.
                if (journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue == null 
                    || journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID",
                                        FDFilter_operand.equal_null, null);
                }
                else
                {
                    oldfilter.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID",
                                        FDFilter_operand.contains, ((GalbeTec)journalFilterUserControl1.fieldControlAccountRef.FieldValue).DocumentID);
                }
            }
            
            // The result filter takes the OR group as a nested group only when that group has
            // items, then takes the AND group's items flat.
            IFDFilter fff = new FDFilter();
            
            if (!filter.IsEmpty)
            {
                fff.AddFilterGroup(filter);
            }
            if (!oldfilter.IsEmpty)
            {
                foreach (IFDFilterItem item in oldfilter.Filters)
                {
                    fff.AddFilter(item);
                }
            }

            // Filter and DialogResult are set before OnClose so handlers see the new filter;
            // saving comes last, and SaveXML skips it when save_filter_ is false.
            Filter = fff;
            DialogResult = DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());
            SaveXML();
		}


        /// <summary>
        /// Needs a non-blank data-file path. For each of the four fields it stores, keyed by field
        /// name, the checked state and the XML value (an empty string when unchecked) into the
        /// active set. It then flags which set is activated and rewrites the whole file.
        /// </summary>
        private void SaveXML()
        {

            if (!save_filter_)
                return;
            if (this.journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(this.journalParametersContainer_.SettingsFilterDataFile))
            {
                FilterDataContainer fdc = filterDataActive_;

                if (journalFilterUserControl1.fieldControlCustomerFirstName.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerFirstName.FieldName, journalFilterUserControl1.fieldControlCustomerFirstName.FilterChecked, journalFilterUserControl1.fieldControlCustomerFirstName.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerFirstName.FieldName, journalFilterUserControl1.fieldControlCustomerFirstName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlCustomerLastName.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerLastName.FieldName, journalFilterUserControl1.fieldControlCustomerLastName.FilterChecked, journalFilterUserControl1.fieldControlCustomerLastName.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerLastName.FieldName, journalFilterUserControl1.fieldControlCustomerLastName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlCustomerEmail.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerEmail.FieldName, journalFilterUserControl1.fieldControlCustomerEmail.FilterChecked, journalFilterUserControl1.fieldControlCustomerEmail.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCustomerEmail.FieldName, journalFilterUserControl1.fieldControlCustomerEmail.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName, journalFilterUserControl1.fieldControlAccountRef.FilterChecked, journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName, journalFilterUserControl1.fieldControlAccountRef.FilterChecked, string.Empty);
                }
                // With a SourceJournal the activated flag follows the journal's
                // FilterActionActivated; without one the set is flagged as activated.
                if (this.SourceJournal != null)
                    fdc.FilterActivated = this.SourceJournal.FilterActionActivated;
                else
                    fdc.FilterActivated = true;

                // Clears the flag on every other set, so at most one set carries it and the next
                // load picks that set.
                foreach (FilterDataContainer iter in filterDataContainerList_.FilterList)
                {
                    if (!fdc.Equals(iter))
                        iter.FilterActivated = false;
                }
                // The full list is serialized and replaces the file each time. An IO failure from
                // WriteAllText is not caught here.
                string s1 = filterDataContainerList_.GetSettings();
                File.WriteAllText(this.journalParametersContainer_.SettingsFilterDataFile, s1);
			}
		}

		/// <summary>
		/// Setting Cancel first keeps the closing handler from raising OnCancel a second time.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
		}

		/// <summary>
		/// Acts only when the result is still Abort, meaning neither OK nor Cancel ran; it turns
		/// that close into a cancel.
		/// </summary>
		private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.Abort)
			{
				this.DialogResult = DialogResult.Cancel;
				if (OnCancel != null) OnCancel(this, new EventArgs());
                
			}
		}

        /// <summary>
        /// Only interface localization is passed on, to the OK buttons and to the filter user
        /// control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }
        }

        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }

        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }


        /// <summary>
        /// Does nothing in the designer or when the form can't be selected. Otherwise it opens the
        /// user control's filter designer with the settings file name, which SettingsFileName
        /// resolves when first read, and the stored icons.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            if (!this.CanSelect)
            {
                return;
            }
            

            #region /////////////// Add your customizations after this line ///////////////
            
            this.journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
            
            
            #endregion /////////////// End of customizations ///////////////

        }


        #region /////////////// Add your customizations after this line ///////////////

        /// <summary>
        /// Wires the combo handlers and loads the sets from the data file when it exists. The first
        /// set flagged as activated becomes current. Each set becomes one combo item whose Tag is
        /// the set itself, so the handlers can map an item back to its set.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            this.in_load_settings_combobox = true;
            keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);

            keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);
            bool file_readed = false;
            if (File.Exists(this.journalParametersContainer_.SettingsFilterDataFile))
            {
                string all_text = File.ReadAllText(this.journalParametersContainer_.SettingsFilterDataFile);
                try
                {
					// Any exception while parsing leaves file_readed false, so the default list
					// below takes the place of the stored one.
					filterDataContainerList_ = FilterDataContainerList.LoadSettings(all_text);
                    file_readed = true;

                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (fdc.FilterActivated)
                        {
                            filterDataActive_ = fdc;
                            break;
                        }
                    }
                }
                catch
                {
                }

            }
            // Without a readable file, one default set is created as the only entry, and the list
            // starts with IsFilterActive false.
            if (!file_readed)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer cont = new FilterDataContainer();
                cont.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                // A new GUID string gives the default set a key that copies made later won't
                // collide with.
                cont.Key = Guid.NewGuid().ToString();
                // Read-only sets get AllowDelete false below, so the default set can't be deleted
                // from the combo.
                cont.ReadOnly = true;

                filterDataContainerList_.FilterList.Add(cont);
                filterDataActive_ = cont;

            }
            List<KeyComboBox.KeyComboBoxItem> items = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem item = new BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem();
                item.Key = fdc.Key;
                item.Text = fdc.Name;
                item.AllowDelete = !fdc.ReadOnly;
                item.Tag = fdc;
                items.Add(item);

            }
            // When no set is flagged, the first set is shown but not applied, because its
            // activated flag is false.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];
            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();
            // save_filter_ is turned off so that applying the stored filter during load does not
            // rewrite the file it was just read from.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                this.buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            // Cleared only after Init and SelectItemByTag, so any combo events they raise are
            // ignored by the handlers.
            this.in_load_settings_combobox = false;
        }

        /// <summary>
        /// Flags the given set (matched by Equals) as the only activated one and makes it current.
        /// With a SourceJournal, IsFilterActive is copied from the journal; without one it keeps
        /// its earlier value. The set's values are loaded into the fields, and when the list is
        /// active the filter is applied through buttonOK_Click, which also saves.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                if (fdc.Equals(fdc2activate))
                {
                    fdc.FilterActivated = true;
                }
                else
                    fdc.FilterActivated = false;
            }

            if (this.SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = this.SourceJournal.FilterActionActivated;
            }
            this.filterDataActive_ = fdc2activate;
            BackFilterToForm();    
            if (filterDataContainerList_.IsFilterActive)
            {
                this.buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unchecks every control first, so an empty set or a missing set leaves every field
        /// unchecked. Each control then takes the checked state of the saved entry with the same
        /// FieldName; checked entries also restore the value from XML. If two entries share a name,
        /// the later one wins.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach(IFieldControl field_control in journalFilterUserControl1.Field_controls)
            {
                field_control.FilterChecked = false;
            }
            if (filterDataActive_ == null)
                return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
              
                foreach (IFieldControl field_control in journalFilterUserControl1.Field_controls)
                {
                    field_control.FilterChecked = false;
                    foreach (FilterDataFieldContainer field_container in filterDataActive_.FilterFieldsList)
                    {
                        if (field_container.FieldName == field_control.FieldName)
                        {
                            field_control.FilterChecked = field_container.Checked;
                            if (field_control.FilterChecked)
                            {
                                field_control.FieldValue.FieldFromXML(field_container.XMLValue);
                                field_control.RefreshData();
                            }
                            field_control.RefreshData();
                        }
                    }
                }
            }           
            else
            {
                foreach (IFieldControl field_control in journalFilterUserControl1.Field_controls)
                {
                    field_control.FilterChecked = false;
                }
            }

        }

        /// <summary>
        /// A rename copies the item's key and text into its tagged set and saves the file.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;

        }

        /// <summary>
        /// Removes the set by key and remembers the result, so the save waits for the next
        /// OnItemChanged, after the new selection has been activated.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;
            need_force_save_ = this.filterDataContainerList_.DeleteByKey(e.Item.Key);
        }
        /// <summary>
        /// Set by the delete handler; OnItemChanged reads it and clears it.
        /// </summary>
        bool need_force_save_ = false;
        /// <summary>
        /// Copies the original item's set and gives the copy the new key and text. The copy is
        /// deletable, becomes the new item's Tag, is added to the list and is activated, and then
        /// the file is saved.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;

            e.Renamed = true;
            FilterDataContainer fdc = ((e.ItemOriginal.Tag as FilterDataContainer).Copy());

            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;
            e.Tag = fdc;
            this.filterDataContainerList_.FilterList.Add(fdc);
            ActivateFilterDC(fdc);
            SaveXML();
        }

        /// <summary>
        /// Activating a set saves only through buttonOK_Click when the list is active, so a pending
        /// deletion is saved here as well.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (this.in_load_settings_combobox)
                return;
            this.ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if (this.need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }
        }

        /// <summary>
        /// True only while InitFilterSettingsCombobox runs; every combo handler returns at once
        /// while it is set.
        /// </summary>
        protected bool in_load_settings_combobox = false;


        #endregion /////////////// End of customizations ///////////////

    }
}
