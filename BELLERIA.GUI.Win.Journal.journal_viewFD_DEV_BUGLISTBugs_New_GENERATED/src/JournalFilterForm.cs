/*
 * Provides a dockable Windows Forms panel where the user ticks field controls on a hosted
 * JournalFilterUserControl. Pressing OK turns the ticked values into an IFDFilter, and named
 * filter presets are kept in a settings file. Init stores the parameters container, hands it to
 * the user control and loads the presets into keyComboBox1. The preset found activated is copied
 * back onto the controls by BackFilterToForm, and if it was saved as activated it is applied at
 * once through buttonOK_Click with saving switched off. Selecting, copying, renaming or deleting a
 * preset in the combo box runs handlers that update filterDataContainerList_, may reapply the
 * filter and rewrite the file via SaveXML; in_load_settings_combobox mutes those handlers while
 * the combo box is being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;
using System.Xml.Serialization;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED
{
    /// <summary>
    /// Callers get the outcome from Filter, DialogResult and the OnClose and OnCancel events, not
    /// from ShowFilterDialog.
    /// </summary>
    public class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        /// <summary>
        /// Holds the filter built by the last OK press or automatic reapply; it stays null until
        /// one of those runs.
        /// </summary>
        public IFDFilter Filter
        {
            get
            {
                return filter_;
            }
            set
            {
                filter_ = value;
            }
        }

        /// <summary>
        /// Raised by the Cancel button and when the form closes while DialogResult is still Abort.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised by the OK handler after Filter is set but before SaveXML runs, so listeners see
        /// the new filter before the file is written.
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Write-only: forwards the icon set to okButtons1, and when it has a formsettings entry
        /// replaces the design button image the constructor took from IconManager.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                {
                    buttonFormDesign.Image = value["formsettings"].ToBitmap();
                }
            }
        }

        /// <summary>
        /// Returns empty until Init has stored a container, and rereads SettingsFilterFile only
        /// while the cached name is blank; Init already fills the cache, so the lazy read only
        /// matters if that value was blank then.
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

        public IGUIFilter2 DirectFilterForm { get { return this; } }

        /// <summary>
        /// Shows nothing and returns Cancel; results reach callers through Filter and the events
        /// instead.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Set by Init; Init and InitFilterSettingsCombobox dereference it without a null check, so
        /// a container must be passed before anything else runs.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// All saved presets, loaded from the data file or, failing that, built with one read-only
        /// default preset.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The preset whose values are shown in the controls and into which SaveXML writes.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;
        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        /// <summary>
        /// Cleared only around the automatic apply in InitFilterSettingsCombobox, so applying a
        /// just-loaded preset does not rewrite the file it came from.
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// Optional; when set, its FilterActionActivated decides whether a saved preset is marked
        /// activated and whether choosing a preset reapplies it.
        /// </summary>
        public JournalControl SourceJournal = null;

        JournalFilterUserControl journalFilterUserControl1 = null;

        private Dictionary<string, Icon> allIconList_ = null;

        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// True while the combo box is being filled, so the item handlers ignore events raised by
        /// keyComboBox1.Init and SelectItemByTag.
        /// </summary>
        protected bool in_load_settings_combobox = false;

        /// <summary>
        /// Set from the DeleteByKey result before a deletion; the next OnItemChanged then saves, so
        /// the deletion reaches the file once the combo box has moved to another item.
        /// </summary>
        private bool need_force_save_ = false;

        private System.ComponentModel.IContainer components = null;

        public JournalFilterForm()
        {
          
            InitializeComponent();

            // Abort marks that neither OK nor Cancel has been pressed;
            // JournalFilterForm_FormClosing turns it into Cancel and raises OnCancel.
            DialogResult = DialogResult.Abort;


            // The user control is created here instead of in InitializeComponent, and only gets
            // its data in Init.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            // Skips the icon and localization work inside the designer.
            if (!DesignMode)
            {
                buttonFormDesign.Image = BELLERIA.Common.IconManager.FormDesign;
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
#region Init
        /// <summary>
        /// Order matters: the user control is initialised before InitFilterSettingsCombobox,
        /// because that method writes saved values into its field controls and may run
        /// buttonOK_Click. A null container passes the icon check but throws when
        /// SettingsFilterFile is read.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            // Icons are taken from the workplace only when the whole chain exists; otherwise the
            // image set in the constructor stays.
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);
            InitFilterSettingsCombobox();
        }
#endregion
        
#region Control events

        /// <summary>
        /// Builds the filter from each ticked field control. Every condition goes into the AND
        /// group, so a row must match all ticked fields. Text fields use contains for a non-empty
        /// value, date and number fields use equal with the raw value, and reference fields compare
        /// the field name plus "_ID" against the chosen row's identifier or use equal_null when
        /// nothing is chosen.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            var filter = new FDFilter(FDFilterGroup_operand.AND);
            var filter_or = new FDFilter(FDFilterGroup_operand.OR);


            

            // Example: ticked with the text crash, this adds (field name, contains, crash); ticked
            // but left blank, it adds (field name, equal, empty string). Only unticking drops the
            // condition.
            if (journalFilterUserControl1.fieldControlSubject.FilterChecked)
            {
                if(journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue.ToString().Length > 0)
                    filter.AddFilter(journalFilterUserControl1.fieldControlSubject.FieldValue.Name, FDFilter_operand.contains, (journalFilterUserControl1.fieldControlSubject.FieldValue.FieldValue).ToString());
                else
                    filter.AddFilter(journalFilterUserControl1.fieldControlSubject.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }
            // Dates and the bug number are passed unchanged with equal, so a ticked control with
            // no value adds an equal condition on that value, not equal_null.
            if (journalFilterUserControl1.fieldControlBugDateOpen.FilterChecked)
            {
                filter.AddFilter(journalFilterUserControl1.fieldControlBugDateOpen.FieldValue.Name,FDFilter_operand.equal, journalFilterUserControl1.fieldControlBugDateOpen.FieldValue.FieldValue);
            }
            if (journalFilterUserControl1.fieldControlBugNumber.FilterChecked)
            {
                filter.AddFilter(journalFilterUserControl1.fieldControlBugNumber.FieldValue.Name,FDFilter_operand.equal, journalFilterUserControl1.fieldControlBugNumber.FieldValue.FieldValue);
            }
            if (journalFilterUserControl1.fieldControlBugReporterUser.FilterChecked)
            {
                // A null value or Guid.Empty counts as no selection and matches rows whose "_ID"
                // column is null; otherwise the value is cast to FieldRow and its RowID is
                // compared.
                if (journalFilterUserControl1.fieldControlBugReporterUser.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlBugReporterUser.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugReporterUser.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugReporterUser.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlBugReporterUser.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlBugDateDetection.FilterChecked)
            {
                filter.AddFilter(journalFilterUserControl1.fieldControlBugDateDetection.FieldValue.Name,FDFilter_operand.equal, journalFilterUserControl1.fieldControlBugDateDetection.FieldValue.FieldValue);
            }
            // Same null-or-empty-Guid rule as the reporter field; the importance, corrector,
            // correct version, resolution and component fields below follow it too.
            if (journalFilterUserControl1.fieldControlApplicationErrorVersion.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlImportanceRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlImportanceRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlImportanceRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlImportanceRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlImportanceRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlImportanceRef.FieldValue).RowID);
                }
            }
            // Notes uses the same contains-or-empty rule as the subject field.
            if (journalFilterUserControl1.fieldControlNotes.FilterChecked)
            {
                if(journalFilterUserControl1.fieldControlNotes.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlNotes.FieldValue.FieldValue.ToString().Length > 0)
                    filter.AddFilter(journalFilterUserControl1.fieldControlNotes.FieldValue.Name, FDFilter_operand.contains, (journalFilterUserControl1.fieldControlNotes.FieldValue.FieldValue).ToString());
                else
                    filter.AddFilter(journalFilterUserControl1.fieldControlNotes.FieldValue.Name, FDFilter_operand.equal, string.Empty);
            }
            if (journalFilterUserControl1.fieldControlBugCorrector.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlBugCorrector.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlBugCorrector.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugCorrector.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugCorrector.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlBugCorrector.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlApplicationCorrectVersion.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlBugResolution.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlBugResolution.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlBugResolution.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugResolution.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlBugResolution.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlBugResolution.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlComponent.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlComponent.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlComponent.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlComponent.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlComponent.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlComponent.FieldValue).RowID);
                }
            }
            if (journalFilterUserControl1.fieldControlBugFixDate.FilterChecked)
            {
                filter.AddFilter(journalFilterUserControl1.fieldControlBugFixDate.FieldValue.Name,FDFilter_operand.equal, journalFilterUserControl1.fieldControlBugFixDate.FieldValue.FieldValue);
            }
            // Unlike the other reference fields, this value is a GalbeTec, so its DocumentID
            // is compared and not a RowID.
            if (journalFilterUserControl1.fieldControlApplicationRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlApplicationRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlApplicationRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationRef.FieldValue.Name + "_ID", BELLERIA.BLL.FDFilter_operand.equal_null, null);
                }
                else
                {
                    filter.AddFilter(journalFilterUserControl1.fieldControlApplicationRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlApplicationRef.FieldValue).DocumentID);
                }
            }

            // The result is a new filter: the OR group is nested as a single group when it has
            // items, then each AND condition is copied into it individually rather than as a
            // nested group.
            IFDFilter tempFilter = new FDFilter();
            if (!filter_or.IsEmpty)
            {
                tempFilter.AddFilterGroup(filter_or);
            }

            if (!filter.IsEmpty)
            {
                foreach (IFDFilterItem item in filter.Filters)
                {
                    tempFilter.AddFilter(item);
                }
            }

            // With nothing ticked this assigns an empty filter, not null, so listeners always get
            // an object.
            Filter = tempFilter;
            DialogResult = DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());
            // Saving comes last and is skipped while save_filter_ is false during the automatic
            // apply on load.
            SaveXML();
        }

        /// <summary>
        /// Writes the state of every field control into the active preset, marks only that preset
        /// as activated and rewrites the whole preset list to SettingsFilterDataFile. Unticked
        /// fields are stored with Checked false and an empty value, so their typed values are not
        /// kept. Does nothing when saving is switched off or no data file name is configured.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;
            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // This is the same object as filterDataActive_ and the entry inside
                // filterDataContainerList_, so the writes below change the stored preset directly.
                FilterDataContainer filterDataContainer = filterDataActive_;

                if (journalFilterUserControl1.fieldControlSubject.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlSubject.FieldName, journalFilterUserControl1.fieldControlSubject.FilterChecked, journalFilterUserControl1.fieldControlSubject.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlSubject.FieldName, journalFilterUserControl1.fieldControlSubject.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugDateOpen.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugDateOpen.FieldName, journalFilterUserControl1.fieldControlBugDateOpen.FilterChecked, journalFilterUserControl1.fieldControlBugDateOpen.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugDateOpen.FieldName, journalFilterUserControl1.fieldControlBugDateOpen.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugNumber.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugNumber.FieldName, journalFilterUserControl1.fieldControlBugNumber.FilterChecked, journalFilterUserControl1.fieldControlBugNumber.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugNumber.FieldName, journalFilterUserControl1.fieldControlBugNumber.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugReporterUser.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugReporterUser.FieldName, journalFilterUserControl1.fieldControlBugReporterUser.FilterChecked, journalFilterUserControl1.fieldControlBugReporterUser.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugReporterUser.FieldName, journalFilterUserControl1.fieldControlBugReporterUser.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugDateDetection.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugDateDetection.FieldName, journalFilterUserControl1.fieldControlBugDateDetection.FilterChecked, journalFilterUserControl1.fieldControlBugDateDetection.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugDateDetection.FieldName, journalFilterUserControl1.fieldControlBugDateDetection.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlApplicationErrorVersion.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldName, journalFilterUserControl1.fieldControlApplicationErrorVersion.FilterChecked, journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationErrorVersion.FieldName, journalFilterUserControl1.fieldControlApplicationErrorVersion.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlImportanceRef.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlImportanceRef.FieldName, journalFilterUserControl1.fieldControlImportanceRef.FilterChecked, journalFilterUserControl1.fieldControlImportanceRef.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlImportanceRef.FieldName, journalFilterUserControl1.fieldControlImportanceRef.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlNotes.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlNotes.FieldName, journalFilterUserControl1.fieldControlNotes.FilterChecked, journalFilterUserControl1.fieldControlNotes.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlNotes.FieldName, journalFilterUserControl1.fieldControlNotes.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugCorrector.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugCorrector.FieldName, journalFilterUserControl1.fieldControlBugCorrector.FilterChecked, journalFilterUserControl1.fieldControlBugCorrector.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugCorrector.FieldName, journalFilterUserControl1.fieldControlBugCorrector.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlApplicationCorrectVersion.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldName, journalFilterUserControl1.fieldControlApplicationCorrectVersion.FilterChecked, journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationCorrectVersion.FieldName, journalFilterUserControl1.fieldControlApplicationCorrectVersion.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugResolution.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugResolution.FieldName, journalFilterUserControl1.fieldControlBugResolution.FilterChecked, journalFilterUserControl1.fieldControlBugResolution.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugResolution.FieldName, journalFilterUserControl1.fieldControlBugResolution.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlComponent.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlComponent.FieldName, journalFilterUserControl1.fieldControlComponent.FilterChecked, journalFilterUserControl1.fieldControlComponent.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlComponent.FieldName, journalFilterUserControl1.fieldControlComponent.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlBugFixDate.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugFixDate.FieldName, journalFilterUserControl1.fieldControlBugFixDate.FilterChecked, journalFilterUserControl1.fieldControlBugFixDate.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlBugFixDate.FieldName, journalFilterUserControl1.fieldControlBugFixDate.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlApplicationRef.FilterChecked)
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationRef.FieldName, journalFilterUserControl1.fieldControlApplicationRef.FilterChecked, journalFilterUserControl1.fieldControlApplicationRef.FieldValue.FieldForXML());
                }
                else
                {
                    filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlApplicationRef.FieldName, journalFilterUserControl1.fieldControlApplicationRef.FilterChecked, string.Empty);
                }

                // Without a SourceJournal the preset is stored as activated, so the next Init
                // applies it on load; with one, the journal's FilterActionActivated flag decides.
                if (SourceJournal != null) filterDataContainer.FilterActivated = SourceJournal.FilterActionActivated;
                else filterDataContainer.FilterActivated = true;

                // Every other preset is cleared so at most one is activated in the file; loading
                // picks the first activated one.
                foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                {
                    if (filterDataContainer.Equals(fdc)) continue;
                    fdc.FilterActivated = false;
                }


                string settings = filterDataContainerList_.GetSettings();
                // Overwrites the file with the full list; a write error is not caught here and
                // reaches whichever handler called SaveXML.
                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);
            }
        }

        /// <summary>
        /// Cancel leaves Filter as it was and writes nothing to the file.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Abort here means the form is closing without OK or Cancel having been pressed, and that
        /// case is reported as a cancel.
        /// </summary>
        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }
#endregion
        
#region localize

        /// <summary>
        /// Only interface localization is forwarded, to the button strip and to the hosted user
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
#endregion
        
#region Form

        /// <summary>
        /// Opens the user control's layout designer with the filter settings file name and the
        /// icons given through AllIconList; ignored in the designer or when the form cannot take
        /// focus.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!CanSelect) return;
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }
        #endregion


        /// <summary>
        /// Called from Init. Hooks the combo box events, loads the preset list, fills the combo
        /// box, shows the active preset on the controls and, if that preset was saved as activated,
        /// applies it. in_load_settings_combobox stays true throughout so the handlers ignore
        /// events caused by the filling itself.
        /// </summary>
        private void InitFilterSettingsCombobox()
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



            bool filterDataLoaded = false;

            //загружаем все параметры фильтров форм
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                // A parse failure in LoadSettings is swallowed and leaves filterDataLoaded false,
                // so a damaged file is replaced by the default list in memory and overwritten on
                // the next save; read errors from ReadAllText are outside the try.
                string filterSettings = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(filterSettings);
                    filterDataLoaded = true;
                    // Only the first activated preset is taken; if none is activated,
                    // filterDataActive_ stays null here and the first preset is chosen below.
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
                {}
            }

            // Used when the file is missing or unreadable: one preset named from the
            // DefaultFilterName resource with a fresh Guid key, marked read-only so its combo item
            // cannot be deleted.
            if (!filterDataLoaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer fdc0 = new FilterDataContainer();
                fdc0.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                fdc0.Key = Guid.NewGuid().ToString();
                fdc0.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc0);
                filterDataActive_ = fdc0;
            }

            // Each combo item carries its preset in Tag; the handlers cast Tag back to
            // FilterDataContainer, and selection below matches by that tag.
            List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem item = new KeyComboBox.KeyComboBoxItem();
                item.Key = fdc.Key;
                item.Text = fdc.Name;
                item.AllowDelete = !fdc.ReadOnly;
                item.Tag = fdc;
                items.Add(item);
            }

            // Covers a loaded list with no activated preset; a loaded list with no entries makes
            // this index throw.
            if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);

            BackFilterToForm();

            // save_filter_ is lowered so applying the loaded preset does not rewrite its file;
            // OnClose still fires, so listeners receive the filter on start.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }


        /// <summary>
        /// Marks the given preset as the only activated one, makes it current and shows its values.
        /// When the list's IsFilterActive is set, it reapplies the preset through buttonOK_Click,
        /// which also saves. IsFilterActive is refreshed from SourceJournal when there is one;
        /// otherwise it keeps its earlier value, which the default list sets to false.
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
                {
                    fdc.FilterActivated = false;
                }
            }
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }
            filterDataActive_ = fdc2activate;
            BackFilterToForm();

            if (filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
        }


        /// <summary>
        /// Clears every tick, then restores tick and value for each control whose FieldName matches
        /// a stored entry. Controls without an entry stay unticked. Values are read back only for
        /// ticked entries, so an unticked control keeps the value it already showed. If a preset
        /// holds two entries with one name, the later entry wins.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }


            if (filterDataActive_ == null) return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                    foreach (FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList)
                    {
                        if (fdfc.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = fdfc.Checked;
                            if (fc.FilterChecked)
                            {
                                fc.FieldValue.FieldFromXML(fdfc.XMLValue);
                                fc.RefreshData();
                            }
                            fc.RefreshData();
                        }
                    }
                }
            }
            else
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                }
            }


        }



        /// <summary>
        /// A rename copies the new key and text onto the tagged preset and saves at once, so the
        /// file follows the combo box.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }

        /// <summary>
        /// No work is done here; deletion is handled in KeyComboBox1_OnBeforeItemDelete and the
        /// save is left to the next item change.
        /// </summary>
        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) { }
        }

        /// <summary>
        /// No work is done here; the copy is built and stored in KeyComboBox1_OnBeforeItemCopy.
        /// </summary>
        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) { }
        }

        /// <summary>
        /// Removes the preset from the list before the combo box removes its item; the file is
        /// written later, on the following OnItemChanged, and only if DeleteByKey reported a
        /// removal.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Builds the preset the combo box will add: a copy of the source preset with the new key
        /// and text, always deletable, handed back through e.Tag and appended to the list.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;

            FilterDataContainer fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;
            e.Tag = fdc;

            filterDataContainerList_.FilterList.Add(fdc);


            // Activating may already save through buttonOK_Click when filtering is active; the
            // SaveXML after it covers the case where it does not.
            ActivateFilterDC(fdc);


            SaveXML();
        }

        /// <summary>
        /// Choosing another preset activates it and flushes any save left pending by a deletion.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

            ActivateFilterDC(e.Item.Tag as FilterDataContainer);

            if (need_force_save_)
            {
                need_force_save_ = false;
                SaveXML();
            }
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
        /// panelJournalFilter fills the form and later receives the user control; panel2 at the
        /// bottom holds the design button, the preset combo box and the OK/Cancel strip. okButtons1
        /// does not close the form itself, and its OK and Cancel events go to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            panelJournalFilter = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            buttonFormDesign = new System.Windows.Forms.Button();
            okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            keyComboBox1 = new BELLERIA.GUI.Win.KeyComboBox();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panelJournalFilter
            // 
            panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelJournalFilter.Location = new System.Drawing.Point(0, 0);
            panelJournalFilter.Name = "panelJournalFilter";
            panelJournalFilter.Size = new System.Drawing.Size(782, 355);
            panelJournalFilter.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonFormDesign);
            panel2.Controls.Add(okButtons1);
            panel2.Controls.Add(keyComboBox1);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 355);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(782, 51);
            panel2.TabIndex = 1;
            // 
            // buttonFormDesign
            // 
            buttonFormDesign.Location = new System.Drawing.Point(3, 3);
            buttonFormDesign.Name = "buttonFormDesign";
            buttonFormDesign.Size = new System.Drawing.Size(45, 45);
            buttonFormDesign.TabIndex = 8;
            buttonFormDesign.UseVisualStyleBackColor = true;
            buttonFormDesign.Click += new System.EventHandler(buttonFormDesign_Click);
            // 
            // okButtons1
            // 
            okButtons1.AllowIcons = true;
            okButtons1.AutoCloseForm = false;
            okButtons1.ButtonApplyVisible = false;
            okButtons1.ButtonCancelVisible = true;
            okButtons1.ButtonOKEnabled = true;
            okButtons1.ButtonOKVisible = true;
            okButtons1.ButtonSaveAndCloseVisible = false;
            okButtons1.ButtonSaveEnabled = false;
            okButtons1.ButtonSaveVisible = false;
            okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            okButtons1.InterfaceResource = null;
            okButtons1.Location = new System.Drawing.Point(680, 0);
            okButtons1.Name = "okButtons1";
            okButtons1.Size = new System.Drawing.Size(102, 51);
            okButtons1.TabIndex = 0;
            okButtons1.OK_Click += new System.EventHandler(buttonOK_Click);
            okButtons1.Cancel_Click += new System.EventHandler(buttonCancel_Click);
            // 
            // keyComboBox1
            // 
            keyComboBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            keyComboBox1.Location = new System.Drawing.Point(54, 3);
            keyComboBox1.Name = "keyComboBox1";
            keyComboBox1.Size = new System.Drawing.Size(620, 45);
            keyComboBox1.TabIndex = 9;
            keyComboBox1.BringToFront();
            // 
            // JournalFilterForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(782, 406);
            Controls.Add(panelJournalFilter);
            Controls.Add(panel2);
            MinimumSize = new Size(162, 250);
            Name = "JournalFilterForm";
            FormClosing += new FormClosingEventHandler(JournalFilterForm_FormClosing);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelJournalFilter;
        private System.Windows.Forms.Panel panel2;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.Button buttonFormDesign;
        private BELLERIA.GUI.Win.KeyComboBox keyComboBox1;
    }
}
