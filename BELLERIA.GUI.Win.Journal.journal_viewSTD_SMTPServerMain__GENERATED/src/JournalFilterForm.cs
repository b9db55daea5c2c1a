/*
 * Builds a record filter for a journal from field controls that each carry a check box and a
 * value, and keeps named filter presets in a settings file. Init stores the parameters container
 * and hands it to the field user control. It then loads the presets, puts the active preset's
 * values back into the controls and, if that preset is marked activated, builds the filter at once
 * without saving. On OK, each checked field becomes one top-level condition, the result goes into
 * Filter, OnClose is raised, and the presets with the current control state are written to disk. A
 * key combo box lets the user switch, copy, rename and delete presets; its handlers do nothing
 * while the combo box is being filled, and otherwise each change activates or saves the preset
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED
{
    /// <summary>
    /// JournalFilterForm
    /// </summary>
    public class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, IGUIFilter2
    {
        private System.Windows.Forms.Panel panelJournalFilter;
        private System.Windows.Forms.Panel panel2;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.Button buttonFormDesign;
        /// <summary>
        /// Lists the filter presets; each item's Tag holds its FilterDataContainer, which is how
        /// the handlers get from a combo item back to its preset.
        /// </summary>
        private KeyComboBox keyComboBox1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by Init and null until then; supplies the preset and design settings file paths and
        /// the workplace icons, and is passed on to the field control. SaveXML writes nothing while
        /// it is null.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every preset read from or written to the filter data file, built by
        /// InitFilterSettingsCombobox, so the combo box handlers and SaveXML depend on Init having
        /// run.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset whose field states are shown in the controls and into which SaveXML writes them;
        /// chosen on load and replaced by every ActivateFilterDC call.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Filter built by the most recent OK, or by applying an activated preset; null until one
        /// of those happens.
        /// </summary>
        protected IFDFilter filter_ = null;

        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

        /// <summary>
        /// When false SaveXML returns at once; InitFilterSettingsCombobox clears it around its own
        /// OK call so that opening a preset does not rewrite the file it was just read from.
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// When set, its FilterActionActivated decides whether switching presets applies the filter
        /// and which activated flag is saved; it may stay null.
        /// </summary>
        public JournalControl SourceJournal = null;

        /// <summary>
        /// Holds the per-field filter controls; created in the constructor, docked into
        /// panelJournalFilter, and given its fields by Init.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;

        /// <summary>
        /// OnCancel comes from the Cancel button or from closing with no result; OnClose comes from
        /// the OK path after Filter is set.
        /// </summary>
        public event EventHandler OnCancel;
        public event EventHandler OnClose;

        /// <summary>
        /// Each checked text field adds a "contains" condition on its value, or an "equal to empty"
        /// condition when the value is null or empty; the IsActive and IsSSL fields compare their
        /// displayed value for equality, and the port compares its raw value. Example: SMTPServer
        /// checked with "mail" and Port checked with 25 give two conditions, contains "mail" and
        /// equal 25, while unchecked fields add nothing.
        /// </summary>
        void buttonOK_Click(object sender, System.EventArgs e) // Нажата кнопка OK -- CLOSE - подтверждение настоек фильтров
        {
            // filterAnd gets one condition per checked field; filterOr is copied into the result
            // only when it holds conditions.
            FDFilter filterAnd = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter filterOr = new FDFilter(FDFilterGroup_operand.OR);

            // For this field the displayed value is compared, so an empty display text becomes an
            // equal-to-empty condition rather than being skipped.
            if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsActive.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsActive.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            // A checked field with no value is not skipped: it yields an equal-to-empty condition,
            // so it matches only records whose field is empty.
            if (journalFilterUserControl1.fieldControlSMTPServer.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServer.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServer.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (journalFilterUserControl1.fieldControlSMTPServerLogin.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (journalFilterUserControl1.fieldControlSMTPServerPassword.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (journalFilterUserControl1.fieldControlSMTPServerMailFrom.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            // The port value is passed unchanged with "equal", with no null or empty check like
            // the text fields have.
            if (journalFilterUserControl1.fieldControlSMTPPort.FilterChecked)
            {
                filterAnd.AddFilter(journalFilterUserControl1.fieldControlSMTPPort.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSMTPPort.FieldValue.FieldValue);
            }
            if (journalFilterUserControl1.fieldControlIsSSL.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsSSL.FieldValue.ViewValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsSSL.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsSSL.FieldValue.ViewValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlIsSSL.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }
            if (journalFilterUserControl1.fieldControlEMail.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlEMail.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlEMail.FieldValue.FieldValue.ToString().Length > 0)
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlEMail.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlEMail.FieldValue.FieldValue.ToString());
                }
                else
                {
                    filterAnd.AddFilter(journalFilterUserControl1.fieldControlEMail.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }


            // The conditions are copied one by one instead of adding filterAnd as a group, so they
            // sit at the top level of the result; with no checked field the result is an empty
            // filter.
            IFDFilter allFilters = new FDFilter();

            if (!filterOr.IsEmpty)
            {
                allFilters.AddFilterGroup(filterOr);
            }

            if (!filterAnd.IsEmpty)
            {
                foreach (var a in filterAnd.Filters)
                {
                    allFilters.AddFilter(a);
                }
            }

            // Filter and the result are set before OnClose so a listener reads the new filter;
            // because DialogResult is no longer Abort, the FormClosing handler will not raise
            // OnCancel afterwards.
            Filter = allFilters;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());

            // Saving comes after the event and is skipped while save_filter_ is false.
            SaveXML();
        }

        /// <summary>
        /// Writes each field's check state and value into the active preset, marks that preset as
        /// the activated one, and rewrites the whole preset list into the filter data file.
        /// Unchecked fields are stored with an empty value, so a value stored earlier is dropped.
        /// Nothing is written while there is no parameters container or the data file path is
        /// blank.
        /// </summary>
        void SaveXML()
        {
            if (!save_filter_) return;

            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // fd refers to the active preset held in filterDataContainerList_, so the edits
                // below change the entry that gets serialized.
                FilterDataContainer fd = filterDataActive_;

                if (journalFilterUserControl1.fieldControlIsActive.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlIsActive.FieldName, journalFilterUserControl1.fieldControlIsActive.FilterChecked, journalFilterUserControl1.fieldControlIsActive.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlIsActive.FieldName, journalFilterUserControl1.fieldControlIsActive.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSMTPServer.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServer.FieldName, journalFilterUserControl1.fieldControlSMTPServer.FilterChecked, journalFilterUserControl1.fieldControlSMTPServer.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServer.FieldName, journalFilterUserControl1.fieldControlSMTPServer.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSMTPServerLogin.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerLogin.FieldName, journalFilterUserControl1.fieldControlSMTPServerLogin.FilterChecked, journalFilterUserControl1.fieldControlSMTPServerLogin.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerLogin.FieldName, journalFilterUserControl1.fieldControlSMTPServerLogin.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSMTPServerPassword.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerPassword.FieldName, journalFilterUserControl1.fieldControlSMTPServerPassword.FilterChecked, journalFilterUserControl1.fieldControlSMTPServerPassword.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerPassword.FieldName, journalFilterUserControl1.fieldControlSMTPServerPassword.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSMTPServerMailFrom.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldName, journalFilterUserControl1.fieldControlSMTPServerMailFrom.FilterChecked, journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPServerMailFrom.FieldName, journalFilterUserControl1.fieldControlSMTPServerMailFrom.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSMTPPort.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPPort.FieldName, journalFilterUserControl1.fieldControlSMTPPort.FilterChecked, journalFilterUserControl1.fieldControlSMTPPort.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlSMTPPort.FieldName, journalFilterUserControl1.fieldControlSMTPPort.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsSSL.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSSL.FieldName, journalFilterUserControl1.fieldControlIsSSL.FilterChecked, journalFilterUserControl1.fieldControlIsSSL.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSSL.FieldName, journalFilterUserControl1.fieldControlIsSSL.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlEMail.FilterChecked)
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlEMail.FieldName, journalFilterUserControl1.fieldControlEMail.FilterChecked, journalFilterUserControl1.fieldControlEMail.FieldValue.FieldForXML());
                }
                else
                {
                    fd.AddOrReplaceField(journalFilterUserControl1.fieldControlEMail.FieldName, journalFilterUserControl1.fieldControlEMail.FilterChecked, string.Empty);
                }

                // With no source journal the preset is stored as activated, so it is applied again
                // the next time the form is initialised.
                if (SourceJournal != null)
                    fd.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    fd.FilterActivated = true;

                // Every other preset loses its flag, so fd is the only one the next load can pick
                // as activated.
                foreach (var a in filterDataContainerList_.FilterList)
                {
                    if (fd.Equals(a))
                    {
                    }
                    else
                        a.FilterActivated = false;
                }

                // The full list is serialized and replaces the file content.
                string content = filterDataContainerList_.GetSettings();
                System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, content);
            }
        }

        /// <summary>
        /// Setting Cancel first keeps FormClosing from raising OnCancel a second time; Filter and
        /// the settings file stay as they were.
        /// </summary>
        void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// DialogResult starts at Abort to mark that neither OK nor Cancel has been pressed;
        /// FormClosing turns that into Cancel. The field control is created here, but its fields
        /// and the presets are set up only by Init.
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();

            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            if (!this.DesignMode)
            {
                // Default icon; AllIconList replaces it with the workplace's "formsettings" icon
                // when Init finds one.
                buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;

                this.Localize(new GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

        }

        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Name of the form design settings file, which is separate from SettingsFilterDataFile
        /// where the presets live. It is empty before Init; otherwise it returns the cached name,
        /// refilling it from the container when the cache is blank.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return string.Empty;
                else if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                else
                {
                    settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                    return settingsFileName_;
                }
            }
        }

        private Dictionary<string, Icon> allIconList_ = null;
        /// <summary>
        /// Passes the icons on to the OK buttons and uses the "formsettings" entry for the design
        /// button when present; the value must not be null, since ContainsKey is called on it.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings")) buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Must run before the form is used. It stores the container, takes the workplace icons
        /// when a workplace exists, sets the design file name, initialises the field controls and
        /// then loads the presets, which may apply the activated one and set Filter immediately.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            this.journalParametersContainer_ = journalParametersContainer;

            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            // Unlike the guarded check above, this line dereferences the argument directly, so
            // Init needs a non-null container.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);

            // Comes last because loading restores preset values into the field controls, which
            // must already be initialised.
            InitFilterSettingsCombobox();
        }

        /// <summary>
        /// Still Abort here means the form is closing without OK or Cancel, for example from the
        /// window's close box; that is reported as Cancel and OnCancel is raised once.
        /// </summary>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Acts only on the interface part of the parameters, localizing the buttons and the field
        /// control.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)okButtons1).Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// True while InitFilterSettingsCombobox runs; the combo box handlers return early then, so
        /// filling and selecting items does not activate or save presets.
        /// </summary>
        protected bool in_load_settings_combobox = false;

        /// <summary>
        /// Opens layout design for SettingsFileName with the current icons; it does nothing in the
        /// designer or when the form cannot take focus.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            if (!this.CanSelect)
                return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }

        public IGUIFilter2 DirectFilterForm { get { return this; } }

        /// <summary>
        /// Shows no dialog and returns Cancel in every case.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Loads the preset list from the filter data file, takes the first preset marked
        /// activated, fills the combo box and shows that preset in the controls. If the file is
        /// missing or cannot be parsed, a single read-only default preset with a new GUID key is
        /// used instead. If the chosen preset is activated, its filter is built right away with
        /// saving turned off.
        /// </summary>
        void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;


            keyComboBox1.ToolTipCopySet = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

            // Handlers are attached before the items are loaded; in_load_settings_combobox keeps
            // them from acting on events raised by Init and SelectItemByTag below.
            keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
            keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;


            bool has_settings = false;

            ////Load filter settings;
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                // The read happens outside the try, so only a failure in LoadSettings falls back
                // to the default list.
                string settings = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    // has_settings becomes true only if parsing succeeds; any exception leaves it
                    // false.
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings);
                    has_settings = true;

                    // Only the first activated preset is taken; if none is flagged, the first
                    // entry is chosen further down.
                    foreach (var f in filterDataContainerList_.FilterList)
                    {
                        if (f.FilterActivated)
                        {
                            filterDataActive_ = f;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            if (!has_settings)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                // The default list starts with filtering marked inactive, so switching presets
                // applies nothing unless SourceJournal later says otherwise.
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer defFilterDataContainer = new FilterDataContainer();
                defFilterDataContainer.Name = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                defFilterDataContainer.Key = Guid.NewGuid().ToString();
                // ReadOnly becomes AllowDelete = false below, so the default preset cannot be
                // deleted from the combo box.
                defFilterDataContainer.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(defFilterDataContainer);
                filterDataActive_ = defFilterDataContainer;
            }

            List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();

            foreach (var f in filterDataContainerList_.FilterList)
            {
                // One combo item per preset, in list order, keyed by the preset's Key.
                KeyComboBox.KeyComboBoxItem item = new KeyComboBox.KeyComboBoxItem();
                item.Key = f.Key;
                item.Text = f.Name;
                item.AllowDelete = !f.ReadOnly;
                item.Tag = f;
                items.Add(item);
            }

            // Relies on the list having at least one entry, which the default list always has.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // Controls must hold the preset's values before buttonOK_Click reads them.
            BackFilterToForm();

            // Example: the file holds preset A, not activated, and preset B, activated. B is
            // selected, its fields are restored, and the OK logic builds Filter from them and
            // raises OnClose during Init, while SaveXML is skipped so the file is not rewritten on
            // open.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;

                this.buttonOK_Click(this, new EventArgs());

                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Makes the given preset the only one flagged activated, shows its values, and applies it
        /// at once when the list says filtering is active. IsFilterActive is refreshed from
        /// SourceJournal when one is set; otherwise it keeps its loaded or earlier value. Applying
        /// goes through buttonOK_Click, so it also raises OnClose and saves.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (var a in filterDataContainerList_.FilterList)
            {
                if (a.Equals(fdc2activate))
                {
                    a.FilterActivated = true;
                }
                else
                {
                    a.FilterActivated = false;
                }
            }

            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }

            filterDataActive_ = fdc2activate;

            // The controls are refilled before any apply, so buttonOK_Click builds the filter from
            // the new preset.
            BackFilterToForm();

            if (filterDataContainerList_.IsFilterActive)
            {
                this.buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Clears every control's check box, then looks up each control's FieldName among the
        /// preset's stored entries. A match restores the Checked flag and, when checked, the value
        /// from its stored XML; controls without a match stay unchecked. Example: a preset holding
        /// only a checked entry for the port field leaves the port control checked with its stored
        /// value and every other control unchecked.
        /// </summary>
        void BackFilterToForm()
        {
            foreach (var fcb in journalFilterUserControl1.Field_controls)
            {
                fcb.FilterChecked = false;
            }

            // With no active preset every control stays unchecked.
            if (filterDataActive_ == null) return;

            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (var fcb in journalFilterUserControl1.Field_controls)
                {
                    {
                        fcb.FilterChecked = false;

                        // If several stored entries share a FieldName, the last one decides the
                        // control's state.
                        foreach (var ffl in filterDataActive_.FilterFieldsList)
                        {
                            if (ffl.FieldName == fcb.FieldName)
                            {
                                fcb.FilterChecked = ffl.Checked;
                                if (fcb.FilterChecked)
                                {
                                    fcb.FieldValue.FieldFromXML(ffl.XMLValue);
                                    fcb.RefreshData();
                                }
                                fcb.RefreshData();
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var fcb in journalFilterUserControl1.Field_controls)
                {
                    fcb.FilterChecked = false;
                }
            }

        }

        /// <summary>
        /// Copies the item's key and text into its preset and saves, so a rename reaches the file
        /// at once.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {

            }
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {

            }
        }

        /// <summary>
        /// Set when OnBeforeItemDelete removes a preset; the next OnItemChanged saves the list and
        /// clears it, so a deletion reaches the file only on the following selection change.
        /// </summary>
        private bool need_force_save_ = false;

        /// <summary>
        /// Removes the preset with the item's key from the list and records whether anything was
        /// removed; the save itself waits for need_force_save_.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Copies the original item's preset under the key and text the combo box supplies,
        /// attaches the copy as the new item's Tag, adds it to the list, activates it and saves.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            e.Renamed = true;

            FilterDataContainer newDataContainer = (e.ItemOriginal.Tag as FilterDataContainer).Copy();

            newDataContainer.Key = e.Key;
            newDataContainer.Name = e.Text;
            // A copy is always deletable, even when made from the read-only default preset.
            newDataContainer.ReadOnly = false;
            e.Tag = newDataContainer;

            filterDataContainerList_.FilterList.Add(newDataContainer);

            // Activation shows the copy's values, which match the original, so the SaveXML that
            // follows stores them in the copy and marks the copy as the activated preset.
            this.ActivateFilterDC(newDataContainer);

            SaveXML();
        }

        /// <summary>
        /// Choosing another preset activates it, which shows it and may apply it, and then performs
        /// any save a deletion left pending.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            this.ActivateFilterDC(e.Item.Tag as FilterDataContainer);

            if (need_force_save_)
            {
                need_force_save_ = false;
                this.SaveXML();
            }
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the field panel filling the form above a bottom strip that holds the design
        /// button, the preset combo box and the OK and Cancel buttons. OK and Cancel are routed to
        /// buttonOK_Click and buttonCancel_Click, and closing is routed to
        /// JournalFilterForm_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelJournalFilter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonFormDesign = new System.Windows.Forms.Button();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.keyComboBox1 = new KeyComboBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelJournalFilter
            // 
            this.panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJournalFilter.Location = new System.Drawing.Point(0, 0);
            this.panelJournalFilter.Name = "panelJournalFilter";
            this.panelJournalFilter.Size = new System.Drawing.Size(782, 355);
            this.panelJournalFilter.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonFormDesign);
            this.panel2.Controls.Add(this.okButtons1);
            this.panel2.Controls.Add(this.keyComboBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 355);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 51);
            this.panel2.TabIndex = 1;
            // 
            // buttonFormDesign
            // 
            this.buttonFormDesign.Location = new System.Drawing.Point(3, 3);
            this.buttonFormDesign.Name = "buttonFormDesign";
            this.buttonFormDesign.Size = new System.Drawing.Size(45, 45);
            this.buttonFormDesign.TabIndex = 8;
            this.buttonFormDesign.UseVisualStyleBackColor = true;
            this.buttonFormDesign.Click += new System.EventHandler(this.buttonFormDesign_Click);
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
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(680, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(102, 51);
            this.okButtons1.TabIndex = 0;
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // keyComboBox1
            // 
            this.keyComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.keyComboBox1.Location = new System.Drawing.Point(54, 3);
            this.keyComboBox1.Name = "keyComboBox1";
            this.keyComboBox1.Size = new System.Drawing.Size(620, 45);
            this.keyComboBox1.TabIndex = 9;
            this.keyComboBox1.BringToFront();
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 406);
            this.Controls.Add(this.panelJournalFilter);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(162, 250);
            this.Name = "JournalFilterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
