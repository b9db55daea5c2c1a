/*
 * Edits the site records held by an IConfigurationProvider and writes them back to the provider's
 * file. Assigning ConfigurationProvider fills the record list and shows the selected record in the
 * fields; changing the selection first writes the fields back into the record shown so far, then
 * loads the new one. A stored provider name or a combo box caption picks one of two provider
 * names, and that choice loads a provider-specific settings control, which reads the current
 * record on Init and writes into it on Fill. Create and Save changes copy the fields into the
 * record before persisting, while Delete removes the record directly and persists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    public partial class SiteForm : FormBase
    {
        /// <summary>
        /// The names are the values stored in a record's NameProvider, and the captions are what
        /// the combo box shows; checkDBProvider accepts either form.
        /// </summary>
        private const string MSSQL_PROVIDER_NAME = "BELLERIA.DLL.DataProvider.SQL.Microsoft";
        private const string POSTGRESQL_PROVIDER_NAME = "BELLERIA.DLL.DataProvider.SQL.PostgreSQL";
        private const string MSSQL_PROVIDER_USERCONTROL_LIB = "BELLERIA.DLL.DataProvider.MicrosoftSQL.GUIConfig";
        private const string POSTGRESQL_PROVIDER_USERCONTROL_LIB = "BELLERIA.DLL.DataProvider.PostgreSQL.GUIConfig";
        private const string MSSQL_PROVIDER_USERCONTROL_CLASSNAME = "BELLERIA.DLL.DataProvider.MicrosoftSQL.GUIConfig.GUIConfig";
        private const string POSTGRESQL_PROVIDER_USERCONTROL_CLASSNAME = "BELLERIA.DLL.DataProvider.PostgreSQL.GUIConfig.GUIConfig";
        private const string MSSQL_PROVIDER_CAPTION = "Microsoft SQL Server";
        private const string POSTGRESQL_PROVIDER_CAPTION = "PostgreSQL";

        /// <summary>
        /// Becomes true after any successful Save and is never reset by this form.
        /// </summary>
        public bool Changed { get { return changed_; } }

        /// <summary>
        /// Setting the provider also takes its FileName as the target of later saves and refills
        /// the list at once, so the value must not be null.
        /// </summary>
        public IConfigurationProvider ConfigurationProvider
        {
            set
            {
                configurationProvider = value;
                SiteFile = configurationProvider.FileName;
                loadListSite();
            }
        }
        public string SiteFile = String.Empty;
        private IConfigurationProvider configurationProvider = null;
        /// <summary>
        /// Records are found by Name, so if two records share a name, the first one in AllSites is
        /// the one shown and edited.
        /// </summary>
        private string SiteName = String.Empty;
        /// <summary>
        /// While true, the list box selection handler does nothing, so selections made from code do
        /// not trigger a save and a reload.
        /// </summary>
        private bool InLoadProgress = false;
        private bool changed_ = false;
        /// <summary>
        /// The provider-specific settings control currently docked in the provider group box, or
        /// null if none could be created.
        /// </summary>
        private Control DBSettingsControl = null;
        private ISiteDescription current_site = null;
        /// <summary>
        /// Set while loadSite writes the combo box text, so the combo handler does not load the
        /// settings control too; loadSite then calls checkDBProvider itself once.
        /// </summary>
        private bool on_load = false;

        public SiteForm()
        {
            InitializeComponent();

            // Points the form at the user-scoped SiteFormSettings string of the generated settings
            // class.
            this.Settings = BELLERIA.GUI.Win.ConfigurationProviderXML.Properties.Settings.Default;
            this.SettingsKey = "SiteFormSettings";

            Localize(false);
        }

        public void Localize(bool recursive)
        {
            LocalizeHelper.TranslateFormTo(this,
                BELLERIA.Common.ResourceManager.ConfigurationProviderXML_ResourceManager.Instance,
                System.Threading.Thread.CurrentThread.CurrentCulture);
            if (recursive)
            {
                LocalizeHelper.LocalizeControls(this, true);
            }
        }

        #region core functions
        
        private void loadListSite()
        {
            // If the provider reports it is busy, the list and fields are left as they are.
            if (configurationProvider.Busy) return;
            InLoadProgress = true;
            ListBoxRecords.Items.Clear();
            ListBoxRecords.DisplayMember = "Name";
            ListBoxRecords.ValueMember = "Name";
            foreach (SiteDescription record in configurationProvider.AllSites)
            {
                // When no record is chosen yet, the first record in AllSites becomes the one
                // shown.
                if (SiteName == String.Empty)
                {
                    SiteName = record.Name;
                }
                ListBoxRecords.Items.Add(record.Name);
            }
            // The selection is set while InLoadProgress is true, so the handler stays silent and
            // loadSite below fills the fields instead.
            if (ListBoxRecords.Items.Count > 0 && SiteName != String.Empty)
            {
                int index = ListBoxRecords.Items.IndexOf(SiteName);
                if (index >= 0 && index < ListBoxRecords.Items.Count)
                {
                    ListBoxRecords.SelectedItem = ListBoxRecords.Items[ListBoxRecords.Items.IndexOf(SiteName)];
                }
            }
            loadSite();
            // Delete stays disabled with one record or none, so the button cannot remove the last
            // record.
            ButtonDelete.Enabled = ListBoxRecords.Items.Count > 1;
            InLoadProgress = false;
        }

        private void loadSite()
        {
            // If SiteName matches no record, the fields keep whatever they showed before.
            SiteDescription currentSite = null;
            foreach (SiteDescription record in configurationProvider.AllSites)
            {
                if (record.Name == SiteName)
                {
                    currentSite = record;
                    break;
                }
            }
            if (currentSite != null)
            {
                this.on_load = true;
                this.current_site = currentSite;
                this.TextBoxName.Text = currentSite.Name;
                this.CheckBoxCrypted.Checked = currentSite.Crypted;
                this.TextBoxDBprovider.Text = currentSite.NameProvider;

                this.PathSelectPic.Path = currentSite.PathImage;
                this.PathSelectLayouts.Path = currentSite.PathLayouts;
                this.PathSelectTemp.Path = currentSite.PathTemp;

                // A provider name that is neither of the two known names leaves the combo box text
                // unchanged.
                if (currentSite.NameProvider == MSSQL_PROVIDER_NAME)
                    this.comboBoxDataProvider.Text = MSSQL_PROVIDER_CAPTION;
                else if (currentSite.NameProvider == POSTGRESQL_PROVIDER_NAME)
                    this.comboBoxDataProvider.Text = POSTGRESQL_PROVIDER_CAPTION;

                this.on_load = false;
                this.checkDBProvider(currentSite.NameProvider);
            }
        }

        /// <summary>
        /// Fields are written back into the record shown so far before SiteName moves to the newly
        /// selected entry.
        /// </summary>
        private void ListBoxRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!InLoadProgress)
            {
                saveSite();
                SiteName = ListBoxRecords.SelectedItem.ToString();
                loadSite();
            }
        }

        /// <summary>
        /// Returns false when nothing is selected or when SiteName matches no record, and true
        /// after the fields were copied into the record.
        /// </summary>
        private bool saveSite()
        {
            if (SiteName == String.Empty)
            {
                return false;
            }

            SiteDescription currentSite = null;
            foreach (SiteDescription record in configurationProvider.AllSites)
            {
                if (record.Name == SiteName)
                {
                    currentSite = record;
                    break;
                }
            }
            if (currentSite != null)
            {
                currentSite.Name = TextBoxName.Text;
                // A rename replaces the list entry at the old name's index, and SiteName takes the
                // new name so that later lookups find the renamed record; for example, renaming
                // "record3" to "main" rewrites the entry where "record3" was.
                int listIndex = ListBoxRecords.Items.IndexOf(SiteName);
                SiteName = currentSite.Name;
                if (listIndex >= 0)
                {
                    bool wasLoading = InLoadProgress;
                    InLoadProgress = true;
                    ListBoxRecords.Items[listIndex] = SiteName;
                    InLoadProgress = wasLoading;
                }
                currentSite.Crypted = CheckBoxCrypted.Checked;
                // Taken from the read-only text box, which checkDBProvider keeps in step with the
                // combo box choice.
                currentSite.NameProvider = TextBoxDBprovider.Text;

                currentSite.PathImage = PathSelectPic.Path;
                currentSite.PathLayouts = PathSelectLayouts.Path;
                currentSite.PathTemp = PathSelectTemp.Path;

                // The provider control writes its own settings into the same record.
                if (DBSettingsControl != null)
                {
                    (DBSettingsControl as ISiteDescriptionEditor).Fill(currentSite); 
                }

                return true;
            }
            return false;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Copies pending edits into the record, writes the file and shows the success message.
            saveSite();
            Save(true);
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // Pending edits are kept first; the new record then copies the folder paths shown for
            // the current one.
            saveSite();
            SiteDescription newSiteDescription = new SiteDescription();
            // The new name starts from the record count, so with 3 records it is "record3",
            // and the number is raised while that name is already taken.
            int number = configurationProvider.AllSites.Count;
            while (ListBoxRecords.Items.Contains("record" + number.ToString())) number++;
            newSiteDescription.Name = "record" + number.ToString();
            newSiteDescription.PathImage = PathSelectPic.Path;
            newSiteDescription.PathLayouts = PathSelectLayouts.Path;
            newSiteDescription.PathTemp = PathSelectTemp.Path;

            configurationProvider.AllSites.Add(newSiteDescription);
            // The new record is written at once, and selecting the last entry fires the selection
            // handler, which loads it into the fields.
            Save(false);
            loadListSite();
            ListBoxRecords.SelectedIndex = ListBoxRecords.Items.Count - 1;
        }
        private void Button2_Click(object sender, EventArgs e)
        {
            // No saveSite call comes first, so field edits to the record being deleted are dropped
            // with it.
            String queText = String.Format(BELLERIA.Common.ResourceManager.ConfigurationProviderXML_ResourceManager.GetString("MESSAGE_DELETE_RECORD"), SiteName);
            String queCaption = Application.ProductName;
            DialogResult res = BELLERIA.GUI.Win.Common.MessageBox.ShowQuestionDelete(
                this, queText, queCaption);
            if (res == DialogResult.Yes)
            {
                int index = ListBoxRecords.SelectedIndex;
                foreach (SiteDescription record in configurationProvider.AllSites)
                {
                    if (record.Name == SiteName)
                    {
                        // The loop stops right after Remove, so enumeration does not go on over
                        // the changed collection.
                        configurationProvider.AllSites.Remove(record);
                        break;
                    }
                }
                Save(false);
                loadListSite();
                // After deleting the last entry the one before it is selected; with three records
                // and index 2 deleted, two remain and index becomes 1. SiteName still names the
                // deleted record, so the handler's saveSite finds no match and only loads the new
                // one.
                if (index >= ListBoxRecords.Items.Count) index--;
                if (index > -1)
                {
                    ListBoxRecords.SelectedIndex = index;
                }
            }
        }
        /// <summary>
        /// Writes all records to SiteFile with the provider's FileVersion; a failure shows a
        /// warning and leaves Changed as it was.
        /// </summary>
        private void Save(bool WithSuccessMessage)
        {
            if (!configurationProvider.RecordsSave(this.SiteFile, configurationProvider.FileVersion))
            {
                System.Windows.Forms.MessageBox.Show("ERROR", BELLERIA.Common.ResourceManager.ConfigurationProviderXML_ResourceManager.GetString("MESSAGE_QUESTION_CAPTION"),
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                changed_ = true;
                if (WithSuccessMessage)
                {
                    System.Windows.Forms.MessageBox.Show(BELLERIA.Common.ResourceManager.ConfigurationProviderXML_ResourceManager.GetString("MESSAGE_RECORD_SAVED"), BELLERIA.Common.ResourceManager.ConfigurationProviderXML_ResourceManager.GetString("MESSAGE_QUESTION_CAPTION"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        #endregion

        #region Provider settings

        private void comboBoxDataProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made by loadSite are skipped here because loadSite calls checkDBProvider
            // itself.
            if (!on_load) checkDBProvider(comboBoxDataProvider.Text);
        }

        /// <summary>
        /// Names that match neither provider leave the text box and the settings control unchanged.
        /// </summary>
        private void checkDBProvider(string prov_name)
        {
            if(prov_name == MSSQL_PROVIDER_CAPTION || prov_name == MSSQL_PROVIDER_NAME)
            {
                this.TextBoxDBprovider.Text = MSSQL_PROVIDER_NAME;
                LoadDBPUserControl(MSSQL_PROVIDER_USERCONTROL_LIB, MSSQL_PROVIDER_USERCONTROL_CLASSNAME);
            }
            else if (prov_name == POSTGRESQL_PROVIDER_CAPTION || prov_name == POSTGRESQL_PROVIDER_NAME)
            {
                this.TextBoxDBprovider.Text = POSTGRESQL_PROVIDER_NAME;
                LoadDBPUserControl(POSTGRESQL_PROVIDER_USERCONTROL_LIB, POSTGRESQL_PROVIDER_USERCONTROL_CLASSNAME);
            }
        }

        /// <summary>
        /// The old control is removed before the new one is created from the library and class
        /// names; if creation returns null the group box stays empty and saveSite skips Fill. Init
        /// receives the record last loaded, so the new control starts from its values.
        /// </summary>
        private void LoadDBPUserControl(string lib_name, string class_name)
        {
            if (DBSettingsControl != null)
                this.groupBoxDBPControl.Controls.Remove(DBSettingsControl);
            DBSettingsControl = null;
            DBSettingsControl = (Control)BELLERIA.Common.SystemUtils.GetAssembly(lib_name, class_name);
            if (DBSettingsControl != null)
            {
                this.groupBoxDBPControl.Controls.Add(DBSettingsControl);
                DBSettingsControl.Dock = DockStyle.Fill;
                (DBSettingsControl as ISiteDescriptionEditor).Init(current_site);
            }
        }

        #endregion
    }
}
