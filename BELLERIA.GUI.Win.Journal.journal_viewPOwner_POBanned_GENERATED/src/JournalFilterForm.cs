/*
 * Builds a journal filter from the checked field controls of an embedded JournalFilterUserControl,
 * and keeps named filter sets in a settings data file that the user picks through a key combo box.
 * Init stores the parameters container, takes icons, initialises the user control and then calls
 * InitFilterSettingsCombobox. That method reads or creates the list of sets, fills the combo box
 * and copies the active set into the controls, applying it at once if it was saved as activated.
 * buttonOK_Click turns the checked controls into Filter, raises OnClose and calls SaveXML, which
 * writes the controls back into the active set, clears the other sets' flags and rewrites the
 * file. Combo box handlers switch, rename, copy or delete sets, and two flags suppress saving and
 * handler work while loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal;
using BELLERIA.BLL.Journal.journal_viewPOwner_POBanned_GENERATED;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewPOwner_POBanned_GENERATED
{
	/// <summary>
    /// Используется только контролом Журнала для построения фильтра
	/// </summary>
	public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
	{
		/// <summary>
		/// Raised by the Cancel button, and by closing the form while DialogResult is still Abort.
		/// </summary>
		public event EventHandler OnCancel;
		/// <summary>
		/// Raised from buttonOK_Click after Filter is rebuilt, including the programmatic OK calls
		/// made while loading or switching filter sets.
		/// </summary>
		public event EventHandler OnClose;
		/// <summary>
		/// Set by Init; while it is null, SettingsFileName returns an empty string and SaveXML does
		/// nothing.
		/// </summary>
		private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every saved filter set; SaveXML serializes the whole list, not just the active set.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The set whose fields are shown in the controls; SaveXML writes the controls back into
        /// this set.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;
        protected IFDFilter filter_ = null;
		public IFDFilter Filter
		{
			get { return filter_; }
			set { filter_ = value; }
		}
		protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        protected bool save_filter_ = true;
        /// <summary>
        /// Optional; when set, its FilterActionActivated decides the activation flags in SaveXML
        /// and ActivateFilterDC.
        /// </summary>
        public JournalControl SourceJournal = null;
        JournalFilterUserControl journalFilterUserControl1 = null;

        /// <summary>
        /// Kept so buttonFormDesign_Click can pass the same icons to DesignFilter.
        /// </summary>
        private Dictionary<string, Icon> allIconList_ = null;
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                // Calls ContainsKey on value, so value must be non-null; a "formsettings" icon
                // replaces the image the constructor took from IconManager.FormDesign.
                if (value.ContainsKey("formsettings"))
                {
                    buttonFormDesign.Image = (Bitmap)(value["formsettings"].ToBitmap());
                }
            }
        }

        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Returns the name cached by Init, or re-reads SettingsFilterFile when the cache is blank,
        /// so a blank setting is looked up again on each call.
        /// </summary>
        public string SettingsFileName
        {
            get 
            {
                if (journalParametersContainer_ == null) return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }

		public JournalFilterForm()
		{
			InitializeComponent();

			// Abort marks "no answer yet"; JournalFilterForm_FormClosing turns a close in this
			// state into a cancel.
			this.DialogResult = DialogResult.Abort;

            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            // Icon and localization are skipped in the designer, where resources may not be
            // available.
            if (!DesignMode)
            {
                buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

		/// <summary>
		/// Call once before the form is used. The filter-set combo box is filled last, after the
		/// user control has been initialised with the same container, because loading a set writes
		/// into that control's fields.
		/// </summary>
		public void Init(IFDJournalParametersContainer journalParametersContainer)
		{
			journalParametersContainer_ = journalParametersContainer;
			// Icons are taken only when the whole GUIManager.WorkPlace chain exists; otherwise the
			// constructor's image stays.
			if ((journalParametersContainer_ != null)
					&& (journalParametersContainer_.GUIManager != null)
					&& (journalParametersContainer_.GUIManager.WorkPlace != null))
			{
				AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
			}
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);

            InitFilterSettingsCombobox();
		}

		/// <summary>
		/// Each of the three field controls adds a condition only when its FilterChecked is set;
		/// conditions collected in f are joined with AND.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			FDFilter f = new FDFilter(FDFilterGroup_operand.AND);		

            FDFilter f2 = new FDFilter(FDFilterGroup_operand.OR);
            
			// Non-empty text gives a "contains" condition, for example "abc" matches names
			// containing abc; a null or empty value instead requires the field to equal an empty
			// string.
			if (journalFilterUserControl1.fieldControlName.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null) &&
					((journalFilterUserControl1.fieldControlName.FieldValue.FieldValue).ToString().Length > 0))
				{
					f.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains,
									(journalFilterUserControl1.fieldControlName.FieldValue.FieldValue).ToString());
				}
				else
				{
                    f.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal,
                                    string.Empty);
				}
			}
			// Reference fields are filtered on the field name plus "_ID", e.g. a field named
			// OwnerType gives OwnerType_ID; a null or Guid.Empty value becomes equal_null,
			// otherwise equality with the selected row's RowID.
			if (journalFilterUserControl1.fieldControlOwnerTypeRef.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue.FieldValue == null) ||
						(journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue.FieldValue).Equals(Guid.Empty))
				{
					f.AddFilter(journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null,
									null);
				}
				else
				{
					f.AddFilter(journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue.Name + "_ID", FDFilter_operand.equal,
									((BELLERIA.BLL.Fields.FieldRow)journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue).RowID);
				}
			}
			if (journalFilterUserControl1.fieldControlOwnerPriorityRef.FilterChecked)
			{
				if ((journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue.FieldValue == null) ||
						(journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue.FieldValue).Equals(Guid.Empty))
				{
					f.AddFilter(journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null,
									null);
				}
				else
				{
					f.AddFilter(journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue.Name + "_ID", FDFilter_operand.equal,
									((BELLERIA.BLL.Fields.FieldRow)journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue).RowID);
				}
			}

            // Filter is replaced on every OK; f2 is nested as a group only when not empty, while
            // the items of f are copied into Filter's top level rather than nesting f itself.
            Filter = new FDFilter();//все фильтры будут формироваться в специальном фильтре (в текущем конунге root-or
            //текущий фильтр в топ, фильтр с контрола внутри
            if (!f2.IsEmpty)
            { 
                Filter.AddFilterGroup(f2);
            }
            if (!f.IsEmpty)
            { 
                foreach (IFDFilterItem item_filter in f.Filters)
                {
                    Filter.AddFilter(item_filter);
                }
            }
			// Set before OnClose so listeners already see OK.
			DialogResult = DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());

            // Saved after listeners run; during loading save_filter_ is false, so the file just
            // read is not rewritten.
            SaveXML();
		}

        /// <summary>
        /// Does nothing when saving is switched off, before Init, or when the filter data path is
        /// blank. Unchecked fields are stored with an empty value, so a later BackFilterToForm
        /// leaves them unchecked.
        /// </summary>
        void SaveXML()
        {
            if (!save_filter_) return;

            if (journalParametersContainer_ != null)
            { 
                if (!string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
                {                    
                    FilterDataContainer fdc = filterDataActive_;

                    if (journalFilterUserControl1.fieldControlName.FilterChecked)
                    { 
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                    }
                    if (journalFilterUserControl1.fieldControlOwnerTypeRef.FilterChecked)
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerTypeRef.FieldName, journalFilterUserControl1.fieldControlOwnerTypeRef.FilterChecked, journalFilterUserControl1.fieldControlOwnerTypeRef.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerTypeRef.FieldName, journalFilterUserControl1.fieldControlOwnerTypeRef.FilterChecked, string.Empty);
                    }
                    if (journalFilterUserControl1.fieldControlOwnerPriorityRef.FilterChecked)
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldName, journalFilterUserControl1.fieldControlOwnerPriorityRef.FilterChecked, journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnerPriorityRef.FieldName, journalFilterUserControl1.fieldControlOwnerPriorityRef.FilterChecked, string.Empty);                        
                    }
                    // Without a source journal the set is always saved as activated.
                    if (SourceJournal != null)
                        fdc.FilterActivated = SourceJournal.FilterActionActivated;
                    else
                        fdc.FilterActivated = true;

                    //деактивировать все остальные фильтр-сеты
                    foreach (FilterDataContainer item in filterDataContainerList_.FilterList)
                    {
                        if (fdc.Equals(item))
                        {//надо активировать
                        }
                        else 
                            item.FilterActivated = false;
                    }

                    // The whole list is serialized and overwrites the data file.
                    string settings = filterDataContainerList_.GetSettings();

                    System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);
                }
            }
        }

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
		}

		/// <summary>
		/// After OK or Cancel, DialogResult is no longer Abort, so OnCancel is not raised a second
		/// time here.
		/// </summary>
		private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Abort)
			{
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
			}
		}

		#region Локализация
		/// <summary>
		/// Основной метод локализации.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only interface localization is handled; the constructor requests it with the current
			// culture.
			if (localizeParameters.LocalizeInterface)
			{
				okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
			}
		}
		#endregion

        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // Skipped in the designer and while the form cannot take focus.
            if (!CanSelect) return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);            
        }

        /// <summary>
        /// True for the whole of InitFilterSettingsCombobox, so combo box events raised by its Init
        /// and SelectItemByTag neither activate sets nor save.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            // Set only after LoadSettings succeeds, so false means a default list must be built.
            bool need_new_fdc = false;

            if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string settings = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                // Any exception from parsing is swallowed, and the default list is built in its
                // place.
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings);
                    need_new_fdc = true;
                    // The first set flagged FilterActivated becomes active; if none is, the
                    // fallback below chooses the first set.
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
                { }
            }
            // The default list has one read-only set with a fresh Guid key, and the list's
            // IsFilterActive is off.
            if (!need_new_fdc)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;//выключен
                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                fdc.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc);
                filterDataActive_ = fdc;
            }

            // Read-only sets cannot be deleted from the combo box; Tag carries the container so
            // handlers get it back from the item.
            List<KeyComboBox.KeyComboBoxItem> filterList = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem kvp = new KeyComboBox.KeyComboBoxItem();
                kvp.Key = fdc.Key;
                kvp.Text = fdc.Name;
                kvp.AllowDelete = !fdc.ReadOnly;
                kvp.Tag = fdc;
                filterList.Add(kvp);
            }

            if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(filterList);
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();
            // A set saved as activated is applied immediately through the OK handler with saving
            // switched off; this also sets DialogResult to OK and raises OnClose.
            if (filterDataActive_.FilterActivated)
            {//нужно нажать х********
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Marks only the given set as activated (compared with Equals), takes IsFilterActive from
        /// the source journal when present, loads the set into the controls and, if the list is
        /// active, re-applies it; that OK call also saves, since save_filter_ is true here.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (FilterDataContainer item in filterDataContainerList_.FilterList)
            {
                if (item.Equals(fdc2activate))
                {
                    item.FilterActivated = true;
                }
                else
                { 
                    item.FilterActivated = false;
                }
            }
            if (SourceJournal != null) filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;

            filterDataActive_ = fdc2activate;            

            BackFilterToForm();
            if (filterDataContainerList_.IsFilterActive)
            {//нужно нажать хоть
                buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// All checks are cleared first; then each control whose FieldName matches a stored field
        /// takes its checked state, and its value is read from XMLValue only when checked, so
        /// unchecked controls keep their previous value.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (IFieldControl item in journalFilterUserControl1.Field_controls)
            {
                item.FilterChecked = false;
            }

            if (filterDataActive_ == null) return;
            if ((filterDataActive_.FilterFieldsList != null) && (filterDataActive_.FilterFieldsList.Count > 0))
            {
                foreach (IFieldControl far in journalFilterUserControl1.Field_controls)
                {
                    far.FilterChecked = false;
                    foreach (FilterDataFieldContainer fraLook in filterDataActive_.FilterFieldsList)
                    {
                        if (fraLook.FieldName == far.FieldName)
                        {
                            far.FilterChecked = fraLook.Checked;
                            if (far.FilterChecked)
                            {
                                far.FieldValue.FieldFromXML(fraLook.XMLValue);
                                far.RefreshData();
                            }
                            far.RefreshData();
                        }
                    }
                }
            }
            else
            {
                foreach (IFieldControl far in journalFilterUserControl1.Field_controls)
                {
                    far.FilterChecked = false;
                }
            }
        }


        /// <summary>
        /// Copies the new key and text into the tagged container and saves at once.
        /// </summary>
        void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }

        void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }
        void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {            
            if (in_load_settings_combobox) return;
        }

        /// <summary>
        /// Set by the before-delete handler from DeleteByKey's result and cleared on the next item
        /// change, which saves the list once the new selection is active.
        /// </summary>
        bool need_force_save_ = false;
        void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;            
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Copies the original set under the new key and text as an editable set; it is added to
        /// the list before ActivateFilterDC so that it receives the activated flag while every
        /// other set is cleared.
        /// </summary>
        void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            //создадим копию текущего из списка
            FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;
            // Storing the copy in e.Tag links the new combo box item to the new container.
            e.Tag = fdc;
            filterDataContainerList_.FilterList.Add(fdc);
            ActivateFilterDC(fdc);
            SaveXML();
        }

        /// <summary>
        /// A selection change makes the chosen set active and re-applies it; a pending save left by
        /// a deletion is written afterwards.
        /// </summary>
        void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if (need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }
        }

        #region IGUIFilter2 Members

        public System.Windows.Forms.DialogResult ShowFilterDialog()
        {                        
            return DialogResult.Cancel;
        }

        public IGUIFilter2 DirectFilterForm
        {
            get { return this; }            
        }

        #endregion
    }
}
