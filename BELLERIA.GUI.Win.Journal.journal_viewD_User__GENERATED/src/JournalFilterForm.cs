/*
 * Shows a dockable Windows Forms dialog that hosts a JournalFilterUserControl, turns its checked
 * field controls into an IFDFilter when OK is pressed, and keeps named filter presets in a
 * settings data file. Init stores the parameters container and passes it to the inner control,
 * then InitFilterSettingsCombobox loads or creates the preset list, fills keyComboBox1 and copies
 * the active preset into the field controls. If that preset is marked activated,
 * InitFilterSettingsCombobox builds the filter at once without saving. Choosing, copying, renaming
 * or deleting presets in the combo box goes through event handlers that switch the active preset
 * and rewrite the whole list to disk through SaveXML. filterDataContainerList_ and
 * filterDataActive_ are shared by all of these paths and are only filled by Init.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources.FD.GUI.Win.Journal.FilterForm;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
	/// <summary>
	/// Обертка для контрола JournalFilterUserControl.
	/// </summary>
    public class JournalFilterForm : LocalizableDockableFormBase, IGUIFilter2
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        public JournalFilterForm()
            : base()
        {
            // InitializeComponent creates panelJournalFilter, so it has to run before the inner
            // control is added to that panel.
            InitializeComponent();

            // Abort means the form has not been closed with OK or Cancel yet;
            // JournalFilterForm_FormClosing turns a leftover Abort into Cancel and raises
            // OnCancel.
            DialogResult = DialogResult.Abort;
            journalFilterUserControl1 = new JournalFilterUserControl();
            journalFilterUserControl1.Dock = DockStyle.Fill;

            this.panelJournalFilter.Controls.Add(journalFilterUserControl1);

            if (!DesignMode)
            {
                // This is the default image for the design button; the AllIconList setter replaces
                // it when its dictionary holds a "formsettings" icon.
                buttonFormDesign.Image = IconManager.FormDesign;
                // Runs doLocalize with the current culture; doLocalize only localizes the OK
                // buttons and the inner control when LocalizeInterface is set in the parameters.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        #endregion Constructors

        #region Members

        /// <summary>
        /// Set by Init. While it is null, SettingsFileName returns an empty string and SaveXML
        /// writes nothing.
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Every preset read from or written to SettingsFilterDataFile. SaveXML serializes this
        /// whole list, not just the active entry.
        /// </summary>
        FilterDataContainerList filterDataContainerList_ = null;
        /// <summary>
        /// The preset whose values the field controls show and which SaveXML overwrites; it is
        /// always one of the objects in filterDataContainerList_.
        /// </summary>
        FilterDataContainer filterDataActive_ = null;

        /// <summary>
        /// Фильтр.
        /// </summary>
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Список полей фильтра.
        /// </summary>
        protected List<Fields.FieldControlBase> fieldFilterControls = new List<BELLERIA.GUI.Win.Fields.FieldControlBase>();
        /// <summary>
        /// When false, SaveXML returns at once. InitFilterSettingsCombobox clears it around its own
        /// OK call, so applying a loaded preset does not rewrite the file.
        /// </summary>
        protected bool save_filter_ = true;
        /// <summary>
        /// Контрол отображения журнала.
        /// </summary>
        public JournalControl SourceJournal = null;

        /// <summary>
        /// Created in the constructor and docked into panelJournalFilter; every field control read
        /// by OK, SaveXML and BackFilterToForm is reached through it.
        /// </summary>
        private JournalFilterUserControl journalFilterUserControl1 = null;
        /// <summary>
        /// Kept so buttonFormDesign_Click can pass the same icons to DesignFilter.
        /// </summary>
        private Dictionary<string, Icon> allIconList_ = null;
        /// <summary>
        /// Path cache: Init fills it, and the SettingsFileName getter refills it from the container
        /// when it is blank.
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// True while InitFilterSettingsCombobox fills and selects combo box items, so each combo
        /// box handler returns early instead of reacting to those events.
        /// </summary>
        protected bool in_load_settings_combobox = false;
        /// <summary>
        /// Set from DeleteByKey's result in KeyComboBox1_OnBeforeItemDelete; the next
        /// KeyComboBox1_OnItemChanged saves once and clears it.
        /// </summary>
        bool need_force_save_ = false;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Members

        #region Properties

        /// <summary>
        /// фильтр - свойство.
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
        /// Список значков.
        /// </summary>
        public Dictionary<string, Icon> AllIconList
        {
            // The dictionary must not be null, because ContainsKey is called on it.
            set
            {
                allIconList_ = value;
                // The OK buttons receive the same dictionary instance.
                okButtons1.AllIconList = value;

               // Without a "formsettings" entry, the button keeps the image set in the
               // constructor.
               if (value.ContainsKey("formsettings"))
					buttonFormDesign.Image = value["formsettings"].ToBitmap();
            }
        }

        /// <summary>
        /// Путь к файлу настроек
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init there is no container, so the result is an empty string.
                if (journalParametersContainer_ == null)
                    return string.Empty;

                // A cached non-blank value wins; a whitespace-only cached value is read again from
                // the container.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

		/// <summary>
		/// The form is itself the IGUIFilter2, so it returns this.
		/// </summary>
		public IGUIFilter2 DirectFilterForm
		{
			get { return this; }
		}
        /// <summary>
        /// Для отображения формы применять в родительском окне для конкретного образца
        /// </summary>
        public DialogResult ShowFilterDialog()
		{
			// Shows nothing and always returns Cancel; the summary leaves displaying the form to
			// the parent window.
			return System.Windows.Forms.DialogResult.Cancel;
		}

        #endregion Properties

        #region Methods

        /// <summary>
        /// Stores the container, takes icons from it, hands it to the inner control and then loads
        /// the presets. InitFilterSettingsCombobox must come last, because it may press OK, which
        /// reads the inner control's fields.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            // Icons are taken only when the whole chain from container to WorkPlace is non-null;
            // otherwise the constructor's image stays.
            if (journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null &&
                journalParametersContainer_.GUIManager.WorkPlace != null)
            {
                AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
            }

            // The container is read here without a null check, as it is in
            // InitFilterSettingsCombobox, so Init expects a non-null argument.
            settingsFileName_ = journalParametersContainer.SettingsFilterFile;

            journalFilterUserControl1.Init(journalParametersContainer_);

            InitFilterSettingsCombobox();

        }

        #endregion Methods

        #region GUI events


        /// <summary>
        /// Raised by Cancel, or when the form closes while DialogResult is still Abort.
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// Raised by OK after Filter has been replaced and before SaveXML runs.
        /// </summary>
        public event EventHandler OnClose;
        /// <summary>
        /// Обработчик нажатия кнопки "ОК".
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // filterh gathers one condition per checked field. filterO is added to the result as a
            // group only when it is not empty.
            FDFilter filterh = new FDFilter(BLL.FDFilterGroup_operand.AND);
            FDFilter filterO = new FDFilter(BLL.FDFilterGroup_operand.OR);

            #region Формирование фильтра по полю AccountRef (Компания).

            // Unchecked fields add no condition at all, so with nothing checked the resulting
            // filter has no conditions.
            if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
            {

                // A null or Guid.Empty reference becomes an equal_null test on the name plus
                // "_ID"; for a field named AccountRef the column is AccountRef_ID.
                if ( journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue == null ||
                    journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filterh.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    // A set reference is cast to GalbeTec and compared by DocumentID; a value of
                    // another type makes this cast throw InvalidCastException.
                    filterh.AddFilter(journalFilterUserControl1.fieldControlAccountRef.FieldValue.Name + "_ID", FDFilter_operand.equal, ((GalbeTec)journalFilterUserControl1.fieldControlAccountRef.FieldValue).DocumentID);
                }

            }
            
            #endregion

			#region Формирование фильтра по полю UserEmail (е-мейл).

			// Non-empty text becomes a contains test, so "ann" matches any value holding "ann".
			// Null or empty text becomes equal to an empty string, so checking a blank field
			// matches only empty values.
			if (journalFilterUserControl1.fieldControlUserEmail.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlUserEmail.FieldValue.FieldValue != null &&
                    journalFilterUserControl1.fieldControlUserEmail.FieldValue.FieldValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserEmail.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlUserEmail.FieldValue.FieldValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserEmail.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserPassword (пароль).

			// Same contains-or-empty rule as the e-mail field.
			if (journalFilterUserControl1.fieldControlUserPassword.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlUserPassword.FieldValue.FieldValue != null &&
                    journalFilterUserControl1.fieldControlUserPassword.FieldValue.FieldValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserPassword.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlUserPassword.FieldValue.FieldValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserPassword.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserFirstName (имя).

			// Same contains-or-empty rule as the e-mail field.
			if (journalFilterUserControl1.fieldControlUserFirstName.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlUserFirstName.FieldValue.FieldValue != null &&
                    journalFilterUserControl1.fieldControlUserFirstName.FieldValue.FieldValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserFirstName.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlUserFirstName.FieldValue.FieldValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserFirstName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserLastName (фамилия).

			if (journalFilterUserControl1.fieldControlUserLastName.FilterChecked)
			{
				// Unlike the other text fields, this one reads ViewValue and compares with equal,
				// so the typed value must match the whole stored value.
				if (journalFilterUserControl1.fieldControlUserLastName.FieldValue.ViewValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserLastName.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlUserLastName.FieldValue.ViewValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserLastName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserGoogleAuthID (ID Google).

			// Same contains-or-empty rule as the e-mail field.
			if (journalFilterUserControl1.fieldControlUserGoogleAuthID.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.FieldValue != null &&
                    journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.FieldValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.FieldValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserLinkedinID (ID Linkedin).

			// Same contains-or-empty rule as the e-mail field.
			if (journalFilterUserControl1.fieldControlUserLinkedinID.FilterChecked)
			{
				if (journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.FieldValue != null &&
                    journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.FieldValue.ToString().Length > 0)
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.Name, FDFilter_operand.contains, journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.FieldValue.ToString());
				}
				else
				{
					filterh.AddFilter(journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}
			#endregion

			#region Формирование фильтра по полю UserRole (Роль пользователя).

			if (journalFilterUserControl1.fieldControlUserRole.FilterChecked)
			{

				// Same null-or-Guid.Empty rule as the account field, on the name plus "_ID".
				if ( journalFilterUserControl1.fieldControlUserRole.FieldValue.FieldValue == null ||
                    journalFilterUserControl1.fieldControlUserRole.FieldValue.FieldValue.Equals(Guid.Empty))
                {
                    filterh.AddFilter(journalFilterUserControl1.fieldControlUserRole.FieldValue.Name + "_ID", FDFilter_operand.equal_null, null);
                }
                else
                {
                    // A set role is cast to FieldRow and compared by RowID.
                    filterh.AddFilter(journalFilterUserControl1.fieldControlUserRole.FieldValue.Name + "_ID", FDFilter_operand.equal, ((FieldRow)journalFilterUserControl1.fieldControlUserRole.FieldValue).RowID);
                }


			}
			#endregion


            // A new filter is built on each press, so the previous Filter is replaced, not merged.
            IFDFilter f = new BLL.Common.FDFilter();

            if (!filterO.IsEmpty)
            {
                f.AddFilterGroup(filterO);
            }
            if (!filterh.IsEmpty)
            {
                // Each condition of filterh is copied one by one into f, so they sit at f's top
                // level instead of as a nested AND group.
                foreach (var fi in filterh.Filters)
                {
                    f.AddFilter(fi);
                }
            }

            Filter = f;

            // With OK set, FormClosing no longer turns the result into Cancel.
            DialogResult = DialogResult.OK;

            if (OnClose != null)
                OnClose(this, new EventArgs());

            // Saving comes after listeners have the new filter. When InitFilterSettingsCombobox
            // calls this method, save_filter_ is false and nothing is written.
            SaveXML();
        }

        /// <summary>
        /// Writes the state of every field control into the active preset, clears FilterActivated
        /// on every other preset and rewrites the whole data file.
        /// </summary>
        private void SaveXML()
        {
           
                if (!save_filter_)
                    return;
            
            //Сохранение фильтра

            if (journalParametersContainer_ != null && !string.IsNullOrWhiteSpace(journalParametersContainer_.SettingsFilterDataFile))
            {

                    FilterDataContainer filterDataContainer;

                    // Works on filterDataActive_ itself, so the edits change the object held
                    // inside filterDataContainerList_.
                    filterDataContainer = filterDataActive_;


                    // A checked field stores its FieldForXML text; an unchecked one stores Checked
                    // false with an empty string. After a save, every field has an entry, which
                    // BackFilterToForm later matches by FieldName.
                    if (journalFilterUserControl1.fieldControlAccountRef.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName,
                                                     journalFilterUserControl1.fieldControlAccountRef.FilterChecked,
                                                     journalFilterUserControl1.fieldControlAccountRef.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlAccountRef.FieldName,
                                                     journalFilterUserControl1.fieldControlAccountRef.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserEmail.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserEmail.FieldName,
                                                     journalFilterUserControl1.fieldControlUserEmail.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserEmail.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserEmail.FieldName,
                                                     journalFilterUserControl1.fieldControlUserEmail.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserPassword.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserPassword.FieldName,
                                                     journalFilterUserControl1.fieldControlUserPassword.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserPassword.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserPassword.FieldName,
                                                     journalFilterUserControl1.fieldControlUserPassword.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserFirstName.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserFirstName.FieldName,
                                                     journalFilterUserControl1.fieldControlUserFirstName.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserFirstName.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserFirstName.FieldName,
                                                     journalFilterUserControl1.fieldControlUserFirstName.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserLastName.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserLastName.FieldName,
                                                     journalFilterUserControl1.fieldControlUserLastName.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserLastName.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserLastName.FieldName,
                                                     journalFilterUserControl1.fieldControlUserLastName.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserGoogleAuthID.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldName,
                                                     journalFilterUserControl1.fieldControlUserGoogleAuthID.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserGoogleAuthID.FieldName,
                                                     journalFilterUserControl1.fieldControlUserGoogleAuthID.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserLinkedinID.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserLinkedinID.FieldName,
                                                     journalFilterUserControl1.fieldControlUserLinkedinID.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserLinkedinID.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserLinkedinID.FieldName,
                                                     journalFilterUserControl1.fieldControlUserLinkedinID.FilterChecked,
                                                     string.Empty);
                    }

                    if (journalFilterUserControl1.fieldControlUserRole.FilterChecked)
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserRole.FieldName,
                                                     journalFilterUserControl1.fieldControlUserRole.FilterChecked,
                                                     journalFilterUserControl1.fieldControlUserRole.FieldValue.FieldForXML());
                    }
                    else
                    {
                        filterDataContainer.AddOrReplaceField(journalFilterUserControl1.fieldControlUserRole.FieldName,
                                                     journalFilterUserControl1.fieldControlUserRole.FilterChecked,
                                                     string.Empty);
                    }


                    // Without a journal the preset is stored as activated, so the next
                    // InitFilterSettingsCombobox will apply it at once.
                    if (SourceJournal != null)
                        filterDataContainer.FilterActivated = SourceJournal.FilterActionActivated;
                    else
                        filterDataContainer.FilterActivated = true;

                    // Every entry that does not Equal the active one is deactivated, leaving at
                    // most one activated preset.
                    foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
                    {
                        if (filterDataContainer.Equals(fdc))
                            continue;

                        fdc.FilterActivated = false;
                    }

                    string settings;
                    // Serializes every preset, including ones not shown in the field controls.
                    settings = filterDataContainerList_.GetSettings();

                    // Overwrites the file completely; any IO exception is not caught here and
                    // reaches the caller.
                    System.IO.File.WriteAllText(journalParametersContainer_.SettingsFilterDataFile, settings);


            }


        }

        /// <summary>
        /// Обработчик нажатия кнопки "Отмена".
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With Cancel set, FormClosing does not raise OnCancel a second time.
            DialogResult = DialogResult.Cancel;

            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close without OK or Cancel still has Abort, such as closing the window frame;
            // it is reported as a cancel.
            if (DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;

                if (OnCancel != null)
                    OnCancel(this, new EventArgs());   
            }
        }


        #endregion

        /// <summary>
        /// Локализация.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Other localization flags are ignored here; only the interface flag triggers
            // localizing the child controls.
            if ( localizeParameters.LocalizeInterface )
			{
				okButtons1.Localize(localizeParameters);
                journalFilterUserControl1.Localize(localizeParameters);
            }
        }

        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            // Ignored in the designer and while the form cannot take focus.
            if (DesignMode)
                return;
            if (!CanSelect)
                return;

            // Before Init, SettingsFileName is empty and allIconList_ may still be null; both are
            // passed on as they are.
            journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);

        }


        /// <summary>
        /// Loads the preset list, fills the combo box, shows the active preset and applies it if it
        /// is activated. It must run after the container is stored, because it reads
        /// SettingsFilterDataFile.
        /// </summary>
        private void InitFilterSettingsCombobox()
        {
            // Combo box events raised from here until the flag is cleared at the end are ignored
            // by the handlers.
            in_load_settings_combobox = true;

            keyComboBox1.ToolTipCopySet = Resource.CopyToolTip;
            keyComboBox1.ToolTipDeleteSet = Resource.DeleteToolTip;
            keyComboBox1.DeleteMessage = Resource.DeleteMessage;

            // Handlers are attached on each call, after the tooltip and message texts are set.
            keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
            keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
            keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
            keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
            keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
            keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

            bool ok = false;

            // A missing file leaves ok false, so a default list is created below.
            if (System.IO.File.Exists(journalParametersContainer_.SettingsFilterDataFile))
            {
                string settings;
                settings = System.IO.File.ReadAllText(journalParametersContainer_.SettingsFilterDataFile);

                try
                {
                    // The first preset with FilterActivated set becomes active; if none has it,
                    // the first preset is chosen further down.
                    filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings);
                    ok = true;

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

            if (!ok)
            {
                filterDataContainerList_ = new FilterDataContainerList();
                // The fallback list starts with filtering marked inactive.
                filterDataContainerList_.IsFilterActive = false;

                FilterDataContainer fdc = new FilterDataContainer();
                fdc.Name = Resource.DefaultFilterName;
                fdc.Key = Guid.NewGuid().ToString();
                // ReadOnly becomes AllowDelete false below, so this default preset cannot be
                // deleted from the combo box.
                fdc.ReadOnly = true;

                filterDataContainerList_.FilterList.Add(fdc);
                filterDataActive_ = fdc;
            }

            List<KeyComboBox.KeyComboBoxItem> kcbl = new List<KeyComboBox.KeyComboBoxItem>();
            foreach (FilterDataContainer fdc in filterDataContainerList_.FilterList)
            {
                KeyComboBox.KeyComboBoxItem kcbi = new KeyComboBox.KeyComboBoxItem();
                kcbi.Key = fdc.Key;
                kcbi.Text = fdc.Name;
                kcbi.AllowDelete = !fdc.ReadOnly;
                // Tag holds the preset itself; the handlers cast it back to FilterDataContainer.
                kcbi.Tag = fdc;

                kcbl.Add(kcbi);
            }

            // No activated preset was found, so the first one is shown.
            if (filterDataActive_ == null)
                filterDataActive_ = filterDataContainerList_.FilterList[0];

            keyComboBox1.Init(kcbl);

            // Any events this selection raises are ignored because in_load_settings_combobox is
            // still true.
            keyComboBox1.SelectItemByTag(filterDataActive_);

            // Copies the preset's saved checks and values into the field controls before they are
            // read by OK.
            BackFilterToForm();
            // An activated preset is applied at once by pressing OK in code, with saving turned
            // off so the file just read is not rewritten.
            if (filterDataActive_.FilterActivated)
            {
                save_filter_ = false;
                buttonOK_Click(this, new EventArgs());
                save_filter_ = true;
            }

            in_load_settings_combobox = false;
        }


        /// <summary>
        /// Makes the given preset the only activated one, shows its values and re-applies the
        /// filter when filtering is on.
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
            // Without a journal, IsFilterActive keeps its previous value.
            if (SourceJournal != null)
            {
                filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
            }

            filterDataActive_ = fdc2activate;

            BackFilterToForm();

            // When filtering is off, switching presets only changes the field controls and leaves
            // Filter as it was.
            if (filterDataContainerList_.IsFilterActive)
            {
                buttonOK_Click(this, new EventArgs());
            }
        }


        /// <summary>
        /// Copies the active preset's checks and values into the field controls.
        /// </summary>
        private void BackFilterToForm()
        {
            //Сбросить все флажки
            foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
            {
                fc.FilterChecked = false;
            }

            if (filterDataActive_ == null)
                return;

            // An empty or null field list leaves every field unchecked.
            if (filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0)
            {
                foreach (IFieldControl fc in journalFilterUserControl1.Field_controls)
                {
                    //фильтр по умолчанию
                    fc.FilterChecked = false;

                    foreach (FilterDataFieldContainer fdf in filterDataActive_.FilterFieldsList)
                    {
                        // Matching is by FieldName; if a name appears twice in the preset, the
                        // last entry wins.
                        if (fdf.FieldName == fc.FieldName)
                        {
                            fc.FilterChecked = fdf.Checked;
                            if (fc.FilterChecked)
                            {
                                // Only checked fields load their stored XML value; unchecked
                                // fields keep whatever value the control already had.
                                fc.FieldValue.FieldFromXML(fdf.XMLValue);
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

        #region events settigns combobox

        /// <summary>
        /// A renamed combo box item copies its key and text into its preset, and the list is saved
        /// at once.
        /// </summary>
        void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            ((FilterDataContainer)e.Item.Tag).Key = e.Item.Key;
            ((FilterDataContainer)e.Item.Tag).Name = e.Item.Text;

            SaveXML();
        }

        void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }

        void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;
        }

        /// <summary>
        /// The preset is removed from the list before the combo box deletes the item. The file is
        /// written on the next item change, and only if DeleteByKey returned true.
        /// </summary>
        void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
        }

        void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            // The event arguments are marked as renamed before the copy is made.
            e.Renamed = true;

            // The copy takes the new key and text from the event and is always deletable, even
            // when copied from the read-only default.
            FilterDataContainer fdcCopy = ((FilterDataContainer)e.ItemOriginal.Tag).Copy();
            fdcCopy.Key = e.Key;
            fdcCopy.Name = e.Text;
            fdcCopy.ReadOnly = false;
            // Tag gets the copy, so the new combo box item maps to its own preset and not to the
            // original.
            e.Tag = fdcCopy;


            filterDataContainerList_.FilterList.Add(fdcCopy);

            // The copy becomes the active preset and is shown and applied before the list is
            // saved.
            ActivateFilterDC(fdcCopy);

            SaveXML();

        }

        /// <summary>
        /// Selecting another preset activates it and writes out any deletion still pending.
        /// </summary>
        void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e)
        {
            if (in_load_settings_combobox)
                return;

            ActivateFilterDC((FilterDataContainer)e.Item.Tag);

            if (need_force_save_)
            {
                need_force_save_ = false;

                SaveXML();
            }
        }
        #endregion
    /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// Disposes the component container only on an explicit dispose, then lets the base
			// class release the form.
			if (disposing)
			{
			    if (components != null)
			    {
			        components.Dispose();
			    }
			}
			base.Dispose(disposing);
		}


		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelJournalFilter = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonFormDesign = new System.Windows.Forms.Button();
			this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
			this.keyComboBox1 = new BELLERIA.GUI.Win.KeyComboBox();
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
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
			this.Name = "JournalFilterForm";
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #region Fields

        private Panel panelJournalFilter;
		private Panel panel2;
		private OkButtons okButtons1;
	    private Button buttonFormDesign;
	    private KeyComboBox keyComboBox1;

        #endregion
    }
}
