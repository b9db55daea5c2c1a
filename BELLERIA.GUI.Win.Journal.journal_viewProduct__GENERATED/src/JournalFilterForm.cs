/*
 * Filter dialog for a product journal. It turns two field controls (product name and role) into an
 * equality filter and keeps named filter presets in a data file. Init stores the parameter
 * container and prepares the hosted user control. It then loads the presets into the key combobox
 * and copies the active one into the controls. Selecting, renaming, copying or deleting a preset
 * updates the in-memory list and rewrites the file through SaveXML, while
 * in_load_settings_combobox mutes those handlers during loading. OK publishes Filter, raises
 * OnClose and saves; Cancel, or closing without either button, raises OnCancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BELLERIA.BLL;
using BELLERIA.BLL.Journal.journal_viewProduct__GENERATED;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Journal.journal_viewProduct__GENERATED {
	public class JournalFilterForm : BELLERIA.GUI.Win.Common.LocalizableDockableFormBase, IGUIFilter2 {
		/// <summary>
		/// Set by Init and cast to IFDBLLJournalParametersContainer wherever a file path is read,
		/// so Init must run before any preset handling.
		/// </summary>
		private IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// filterDataActive_ is the preset whose values the controls show and SaveXML writes back.
		/// </summary>
		FilterDataContainerList filterDataContainerList_ = null;
		FilterDataContainer filterDataActive_ = null;

		protected IFDFilter filter_ = null;
		public IFDFilter Filter {
			get { return filter_; }
			set { filter_ = value; }
		}
		public event EventHandler OnCancel;
		public event EventHandler OnClose;

		protected List<FieldControlBase> fieldFilterControls = new List<FieldControlBase>();
		/// <summary>
		/// Turned off only while InitFilterSettingsCombobox reapplies a stored filter, so SaveXML
		/// does not rewrite the file just read.
		/// </summary>
		protected bool save_filter_ = true;

		/// <summary>
		/// When set, its FilterActionActivated decides whether presets are applied and saved as
		/// activated.
		/// </summary>
		public JournalControl SourceJournal = null;

		JournalFilterUserControl journalFilterUserControl1 = null;

		public JournalFilterForm() {
			InitializeComponent();
			// Abort means no button was pressed yet; FormClosing turns it into Cancel if the form
			// is closed some other way.
			DialogResult = DialogResult.Abort;

			journalFilterUserControl1 = new JournalFilterUserControl();
			journalFilterUserControl1.Dock = DockStyle.Fill;
			panelJournalFilter.Controls.Add(journalFilterUserControl1);

			if(!DesignMode) {
				buttonFormDesign.Image = IconManager.FormDesign;
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		Dictionary<string, Icon> allIconList_ = null;
		public Dictionary<string, Icon> AllIconList {
			set {
				allIconList_ = value;
				okButtons1.AllIconList = value;
				// The design button image is replaced only when the icon set has a "formsettings"
				// entry; otherwise the IconManager image stays.
				if(value.ContainsKey( "formsettings" ))
					buttonFormDesign.Image = value[ "formsettings" ].ToBitmap();
			}
		}

		public void Init(IFDJournalParametersContainer journalParametersContainer) {
			journalParametersContainer_ = journalParametersContainer;

			if(journalParametersContainer_ != null && journalParametersContainer_.GUIManager != null && journalParametersContainer_.GUIManager.WorkPlace != null) {
				AllIconList = journalParametersContainer_.GUIManager.WorkPlace.ActiveIcons;
			}

			settingsFileName_ = ( journalParametersContainer as IFDBLLJournalParametersContainer ).SettingsFilterFile;

			// The user control is initialised before presets load, because
			// InitFilterSettingsCombobox pushes the active preset into its field controls.
			journalFilterUserControl1.Init(journalParametersContainer_);

			InitFilterSettingsCombobox();
		}

		#region Combobox с описаниями фильтров

		protected bool in_load_settings_combobox = false;
		/// <summary>
		/// Set when a preset is removed; the save waits until OnItemChanged has activated the next
		/// preset, so the file records the new selection.
		/// </summary>
		bool need_force_save_ = false;


		void InitFilterSettingsCombobox() {
			in_load_settings_combobox = true;

			keyComboBox1.ToolTipCopySet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.CopyToolTip;
			keyComboBox1.ToolTipDeleteSet = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteToolTip;
			keyComboBox1.DeleteMessage = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DeleteMessage;

			keyComboBox1.OnBeforeItemCopy += new EventHandler<KeyComboBox.KeyTextEventArgs>(KeyComboBox1_OnBeforeItemCopy);
			keyComboBox1.OnBeforeItemDelete += new EventHandler<KeyComboBox.CancelItemEventArgs>(KeyComboBox1_OnBeforeItemDelete);
			keyComboBox1.OnItemChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemChanged);
			keyComboBox1.OnItemTextChanged += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemTextChanged);
			keyComboBox1.OnItemCopy += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemCopy);
			keyComboBox1.OnItemDeleted += new EventHandler<KeyComboBox.ItemEventArgs>(KeyComboBox1_OnItemDeleted);

			bool loaded = false;
			if(File.Exists(( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterDataFile)) {
				string settings_content = File.ReadAllText(( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterDataFile);
				// A parse failure is swallowed and falls through to the default preset below,
				// which the next save writes over the old file.
				try {
					filterDataContainerList_ = FilterDataContainerList.LoadSettings(settings_content);
					loaded = true;
					// The first preset flagged FilterActivated becomes active; later flagged ones
					// are ignored.
					foreach(FilterDataContainer fdc in filterDataContainerList_.FilterList) {
						if(fdc.FilterActivated) {
							filterDataActive_ = fdc;
							break;
						}
					}

				} catch { }
			}
			// With no readable file there is a single read-only preset with a fresh GUID key, and
			// the combobox will not let it be deleted.
			if(!loaded) {
				filterDataContainerList_ = new FilterDataContainerList();
				filterDataContainerList_.IsFilterActive = false;
				FilterDataContainer fdc = new FilterDataContainer();
				fdc.Name = Resources.FD.GUI.Win.Journal.FilterForm.Resource.DefaultFilterName;
				fdc.Key = System.Guid.NewGuid().ToString();
				fdc.ReadOnly = true;
				filterDataContainerList_.FilterList.Add(fdc);
				filterDataActive_ = fdc;
			}

			List<KeyComboBox.KeyComboBoxItem> items = new List<KeyComboBox.KeyComboBoxItem>();
			foreach(FilterDataContainer fdc in filterDataContainerList_.FilterList) {
				KeyComboBox.KeyComboBoxItem item = new KeyComboBox.KeyComboBoxItem();
				item.Key = fdc.Key;
				item.Text = fdc.Name;
				item.AllowDelete = !fdc.ReadOnly;
				item.Tag = fdc;
				items.Add(item);
			}
			if(filterDataActive_ == null)
				filterDataActive_ = filterDataContainerList_.FilterList[0];
			keyComboBox1.Init(items);
			keyComboBox1.SelectItemByTag(filterDataActive_);

			BackFilterToForm();

			// A preset saved as activated is applied at once through buttonOK_Click, so OnClose
			// fires and DialogResult becomes OK while Init is still running.
			if(filterDataActive_.FilterActivated) {
				save_filter_ = false;
				buttonOK_Click(this, new EventArgs());
				save_filter_ = true;
			}
			in_load_settings_combobox = false;
		}
		/// <summary>
		/// Leaves fdc2activate as the only preset with FilterActivated set, matched by Equals, and
		/// shows its values. It is reapplied only when IsFilterActive is true, which SourceJournal
		/// overrides with its own state.
		/// </summary>
		protected void ActivateFilterDC(FilterDataContainer fdc2activate) {
			foreach(FilterDataContainer fdc in filterDataContainerList_.FilterList) {
				if(fdc.Equals(fdc2activate)) {
					fdc.FilterActivated = true;
				} else {
					fdc.FilterActivated = false;
				}
			}
			if(SourceJournal != null) { //из журнала приходим
				filterDataContainerList_.IsFilterActive = SourceJournal.FilterActionActivated;
			}

			filterDataActive_ = fdc2activate;

			BackFilterToForm();
			if(filterDataContainerList_.IsFilterActive) { //фильтр активен, применяем к журналу
				buttonOK_Click(this, new EventArgs());
			}
		}
		/// <summary>
		/// Each control is first unchecked, then every stored entry with the same FieldName sets
		/// its check and, if checked, its value from XML. A preset holding only the product name
		/// field therefore leaves Role unchecked.
		/// </summary>
		private void BackFilterToForm() {
			foreach(IFieldControl fieldControl in journalFilterUserControl1.Field_controls) {
				fieldControl.FilterChecked = false;
			}
			if(filterDataActive_ == null)
				return;
			if(filterDataActive_.FilterFieldsList != null && filterDataActive_.FilterFieldsList.Count > 0) {
				foreach(IFieldControl c in journalFilterUserControl1.Field_controls) {
					c.FilterChecked = false;
					foreach(FilterDataFieldContainer fdfc in filterDataActive_.FilterFieldsList) {
						if(fdfc.FieldName == c.FieldName) {
							c.FilterChecked = fdfc.Checked;
							if(c.FilterChecked) {
								c.FieldValue.FieldFromXML(fdfc.XMLValue);
								c.RefreshData();
							}
							c.RefreshData();
						}
					}
				}
			} else {
				foreach(IFieldControl c in journalFilterUserControl1.Field_controls) {
					c.FilterChecked = false;
				}
			}
		}

		/// <summary>
		/// A rename changes both the key and the name of the tagged preset and is saved at once.
		/// </summary>
		private void KeyComboBox1_OnItemTextChanged(object sender, KeyComboBox.ItemEventArgs e) {
			if(in_load_settings_combobox)
				return;
			( e.Item.Tag as FilterDataContainer ).Key = e.Item.Key;
			( e.Item.Tag as FilterDataContainer ).Name = e.Item.Text;
			SaveXML();
		}
		private void KeyComboBox1_OnItemDeleted(object sender, KeyComboBox.ItemEventArgs e) {
			if(in_load_settings_combobox) {
				return;
			}
		}
		private void KeyComboBox1_OnItemCopy(object sender, KeyComboBox.ItemEventArgs e) {
			if(in_load_settings_combobox) {
				return;
			}
		}
		private void KeyComboBox1_OnBeforeItemDelete(object sender, KeyComboBox.CancelItemEventArgs e) {
			if(in_load_settings_combobox)
				return;
			// Removes the preset from the list before the combobox drops its item; the returned
			// flag only schedules a save.
			need_force_save_ = filterDataContainerList_.DeleteByKey(e.Item.Key);
		}
		private void KeyComboBox1_OnBeforeItemCopy(object sender, KeyComboBox.KeyTextEventArgs e) {
			if(in_load_settings_combobox)
				return;
			// The copy takes the key and text chosen by the combobox and is deletable even when
			// copied from the read-only default. Tag links the new item to it before it is
			// activated and saved.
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
		private void KeyComboBox1_OnItemChanged(object sender, KeyComboBox.ItemEventArgs e) {
			if(in_load_settings_combobox)
				return;
			ActivateFilterDC(e.Item.Tag as FilterDataContainer);
			if(need_force_save_) {
				need_force_save_ = false;
				SaveXML();
			}
		}

		#endregion

		private void buttonOK_Click(object sender, EventArgs e) {
			// Each checked field adds one equality item, and a checked field with a null or empty
			// value filters on an empty string. For example, product name checked with "Milk" and
			// Role unchecked gives one item: the product name field's FieldValue.Name equals
			// "Milk".
			FDFilter filter_to_form = new FDFilter(FDFilterGroup_operand.AND);
			FDFilter filter_exists = new FDFilter(FDFilterGroup_operand.OR);

			//фильтруем поля в панели фильтра
			if(journalFilterUserControl1.fieldControlProductName.FilterChecked) {
				if(journalFilterUserControl1.fieldControlProductName.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlProductName.FieldValue.FieldValue.ToString().Length > 0) {
					filter_to_form.AddFilter(journalFilterUserControl1.fieldControlProductName.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlProductName.FieldValue.FieldValue.ToString());
				} else {
					filter_to_form.AddFilter(journalFilterUserControl1.fieldControlProductName.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}

			if(journalFilterUserControl1.fieldControlRole.FilterChecked) {
				if(journalFilterUserControl1.fieldControlRole.FieldValue.FieldValue != null && journalFilterUserControl1.fieldControlRole.FieldValue.FieldValue.ToString().Length > 0) {
					filter_to_form.AddFilter(journalFilterUserControl1.fieldControlRole.FieldValue.Name, FDFilter_operand.equal, journalFilterUserControl1.fieldControlRole.FieldValue.FieldValue.ToString());
				} else {
					filter_to_form.AddFilter(journalFilterUserControl1.fieldControlRole.FieldValue.Name, FDFilter_operand.equal, string.Empty);
				}
			}


			IFDFilter res_filter = new FDFilter();
			if(!filter_exists.IsEmpty) {
				res_filter.AddFilterGroup(filter_exists);
			}

			// The items are added to res_filter one by one, not as a nested group.
			if(!filter_to_form.IsEmpty) {
				foreach(IFDFilterItem f in filter_to_form.Filters) {
					res_filter.AddFilter(f);
				}
			}

			Filter = res_filter;

			DialogResult = DialogResult.OK;
			if(OnClose != null)
				OnClose(this, new EventArgs());
			SaveXML();
		}

		/// <summary>
		/// Updates the active preset object itself, not a copy, marks it activated (always, or as
		/// SourceJournal says), clears the flag on every other preset and overwrites the whole data
		/// file. It does nothing while save_filter_ is off, without a container or with a blank
		/// path.
		/// </summary>
		void SaveXML() {
			if(!save_filter_)
				return;
			if(journalParametersContainer_ != null) {
				if(!string.IsNullOrWhiteSpace(( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterDataFile)) {
					FilterDataContainer new_fdc = filterDataActive_;
					// Unchecked fields are stored too, flagged false with an empty value, so
					// reloading unchecks them.
					if(journalFilterUserControl1.fieldControlProductName.FilterChecked) {
						new_fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlProductName.FieldName, journalFilterUserControl1.fieldControlProductName.FilterChecked, journalFilterUserControl1.fieldControlProductName.FieldValue.FieldForXML());
					} else {
						new_fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlProductName.FieldName, journalFilterUserControl1.fieldControlProductName.FilterChecked, string.Empty);
					}

					if(journalFilterUserControl1.fieldControlRole.FilterChecked) {
						new_fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlRole.FieldName, journalFilterUserControl1.fieldControlRole.FilterChecked, journalFilterUserControl1.fieldControlRole.FieldValue.FieldForXML());
					} else {
						new_fdc.AddOrReplaceField(journalFilterUserControl1.fieldControlRole.FieldName, journalFilterUserControl1.fieldControlRole.FilterChecked, string.Empty);
					}
					if(SourceJournal != null)
						new_fdc.FilterActivated = SourceJournal.FilterActionActivated;
					else
						new_fdc.FilterActivated = true;
					foreach(FilterDataContainer fdc in filterDataContainerList_.FilterList) {
						if(new_fdc.Equals(fdc)) {
							//фильтр сохранился, не будем плодить ещё один
						} else
							fdc.FilterActivated = false;
					}
					string settings_content = filterDataContainerList_.GetSettings();
					File.WriteAllText(( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterDataFile, settings_content);
				}
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			if(OnCancel != null)
				OnCancel(this, new EventArgs());
		}

		private void JournalFilterForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a close without OK or Cancel still has Abort, so OnCancel is raised once per
			// cancel.
			if(DialogResult == DialogResult.Abort) {
				DialogResult = DialogResult.Cancel;
				if(OnCancel != null)
					OnCancel(this, new EventArgs());
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters) {
			if(localizeParameters.LocalizeInterface) {
				okButtons1.Localize(localizeParameters);
				journalFilterUserControl1.Localize(localizeParameters);
			}
		}

		private void buttonFormDesign_Click(object sender, EventArgs e) {
			if(DesignMode) return;
			// Passes SettingsFilterFile, which is separate from the preset data file
			// SettingsFilterDataFile.
			if(!CanSelect) return;
			journalFilterUserControl1.DesignFilter(SettingsFileName, allIconList_);
		}
		protected string settingsFileName_ = string.Empty;
		/// <summary>
		/// Read from the container on first use and cached; empty before Init.
		/// </summary>
		public string SettingsFileName {
			get {
				if(journalParametersContainer_ == null)
					return string.Empty;
				if(!string.IsNullOrWhiteSpace(settingsFileName_))
					return settingsFileName_;
				settingsFileName_ = ( journalParametersContainer_ as IFDBLLJournalParametersContainer ).SettingsFilterFile;
				return settingsFileName_;
			}
		}

		public IGUIFilter2 DirectFilterForm {
			get {
				return this;
			}
		}

		public System.Windows.Forms.DialogResult ShowFilterDialog() {
			return DialogResult.Cancel;
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel panelJournalFilter;
		private System.Windows.Forms.Panel panel2;
		private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
		private System.Windows.Forms.Button buttonFormDesign;
		private BELLERIA.GUI.Win.KeyComboBox keyComboBox1;

		protected override void Dispose(bool disposing) {
			if(disposing && ( components != null )) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The filter panel fills the form above a bottom strip holding the design button, the
		/// preset combobox and OK/Cancel, whose clicks go to buttonOK_Click and buttonCancel_Click.
		/// </summary>
		private void InitializeComponent() {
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
			this.keyComboBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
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

		#endregion
	}
}
