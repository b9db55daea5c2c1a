using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    partial class login
    {
        #region Windows Form Designer generated code

        #region private declarations
        private System.Windows.Forms.CheckBox checkBoxSavePassword;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.CheckBox checkBoxIntegrated;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelLogin;
        private FileSelect fileSelectConfiguration;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonShowXMLConfigure;
        private System.Windows.Forms.Label labelConfiguration;
        private System.Windows.Forms.ComboBox comboBoxSite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.CheckBox checkBoxDBLanguageSync;
        private System.ComponentModel.IContainer components = null;
        #endregion private declarations

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.checkBoxDBLanguageSync = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxIntegrated = new System.Windows.Forms.CheckBox();
            this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.labelLogin = new System.Windows.Forms.Label();
            this.comboBoxSite = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fileSelectConfiguration = new BELLERIA.GUI.Win.FileSelect();
            this.buttonShowXMLConfigure = new System.Windows.Forms.Button();
            this.labelConfiguration = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = false;
            this.okButtons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = false;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = true;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(211, 188);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(160, 25);
            this.okButtons1.TabIndex = 13;
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
            this.okButtons1.Save_Click += new System.EventHandler(this.okButtons1_Save_Click);
            this.okButtons1.Load += new System.EventHandler(this.okButtons1_Load);
            // 
            // buttonAbout
            // 
            this.buttonAbout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAbout.Location = new System.Drawing.Point(15, 188);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(83, 23);
            this.buttonAbout.TabIndex = 12;
            this.buttonAbout.Text = "13";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // checkBoxDBLanguageSync
            // 
            this.checkBoxDBLanguageSync.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxDBLanguageSync.Location = new System.Drawing.Point(88, 165);
            this.checkBoxDBLanguageSync.Name = "checkBoxDBLanguageSync";
            this.checkBoxDBLanguageSync.Size = new System.Drawing.Size(180, 17);
            this.checkBoxDBLanguageSync.TabIndex = 11;
            this.checkBoxDBLanguageSync.Text = "DB Sync";
            this.checkBoxDBLanguageSync.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLanguage.Location = new System.Drawing.Point(12, 141);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(55, 13);
            this.labelLanguage.TabIndex = 10;
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(88, 138);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBoxLanguage.TabIndex = 10;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // checkBoxIntegrated
            // 
            this.checkBoxIntegrated.AutoSize = true;
            this.checkBoxIntegrated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxIntegrated.Location = new System.Drawing.Point(15, 115);
            this.checkBoxIntegrated.Name = "checkBoxIntegrated";
            this.checkBoxIntegrated.Size = new System.Drawing.Size(157, 17);
            this.checkBoxIntegrated.TabIndex = 8;
            this.checkBoxIntegrated.Text = "&Integrated windows security";
            this.checkBoxIntegrated.UseVisualStyleBackColor = true;
            this.checkBoxIntegrated.CheckedChanged += new System.EventHandler(this.checkBoxIntegrated_CheckedChanged);
            // 
            // checkBoxSavePassword
            // 
            this.checkBoxSavePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSavePassword.AutoSize = true;
            this.checkBoxSavePassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSavePassword.Location = new System.Drawing.Point(272, 115);
            this.checkBoxSavePassword.Name = "checkBoxSavePassword";
            this.checkBoxSavePassword.Size = new System.Drawing.Size(99, 17);
            this.checkBoxSavePassword.TabIndex = 9;
            this.checkBoxSavePassword.Text = "S&ave password";
            this.checkBoxSavePassword.UseVisualStyleBackColor = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.Location = new System.Drawing.Point(88, 89);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(283, 20);
            this.textBoxPassword.TabIndex = 7;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPassword.Location = new System.Drawing.Point(12, 92);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 7;
            this.labelPassword.Text = "&Password";
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLogin.Location = new System.Drawing.Point(88, 63);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new System.Drawing.Size(283, 20);
            this.textBoxLogin.TabIndex = 6;
            this.textBoxLogin.TextChanged += new System.EventHandler(this.textBoxLogin_TextChanged);
            // 
            // labelLogin
            // 
            this.labelLogin.AutoSize = true;
            this.labelLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogin.Location = new System.Drawing.Point(12, 66);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new System.Drawing.Size(33, 13);
            this.labelLogin.TabIndex = 5;
            this.labelLogin.Text = "&Login";
            // 
            // comboBoxSite
            // 
            this.comboBoxSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSite.FormattingEnabled = true;
            this.comboBoxSite.Location = new System.Drawing.Point(88, 36);
            this.comboBoxSite.Name = "comboBoxSite";
            this.comboBoxSite.Size = new System.Drawing.Size(283, 21);
            this.comboBoxSite.TabIndex = 4;
            this.comboBoxSite.SelectedIndexChanged += new System.EventHandler(this.comboBoxSite_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "&Site";
            // 
            // fileSelectConfiguration
            // 
            this.fileSelectConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectConfiguration.Extention = "";
            this.fileSelectConfiguration.FilePath = "";
            this.fileSelectConfiguration.Location = new System.Drawing.Point(88, 9);
            this.fileSelectConfiguration.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectConfiguration.Multiselect = false;
            this.fileSelectConfiguration.Name = "fileSelectConfiguration";
            this.fileSelectConfiguration.Size = new System.Drawing.Size(210, 20);
            this.fileSelectConfiguration.TabIndex = 1;
            this.fileSelectConfiguration.Title = "";
            this.fileSelectConfiguration.OnFileChanged += new System.EventHandler(this.fileSelectConfiguration_OnFileChanged);
            // 
            // buttonShowXMLConfigure
            // 
            this.buttonShowXMLConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowXMLConfigure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonShowXMLConfigure.Location = new System.Drawing.Point(304, 9);
            this.buttonShowXMLConfigure.Name = "buttonShowXMLConfigure";
            this.buttonShowXMLConfigure.Size = new System.Drawing.Size(67, 21);
            this.buttonShowXMLConfigure.TabIndex = 2;
            this.buttonShowXMLConfigure.Text = "O&pen";
            this.buttonShowXMLConfigure.UseVisualStyleBackColor = true;
            this.buttonShowXMLConfigure.Click += new System.EventHandler(this.buttonShowXMLConfigure_Click);
            // 
            // labelConfiguration
            // 
            this.labelConfiguration.AutoSize = true;
            this.labelConfiguration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelConfiguration.Location = new System.Drawing.Point(12, 13);
            this.labelConfiguration.Name = "labelConfiguration";
            this.labelConfiguration.Size = new System.Drawing.Size(23, 13);
            this.labelConfiguration.TabIndex = 0;
            this.labelConfiguration.Text = "&File";
            // 
            // login
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.okButtons1);
            this.Controls.Add(this.buttonShowXMLConfigure);
            this.Controls.Add(this.labelConfiguration);
            this.Controls.Add(this.fileSelectConfiguration);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.checkBoxSavePassword);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLogin);
            this.Controls.Add(this.comboBoxSite);
            this.Controls.Add(this.checkBoxIntegrated);
            this.Controls.Add(this.checkBoxDBLanguageSync);
            this.Controls.Add(this.textBoxLogin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelLanguage);
            this.DoubleBuffered = true;
            this.Name = "login";
            this.Size = new System.Drawing.Size(378, 222);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
        #endregion Windows Form Designer generated code
    }
}
