/*
 * Builds a journal filter from the field controls of an embedded JournalFilterUserControl and
 * keeps named filter presets in an XML data file. Init stores the parameters container,
 * initialises the field controls and then calls InitFilterSettingsCombobox, which loads the preset
 * list (or creates one read-only default), fills keyComboBox1, pushes the active preset into the
 * controls through BackFilterToForm and, if that preset is stored as activated, runs the OK path
 * at once with saving turned off. OK turns every checked control into an AND condition, publishes
 * the result through Filter and OnClose, then SaveXML writes the control state back into the
 * active preset and rewrites the file. Combo box handlers rename, copy, delete and switch presets,
 * and in_load_settings_combobox keeps them quiet while the combo box is being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Drawing;
using System.Xml.Serialization;

using System.Xml.Schema;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;


using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
    public partial class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {

        /// <summary>
        /// Supplied by Init; it provides SettingsFilterFile, SettingsFilterDataFile and the icon
        /// source. It stays null until Init runs, which SettingsFileName and SaveXML check for.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Every saved preset; it is read from or rewritten to SettingsFilterDataFile as a whole.
        /// It is only created in InitFilterSettingsCombobox, so the combo box handlers and SaveXML
        /// depend on Init having run.
        /// </summary>
        private FilterDataContainerList filterDataContainerList_ = null;

        /// <summary>
        /// Preset whose fields are shown in the controls and overwritten by SaveXML; it is set
        /// while loading and by ActivateFilterDC on a switch or copy.
        /// </summary>
        private FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Replaced by a new FDFilter on every run of buttonOK_Click.
        /// </summary>
        protected IFDFilter filter_ = null;
        protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();

        /// <summary>
        /// Cleared only around the buttonOK_Click call made while loading, so re-applying the
        /// stored filter does not write the same state straight back to the file.
        /// </summary>
        protected bool save_filter_ = true;

        /// <summary>
        /// When set, its FilterActionActivated decides the FilterActivated flag that SaveXML stores
        /// and the IsFilterActive value that ActivateFilterDC copies into the list; when null,
        /// SaveXML stores true.
        /// </summary>
        public JournalControl SourceJournal = null;

        JournalFilterUserControl journalFilterUserControl1 = null;

        /// <summary>
        /// Kept from AllIconList so the filter designer gets the same icons.
        /// </summary>
        private Dictionary<string, System.Drawing.Icon> allIconList_ = null;

        /// <summary>
        /// Cache behind SettingsFileName, filled by Init or by the getter on first use.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// True while InitFilterSettingsCombobox fills and selects the combo box; the handlers
        /// return early on events raised during that time.
        /// </summary>
        protected bool in_load_settings_combobox = false;

        /// <summary>
        /// Holds the result of DeleteByKey from OnBeforeItemDelete; the next OnItemChanged saves
        /// the file and clears the flag, so a deletion is persisted once the combo box has moved to
        /// another item.
        /// </summary>
        private bool need_force_save_ = false;



        #region Properties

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

        #endregion

        #region Events

        /// <summary>
        /// OnCancel comes from the Cancel button or from closing without a button press; OnClose
        /// comes after OK has built the new Filter and before the presets are saved.
        /// </summary>
        public event EventHandler OnCancel;
        public event EventHandler OnClose;

        #endregion


        /// <summary>
        /// Passes the icons on to the OK/Cancel buttons and, when the dictionary has a
        /// "formsettings" entry, uses it as the image of the design button, replacing the default
        /// set in the constructor.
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
        /// Returns empty before Init; otherwise the cached name, reading SettingsFilterFile from
        /// the container again whenever the cache is empty or whitespace. This is the layout file
        /// passed to the filter designer.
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

        /// <summary>
        /// The form implements IGUIFilter2 itself, so the direct filter form is this instance.
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Shows nothing and returns Cancel; callers get the outcome of this form through Filter
        /// and the OnClose and OnCancel events.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            return DialogResult.Cancel;
        }


        public JournalFilterForm()
        {
            InitializeComponent();

            // Abort means no button has been pressed yet; JournalFilterForm_FormClosing tests for
            // it to turn a plain close into a cancel.
            DialogResult = DialogResult.Abort;

            // The field controls live in this user control, which is created here rather than in
            // the designer and fills panelJournalFilter above the bottom button panel.
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelJournalFilter.Controls.Add(journalFilterUserControl1);

            // The icon lookup and localisation run only at run time, not when the form is opened
            // in the designer.
            if (!DesignMode)
            {
                buttonFormDesign.Image = global::BELLERIA.Common.IconExManager.FormDesign;
                Localize(new global::BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Must be called before the form is used. The order matters: the field controls need the
        /// container before InitFilterSettingsCombobox pushes a preset into them and may build the
        /// filter right away. It also subscribes the combo box handlers, so calling it a second
        /// time would subscribe them again.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            this.journalParametersContainer_ = journalParametersContainer;

            // Icons are taken only when the whole GUIManager and WorkPlace chain is present;
            // otherwise the defaults stay.
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);

            InitFilterSettingsCombobox();
        }

        #region Handlers

        /// <summary>
        /// Each checked control adds one condition to mainGroup and all of them are joined by AND;
        /// unchecked controls add nothing, so with no box checked the result is an empty filter.
        /// Text fields use contains with a non-empty value and otherwise equal to an empty string,
        /// so a checked but blank box matches only empty values. Example: Name checked with "abc"
        /// gives Name contains "abc"; Name checked and blank gives Name equal "".
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FDFilter mainGroup = new FDFilter(FDFilterGroup_operand.AND);
            FDFilter orGroup = new FDFilter(FDFilterGroup_operand.OR);

            // Sequence and the four version parts are compared with equal on the raw field value,
            // without a separate empty case.
            if (journalFilterUserControl1.fieldControlSequence.FilterChecked)
            {
                mainGroup.AddFilter(journalFilterUserControl1.fieldControlSequence.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlSequence.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlName.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlName.FieldValue.FieldValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
                
            }

            // Reference fields filter on the field name plus "_ID". A null value or Guid.Empty
            // becomes equal_null, so checking the box without a selection finds rows with no
            // reference; otherwise the value is cast to GalbeTec and its DocumentID is compared.
            if (journalFilterUserControl1.fieldControlFDApplicationRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((global::BELLERIA.BLL.Fields.GalbeTec)journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue).DocumentID);

                }
            }

            if (journalFilterUserControl1.fieldControlCaption.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlCaption.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlCaption.FieldValue.FieldValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlCaption.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }

            // These fields compare on the ViewValue text rather than on FieldValue; empty text
            // becomes equal to an empty string.
            if (journalFilterUserControl1.fieldControlShowInWP.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlShowInWP.FieldValue.ViewValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlShowInWP.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlShowInWP.FieldValue.ViewValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlShowInWP.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlAWPActionsRef.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue.FieldValue == null || journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((global::BELLERIA.BLL.Fields.GalbeTec)journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue).DocumentID);

                }
            }

            if (journalFilterUserControl1.fieldControlTheComment.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlTheComment.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlTheComment.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlBaseNameSpace.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.FieldValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.FieldValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlIsSystemApplication.FilterChecked)
            {
                if (journalFilterUserControl1.fieldControlIsSystemApplication.FieldValue.ViewValue.ToString().Length > 0)
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlIsSystemApplication.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlIsSystemApplication.FieldValue.ViewValue.ToString());
                }
                else
                {
                    mainGroup.AddFilter(journalFilterUserControl1.fieldControlIsSystemApplication.FieldValue.Name, FDFilter_operand.equal, string.Empty);
                }
            }

            if (journalFilterUserControl1.fieldControlVersionMajor.FilterChecked)
            {
                mainGroup.AddFilter(journalFilterUserControl1.fieldControlVersionMajor.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlVersionMajor.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlVersionMinor.FilterChecked)
            {
                mainGroup.AddFilter(journalFilterUserControl1.fieldControlVersionMinor.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlVersionMinor.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlVersionBuild.FilterChecked)
            {
                mainGroup.AddFilter(journalFilterUserControl1.fieldControlVersionBuild.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlVersionBuild.FieldValue.FieldValue);
            }

            if (journalFilterUserControl1.fieldControlVersionRevision.FilterChecked)
            {
                mainGroup.AddFilter(journalFilterUserControl1.fieldControlVersionRevision.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlVersionRevision.FieldValue.FieldValue);
            }

            // orGroup goes in as a nested group only when it holds something, while the conditions
            // of mainGroup are copied one by one to the top level of the new filter instead of
            // being nested.
            IFDFilter newFilter = new FDFilter();

            if (!orGroup.IsEmpty)
            {
                newFilter.AddFilterGroup(orGroup);
            }

            if (!mainGroup.IsEmpty)
            {
                foreach (IFDFilterItem fdfi in mainGroup.Filters)
                {
                    newFilter.AddFilter(fdfi);
                }
            }


            // Filter and DialogResult are set before OnClose is raised, so its handlers see the
            // new filter; the presets are saved only after those handlers return.
            Filter = newFilter;

            DialogResult = DialogResult.OK;
            if (OnClose != null) OnClose(this, new EventArgs());

            

            // Also reached when buttonOK_Click is called from InitFilterSettingsCombobox or
            // ActivateFilterDC; SaveXML returns immediately while save_filter_ is false.
            SaveXML();
        }


        /// <summary>
        /// Writes nothing when there is no data file path. Otherwise each field control's check
        /// state is stored in the active preset through AddOrReplaceField, keyed by FieldName, with
        /// the FieldForXML value when checked and an empty string when unchecked, so an unchecked
        /// field loses its stored value. Then the activation flags are set and the whole list is
        /// written out.
        /// </summary>
        private void SaveXML()
        {
            if (!save_filter_) return;

            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {
                FilterDataContainer fdc = filterDataActive_;
                

                if (journalFilterUserControl1.fieldControlSequence.FilterChecked)
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlSequence.FieldName, journalFilterUserControl1.fieldControlSequence.FilterChecked, journalFilterUserControl1.fieldControlSequence.FieldValue.FieldForXML());
                }
                else
                {
                    fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlSequence.FieldName, journalFilterUserControl1.fieldControlSequence.FilterChecked, string.Empty);
                }

                if (journalFilterUserControl1.fieldControlName.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, journalFilterUserControl1.fieldControlName.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlName.FieldName, journalFilterUserControl1.fieldControlName.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlFDApplicationRef.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlFDApplicationRef.FieldName, journalFilterUserControl1.fieldControlFDApplicationRef.FilterChecked, journalFilterUserControl1.fieldControlFDApplicationRef.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlFDApplicationRef.FieldName, journalFilterUserControl1.fieldControlFDApplicationRef.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlCaption.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCaption.FieldName, journalFilterUserControl1.fieldControlCaption.FilterChecked, journalFilterUserControl1.fieldControlCaption.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlCaption.FieldName, journalFilterUserControl1.fieldControlCaption.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlShowInWP.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShowInWP.FieldName, journalFilterUserControl1.fieldControlShowInWP.FilterChecked, journalFilterUserControl1.fieldControlShowInWP.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlShowInWP.FieldName, journalFilterUserControl1.fieldControlShowInWP.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlAWPActionsRef.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAWPActionsRef.FieldName, journalFilterUserControl1.fieldControlAWPActionsRef.FilterChecked, journalFilterUserControl1.fieldControlAWPActionsRef.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlAWPActionsRef.FieldName, journalFilterUserControl1.fieldControlAWPActionsRef.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlTheComment.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheComment.FieldName, journalFilterUserControl1.fieldControlTheComment.FilterChecked, journalFilterUserControl1.fieldControlTheComment.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlTheComment.FieldName, journalFilterUserControl1.fieldControlTheComment.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlBaseNameSpace.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlBaseNameSpace.FieldName, journalFilterUserControl1.fieldControlBaseNameSpace.FilterChecked, journalFilterUserControl1.fieldControlBaseNameSpace.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlBaseNameSpace.FieldName, journalFilterUserControl1.fieldControlBaseNameSpace.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlIsSystemApplication.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSystemApplication.FieldName, journalFilterUserControl1.fieldControlIsSystemApplication.FilterChecked, journalFilterUserControl1.fieldControlIsSystemApplication.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlIsSystemApplication.FieldName, journalFilterUserControl1.fieldControlIsSystemApplication.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlVersionMajor.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionMajor.FieldName, journalFilterUserControl1.fieldControlVersionMajor.FilterChecked, journalFilterUserControl1.fieldControlVersionMajor.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionMajor.FieldName, journalFilterUserControl1.fieldControlVersionMajor.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlVersionMinor.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionMinor.FieldName, journalFilterUserControl1.fieldControlVersionMinor.FilterChecked, journalFilterUserControl1.fieldControlVersionMinor.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionMinor.FieldName, journalFilterUserControl1.fieldControlVersionMinor.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlVersionBuild.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionBuild.FieldName, journalFilterUserControl1.fieldControlVersionBuild.FilterChecked, journalFilterUserControl1.fieldControlVersionBuild.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionBuild.FieldName, journalFilterUserControl1.fieldControlVersionBuild.FilterChecked, string.Empty);
                    }                

                if (journalFilterUserControl1.fieldControlVersionRevision.FilterChecked)
                {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionRevision.FieldName, journalFilterUserControl1.fieldControlVersionRevision.FilterChecked, journalFilterUserControl1.fieldControlVersionRevision.FieldValue.FieldForXML());
                    }
                    else
                    {
                        fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlVersionRevision.FieldName, journalFilterUserControl1.fieldControlVersionRevision.FilterChecked, string.Empty);
                    }                


                // The active preset's flag follows the journal's FilterActionActivated, or true
                // without a journal, and every other preset is cleared, so at most one preset is
                // stored as activated; loading picks the first activated one.
                if (SourceJournal != null) fdc.FilterActivated = SourceJournal.FilterActionActivated; else fdc.FilterActivated = true;


                foreach (FilterDataContainer cur_fdc in filterDataContainerList_.FilterList)
                {
                    if (fdc.Equals(cur_fdc)) continue;
                    cur_fdc.FilterActivated = false;
                }
            

                // GetSettings serialises the whole list and WriteAllText replaces the file
                // completely, so every save writes all presets, not just the active one.
                string xmlForSave = filterDataContainerList_.GetSettings();
                File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, xmlForSave);
            }
        }

        /// <summary>
        /// DialogResult is set before OnCancel so handlers see Cancel rather than Abort.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Both OK and Cancel overwrite Abort, so Abort here means the form was closed without
        /// either; it is turned into a cancel and OnCancel is raised once. After a button press,
        /// closing raises nothing more.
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



        #region Language

        /// <summary>
        /// Only interface localisation is handled, and it is forwarded to the buttons and the
        /// embedded field control.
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

        /// <summary>
        /// Does nothing in the designer or while the form cannot be selected; otherwise opens the
        /// filter layout designer on SettingsFileName with the stored icons.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!CanSelect) return;

            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
        }


        /// <summary>
        /// Loads the presets and puts the active one into the controls. The guard flag is set first
        /// so that the combo box events raised by Init and SelectItemByTag reach handlers that
        /// return at once instead of activating or saving.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

            keyComboBox1.OnBeforeItemCopy += KeyComboBox1_OnBeforeItemCopy;
            keyComboBox1.OnBeforeItemDelete += KeyComboBox1_OnBeforeItemDelete;
            keyComboBox1.OnItemChanged += KeyComboBox1_OnItemChanged;
            keyComboBox1.OnItemTextChanged += KeyComboBox1_OnItemTextChanged;
            keyComboBox1.OnItemCopy += KeyComboBox1_OnItemCopy;
            keyComboBox1.OnItemDeleted += KeyComboBox1_OnItemDeleted;

            bool settings_loaded = false;

            // The file is read outside the try, but a parse failure in LoadSettings is swallowed
            // and leaves settings_loaded false, so a damaged file is replaced by the default list
            // in memory and overwritten on the next save.
            if (File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string xml_data = File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);
                try
                {
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(xml_data);

                    settings_loaded = true;

                    // The first preset stored as activated becomes active; with none, the fallback
                    // further down picks the first preset.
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

            // Default list: one preset with its name from the resources and a new Guid key, marked
            // read-only so its combo item cannot be deleted, and IsFilterActive set to false.
            if (!settings_loaded)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                filterDataContainerList_.IsFilterActive = false;
                FilterDataContainer FilterDataContainer = new FilterDataContainer();
                FilterDataContainer.Name = global::BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
                FilterDataContainer.Key = Guid.NewGuid().ToString();
                FilterDataContainer.ReadOnly = true;
                filterDataContainerList_.FilterList.Add(FilterDataContainer);
                filterDataActive_ = FilterDataContainer;
            }
        


            // One combo item per preset, in list order; Key and Text mirror the preset,
            // AllowDelete is the inverse of ReadOnly, and Tag holds the preset object itself,
            // which the handlers read back.
            List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();

            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem kcbi = new KeyComboBox.KeyComboBoxItem();
                kcbi.Key = fdc.Key;
                kcbi.Text = fdc.Name;
                kcbi.AllowDelete = !fdc.ReadOnly;
                kcbi.Tag = fdc;

                items.Add(kcbi);
            }

            if (filterDataActive_ == null) filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(items);
            // Selecting by Tag finds the item whose Tag is this same preset object.
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // Pushes the active preset into the field controls before any filter is built from
            // them.
            BackFilterToForm();

            // A preset stored as activated is applied right away: Filter is built and OnClose
            // raised, with saving suppressed because the file already holds this state.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }

        /// <summary>
        /// Marks the given preset as the only activated one, copies the journal's
        /// FilterActionActivated into IsFilterActive when a journal is set, and loads the preset
        /// into the controls. Only when IsFilterActive is true does it run the OK path, which
        /// builds Filter and saves; otherwise the controls change but Filter stays and nothing is
        /// saved here.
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
        /// Every control is unchecked first, so controls with no stored field end up unchecked. A
        /// stored field whose FieldName matches a control sets its check state, and only when
        /// checked is the value restored from XMLValue through FieldFromXML; unchecked controls
        /// keep whatever value they showed. Example: a preset storing Name checked with "abc" and
        /// Caption unchecked leaves only Name checked, showing "abc".
        /// </summary>
        private void BackFilterToForm()
        {            
            foreach (IFieldControl item in journalFilterUserControl1.Field_controls)
            {
                item.FilterChecked = false;
            }

            if (filterDataActive_ == null) return;

            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl item in journalFilterUserControl1.Field_controls)
                {
                    item.FilterChecked = false;
                    foreach (FilterDataFieldContainer field in filterDataActive_.FilterFieldsList)
                    {
                        if (field.FieldName == item.FieldName)
                        {
                            item.FilterChecked = field.Checked;
                            if (item.FilterChecked)
                            {
                                item.FieldValue.FieldFromXML(field.XMLValue);
                                item.RefreshData();
                            }
                            item.RefreshData();
                        }
                    }
                }
            }
            else
            {
                foreach (IFieldControl item in journalFilterUserControl1.Field_controls)
                {
                    item.FilterChecked = false;
                }
            }
        }


        

        /// <summary>
        /// A rename copies the combo item's key and text into the preset held in its Tag and saves
        /// the whole list.
        /// </summary>
        private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

            (e.Item.Tag as FilterDataContainer).Key = e.Item.Key;
            (e.Item.Tag as FilterDataContainer).Name = e.Item.Text;

            SaveXML();
        }

        private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {   }
        }

        private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
            {   }
        }

        /// <summary>
        /// Removes the preset with the same key from the list before the combo box removes its
        /// item, and remembers DeleteByKey's result so the next item change writes the file.
        /// </summary>
        private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox) return;

            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        /// <summary>
        /// Copies the preset behind the original item, gives the copy the key and text from the
        /// event and makes it deletable even when the original was read-only. Returning it in e.Tag
        /// ties the new combo item to this object. It is then added, activated and saved;
        /// ActivateFilterDC may already have saved it when the filter is active, and SaveXML runs
        /// again either way.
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

            ActivateFilterDC(fdc);

            SaveXML();
        }

        /// <summary>
        /// Switching items activates the preset held in the new item's Tag, and a deletion still
        /// waiting to be saved is written here.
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




    }
}
