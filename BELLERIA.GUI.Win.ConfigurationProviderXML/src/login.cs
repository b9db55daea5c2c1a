/*
 * A user control that collects a configuration file, site, credentials and interface language and
 * performs the login through an IDocumentManager. Assigning LoginParameters copies saved values
 * into the controls, connects to the chosen configuration file to list its sites, then loads the
 * languages of the selected site. The onload_ flag is shared by the setter, the constructor and
 * the combo handlers, so selection changes made while filling lists do not switch the thread
 * culture. DocumentManager must be set before LoginParameters, or the site and language lists stay
 * unfilled. On OK, SaveParameters copies the controls back into LoginParameters before Login is
 * called with them.
 */
#define TRACE
#define DEBUG
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.ConfigurationProvider;

using Microsoft.Win32;
using System.Threading;
using System.Globalization;
using System.IO;


using BELLERIA.GUI.Win.ConfigurationProviderXML;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    public partial class login : UserControl,IControlLocalizable
    {
        #region public
        public event ErrorEventHandler  OnError;                                   // выход в прикладную программу о сообщении ошибки
        public event EventHandler OnLanguageChange;                                   // выход в прикладную программу о смене языка

        /// <summary>
        /// Needed before LoginParameters is assigned, because the setter uses it to connect to the
        /// configuration file and list sites.
        /// </summary>
        public IDocumentManager DocumentManager { set { documentManager = value; } }
        /// <summary>
        /// The About button is shown only when a form is supplied; passing null hides it.
        /// </summary>
        public Form AboutForm { set { aboutForm = value; ((Control)buttonAbout).Visible = aboutForm != null; } }
        public LoginParameters LoginParameters
        {
            get { return loginParameters; }
            set
            {
                // onload_ stays true while the controls are filled, so selection changes raised by
                // the site and language combos return early instead of reloading languages or
                // changing the culture.
                onload_ = true;
                loginParameters = value;
                if (loginParameters != null)
                {
                    fileSelectConfiguration.FilePath = loginParameters.FileName;
                    if (!LoginParameters.ShowFileName)
                    {
                        labelConfiguration.Visible = false;
                        fileSelectConfiguration.Visible = false;
                        buttonShowXMLConfigure.Visible = false;
                    }
                    fileSelectConfiguration_OnFileChanged(this, new System.EventArgs());
                    if (!LoginParameters.ShowSiteName)
                    {
                        label1.Visible = false;
                        comboBoxSite.Visible = false;
                    }

                    // Login and password are written before Integrated, because checking
                    // Integrated fires its handler, which replaces the login with the Windows
                    // account name and clears the password.
                    textBoxLogin.Text = loginParameters.Login;
                    textBoxPassword.Text = loginParameters.Password;
                    checkBoxIntegrated.Checked = loginParameters.Integrated;
                    checkBoxSavePassword.Checked = loginParameters.SavePassword;

                    if (!loginParameters.ShowXMLConfigureDialog)
                    {
                        buttonShowXMLConfigure.Visible=false;
                    }

                    if (!loginParameters.ShowLanguage)
                    {
                        labelLanguage.Visible = false;
                        comboBoxLanguage.Visible = false;
                        checkBoxDBLanguageSync.Visible = false;
                    }
                }
                onload_ = false;
                // After the guard is lifted, one explicit call loads the languages of the site
                // chosen above and applies the selected culture once.
                if (loginParameters!=null)  comboBoxSite_SelectedIndexChanged(this, new System.EventArgs());
            }
        }
         
        /// <summary>
        /// Reset to false before each login attempt and set true only when Login returns Success.
        /// </summary>
        public bool Success = false;
 
        public void buttonOK_Click(Object sender, EventArgs e)
        {
            // The splash screen is shown at the mouse position and closed in the finally block, so
            // it disappears on success, failure or exception alike.
            SplashForm.ShowSplashScreen(Cursor.Position.X, Cursor.Position.Y);
            Cursor OldCursor = null;
            try
            {
                // Processes pending window messages so the splash screen can paint before the
                // blocking login call.
                System.Windows.Forms.Application.DoEvents();
                if (ParentForm is FormBase)
                {
                    OldCursor = (ParentForm as FormBase).SetCursor(Cursors.WaitCursor);
                }
                Enabled = false;
                // Copies the current control values into LoginParameters, so Login below uses what
                // is on screen rather than what was assigned.
                SaveParameters();
                if (documentManager != null)
                {
                    Success = false;
                    LoginResult res = documentManager.Login(LoginParameters.SiteName, LoginParameters.Login, LoginParameters.Password,LoginParameters.Integrated);
                    if (res == LoginResult.Success)
                    {
                        Success = true;
                        // Closes the dialog; a failed login leaves it open (the form cancels an OK
                        // close until Success is set).
                        if (ParentForm != null) ParentForm.DialogResult = DialogResult.OK;
                        // The combo text is read as a culture name; on the success path an unknown
                        // name throws and is handled by the catch below.
                        documentManager.InterfaceCultureInfo = new CultureInfo(comboBoxLanguage.Text);
                        if (LoginParameters.UseLanguageInManager)
                        {
                            documentManager.Default_Language_System = documentManager.Language2SystemLanguage(comboBoxLanguage.Text);
                            documentManager.LanguageChange(documentManager.Language2SystemLanguage(comboBoxLanguage.Text));
                        }
                    }
                    else
                    {
                        // Each failure kind maps to its own resource message; any result other
                        // than the two named errors gets the generic one.
                        if (res == LoginResult.DataSource_Error)
                        {
                            BELLERIA.GUI.Win.Common.MessageBox.ShowError(BELLERIA.Common.ResourceManager.DocumentManager_ResourceManager.GetString("ERROR_CONNECT_DATAENGINE_OR_DATABASE"));
                        }
                        else if (res == LoginResult.Login_Error)
                        {
                            BELLERIA.GUI.Win.Common.MessageBox.ShowError(BELLERIA.Common.ResourceManager.DocumentManager_ResourceManager.GetString("ERROR_LOGIN_DATABASE"));
                        }
                        else
                        {
                            BELLERIA.GUI.Win.Common.MessageBox.ShowError(BELLERIA.Common.ResourceManager.DocumentManager_ResourceManager.GetString("ERROR_CONNECT_DATABASE_UNKNOWN"));
                        }
                    }

                }
                if (ParentForm is FormBase)
                {
                    (ParentForm as FormBase).SetCursor(OldCursor);
                }

                Enabled = true;
            }
            catch (Exception ex)
            {
                // The cursor and Enabled state are restored here as well, because an exception
                // skips the restoring lines at the end of the try block.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                if (ParentForm is FormBase)
                {
                    (ParentForm as FormBase).SetCursor(OldCursor);
                }
                Enabled = true;
                BELLERIA.GUI.Win.Common.MessageBox.ShowError(ex.Message);
            }
            finally
            {
                SplashForm.CloseSplashScreen();
            }
        }
        public void SaveParameters()
        {
            // Assigning through the property runs the setter, which fills the controls from the
            // new object before its fields are overwritten below.
            if (LoginParameters == null) LoginParameters = new LoginParameters();
            LoginParameters.FileName = fileSelectConfiguration.FilePath;
            LoginParameters.SiteName = comboBoxSite.Text;
            LoginParameters.Login = textBoxLogin.Text;
            LoginParameters.Password = textBoxPassword.Text;
            LoginParameters.Integrated = checkBoxIntegrated.Checked;
            LoginParameters.SavePassword = checkBoxSavePassword.Checked;
            LoginParameters.UseLanguageInManager = checkBoxDBLanguageSync.Checked;
        }
        #endregion public

        #region private
        /// <summary>
        /// Default languages offered before any site is selected: en-US and ru-RU.
        /// </summary>
        public List<CultureInfo> def_languages = new List<CultureInfo>();
        BELLERIA.BLL.ConfigurationProvider.LoginParameters loginParameters = null;
        private BELLERIA.BLL.IDocumentManager documentManager = null;                    // менеджер документов
        /// <summary>
        /// Re-entrancy guard read by the combo handlers; while true they return at once.
        /// </summary>
        protected bool onload_ = false;
        Form aboutForm = null;

        /// <summary>
        /// Ensures the caret is moved to the end of the path only the first time a non-blank path
        /// appears.
        /// </summary>
        private bool bFirstTime = true;

        #endregion private

        #region create and destroy

        public login()
        {
            // Raised during construction so that LoadLanguages selecting an item does not change
            // the thread culture.
            onload_ = true;
            SuspendLayout();
            InitializeComponent();

            def_languages.Clear();
            def_languages.Add(new CultureInfo("en-US"));
            def_languages.Add(new CultureInfo("ru-RU"));
            LoadLanguages(def_languages);
            // The first call translates when interface localization is requested, since no
            // interface culture has been recorded yet.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            fileSelectConfiguration.TextChanged += new EventHandler(FileSelectConfiguration_TextChanged);
            ResumeLayout(false);
            onload_ = false;
        }

        private void FileSelectConfiguration_TextChanged(object sender, EventArgs e)
        {
            // Puts the caret at the end so the file name, not the start of a long path, is
            // visible; later edits do not move the caret.
            if (bFirstTime && !string.IsNullOrWhiteSpace(fileSelectConfiguration.FilePath))
            {
                // установка курсора в конец
                fileSelectConfiguration.SelectionStart = fileSelectConfiguration.FilePath.Length;
                fileSelectConfiguration.ScrollToCaret();
                bFirstTime = false;
            }
        }

        #endregion create and destroy

        #region Language
        private void LoadLanguages(List<CultureInfo> languages)
        {
            // An empty list leaves the combo as it was, so a site without languages keeps the
            // previous entries.
            if (languages.Count > 0)
            {
                comboBoxLanguage.Items.Clear();
                foreach (CultureInfo culture in languages)
                {
                    comboBoxLanguage.Items.Add(culture);
                    // Selects the item equal to the thread culture; if none matches, the first
                    // item is chosen. Example: with en-US and ru-RU and a current culture of
                    // ru-RU, index 1 is selected; with de-DE, index 0.
                    if (culture.Equals(Thread.CurrentThread.CurrentCulture))
                    {
                        comboBoxLanguage.SelectedIndex = comboBoxLanguage.Items.Count - 1; ;
                    }
                }
                comboBoxLanguage.DisplayMember = "ShortName";
                if (comboBoxLanguage.SelectedIndex == -1)
                {
                    comboBoxLanguage.SelectedIndex = 0;
                }
            }
        }
        private void checkBoxIntegrated_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIntegrated.Checked)
            {
                labelLogin.Enabled = false;
                labelPassword.Enabled = false;
                textBoxLogin.Enabled = false;
                textBoxPassword.Enabled = false;
                checkBoxSavePassword.Enabled = false;

                textBoxLogin.Text = Environment.UserDomainName + "\\" + Environment.UserName;
                textBoxPassword.Text = string.Empty;
            }
            else
            {
                labelLogin.Enabled = true;
                labelPassword.Enabled = true;
                textBoxLogin.Enabled = true;
                textBoxPassword.Enabled = true;
                checkBoxSavePassword.Enabled = true;
            }
        }
        #endregion Language
        private void fileSelectConfiguration_OnFileChanged(object sender, EventArgs e)
        {
            // The Open button is enabled only when the path names an existing file.
            buttonShowXMLConfigure.Enabled = File.Exists(fileSelectConfiguration.FilePath);
            comboBoxSite.Items.Clear();
            if (documentManager != null)
            {
                // Sites are listed only if the manager connects to the file; otherwise the combo
                // stays empty.
                if (documentManager.ConfigurationFileConnect(fileSelectConfiguration.FilePath))
                {
                    foreach (SiteDescription site in documentManager.ConfigurationProvider.AllSites)
                    {
                        comboBoxSite.Items.Add(site.Name);
                    }
                }
            }
            if (comboBoxSite.Items.Count > 0)
            {
                comboBoxSite.SelectedIndex = 0;
            }
            // Selects the first site, then the saved site if it is in the list. Example: with
            // sites A and B and a saved B, index 1; with a saved C, A stays selected and SiteName
            // becomes A.
            if (LoginParameters.SiteName != String.Empty)
            {
                if (comboBoxSite.Items.Count > 0)
                {
                    for (int i = 0; i < comboBoxSite.Items.Count; i++)
                    {
                        if (comboBoxSite.Items[i].Equals(LoginParameters.SiteName))
                        {
                            comboBoxSite.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            // Writes back the selection, so SiteName becomes empty when the file yields no sites.
            LoginParameters.SiteName = comboBoxSite.Text;
        }

        private void buttonShowXMLConfigure_Click(object sender, EventArgs e)
        {
            if (documentManager != null)
            {
                if (documentManager.ConfigurationProvider != null)
                {
                    // The site list is reread only when the dialog reports a change.
                    if (Configure())
                    {
                        fileSelectConfiguration_OnFileChanged(this, new EventArgs());
                    }
                }
            }
        }

        // записать настройки соединения с сайтами, предварительно считать
        public bool Configure()
        {
            // Dereferences documentManager without a check; callers must ensure it is set and has
            // a ConfigurationProvider.
            SiteForm siteForm = new SiteForm();
            siteForm.ConfigurationProvider = documentManager.ConfigurationProvider;
            siteForm.ShowDialog();
            return siteForm.Changed;
        }
        private void buttonAbout_Click(object sender, EventArgs e)
        {
            if (aboutForm != null)
            {
                // Shown modally and owned by the form that hosts this control.
                aboutForm.ShowDialog(this.ParentForm);
            }
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onload_) return;
            // Thread culture, UI culture and Application.CurrentCulture are set to the same
            // culture, then listeners are notified so they can relocalize.
            Thread.CurrentThread.CurrentCulture = comboBoxLanguage.SelectedItem as CultureInfo;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            System.Windows.Forms.Application.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            if (OnLanguageChange != null)
            {
                OnLanguageChange(this, new EventArgs());
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel ends the whole application rather than closing only the dialog.
            System.Windows.Forms.Application.Exit();
        }

        private void textBoxLogin_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only while the login contains a non-whitespace character; it starts
            // disabled.
            okButtons1.ButtonOKEnabled = !String.IsNullOrWhiteSpace(textBoxLogin.Text);
        }


        private void comboBoxSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onload_) return;
            // The guard stays up while the language list is rebuilt, so each selection made by
            // LoadLanguages is ignored; the culture is then applied once by the explicit call
            // after it is cleared.
            onload_ = true;
            if (documentManager != null)
            {
                List<string> systemLanguages = documentManager.Languages(comboBoxSite.Text);
                List<CultureInfo> languages = new List<CultureInfo>();
                if (systemLanguages.Count > 0)
                {
                    foreach (string systemLanguage in systemLanguages)
                    {
                        languages.Add(new CultureInfo(systemLanguage));
                    }
                }
                LoadLanguages(languages);
            }
            onload_ = false;
            comboBoxLanguage_SelectedIndexChanged(this, new EventArgs());
        }



        #region Member IControlLocalizable
        public void Localize(LocalizeParameters localizeParameters)
        {
            doLocalize(localizeParameters);
        }

        public void doLocalize(LocalizeParameters localizeParameters)
        {
            // Translates only when interface localization is requested and
            // Application.CurrentCulture differs from the culture last applied, so repeated calls
            // with the same culture do nothing.
            if (localizeParameters.LocalizeInterface && !Application.CurrentCulture.Equals(((IControlLocalizable)this).CurrentInterfaceCulture))
            {
                LocalizeHelper.TranslateFormTo(this, BELLERIA.Common.ResourceManager.ConfigurationProviderXML_GUI_Win_ResourceManager.Instance,
                    System.Threading.Thread.CurrentThread.CurrentCulture);
                okButtons1.Localize(localizeParameters);
                // Records the applied culture; this value is what the check above compares
                // against.
                currentInterfaceCulture_ = System.Windows.Forms.Application.CurrentCulture;
            }
        }
        protected CultureInfo currentDataBaseCulture_;
        CultureInfo IControlLocalizable.CurrentDataBaseCulture
        {
            get { return currentDataBaseCulture_; }
        }
        protected CultureInfo currentInterfaceCulture_;
        CultureInfo IControlLocalizable.CurrentInterfaceCulture
        {
            get { return currentInterfaceCulture_; }
        }


        #endregion Member IControlLocalizable

        private void okButtons1_Save_Click(object sender, EventArgs e)
        {
            // Stores the current control values into LoginParameters without attempting a login.
            SaveParameters();
        }

        private void okButtons1_Load(object sender, EventArgs e)
        {

        }





    }


}
