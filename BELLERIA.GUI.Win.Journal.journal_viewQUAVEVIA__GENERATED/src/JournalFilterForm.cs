/*
 * Implements a journal filter dialog that turns the checked field controls of an embedded
 * JournalFilterUserControl into an IFDFilter and keeps named filter presets (FilterDataContainer)
 * in the settings data file. Init must run first: it stores the parameters container, loads or
 * creates the preset list, fills the key combobox, copies the active preset into the field
 * controls and, if that preset is marked activated, applies it at once. Pressing OK builds the
 * filter, raises OnClose and writes the control states back into the active preset before the
 * whole list is saved. Selecting, copying, renaming or deleting presets in the combobox updates
 * the same list and writes it back. The in_load_settings_combobox, save_filter_ and
 * need_force_save_ flags control when those combobox events and saves actually take effect.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System.Xml.Serialization;
using static BELLERIA.GUI.Win.KeyComboBox;
using KeyComboBoxItem = BELLERIA.GUI.Win.KeyComboBox.KeyComboBoxItem;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED
{
	/// <summary>
	///  ласс формы фильтра
	/// </summary>
	public partial class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, IGUIFilter2
	{
	    #region properties

        /// <summary>
        /// Result of the dialog: null until buttonOK_Click assigns the filter built from the
        /// checked fields, and replaced on every later OK or preset activation.
        /// </summary>
        public BELLERIA.IFDFilter Filter
		{
			get { return filter_; }
			set { filter_ = value; }
		}
		/// <summary>
		/// Raised by the Cancel button, and by FormClosing when the form closes with DialogResult
		/// still None.
		/// </summary>
		public event EventHandler OnCancel;
		/// <summary>
		/// Raised by buttonOK_Click after Filter and DialogResult are set and before the presets
		/// are saved, so handlers already see the new filter.
		/// </summary>
		public event EventHandler OnClose;
        /// <summary>
        /// Write-only: the dictionary is kept for the form-design button, passed to the OK/Cancel
        /// buttons, and its "formsettings" icon, when present, replaces the design button image set
        /// in the constructor.
        /// </summary>
        public Dictionary<string, System.Drawing.Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = value;
                if (value.ContainsKey("formsettings"))
                    this.buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }
        /// <summary>
        /// Lazily resolved: empty when Init has not stored a container, the cached name when it is
        /// not blank, otherwise the container's SettingsFilterFile, which is then cached.
        /// </summary>
        public string SettingsFileName
	    {
	        get 
            { 
                if(journalParametersContainer_ == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                settingsFileName_  = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_; 
            }
	    }
        /// <summary>
        /// The form is its own direct filter form, so callers reach the events and Filter property
        /// on this same instance.
        /// </summary>
        public IGUIFilter2 DirectFilterForm { get { return this; } }
        /// <summary>
        /// Always reports Cancel without showing anything; the filter is applied through Init, the
        /// OK button and the OnClose event instead.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowFilterDialog()
        {
            return System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion properties
        #region data
        /// <summary>
        /// Set by Init; supplies the settings file paths, the GUI manager for icons and is passed
        /// on to the user control.
        /// </summary>
        BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every saved preset; loaded or created in InitFilterSettingsCombobox, edited by the
        /// combobox handlers and written out whole by SaveXML.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// Preset currently shown in the field controls; SaveXML writes the control states into it
        /// and BackFilterToForm reads them back from it.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;
        /// <summary>
        /// фильтр
        /// </summary>
        protected BELLERIA.IFDFilter filter_ = null;

        /// <summary>
        /// список контролов фильтра
        /// </summary>
        protected  List<Fields.FieldControlBase>
            fieldFilterControls = new List<Fields.FieldControlBase>();
        /// <summary>
        /// Cleared only while InitFilterSettingsCombobox applies the stored preset, so that
        /// pressing OK on load does not rewrite the file it was just read from.
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// When set, its FilterActionActivated decides whether a saved or activated preset counts
        /// as active; when null, SaveXML marks the preset activated.
        /// </summary>
        public JournalControl SourceJournal = null;
        /// <summary>
        /// Hosts the individual field controls read by buttonOK_Click, SaveXML and
        /// BackFilterToForm; created in the constructor, not by the designer.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;
        #endregion data
        #region methods
        /// <summary>
        /// Builds the designer layout, then adds the filter user control filling
        /// panelJournalFilter; the icon and localization are applied only outside design mode.
        /// </summary>
        public JournalFilterForm()
        {
            InitializeComponent();
            // None marks that neither OK nor Cancel has been chosen; JournalFilterForm_FormClosing
            // relies on this to detect a close by other means.
            DialogResult = System.Windows.Forms.DialogResult.None;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);
            if (!DesignMode)
            {
                this.buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Icons are taken only when the GUI manager and workplace exist; the settings file name is
        /// read directly from the argument, so Init needs a non-null container.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            if(journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && 
                journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;
            this.journalFilterUserControl1.Init(journalParametersContainer_);
            // Runs after the user control's Init because it writes stored values into those field
            // controls and may press OK immediately.
            InitFilterSettingsCombobox();
        }
        /// <summary>
        /// кнопка OK
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only checked field controls add conditions, all to filter_and; an unchecked field
            // leaves its column unrestricted.
            FDFilter filter_and = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter filter_or = new FDFilter(FDFilterGroup_operand.OR);
			// Text fields: a non-empty value gives a contains test, while a null or empty value
			// gives an equality test against an empty string. Example: Code "12" adds Code
			// contains "12"; a blank Code adds Code equal "".
			if (journalFilterUserControl1.fieldControlCode.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlCode.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlCode.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlCode.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlName.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			// Reference fields are filtered on the field name with "_ID" appended. No selection or
			// Guid.Empty gives an equal_null test; otherwise the selected row's RowID is compared.
			if (journalFilterUserControl1.fieldControlSydeVo.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlSydeVo.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlSydeVo.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlSydeVo.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlSydeVo.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlSydeVo.FieldValue).RowID);
			}
			// Compared by the displayed ViewValue text with equal rather than contains; an empty
			// display text gives an equality test against an empty string.
			if (journalFilterUserControl1.fieldControlQUAVEVIA_SE.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldValue.ViewValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldValue.Name,
									FDFilter_operand.equal, journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldValue.ViewValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			// Same reference pattern as SydeVo: the column is the field name plus "_ID", null or
			// Guid.Empty gives equal_null, otherwise the FieldRow's RowID.
			if (journalFilterUserControl1.fieldControlDRAVOBEXRef.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue).RowID);
			}
			// Displayed-text equality, as for QUAVEVIA_SE.
			if (journalFilterUserControl1.fieldControlCitySelo.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlCitySelo.FieldValue.ViewValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlCitySelo.FieldValue.Name,
									FDFilter_operand.equal, journalFilterUserControl1.fieldControlCitySelo.FieldValue.ViewValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlCitySelo.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			// Text fields StdName, Phones and email follow the Code pattern: contains for a
			// non-empty value, equal to an empty string otherwise.
			if (journalFilterUserControl1.fieldControlStdName.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlStdName.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlStdName.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlStdName.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlStdName.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlStdName.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlPhones.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlPhones.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlPhones.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlPhones.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlPhones.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlPhones.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlemail.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlemail.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlemail.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlemail.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlemail.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlemail.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			// Reference field compared on its "_ID" column by RowID, or equal_null when nothing is
			// selected.
			if (journalFilterUserControl1.fieldControlDefaultDistrict.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue).RowID);
			}
			// Document link: the value is cast to GalbeTec and its DocumentID is compared instead
			// of a FieldRow's RowID; nothing chosen or Guid.Empty still gives equal_null.
			if (journalFilterUserControl1.fieldControlMainDRAROLIO.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue).DocumentID);
			}
			if (journalFilterUserControl1.fieldControlParentDRAROLIO.FilterChecked)
			{
				// Document link like MainDRAROLIO, compared by DocumentID.
				if (journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue).DocumentID);
			}
			// Both reporter fields compare their displayed ViewValue text with equal, like
			// QUAVEVIA_SE.
			if (journalFilterUserControl1.fieldControlIsMainReporter.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlIsMainReporter.FieldValue.ViewValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlIsMainReporter.FieldValue.Name,
									FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsMainReporter.FieldValue.ViewValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlIsMainReporter.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			if (journalFilterUserControl1.fieldControlIsParentReporter.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlIsParentReporter.FieldValue.ViewValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlIsParentReporter.FieldValue.Name,
									FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsParentReporter.FieldValue.ViewValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlIsParentReporter.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}
			// OrgForm, OwnForm, OrgLeveling and OrgOwning are reference fields filtered on their
			// "_ID" columns by RowID.
			if (journalFilterUserControl1.fieldControlOrgForm.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlOrgForm.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlOrgForm.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgForm.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgForm.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlOrgForm.FieldValue).RowID);
			}
			if (journalFilterUserControl1.fieldControlOwnForm.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlOwnForm.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlOwnForm.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOwnForm.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOwnForm.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlOwnForm.FieldValue).RowID);
			}
			if (journalFilterUserControl1.fieldControlOrgLeveling.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlOrgLeveling.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlOrgLeveling.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgLeveling.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgLeveling.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlOrgLeveling.FieldValue).RowID);
			}
			if (journalFilterUserControl1.fieldControlOrgOwning.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlOrgOwning.FieldValue.FieldValue == null ||
					journalFilterUserControl1.fieldControlOrgOwning.FieldValue.FieldValue.Equals(Guid.Empty))
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgOwning.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlOrgOwning.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlOrgOwning.FieldValue).RowID);
			}
			// INN is matched by contains when filled, like Code.
			if (journalFilterUserControl1.fieldControlINN.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlINN.FieldValue.FieldValue != null &&
					journalFilterUserControl1.fieldControlINN.FieldValue.FieldValue.ToString().Length > 0)
					filter_and.AddFilter(journalFilterUserControl1.fieldControlINN.FieldValue.Name,
									FDFilter_operand.contains, journalFilterUserControl1.fieldControlINN.FieldValue.FieldValue.ToString());
				else
					filter_and.AddFilter(journalFilterUserControl1.fieldControlINN.FieldValue.Name,
									FDFilter_operand.equal, string.Empty);
			}

			// The result is a fresh filter: a non-empty OR group is nested as a group, while AND
			// conditions are copied in one by one as top-level items rather than as a nested
			// group.
			IFDFilter fl = new FDFilter();
			if (!filter_or.IsEmpty)
			{
				fl.AddFilterGroup(filter_or);
			}
			if (!filter_and.IsEmpty)
			{
				foreach (IFDFilterItem f in filter_and.Filters)
				{
					fl.AddFilter(f);
				}
			}
			// DialogResult OK keeps FormClosing from raising OnCancel afterwards.
			this.Filter = fl;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			if (this.OnClose != null)
				this.OnClose(this, new EventArgs());
            // Saving comes last and is skipped while save_filter_ is false during the initial
            // apply on load.
            SaveXML();
		}
        /// <summary>
        /// Does nothing when saving is disabled or no data file path is configured; otherwise
        /// records every field's state in the active preset, marks which preset is activated, and
        /// rewrites the file.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_)
                return;
            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                // Relies on Init having run, since InitFilterSettingsCombobox always leaves
                // filterDataActive_ set.
                var c = filterDataActive_;

                // Every field is stored, checked or not: a checked field keeps its FieldForXML
                // text, an unchecked one is stored with an empty value so BackFilterToForm will
                // leave it unchecked.
                if (journalFilterUserControl1.fieldControlCode.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlCode.FieldName, 
                        journalFilterUserControl1.fieldControlCode.FilterChecked, journalFilterUserControl1.fieldControlCode.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlCode.FieldName, 
                        journalFilterUserControl1.fieldControlCode.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, 
                        journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, 
                        journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlSydeVo.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlSydeVo.FieldName, 
                        journalFilterUserControl1.fieldControlSydeVo.FilterChecked, journalFilterUserControl1.fieldControlSydeVo.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlSydeVo.FieldName, 
                        journalFilterUserControl1.fieldControlSydeVo.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlQUAVEVIA_SE.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldName, 
                        journalFilterUserControl1.fieldControlQUAVEVIA_SE.FilterChecked, journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlQUAVEVIA_SE.FieldName, 
                        journalFilterUserControl1.fieldControlQUAVEVIA_SE.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlDRAVOBEXRef.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldName, 
                        journalFilterUserControl1.fieldControlDRAVOBEXRef.FilterChecked, journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlDRAVOBEXRef.FieldName, 
                        journalFilterUserControl1.fieldControlDRAVOBEXRef.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlCitySelo.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlCitySelo.FieldName, 
                        journalFilterUserControl1.fieldControlCitySelo.FilterChecked, journalFilterUserControl1.fieldControlCitySelo.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlCitySelo.FieldName, 
                        journalFilterUserControl1.fieldControlCitySelo.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlStdName.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlStdName.FieldName, 
                        journalFilterUserControl1.fieldControlStdName.FilterChecked, journalFilterUserControl1.fieldControlStdName.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlStdName.FieldName, 
                        journalFilterUserControl1.fieldControlStdName.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlPhones.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlPhones.FieldName, 
                        journalFilterUserControl1.fieldControlPhones.FilterChecked, journalFilterUserControl1.fieldControlPhones.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlPhones.FieldName, 
                        journalFilterUserControl1.fieldControlPhones.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlemail.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlemail.FieldName, 
                        journalFilterUserControl1.fieldControlemail.FilterChecked, journalFilterUserControl1.fieldControlemail.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlemail.FieldName, 
                        journalFilterUserControl1.fieldControlemail.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlDefaultDistrict.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlDefaultDistrict.FieldName, 
                        journalFilterUserControl1.fieldControlDefaultDistrict.FilterChecked, journalFilterUserControl1.fieldControlDefaultDistrict.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlDefaultDistrict.FieldName, 
                        journalFilterUserControl1.fieldControlDefaultDistrict.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlMainDRAROLIO.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlMainDRAROLIO.FieldName, 
                        journalFilterUserControl1.fieldControlMainDRAROLIO.FilterChecked, journalFilterUserControl1.fieldControlMainDRAROLIO.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlMainDRAROLIO.FieldName, 
                        journalFilterUserControl1.fieldControlMainDRAROLIO.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlParentDRAROLIO.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlParentDRAROLIO.FieldName, 
                        journalFilterUserControl1.fieldControlParentDRAROLIO.FilterChecked, journalFilterUserControl1.fieldControlParentDRAROLIO.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlParentDRAROLIO.FieldName, 
                        journalFilterUserControl1.fieldControlParentDRAROLIO.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsMainReporter.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlIsMainReporter.FieldName, 
                        journalFilterUserControl1.fieldControlIsMainReporter.FilterChecked, journalFilterUserControl1.fieldControlIsMainReporter.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlIsMainReporter.FieldName, 
                        journalFilterUserControl1.fieldControlIsMainReporter.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlIsParentReporter.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlIsParentReporter.FieldName, 
                        journalFilterUserControl1.fieldControlIsParentReporter.FilterChecked, journalFilterUserControl1.fieldControlIsParentReporter.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlIsParentReporter.FieldName, 
                        journalFilterUserControl1.fieldControlIsParentReporter.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlOrgForm.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgForm.FieldName, 
                        journalFilterUserControl1.fieldControlOrgForm.FilterChecked, journalFilterUserControl1.fieldControlOrgForm.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgForm.FieldName, 
                        journalFilterUserControl1.fieldControlOrgForm.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlOwnForm.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnForm.FieldName, 
                        journalFilterUserControl1.fieldControlOwnForm.FilterChecked, journalFilterUserControl1.fieldControlOwnForm.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOwnForm.FieldName, 
                        journalFilterUserControl1.fieldControlOwnForm.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlOrgLeveling.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgLeveling.FieldName, 
                        journalFilterUserControl1.fieldControlOrgLeveling.FilterChecked, journalFilterUserControl1.fieldControlOrgLeveling.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgLeveling.FieldName, 
                        journalFilterUserControl1.fieldControlOrgLeveling.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlOrgOwning.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgOwning.FieldName, 
                        journalFilterUserControl1.fieldControlOrgOwning.FilterChecked, journalFilterUserControl1.fieldControlOrgOwning.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlOrgOwning.FieldName, 
                        journalFilterUserControl1.fieldControlOrgOwning.FilterChecked, string.Empty);
                }
                if (journalFilterUserControl1.fieldControlINN.FilterChecked)
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlINN.FieldName, 
                        journalFilterUserControl1.fieldControlINN.FilterChecked, journalFilterUserControl1.fieldControlINN.FieldValue.FieldForXML());

                }
                else
                {
                    c.AddOrReplaceField(journalFilterUserControl1.fieldControlINN.FieldName, 
                        journalFilterUserControl1.fieldControlINN.FilterChecked, string.Empty);
                }

                // With a source journal the activated flag follows its FilterActionActivated;
                // without one the preset being saved is always marked activated.
                if (SourceJournal != null)
                    c.FilterActivated = SourceJournal.FilterActionActivated;
                else
                    c.FilterActivated = true;
                                
                // Clears the flag on every other preset so that at most one is activated when the
                // list is next loaded, where the first activated one is picked.
                foreach (var f in filterDataContainerList_.FilterList)
                {
                    if (!c.Equals(f))
                        f.FilterActivated = false;
                }

                // The entire preset list is serialized and replaces the file contents; I/O
                // exceptions are not caught here.
                var s =  filterDataContainerList_.GetSettings();
                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, s);
            }
        }

        /// <summary>
        /// отмена изменений
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			if (this.OnCancel != null)
				this.OnCancel(this, new EventArgs());

		}
		/// <summary>
		/// A close with DialogResult still None (for example through the window's close box) is
		/// treated as a cancel; closes after OK or Cancel already carry a result and raise no extra
		/// event.
		/// </summary>
		private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == System.Windows.Forms.DialogResult.None)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				if (this.OnCancel != null)
					this.OnCancel(this, new EventArgs());
			}
		}
        #region local
        /// <summary>
        /// Локализация элементов
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only interface localization is handled, and it is passed on to the OK/Cancel buttons
            // and the filter user control.
            if (localizeParameters.LocalizeInterface == true)
            {
                okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }
        #endregion local
        #region parameters settings
        /// <summary>
        /// Opens the user control's filter layout designer with the settings file name and the icon
        /// dictionary; ignored in design mode or when the form cannot take focus.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if(this.DesignMode)
                return;
            if (!this.CanSelect)
                return;
            
            journalFilterUserControl1.DesignFilter(SettingsFileName,allIconList_);
        }
        #endregion parameters settings
        #region filter settings
        /// <summary>
        /// Null until AllIconList is assigned, in which case the designer receives null icons.
        /// </summary>
        Dictionary<string, System.Drawing.Icon> allIconList_ = null;
        /// <summary>
        /// Cache behind SettingsFileName; Init fills it directly from the container.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// True while InitFilterSettingsCombobox fills and selects combobox items, so each combobox
        /// handler returns early instead of activating or saving presets.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set by OnBeforeItemDelete from DeleteByKey's result; the next OnItemChanged consumes it
        /// and saves the shortened list.
        /// </summary>
        private bool need_force_save_ = false;
        /// <summary>
        /// Loads presets from the data file, falling back to one default preset, fills the combobox
        /// with one item per preset, selects the active one, restores its values to the field
        /// controls and applies it if it is activated.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;
            // Handlers are attached each time this runs, so calling Init twice would attach them
            // twice.
            this.keyComboBox1.ToolTipCopySet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            this.keyComboBox1.ToolTipDeleteSet = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            this.keyComboBox1.DeleteMessage = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;
            this.keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            this.keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            this.keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            this.keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            this.keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            this.keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            // Stays false when the file is missing or its contents fail to load; the exception is
            // swallowed and the default list below is used instead.
            bool loaded = false;
            if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                var settings = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings);
                    loaded = true;
                    // The first preset with FilterActivated set becomes active; later activated
                    // ones are ignored.
                    foreach (var c in filterDataContainerList_.FilterList)
                    {
                        if (c.FilterActivated)
                        {
                            filterDataActive_ = c;
                            break;
                        }
                    }
                }
                catch
                {
                    ;
                }
            }

            // The fallback list holds a single read-only preset with the localized default name
            // and a new GUID key, and IsFilterActive is false.
            if (!loaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                var c = new FilterDataContainer();
                c.Name = BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                c.Key = Guid.NewGuid().ToString();
                c.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(c);
                filterDataActive_ = c;
            }

            var items = new List<KeyComboBoxItem>();
            foreach (var c in filterDataContainerList_.FilterList)
            {
                // Each item's Tag is its preset, which is how the combobox handlers get back to
                // the FilterDataContainer; read-only presets cannot be deleted.
                var item = new KeyComboBoxItem();
                item.Key = c.Key;
                item.Text = c.Name;
                item.AllowDelete = !c.ReadOnly;
                item.Tag = c;
                items.Add(item);
            }

            // When no preset is activated, the first one in the list is shown.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];
            this.keyComboBox1.Init(items);
            this.keyComboBox1.SelectItemByTag(filterDataActive_);

            // Controls are filled first so that the OK handler reads the stored values; with
            // saving disabled this applies the filter and raises OnClose without rewriting the
            // file.
            this.BackFilterToForm();
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }
            // Cleared only at the end, after the initial apply, so the combobox events fired
            // during loading stay ignored.
            in_load_settings_combobox = false;
        }
        /// <summary>
        /// Makes the given preset the only activated one, shows its values and, when the list is
        /// marked active, applies it through the OK handler, which also saves because save_filter_
        /// is true.
        /// </summary>
        protected void ActivateFilterDC(FilterDataContainer fdc2activate)
        {
            foreach (var fdc in filterDataContainerList_.FilterList)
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
            // IsFilterActive is refreshed only when a source journal exists; otherwise it keeps
            // its loaded or default value, which is false for the fallback list.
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
        /// Resets every field control to unchecked, then, for each control, takes its checked state
        /// and stored value from the active preset's entry with the same field name.
        /// </summary>
        private void BackFilterToForm()
        {
            foreach (var fld_controls in this.journalFilterUserControl1.Field_controls)
            {
                fld_controls.FilterChecked = false;
            }
            if (filterDataActive_ == null)
                return;
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (var fld_controls in this.journalFilterUserControl1.Field_controls)
                {
                    fld_controls.FilterChecked = false;
                    // No break, so if a field name appears more than once, the last entry wins.
                    foreach (var ffdc in filterDataActive_.FilterFieldsList)
                    {
                        if (ffdc.FieldName == fld_controls.FieldName)
                        {
                            fld_controls.FilterChecked = ffdc.Checked;

                            // Stored values are loaded only for checked entries; an unchecked
                            // control keeps whatever value it already showed.
                            if (fld_controls.FilterChecked)
                            {
                                fld_controls.FieldValue.FieldFromXML(ffdc.XMLValue);
                                fld_controls.RefreshData();
                            }
                            fld_controls.RefreshData();
                        }

                    }
                }
            }
            else
            {
                // A preset with no stored fields leaves all controls unchecked, which makes OK
                // produce an empty filter.
                foreach (var fld_controls in this.journalFilterUserControl1.Field_controls)
                {
                    fld_controls.FilterChecked = false;
                }
            }
        }

        /// <summary>
        /// A renamed item carries its new key and text into its preset, and the list is saved right
        /// away.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;
            SaveXML();
        }
        /// <summary>
        /// Nothing to do here: the list has already been changed in
        /// KeyComboBox1_OnBeforeItemDelete.
        /// </summary>
        private void KeyComboBox1_OnItemDeleted(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }
        /// <summary>
        /// Nothing to do here: the copy has already been added and activated in
        /// KeyComboBox1_OnBeforeItemCopy.
        /// </summary>
        private void KeyComboBox1_OnItemCopy(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
        }
        /// <summary>
        /// Removes the preset from the list but defers saving until the combobox reports the next
        /// selected item through OnItemChanged.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }
        /// <summary>
        /// Clones the original item's preset under the new key and text, makes it deletable, and
        /// gives it back through e.Tag so the new combobox item links to it.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox) return;
            e.Renamed = true;
            var fdc = (e.ItemOriginal.Tag as FilterDataContainer).Copy();
            fdc.Key = e.Key;
            fdc.Name = e.Text;
            fdc.ReadOnly = false;
            e.Tag = fdc;

            // The clone is added before activation so ActivateFilterDC can find it; the file may
            // be written twice, once by OK when the list is active and again here.
            filterDataContainerList_.FilterList.Add(fdc);
            this.ActivateFilterDC(fdc);
            SaveXML();
        }
        /// <summary>
        /// Shows and possibly applies the selected preset, then writes the file if a deletion is
        /// still waiting to be saved.
        /// </summary>
        private void KeyComboBox1_OnItemChanged(object sender, ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;
            this.ActivateFilterDC(e.Item.Tag as FilterDataContainer);
            if(need_force_save_)
            {
                this.need_force_save_ = false;
                SaveXML();
            }
        }
        #endregion filter settings

        #endregion methods
    }
}
