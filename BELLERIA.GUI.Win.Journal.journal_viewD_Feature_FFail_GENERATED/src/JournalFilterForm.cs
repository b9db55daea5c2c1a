/*
 * Builds a journal filter from the checked field controls of an embedded filter user control, and
 * keeps named filter presets in a data file. Init stores the parameters container and initializes
 * the user control, then InitFilterSettingsCombobox loads the preset list (or makes a read-only
 * default), fills the key combo box, copies the active preset into the field controls through
 * BackFilterToForm, and applies it at once if it was saved as active. Pressing OK turns each
 * checked field into one condition of a fresh FDFilter, publishes it through Filter and OnClose,
 * then SaveXML writes the field state into the active preset and rewrites the whole list to disk.
 * Combo box handlers copy, rename, delete and switch presets. in_load_settings_combobox mutes
 * those handlers while loading, and save_filter_ keeps the startup apply from writing the file
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FFail_GENERATED
{
    /// <summary>
    /// Фильтрация журнала
    /// </summary>
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        #region События

        /// <summary>
        /// Raised by the Cancel button, and by closing the form while DialogResult is still Abort,
        /// that is, before OK or Cancel has run.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised by buttonOK_Click right after Filter holds the newly built filter and before
        /// SaveXML. This includes the runs made from code by InitFilterSettingsCombobox and
        /// ActivateFilterDC.
        /// </summary>
        public event EventHandler OnClose;
        #endregion

        #region Переменные

        /// <summary>
        /// Set by Init. It supplies the icons, the form layout file behind SettingsFileName, and
        /// the preset data file that InitFilterSettingsCombobox reads and SaveXML writes.
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// All presets. Built in InitFilterSettingsCombobox from the data file or as a one-item
        /// default, edited by the combo box handlers, and serialized as a whole by SaveXML.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset whose values the field controls show. It is taken from the list or from a combo
        /// item's Tag, which wraps a list entry, so SaveXML edits that entry in place.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;
        /// <summary>
        /// Result of the last OK run, replaced whole each time and never merged with an earlier
        /// filter.
        /// </summary>
        protected IFDFilter filter_ = null;
        protected List<BELLERIA.GUI.Win.Fields.FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
        /// <summary>
        /// When false, SaveXML returns at once. InitFilterSettingsCombobox clears it only around
        /// its startup apply, so loading a preset does not rewrite the file just read.
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// Optional journal. When set, its FilterActionActivated decides the FilterActivated flag
        /// that SaveXML stores and the list's IsFilterActive in ActivateFilterDC. When null,
        /// SaveXML stores true and IsFilterActive keeps its loaded value.
        /// </summary>
        public JournalControl SourceJournal = null;
        /// <summary>
        /// Created in the constructor rather than in the designer file. It owns the field controls
        /// that buttonOK_Click, SaveXML and BackFilterToForm read and write.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;
        /// <summary>
        /// Kept from the AllIconList setter so buttonFormDesign_Click can pass the same icons to
        /// the design dialog.
        /// </summary>
        Dictionary<string, System.Drawing.Icon> allIconList_ = null;
        /// <summary>
        /// Cache behind SettingsFileName; Init fills it from the container.
        /// </summary>
        protected string settingsFileName_ = String.Empty;
        /// <summary>
        /// True for the whole of InitFilterSettingsCombobox, so the combo box handlers ignore
        /// events raised while items are loaded and selected.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set by a delete in the combo box. The next item change consumes it and writes the data
        /// file.
        /// </summary>
        bool need_force_save_ = false;

        #endregion Переменные

        /// <summary>
        /// Write-only. The value must not be null, because ContainsKey is called on it.
        /// </summary>
        public Dictionary<string, System.Drawing.Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                // The OK/Cancel buttons receive the same icon set.
                okButtons1.AllIconList = value;

                // Without a "formsettings" entry, the design button keeps the image set in the
                // constructor.
                if (value.ContainsKey("formsettings"))
                {
                    this.buttonFormDesign.Image = value["formsettings"].ToBitmap();
                }
            }
        }

        /// <summary>
        /// Файл, в котором хранятся настрйоки формы
        /// </summary>
        public string SettingsFileName
        {
            // Returns an empty string before Init. Afterwards a non-blank cached name is returned
            // as it is, and a blank one is reread from the container's SettingsFilterFile and
            // cached.
            get
            {
                if (journalParametersContainer_ == null)
                    return String.Empty;
                else if (!String.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                else
                    settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;

            }
        }

        public IGUIFilter2 DirectFilterForm
        {
            // Returns the form itself, so code holding an IGUIFilter2 reaches this instance
            // directly.
            get { return this; }
        }

        public System.Windows.Forms.DialogResult ShowFilterDialog()
        {
            // Opens nothing and always answers Cancel. The filter is delivered through Filter
            // together with the OnClose and OnCancel events instead.
            return System.Windows.Forms.DialogResult.Cancel;
        }


        public IFDFilter Filter
        {
            get { return filter_; }
            // Plain store. buttonOK_Click assigns it, and nothing here rebuilds the field controls
            // from a filter assigned from outside.
            set
            {
                filter_ = value;
            }
        }

        /// <summary>
        /// Конструктор для дизайнера
        /// </summary>
        public JournalFilterForm()
        {
            // Must come first, because the panel that receives the user control is created there.
            InitializeComponent();
            // Abort stands for "no decision yet". JournalFilterForm_FormClosing treats a close in
            // this state as a cancel, and both OK and Cancel overwrite it.
            DialogResult = System.Windows.Forms.DialogResult.Abort;

            // The user control fills panelJournalFilter, above panel2, which holds the design
            // button, the preset combo box and the OK/Cancel buttons docked at the bottom.
            this.journalFilterUserControl1 = new JournalFilterUserControl();
            this.journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJournalFilter.Controls.Add(this.journalFilterUserControl1);

            // The icon and localization are set up only outside design mode.
            if (!DesignMode)
            {
                buttonFormDesign.Image = IconManager.FormDesign;
                // Localizes with the application's current culture; doLocalize forwards this to
                // the buttons and the user control.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

        }

        /// <summary>
        /// Инициализация формы.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // Call once before the form is used. The user control is initialized before
            // InitFilterSettingsCombobox, because that method copies saved values into its field
            // controls and may run buttonOK_Click on them.
            journalParametersContainer_ = journalParametersContainer;

            // Icons are taken only when the container, GUIManager and WorkPlace are all present;
            // otherwise the constructor's images stay.
            if (journalParametersContainer_ != null)
                if (journalParametersContainer_.GUIManager != null)
                    if (journalParametersContainer_.GUIManager.WorkPlace != null)
                    {
                        this.AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
                    }

            // Primes the cache read by SettingsFileName.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            this.journalFilterUserControl1.Init(journalParametersContainer_);

            // Attaches the combo box handlers, so a second call would attach each of them again.
            InitFilterSettingsCombobox();
        }

        /// <summary>
        /// Builds a new filter from the user control. Each field whose FilterChecked is set adds
        /// one condition, and unchecked fields add none. Text fields use contains, reference fields
        /// compare an ID column, flag fields compare their displayed text, and date and estimation
        /// fields compare the raw value. Also run from code with this form as sender.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Conditions are collected in andFG and later moved into newFilter one item at a time.
            FDFilter andFG = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter orFG = new FDFilter(FDFilterGroup_operand.OR);

            #region FeatureName

            if (journalFilterUserControl1.fieldControlFeatureName.FilterChecked)
            {
                // Non-empty text gives "name contains text", so "abc" matches any value that holds
                // abc. Null or empty text instead requires the field to equal an empty string.
                if (journalFilterUserControl1.fieldControlFeatureName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlFeatureName.FieldValue.FieldValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlFeatureName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlFeatureName.FieldValue.FieldValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlFeatureName.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion FeatureName

            #region ProductID

            if (journalFilterUserControl1.fieldControlProductID.FilterChecked)
            {
                // Reference fields filter on the field name plus "_ID". No value or Guid.Empty
                // gives an equal_null test; any other value is compared with the DocumentID of the
                // chosen GalbeTec. For example, ProductID left at Guid.Empty becomes "ProductID_ID
                // equal_null".
                if (journalFilterUserControl1.fieldControlProductID.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlProductID.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlProductID.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlProductID.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)(journalFilterUserControl1.fieldControlProductID.FieldValue)).DocumentID);
            }

            #endregion ProductID

            #region IsPublic

            if (journalFilterUserControl1.fieldControlIsPublic.FilterChecked)
            {
                // Flag-like fields compare the displayed ViewValue string, not FieldValue, and an
                // empty display text requires an empty stored value. ViewValue must not be null,
                // because ToString is called on it.
                if (journalFilterUserControl1.fieldControlIsPublic.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlIsPublic.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsPublic.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlIsPublic.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion IsPublic

            #region UserRef

            if (journalFilterUserControl1.fieldControlUserRef.FilterChecked)
            {
                // Same null/Guid.Empty rule and DocumentID comparison as ProductID.
                if (journalFilterUserControl1.fieldControlUserRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlUserRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUserRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUserRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)(journalFilterUserControl1.fieldControlUserRef.FieldValue)).DocumentID);
            }

            #endregion UserRef

            #region CreatedBy

            if (journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlCreatedBy.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)(journalFilterUserControl1.fieldControlCreatedBy.FieldValue)).DocumentID);
            }

            #endregion CreatedBy

            #region CreatedDT

            if (journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
            {
                // Equality on the raw value with no empty check, so an unset date is passed
                // through as it is.
                andFG.AddFilter(journalFilterUserControl1.fieldControlCreatedDT.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldValue);
            }

            #endregion CreatedDT

            #region EditedByRef

            if (journalFilterUserControl1.fieldControlEditedByRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlEditedByRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlEditedByRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlEditedByRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlEditedByRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)(journalFilterUserControl1.fieldControlEditedByRef.FieldValue)).DocumentID);
            }

            #endregion EditedByRef

            #region EditedDT

            if (journalFilterUserControl1.fieldControlEditedDT.FilterChecked)
            {
                andFG.AddFilter(journalFilterUserControl1.fieldControlEditedDT.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlEditedDT.FieldValue.FieldValue);
            }

            #endregion EditedDT
            #region ColorID

            if (journalFilterUserControl1.fieldControlColorID.FilterChecked)
            {
                // Same contains-or-empty rule as FeatureName.
                if (journalFilterUserControl1.fieldControlColorID.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlColorID.FieldValue.FieldValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlColorID.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlColorID.FieldValue.FieldValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlColorID.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion ColorID

            #region PriorityRef

            if (journalFilterUserControl1.fieldControlPriorityRef.FilterChecked)
            {
                // Same null/Guid.Empty rule as the other references, but the chosen value is cast
                // to FieldRow and compared by RowID instead of DocumentID.
                if (journalFilterUserControl1.fieldControlPriorityRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlPriorityRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlPriorityRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlPriorityRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)(journalFilterUserControl1.fieldControlPriorityRef.FieldValue)).RowID);
            }

            #endregion

            #region Estimation
            if (journalFilterUserControl1.fieldControlEstimation.FilterChecked)
            {
                // Equality on the raw value, as for the date fields.
                andFG.AddFilter(journalFilterUserControl1.fieldControlEstimation.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlEstimation.FieldValue.FieldValue);
            }
            #endregion Estimation
            #region AssignetToRef

            if (journalFilterUserControl1.fieldControlAssignetToRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlAssignetToRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlAssignetToRef.FieldValue.FieldValue.Equals(System.Guid.Empty))
                    andFG.AddFilter(journalFilterUserControl1.fieldControlAssignetToRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlAssignetToRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)(journalFilterUserControl1.fieldControlAssignetToRef.FieldValue)).DocumentID);
            }

            #endregion AssignetToRef

            #region SurveySent

            if (journalFilterUserControl1.fieldControlSurveySent.FilterChecked)
            {
                // Same ViewValue rule as IsPublic; the flag fields that follow repeat it
                // unchanged.
                if (journalFilterUserControl1.fieldControlSurveySent.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSurveySent.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSurveySent.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSurveySent.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion SurveySent

            #region UXValidated

            if (journalFilterUserControl1.fieldControlUXValidated.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlUXValidated.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUXValidated.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlUXValidated.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUXValidated.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion UXValidated

            #region UIReady

            if (journalFilterUserControl1.fieldControlUIReady.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlUIReady.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUIReady.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlUIReady.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlUIReady.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion UIReady

            #region ReleaseNotes

            if (journalFilterUserControl1.fieldControlReleaseNotes.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlReleaseNotes.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlReleaseNotes.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlReleaseNotes.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlReleaseNotes.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion ReleaseNotes

            #region BlogPost

            if (journalFilterUserControl1.fieldControlBlogPost.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlBlogPost.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlBlogPost.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlBlogPost.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlBlogPost.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion BlogPost

            #region DocumentationUpdated

            if (journalFilterUserControl1.fieldControlDocumentationUpdated.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlDocumentationUpdated.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlDocumentationUpdated.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlDocumentationUpdated.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlDocumentationUpdated.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion DocumentationUpdated

            #region SalesTeamTraining

            if (journalFilterUserControl1.fieldControlSalesTeamTraining.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSalesTeamTraining.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSalesTeamTraining.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSalesTeamTraining.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSalesTeamTraining.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion SalesTeamTraining

            #region WebinarScheduled

            if (journalFilterUserControl1.fieldControlWebinarScheduled.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlWebinarScheduled.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlWebinarScheduled.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlWebinarScheduled.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlWebinarScheduled.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion WebinarScheduled

            #region SocialMediaUpdateReady

            if (journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldValue.ViewValue.ToString().Length > 0)
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldValue.ViewValue.ToString());
                else
                    andFG.AddFilter(journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldValue.Name, FDFilter_operand.equal, String.Empty);
            }

            #endregion SocialMediaUpdateReady


            // newFilter uses FDFilter's parameterless constructor. A non-empty orFG is nested as a
            // group, while andFG's items are added directly at the top level.
            FDFilter newFilter = new FDFilter();

            if (!orFG.IsEmpty)
                newFilter.AddFilterGroup(orFG);

            // With no checked field, newFilter has no conditions, and it still replaces the
            // previous filter.
            if (!andFG.IsEmpty)
            {
                foreach (IFDFilterItem filterItem in andFG.Filters)
                    newFilter.AddFilter(filterItem);
            }

            // Filter is set before OnClose fires, so handlers read the new filter.
            Filter = newFilter;

            // This also overwrites the Abort sentinel, so a later close no longer raises OnCancel.
            // The same happens after the startup apply.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            if(OnClose!=null) OnClose.Invoke(this, new EventArgs());

            // Saving comes last, after the filter is published. While save_filter_ is false during
            // the startup apply, it writes nothing.
            SaveXML();
        }

        /// <summary>
        /// Writes the current field state into the active preset and rewrites the whole preset list
        /// to SettingsFilterDataFile. Runs after OK, on rename and copy, and after a pending
        /// delete.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;
            // Without a data file path, nothing is stored.
            if (journalParametersContainer_ != null && !String.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // Same object as filterDataActive_, so the edits below change that preset, and
                // through it the list that is serialized.
                FilterDataContainer fdc_new = filterDataActive_;

                #region fieldControlFeatureName

                // Every field gets an entry keyed by FieldName with its checked flag. Checked
                // fields store FieldForXML and unchecked ones an empty string, so unchecking a
                // field discards its saved value. BackFilterToForm reads these entries back.
                if (journalFilterUserControl1.fieldControlFeatureName.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlFeatureName.FieldName, journalFilterUserControl1.fieldControlFeatureName.FilterChecked, journalFilterUserControl1.fieldControlFeatureName.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlFeatureName.FieldName, journalFilterUserControl1.fieldControlFeatureName.FilterChecked, string.Empty);

                #endregion fieldControlFeatureName

                #region fieldControlProductID

                if (journalFilterUserControl1.fieldControlProductID.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlProductID.FieldName, journalFilterUserControl1.fieldControlProductID.FilterChecked, journalFilterUserControl1.fieldControlProductID.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlProductID.FieldName, journalFilterUserControl1.fieldControlProductID.FilterChecked, string.Empty);

                #endregion fieldControlProductID

                #region fieldControlIsPublic

                if (journalFilterUserControl1.fieldControlIsPublic.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlIsPublic.FieldName, journalFilterUserControl1.fieldControlIsPublic.FilterChecked, journalFilterUserControl1.fieldControlIsPublic.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlIsPublic.FieldName, journalFilterUserControl1.fieldControlIsPublic.FilterChecked, string.Empty);

                #endregion fieldControlIsPublic

                #region fieldControlUserRef

                if (journalFilterUserControl1.fieldControlUserRef.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUserRef.FieldName, journalFilterUserControl1.fieldControlUserRef.FilterChecked, journalFilterUserControl1.fieldControlUserRef.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUserRef.FieldName, journalFilterUserControl1.fieldControlUserRef.FilterChecked, string.Empty);

                #endregion fieldControlUserRef

                #region fieldControlCreatedBy

                if (journalFilterUserControl1.fieldControlCreatedBy.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedBy.FieldName, journalFilterUserControl1.fieldControlCreatedBy.FilterChecked, journalFilterUserControl1.fieldControlCreatedBy.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedBy.FieldName, journalFilterUserControl1.fieldControlCreatedBy.FilterChecked, string.Empty);

                #endregion fieldControlCreatedBy

                #region fieldControlCreatedDT

                if (journalFilterUserControl1.fieldControlCreatedDT.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedDT.FieldName, journalFilterUserControl1.fieldControlCreatedDT.FilterChecked, journalFilterUserControl1.fieldControlCreatedDT.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlCreatedDT.FieldName, journalFilterUserControl1.fieldControlCreatedDT.FilterChecked, string.Empty);

                #endregion fieldControlCreatedDT

                #region fieldControlEditedByRef

                if (journalFilterUserControl1.fieldControlEditedByRef.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEditedByRef.FieldName, journalFilterUserControl1.fieldControlEditedByRef.FilterChecked, journalFilterUserControl1.fieldControlEditedByRef.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEditedByRef.FieldName, journalFilterUserControl1.fieldControlEditedByRef.FilterChecked, string.Empty);

                #endregion fieldControlEditedByRef

                #region fieldControlEditedDT

                if (journalFilterUserControl1.fieldControlEditedDT.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEditedDT.FieldName, journalFilterUserControl1.fieldControlEditedDT.FilterChecked, journalFilterUserControl1.fieldControlEditedDT.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEditedDT.FieldName, journalFilterUserControl1.fieldControlEditedDT.FilterChecked, string.Empty);

                #endregion fieldControlEditedDT

                #region fieldControlColorID

                if (journalFilterUserControl1.fieldControlColorID.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlColorID.FieldName, journalFilterUserControl1.fieldControlColorID.FilterChecked, journalFilterUserControl1.fieldControlColorID.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlColorID.FieldName, journalFilterUserControl1.fieldControlColorID.FilterChecked, string.Empty);

                #endregion fieldControlColorID

                #region fieldControlPriorityRef

                if (journalFilterUserControl1.fieldControlPriorityRef.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlPriorityRef.FieldName, journalFilterUserControl1.fieldControlPriorityRef.FilterChecked, journalFilterUserControl1.fieldControlPriorityRef.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlPriorityRef.FieldName, journalFilterUserControl1.fieldControlPriorityRef.FilterChecked, string.Empty);

                #endregion fieldControlPriorityRef

                #region fieldControlEstimation

                if (journalFilterUserControl1.fieldControlEstimation.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEstimation.FieldName, journalFilterUserControl1.fieldControlEstimation.FilterChecked, journalFilterUserControl1.fieldControlEstimation.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlEstimation.FieldName, journalFilterUserControl1.fieldControlEstimation.FilterChecked, string.Empty);

                #endregion fieldControlEstimation

                #region fieldControlAssignetToRef

                if (journalFilterUserControl1.fieldControlAssignetToRef.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlAssignetToRef.FieldName, journalFilterUserControl1.fieldControlAssignetToRef.FilterChecked, journalFilterUserControl1.fieldControlAssignetToRef.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlAssignetToRef.FieldName, journalFilterUserControl1.fieldControlAssignetToRef.FilterChecked, string.Empty);

                #endregion fieldControlAssignetToRef

                #region fieldControlSurveySent

                if (journalFilterUserControl1.fieldControlSurveySent.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSurveySent.FieldName, journalFilterUserControl1.fieldControlSurveySent.FilterChecked, journalFilterUserControl1.fieldControlSurveySent.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSurveySent.FieldName, journalFilterUserControl1.fieldControlSurveySent.FilterChecked, string.Empty);

                #endregion fieldControlSurveySent

                #region fieldControlUXValidated

                if (journalFilterUserControl1.fieldControlUXValidated.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUXValidated.FieldName, journalFilterUserControl1.fieldControlUXValidated.FilterChecked, journalFilterUserControl1.fieldControlUXValidated.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUXValidated.FieldName, journalFilterUserControl1.fieldControlUXValidated.FilterChecked, string.Empty);

                #endregion fieldControlUXValidated

                #region fieldControlUIReady

                if (journalFilterUserControl1.fieldControlUIReady.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUIReady.FieldName, journalFilterUserControl1.fieldControlUIReady.FilterChecked, journalFilterUserControl1.fieldControlUIReady.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlUIReady.FieldName, journalFilterUserControl1.fieldControlUIReady.FilterChecked, string.Empty);

                #endregion fieldControlUIReady

                #region fieldControlReleaseNotes

                if (journalFilterUserControl1.fieldControlReleaseNotes.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlReleaseNotes.FieldName, journalFilterUserControl1.fieldControlReleaseNotes.FilterChecked, journalFilterUserControl1.fieldControlReleaseNotes.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlReleaseNotes.FieldName, journalFilterUserControl1.fieldControlReleaseNotes.FilterChecked, string.Empty);

                #endregion fieldControlReleaseNotes

                #region fieldControlBlogPost

                if (journalFilterUserControl1.fieldControlBlogPost.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlBlogPost.FieldName, journalFilterUserControl1.fieldControlBlogPost.FilterChecked, journalFilterUserControl1.fieldControlBlogPost.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlBlogPost.FieldName, journalFilterUserControl1.fieldControlBlogPost.FilterChecked, string.Empty);

                #endregion fieldControlBlogPost

                #region fieldControlDocumentationUpdated

                if (journalFilterUserControl1.fieldControlDocumentationUpdated.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlDocumentationUpdated.FieldName, journalFilterUserControl1.fieldControlDocumentationUpdated.FilterChecked, journalFilterUserControl1.fieldControlDocumentationUpdated.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlDocumentationUpdated.FieldName, journalFilterUserControl1.fieldControlDocumentationUpdated.FilterChecked, string.Empty);

                #endregion fieldControlDocumentationUpdated

                #region fieldControlSalesTeamTraining

                if (journalFilterUserControl1.fieldControlSalesTeamTraining.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSalesTeamTraining.FieldName, journalFilterUserControl1.fieldControlSalesTeamTraining.FilterChecked, journalFilterUserControl1.fieldControlSalesTeamTraining.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSalesTeamTraining.FieldName, journalFilterUserControl1.fieldControlSalesTeamTraining.FilterChecked, string.Empty);

                #endregion fieldControlSalesTeamTraining

                #region fieldControlWebinarScheduled

                if (journalFilterUserControl1.fieldControlWebinarScheduled.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlWebinarScheduled.FieldName, journalFilterUserControl1.fieldControlWebinarScheduled.FilterChecked, journalFilterUserControl1.fieldControlWebinarScheduled.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlWebinarScheduled.FieldName, journalFilterUserControl1.fieldControlWebinarScheduled.FilterChecked, string.Empty);

                #endregion fieldControlWebinarScheduled

                #region fieldControlSocialMediaUpdateReady

                if (journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FilterChecked)
                    fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldName, journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FilterChecked, journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldValue.FieldForXML());
                else fdc_new.AddOrReplaceField(journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FieldName, journalFilterUserControl1.fieldControlSocialMediaUpdateReady.FilterChecked, string.Empty);

                #endregion fieldControlSocialMediaUpdateReady

                // The stored activation follows the journal when one is attached; otherwise the
                // preset is marked active.
                if (SourceJournal != null) fdc_new.FilterActivated = SourceJournal.FilterActionActivated;
                else fdc_new.FilterActivated = true;
                // Every other preset, compared with Equals, loses its flag. The next load
                // therefore finds at most this preset flagged and makes it the active one.
                foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                {
                    if (fdc_new.Equals(fdc))
                    {
                    }
                    else fdc.FilterActivated = false;
                }

                // The whole list is serialized and the file overwritten; exceptions from
                // File.WriteAllText are not caught here.
                string FDC_Settings = filterDataContainerList_.GetSettings();

                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, FDC_Settings);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves Filter and the saved presets untouched.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if(OnCancel!=null) OnCancel.Invoke(this, new EventArgs());
        }

        private void JournalFilterForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Abort is still set only when neither OK nor Cancel has run since the constructor.
            // Closing then counts as a cancel and OnCancel fires once; after OK or Cancel it does
            // not fire again here.
            if (DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                if(OnCancel!=null) OnCancel.Invoke(this, new EventArgs());
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only interface localization is handled here; the other settings in
            // LocalizeParameters are ignored.
            if (localizeParameters.LocalizeInterface)
            {
                okButtons1.Localize(localizeParameters);

                this.journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        #region Настройка формы

        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            // Ignored in the designer and while the form cannot be selected, for example when it
            // is hidden or disabled.
            if (DesignMode)
                return;
            if (!CanSelect) return;
            
            // Passes the form layout file, not the preset data file, together with the icons kept
            // by AllIconList.
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }

        #endregion Настройка формы

        #region KeyComboBox

        /// <summary>
        /// Loads the presets, fills the combo box, shows the active preset in the field controls
        /// and, if that preset was saved as active, applies it at once. Needs
        /// journalParametersContainer_, which Init sets first.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            // Set before anything touches the combo box, so the handlers attached below ignore
            // events raised by Init and SelectItemByTag.
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
            keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

            // Becomes true only when the data file exists and parses; otherwise a default list is
            // built below.
            bool firstCreated = false;
            
            if ((System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile)))
            {
                // Read errors from File.ReadAllText are outside the try and reach the caller; only
                // errors from LoadSettings are swallowed.
                string FDCxml = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(FDCxml);
                    firstCreated = true;
                    // The first preset flagged FilterActivated becomes active. If none is flagged,
                    // filterDataActive_ stays null and the first preset is chosen further down.
                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (fdc.FilterActivated)
                        {
                            filterDataActive_ = fdc;
                            break;
                        }
                    }
                }
                catch { }
            }
            if (!firstCreated)
            {
                // Fallback list: filtering marked off, and one preset with the resource default
                // name and a fresh GUID key.
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                // ReadOnly makes the combo item non-deletable (AllowDelete below);
                // KeyComboBox1_OnBeforeItemCopy makes copies of it writable.
                fdc.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(fdc);
                filterDataActive_ = fdc;
            }

            // One combo item per preset, in list order. Key and Text mirror the preset, and Tag
            // holds the preset object that every handler casts back.
            List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem> items = new List<BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem>();

            foreach(FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem kcbi = new GUI.Win.KeyComboBox.KeyComboBoxItem();
                kcbi.Key = fdc.Key;
                kcbi.Text = fdc.Name;
                kcbi.AllowDelete = !fdc.ReadOnly;
                kcbi.Tag = fdc;
                items.Add(kcbi);
            }
            // Fallback for when no preset carried the activation flag.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];
            
            // Items are loaded and the active one selected while the handlers are still muted;
            // BackFilterToForm then copies its saved values into the field controls.
            keyComboBox1.Init(items);
            keyComboBox1.SelectItemByTag(filterDataActive_);
            BackFilterToForm();
            
            // A preset saved as active is applied at once through buttonOK_Click, which sets
            // Filter and DialogResult OK and raises OnClose. save_filter_ is off around this call
            // so the file just read is not rewritten.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                this.buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            // From here on, combo box events are handled.
            in_load_settings_combobox = false;
            
        }

        /// <summary>
        /// Makes the given preset the active one: flags only it, takes IsFilterActive from the
        /// journal when one is attached, shows its values, and reruns buttonOK_Click when filtering
        /// is on. That run also calls SaveXML, so switching presets with filtering on rewrites the
        /// data file.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            // Деактивируем все фильтры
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

            // Without a journal, IsFilterActive keeps its current value: false for the default
            // list, or whatever the data file held.
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }

            // Set before BackFilterToForm and the OK run, which both depend on it; the OK run does
            // so through SaveXML.
            filterDataActive_ = fdc2activate;

            BackFilterToForm();

            if (filterDataContainerList_.IsFilterActive)
            {
                // With filtering off, the field controls show the preset but Filter keeps its
                // previous value.
                this.buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copies the active preset's saved entries into the user control's field controls,
        /// matching entries to controls by FieldName.
        /// </summary>
        private void BackFilterToForm()
        {
            // Сначала выключим фильтры
            foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                // Every control is unchecked first, so with no active preset the form shows no
                // filter at all.
                fc.FilterChecked = false;
            }

            if (filterDataActive_ == null) return;
            // An active preset with a null or empty entry list also leaves every control
            // unchecked.
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                    // Saved entries that match no control are ignored, and controls with no entry
                    // stay unchecked. If two entries share a name, the later one wins.
                    foreach (FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList)
                    {
                        if (fdfc.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = fdfc.Checked;
                            if (fc.FilterChecked)
                            {
                                // The saved XML value is loaded only for checked entries, because
                                // SaveXML stored an empty string for unchecked ones.
                                fc.FieldValue.FieldFromXML(fdfc.XMLValue);
                                fc.RefreshData();
                            }
                            // Runs for every matching entry, checked or not, so an unchecked
                            // control redisplays the value it already holds.
                            fc.RefreshData();
                        }
                    }
                }
            }
            else
            {
                // Если не содержит фильтров, просто выключим их все
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    fc.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// Renaming a combo item copies its key and text into the preset in its Tag, then runs
        /// SaveXML. SaveXML also stores the current field values into the active preset, not only
        /// the new name.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {}
        }

        private void KeyComboBox1_OnItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {}
        }

        private void KeyComboBox1_OnBeforeItemDelete(object sender, BELLERIA.GUI.Win.KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // The preset is removed from the list before the combo box drops the item. The
            // returned flag is kept, and the file is written only when a later OnItemChanged finds
            // it set. The event is never cancelled here.
            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        private void KeyComboBox1_OnBeforeItemCopy(object sender, BELLERIA.GUI.Win.KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;

            e.Renamed = true;

            // The original item's preset is duplicated with Copy, then given the key and text
            // chosen in the combo box.
            FilterDataContainer fdc_new = (e.ItemOriginal.Tag as FilterDataContainer).Copy();

            fdc_new.Key = e.Key;
            fdc_new.Name = e.Text;
            // Copies are always writable, so even a copy of the read-only default can be deleted.
            fdc_new.ReadOnly = false;
            // e.Tag links the new combo item to the new preset, the same way the loaded items are
            // linked.
            e.Tag = fdc_new;
            // Added to the list before ActivateFilterDC, because activation sets flags only on
            // list members and SaveXML serializes the list.
            filterDataContainerList_.FilterList.Add(fdc_new);
            ActivateFilterDC(fdc_new);
            // Saves even when ActivateFilterDC already did so through buttonOK_Click, so the new
            // preset is written even with filtering off.
            SaveXML();
        }

        private void KeyComboBox1_OnItemChanged(object sender, BELLERIA.GUI.Win.KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            // Selecting another item activates its preset, which may rerun the OK logic and save.
            ActivateFilterDC(e.Item.Tag as FilterDataContainer);

            // A pending delete is persisted here. If ActivateFilterDC has already saved through
            // buttonOK_Click, the file is simply written again.
            if (need_force_save_)
            {
                // Cleared before saving, so one delete causes one extra write.
                need_force_save_ = false;
                SaveXML();
            }
        }

        #endregion KeyComboBox

    }
}
