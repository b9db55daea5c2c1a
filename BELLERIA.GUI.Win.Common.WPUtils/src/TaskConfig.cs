/*
 * Edits a JSON task configuration inside a user control. Init reads the file into RootJson and
 * copies each property into its control, and buttonSave_Click copies the controls back into the
 * same RootJson and writes it to ConfigFile. Init must run before a save; otherwise RootJson stays
 * null and the save does nothing. When the Crypted flag is set, User and Password are decrypted on
 * load and encrypted on save. The key is built from a fixed prefix, the Class and Library text and
 * the property name, so editing Class or Library changes the key. The site list comes from an XML
 * sites file read through ConfigurationProviderXML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common.Helpers;
using BELLERIA.JSON;
using Resource = BELLERIA.Resources.FD.GUI.Win.Common.WPUtils.TaskConfig.Resource;

namespace BELLERIA.GUI.Win.Common.WPUtils
{
    public class TaskConfig : UserControl
    {
        private System.Windows.Forms.Label labelConfigFile;
        private FileSelect fileSelectConfig;
        private System.Windows.Forms.Label labelXML;
        private FileSelect fileSelectXMLConfig;
        private System.Windows.Forms.Label labelSite;
        private System.Windows.Forms.ComboBox comboBoxSite;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelLogLevel;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Label labelLogFile;
        private FileSelect fileSelectLog;
        private System.Windows.Forms.RadioButton radioButtonLog2File;
        private System.Windows.Forms.RadioButton radioButtonSyslog;
        private System.Windows.Forms.CheckBox checkBoxIsSingleInstance;
        private System.Windows.Forms.CheckBox checkBoxCrypt;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelLogSize;
        private System.Windows.Forms.TextBox textBoxLogSize;
        private System.Windows.Forms.Label labelLib;
        private System.Windows.Forms.TextBox textBoxLib;
        private System.Windows.Forms.Label labelClass;
        private System.Windows.Forms.TextBox textBoxClass;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;

        /// <summary>
        /// Path that the save writes to, set by Init.
        /// </summary>
        public string ConfigFile { get; set; } = string.Empty;
        public bool UserPasswordPathsOnly { get; set; } = false;
        public bool FileExists { get; set; } = false;
        /// <summary>
        /// Parsed tree that the save writes back whole, so any properties the control does not edit
        /// are written out as they were read.
        /// </summary>
        private JsonableElement RootJson { get; set; } = null;

        /// <summary>
        /// Created on load only when the file is marked Crypted; otherwise it is created on the
        /// first encrypted save.
        /// </summary>
        private BELLERIA.Common.CryptoProvider CryptoProvider = null;

        private System.ComponentModel.IContainer components = null;

        public TaskConfig()
        {
            InitializeComponent();
            // Localization runs only at run time, not in the designer.
            if (!this.DesignMode)
                LocalizeControls.LocalizeAllControls(this.Controls, typeof(Resource));
        }

        /// <summary>
        /// Every key read below must be present in the file, and Crypted, SingleInstance and
        /// UseSysLog must hold booleans for the casts to succeed.
        /// </summary>
        public void Init(string JsonConfigFile, bool LockExtras)
        {
            ConfigFile = JsonConfigFile;
            fileSelectConfig.FilePath = JsonConfigFile;

            if (System.IO.File.Exists(JsonConfigFile))
            {
                string jsonText = File.ReadAllText(ConfigFile);
                RootJson = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(jsonText, "Name");

                textBoxName.Text = RootJson.PropertiesDictionary["Name"].Value.ToString();
                textBoxLib.Text = RootJson.PropertiesDictionary["Library"].Value.ToString();
                textBoxClass.Text = RootJson.PropertiesDictionary["Class"].Value.ToString();
                fileSelectXMLConfig.FilePath = RootJson.PropertiesDictionary["FDEESites"].Value.ToString();
                // Runs after the XML path is set, because SetSite may replace an empty path with
                // the default sites file.
                SetSite(RootJson.PropertiesDictionary["Site"].Value.ToString(), fileSelectXMLConfig.FilePath);
                checkBoxCrypt.Checked = (bool)RootJson.PropertiesDictionary["Crypted"].Value;

                if (checkBoxCrypt.Checked)
                {
                    // Class and Library were filled above, so the key matches the one the save
                    // builds; for Class "C" and Library "L" the key is the prefix plus "CL", with
                    // "User" or "Password" appended in UnCrypt.
                    string cryptoKey = "KEY_PREFIX_PLACEHOLDER:" + textBoxClass.Text + textBoxLib.Text;
                    this.CryptoProvider = new CryptoProvider();
                    textBoxUser.Text = UnCrypt(CryptoProvider, RootJson.PropertiesDictionary["User"].Value.ToString(), cryptoKey, "User");
                    textBoxPassword.Text = UnCrypt(CryptoProvider, RootJson.PropertiesDictionary["Password"].Value.ToString(), cryptoKey, "Password");
                }
                else
                {
                    textBoxUser.Text = RootJson.PropertiesDictionary["User"].Value.ToString();
                    textBoxPassword.Text = RootJson.PropertiesDictionary["Password"].Value.ToString();
                }

                checkBoxIsSingleInstance.Checked = (bool)RootJson.PropertiesDictionary["SingleInstance"].Value;
                radioButtonSyslog.Checked = (bool)RootJson.PropertiesDictionary["UseSysLog"].Value;

                // Ensures one logging option is always checked.
                if (!radioButtonSyslog.Checked) radioButtonLog2File.Checked = true;

                fileSelectLog.FilePath = RootJson.PropertiesDictionary["Logfile"].Value.ToString();
                SetLogLevel(RootJson.PropertiesDictionary["LogLevel"].Value.ToString());

                textBoxLogSize.Text = RootJson.PropertiesDictionary["MaxLogSize"].Value.ToString();
            }
            else
            {
                // Without a file the controls keep their current values, and the defaults are only
                // used as the tree the save fills and writes, which creates the file at
                // ConfigFile.
                RootJson = (JsonableElement)JSONHelper.ParseJSON(Resource.DEFAULT_JSON, "Name");
            }
        }

        /// <summary>
        /// Appending the property name gives User and Password different keys built from the same
        /// base.
        /// </summary>
        private string UnCrypt(BELLERIA.Common.CryptoProvider cryptoProvider, string CryptedCode, string cryptoKey, string append_key_name)
        {
            return CryptoProvider.Decrypt(CryptedCode, cryptoKey + append_key_name);
        }

        /// <summary>
        /// TryParse leaves 0 on failure, so "abc" selects the first level and "2" selects the
        /// third. A number outside 0 to 3 makes the SelectedIndex setter throw, because the list
        /// has four items.
        /// </summary>
        private void SetLogLevel(string value)
        {
            int iLvl = 0;
            int.TryParse(value, out iLvl);
            comboBoxLogLevel.SelectedIndex = iLvl;
        }

        /// <summary>
        /// With no XML path, it tries the default file in the startup folder. If the file exists
        /// but fails FileCheck, the list stays empty. If the stored site is not among the listed
        /// sites, nothing is selected.
        /// </summary>
        private void SetSite(string value, string XMLConfigFile)
        {
            comboBoxSite.Items.Clear();
            if (String.IsNullOrWhiteSpace(XMLConfigFile))
            {
                string DefXmlFile = Application.StartupPath;
                // Adds a trailing separator only when the startup path lacks one, so the file name
                // is joined correctly.
                if (!DefXmlFile.EndsWith(Path.DirectorySeparatorChar.ToString())) DefXmlFile += Path.DirectorySeparatorChar.ToString();
                DefXmlFile += Resource.DEFAULT_XMLSITEFILENAME;
                if (System.IO.File.Exists(DefXmlFile))
                {
                    fileSelectXMLConfig.FilePath = DefXmlFile;
                    // Recurses once with a non-empty path, so the default lookup cannot repeat.
                    SetSite(value, fileSelectXMLConfig.FilePath);
                    return;
                }
            }
            if (System.IO.File.Exists(XMLConfigFile))
            {
                IConfigurationProvider configurationProvider = null;
                configurationProvider = new ConfigurationProviderXML(XMLConfigFile);

                if (configurationProvider.FileCheck(XMLConfigFile))
                {
                    foreach (ISiteDescription siteDescription in configurationProvider.AllSites)
                    {
                        var idx = comboBoxSite.Items.Add(siteDescription.Name);
                        if (siteDescription.Name == value) { comboBoxSite.SelectedIndex = idx; }
                    }
                }
                configurationProvider = null;
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(value))
                {
                    // Without a readable sites file, the stored name is kept as the only item so
                    // that saving writes it back unchanged.
                    comboBoxSite.SelectedIndex = comboBoxSite.Items.Add(value);
                }
            }
        }

        /// <summary>
        /// The site is taken from the combo box text, so a typed name is saved too. LogLevel is
        /// written as the selected index, which SetLogLevel reads back as a number. WriteAllText
        /// replaces the whole file.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (RootJson != null)
            {
                RootJson.PropertiesDictionary["Name"].Value = textBoxName.Text;
                RootJson.PropertiesDictionary["Library"].Value = textBoxLib.Text;
                RootJson.PropertiesDictionary["Class"].Value = textBoxClass.Text;
                RootJson.PropertiesDictionary["FDEESites"].Value = fileSelectXMLConfig.FilePath;
                RootJson.PropertiesDictionary["Site"].Value = comboBoxSite.Text;
                RootJson.PropertiesDictionary["Crypted"].Value = checkBoxCrypt.Checked;
                if (checkBoxCrypt.Checked)
                {
                    string cryptoKey = "KEY_PREFIX_PLACEHOLDER:" + textBoxClass.Text + textBoxLib.Text;
                    // Reuses the provider made on load when there is one.
                    if (CryptoProvider == null) CryptoProvider = new CryptoProvider();
                    RootJson.PropertiesDictionary["User"].Value = Crypt(CryptoProvider, textBoxUser.Text, cryptoKey, "User");
                    RootJson.PropertiesDictionary["Password"].Value = Crypt(CryptoProvider, textBoxPassword.Text, cryptoKey, "Password");

                }
                else
                {
                    RootJson.PropertiesDictionary["User"].Value = textBoxUser.Text;
                    RootJson.PropertiesDictionary["Password"].Value = textBoxPassword.Text;
                }


                RootJson.PropertiesDictionary["SingleInstance"].Value = checkBoxIsSingleInstance.Checked;
                RootJson.PropertiesDictionary["UseSysLog"].Value = radioButtonSyslog.Checked;
                RootJson.PropertiesDictionary["Logfile"].Value = fileSelectLog.FilePath;
                RootJson.PropertiesDictionary["LogLevel"].Value = comboBoxLogLevel.SelectedIndex;
                int iMaxLogSize;
                // Any non-numeric entry saves 1000000.
                if (!int.TryParse(textBoxLogSize.Text, out iMaxLogSize)) iMaxLogSize = 1000000;
                RootJson.PropertiesDictionary["MaxLogSize"].Value = iMaxLogSize;

                System.IO.File.WriteAllText(ConfigFile, RootJson.GetJSON());
            }
        }

        /// <summary>
        /// Mirror of UnCrypt: the same base key plus the property name, so a saved value decrypts
        /// on the next Init only if Class and Library are unchanged.
        /// </summary>
        private object Crypt(BELLERIA.Common.CryptoProvider cryptoProvider, string text, string cryptoKey, string v)
        {
            return CryptoProvider.Encrypt(text, cryptoKey + v);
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
        /// The log level list gets four resource strings, which limits valid indices to 0 through
        /// 3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskConfig));
            this.labelConfigFile = new System.Windows.Forms.Label();
            this.fileSelectConfig = new FileSelect();
            this.labelXML = new System.Windows.Forms.Label();
            this.fileSelectXMLConfig = new FileSelect();
            this.labelSite = new System.Windows.Forms.Label();
            this.comboBoxSite = new System.Windows.Forms.ComboBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelLogLevel = new System.Windows.Forms.Label();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.labelLogFile = new System.Windows.Forms.Label();
            this.fileSelectLog = new FileSelect();
            this.radioButtonLog2File = new System.Windows.Forms.RadioButton();
            this.radioButtonSyslog = new System.Windows.Forms.RadioButton();
            this.checkBoxIsSingleInstance = new System.Windows.Forms.CheckBox();
            this.checkBoxCrypt = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelLogSize = new System.Windows.Forms.Label();
            this.textBoxLogSize = new System.Windows.Forms.TextBox();
            this.labelLib = new System.Windows.Forms.Label();
            this.textBoxLib = new System.Windows.Forms.TextBox();
            this.labelClass = new System.Windows.Forms.Label();
            this.textBoxClass = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelConfigFile
            // 
            resources.ApplyResources(this.labelConfigFile, "labelConfigFile");
            this.labelConfigFile.Name = "labelConfigFile";
            // 
            // fileSelectConfig
            // 
            resources.ApplyResources(this.fileSelectConfig, "fileSelectConfig");
            this.fileSelectConfig.Extention = "JSON Files|*.json";
            this.fileSelectConfig.FilePath = "";
            this.fileSelectConfig.Multiselect = false;
            this.fileSelectConfig.Name = "fileSelectConfig";
            this.fileSelectConfig.SaveDialog = false;
            this.fileSelectConfig.Title = "";
            // 
            // labelXML
            // 
            resources.ApplyResources(this.labelXML, "labelXML");
            this.labelXML.Name = "labelXML";
            // 
            // fileSelectXMLConfig
            // 
            resources.ApplyResources(this.fileSelectXMLConfig, "fileSelectXMLConfig");
            this.fileSelectXMLConfig.Extention = "XML Files|*.xml";
            this.fileSelectXMLConfig.FilePath = "";
            this.fileSelectXMLConfig.Multiselect = false;
            this.fileSelectXMLConfig.Name = "fileSelectXMLConfig";
            this.fileSelectXMLConfig.SaveDialog = false;
            this.fileSelectXMLConfig.Title = "";
            // 
            // labelSite
            // 
            resources.ApplyResources(this.labelSite, "labelSite");
            this.labelSite.Name = "labelSite";
            // 
            // comboBoxSite
            // 
            resources.ApplyResources(this.comboBoxSite, "comboBoxSite");
            this.comboBoxSite.FormattingEnabled = true;
            this.comboBoxSite.Name = "comboBoxSite";
            // 
            // labelUser
            // 
            resources.ApplyResources(this.labelUser, "labelUser");
            this.labelUser.Name = "labelUser";
            // 
            // textBoxUser
            // 
            resources.ApplyResources(this.textBoxUser, "textBoxUser");
            this.textBoxUser.Name = "textBoxUser";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            // 
            // labelLogLevel
            // 
            resources.ApplyResources(this.labelLogLevel, "labelLogLevel");
            this.labelLogLevel.Name = "labelLogLevel";
            // 
            // comboBoxLogLevel
            // 
            resources.ApplyResources(this.comboBoxLogLevel, "comboBoxLogLevel");
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Items.AddRange(new object[] {
            resources.GetString("comboBoxLogLevel.Items"),
            resources.GetString("comboBoxLogLevel.Items1"),
            resources.GetString("comboBoxLogLevel.Items2"),
            resources.GetString("comboBoxLogLevel.Items3")});
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            // 
            // labelLogFile
            // 
            resources.ApplyResources(this.labelLogFile, "labelLogFile");
            this.labelLogFile.Name = "labelLogFile";
            // 
            // fileSelectLog
            // 
            resources.ApplyResources(this.fileSelectLog, "fileSelectLog");
            this.fileSelectLog.Extention = "Log Files|*.log";
            this.fileSelectLog.FilePath = "";
            this.fileSelectLog.Multiselect = false;
            this.fileSelectLog.Name = "fileSelectLog";
            this.fileSelectLog.SaveDialog = false;
            this.fileSelectLog.Title = "";
            // 
            // radioButtonLog2File
            // 
            resources.ApplyResources(this.radioButtonLog2File, "radioButtonLog2File");
            this.radioButtonLog2File.Name = "radioButtonLog2File";
            this.radioButtonLog2File.TabStop = true;
            this.radioButtonLog2File.UseVisualStyleBackColor = true;
            // 
            // radioButtonSyslog
            // 
            resources.ApplyResources(this.radioButtonSyslog, "radioButtonSyslog");
            this.radioButtonSyslog.Name = "radioButtonSyslog";
            this.radioButtonSyslog.TabStop = true;
            this.radioButtonSyslog.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsSingleInstance
            // 
            resources.ApplyResources(this.checkBoxIsSingleInstance, "checkBoxIsSingleInstance");
            this.checkBoxIsSingleInstance.Name = "checkBoxIsSingleInstance";
            this.checkBoxIsSingleInstance.UseVisualStyleBackColor = true;
            // 
            // checkBoxCrypt
            // 
            resources.ApplyResources(this.checkBoxCrypt, "checkBoxCrypt");
            this.checkBoxCrypt.Name = "checkBoxCrypt";
            this.checkBoxCrypt.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelLogSize
            // 
            resources.ApplyResources(this.labelLogSize, "labelLogSize");
            this.labelLogSize.Name = "labelLogSize";
            // 
            // textBoxLogSize
            // 
            resources.ApplyResources(this.textBoxLogSize, "textBoxLogSize");
            this.textBoxLogSize.Name = "textBoxLogSize";
            // 
            // labelLib
            // 
            resources.ApplyResources(this.labelLib, "labelLib");
            this.labelLib.Name = "labelLib";
            // 
            // textBoxLib
            // 
            resources.ApplyResources(this.textBoxLib, "textBoxLib");
            this.textBoxLib.Name = "textBoxLib";
            // 
            // labelClass
            // 
            resources.ApplyResources(this.labelClass, "labelClass");
            this.labelClass.Name = "labelClass";
            // 
            // textBoxClass
            // 
            resources.ApplyResources(this.textBoxClass, "textBoxClass");
            this.textBoxClass.Name = "textBoxClass";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // TaskConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxCrypt);
            this.Controls.Add(this.checkBoxIsSingleInstance);
            this.Controls.Add(this.radioButtonSyslog);
            this.Controls.Add(this.radioButtonLog2File);
            this.Controls.Add(this.labelLogLevel);
            this.Controls.Add(this.textBoxLogSize);
            this.Controls.Add(this.labelLogSize);
            this.Controls.Add(this.textBoxClass);
            this.Controls.Add(this.labelClass);
            this.Controls.Add(this.textBoxLib);
            this.Controls.Add(this.labelLib);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.comboBoxLogLevel);
            this.Controls.Add(this.comboBoxSite);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.fileSelectLog);
            this.Controls.Add(this.labelLogFile);
            this.Controls.Add(this.fileSelectXMLConfig);
            this.Controls.Add(this.labelXML);
            this.Controls.Add(this.fileSelectConfig);
            this.Controls.Add(this.labelConfigFile);
            this.Name = "TaskConfig";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
