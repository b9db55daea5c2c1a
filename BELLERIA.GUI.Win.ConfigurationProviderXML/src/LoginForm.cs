/*
 * Hosts the login user control in a fixed, centred dialog. The document manager, login parameters
 * and about form set on the dialog are pushed into the control, and the control's errors are
 * rewrapped and raised again from the dialog. A close made with OK is held back until the control
 * reports success, and only then does FormClosed copy the control's result back onto the dialog.
 * With Autologin set, the Shown handler runs the control's OK handler itself and closes straight
 * away.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    ///<summary>LoginForm contains a login user control form</summary>
    public class loginForm : LocalizableFormBase
    {
        private login userControlLogin;

        private System.ComponentModel.IContainer components = null;

        ///<summary>DocumentManager property</summary>
        BLL.IDocumentManager documentManager = null;
        
        /// <summary>
        /// Write-only: the value is passed on to the child control, and kept here for
        /// userControlLogin_OnLanguageChange, which reads its DLLPath.
        /// </summary>
        public BLL.IDocumentManager DocumentManager
        {
            set
            {
                documentManager = value;
                userControlLogin.DocumentManager = documentManager;
            }
        }
        
        ///<summary>Success property</summary>
        public bool Success = false;

        LoginParameters loginParameters = null;

        /// <summary>
        /// Set by the caller before the dialog is shown; the getter returns this form's copy, which
        /// loginForm_FormClosed replaces with the control's parameters only after a successful
        /// login.
        /// </summary>
        public LoginParameters LoginParameters
        {
            get
            {
                return loginParameters;
            }
            set
            {
                loginParameters = value;
                userControlLogin.LoginParameters = LoginParameters;
            }
        }

        /// <summary>
        /// For External errors
        /// </summary>
        public System.IO.ErrorEventArgs error = null;

        /// <summary>
        /// Form constructor
        /// </summary>
        public loginForm()
        {            
            // Must come first: it creates userControlLogin, which the event wiring and
            // localization below rely on.
            InitializeComponent();
            
            // For Internal errors  
            userControlLogin.OnError += new System.IO.ErrorEventHandler(userControlLogin_OnError);
            
            //Update tag
            userControlLogin.Tag = Tag;
            // Localize the form interface
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
        }


        Form aboutForm = null;
        public Form AboutForm
        {
            set
            {
                aboutForm = value;
                userControlLogin.AboutForm = aboutForm;
            }
        }

        /// <summary>
        /// For External errors
        /// </summary>
        public new event System.IO.ErrorEventHandler OnError;
     
        /// <summary>
        /// For Internal errors
        /// </summary>
        void userControlLogin_OnError(object sender, System.IO.ErrorEventArgs e)
        {
            // Create the external error
            error = new System.IO.ErrorEventArgs(new Exception(e.GetException().Message, e.GetException()));
            
            // External
            if (OnError != null)
            {
                // Subscribers get a new exception that carries the control's message and holds the
                // original as its inner exception; the same object stays in the public error
                // field.
                OnError(this, error);
            }
        }

        /// <summary>
        /// Read once in loginForm_Shown, so it must be set before the dialog is shown.
        /// </summary>
        public bool Autologin = false;

        /// <summary>
        /// Checks if there was a successful login
        /// </summary>
        private void loginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After a failed or abandoned login, Success stays false and loginParameters keeps
            // whatever the caller set.
            if (userControlLogin.Success)
            {
                Success = true;
                loginParameters = userControlLogin.LoginParameters;
            }
        }

        /// <summary>
        /// The OK button closes the dialog by its DialogResult (under Mono even before its click
        /// handler has tried the login); until a login succeeds that close is cancelled, so a
        /// failed login leaves the dialog open with its error.
        /// </summary>
        private void loginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with any other result, such as from the title bar, is let through.
            if (DialogResult == DialogResult.OK && !userControlLogin.Success)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Localize the interface
        /// </summary>
        private void userControlLogin_OnLanguageChange(object sender, EventArgs e)
        {
            //Reload the configuration manager for the interface translation
            String DLLPath=documentManager.DLLPath;
            // Only this form's field is replaced, rebuilt from the same DLL path, before the
            // interface is translated again.
            documentManager = new DocumentManager(DLLPath);
            // Localize the form interface
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
        }
        
        #region implementing IControlLocalizable

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Translates the form's own texts with the module's resource manager and the current
            // thread culture, then passes the same parameters down to the child control.
            if (localizeParameters.LocalizeInterface)
            {
                LocalizeHelper.TranslateFormTo(this, 
                    BELLERIA.Common.ResourceManager.ConfigurationProviderXML_GUI_Win_ResourceManager.Instance, 
                    System.Threading.Thread.CurrentThread.CurrentCulture);

                ((IControlLocalizable)userControlLogin).Localize(localizeParameters);
            }
        }

        #endregion

        /// <summary>
        /// Auto login if check is marked
        /// </summary>
        private void loginForm_Shown(object sender, EventArgs e)
        {
            if (Autologin)
            {
                // Runs the control's OK handler directly; the Close that follows still passes
                // through loginForm_FormClosing, so if DialogResult is OK and the login failed,
                // the dialog stays open.
                userControlLogin.buttonOK_Click(this, new EventArgs());
                Close();
            }
            // Restores the default cursor after the wait cursor that LoginProvider.Login sets
            // before showing the dialog.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(loginForm));
            this.userControlLogin = new login();
            this.SuspendLayout();
            // 
            // userControlLogin
            // 
            this.userControlLogin.Location = new System.Drawing.Point(0, 0);
            this.userControlLogin.LoginParameters = null;
            this.userControlLogin.Name = "userControlLogin";
            this.userControlLogin.Size = new System.Drawing.Size(376, 227);
            this.userControlLogin.TabIndex = 0;
            this.userControlLogin.OnLanguageChange += new System.EventHandler(this.userControlLogin_OnLanguageChange);
            // 
            // loginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(376, 227);
            this.Controls.Add(this.userControlLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "loginForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.loginForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.loginForm_FormClosed);
            this.Shown += new System.EventHandler(this.loginForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
