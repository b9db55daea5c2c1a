/*
 * Runs one login through a modal loginForm. Login gives a fresh dialog the stored document
 * manager, the caller's parameters, an optional about form and the autologin flag, then shows it.
 * It writes the dialog's parameters back into the caller's reference only when the dialog reports
 * success. The shorter Login overloads fill in a null about form and no autologin. While the
 * dialog is open, an input-language change re-localizes the parent form given to the constructor.
 */
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.Constants;

using BELLERIA.GUI.Win.ConfigurationProviderXML;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.ConfigurationProvider;
using System.Threading;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    public class LoginProvider
    {
        public override string ToString()
        {
            return "LoginProvider";
        }
        /// <summary>
        /// document manager
        /// </summary>
        public BLL.IDocumentManager documentManager_ = null;
        

        /// <summary>
        /// parent form
        /// </summary>
        private System.Windows.Forms.Form parentForm_ = null;
                
        /// <summary>
        /// errors used by the class
        /// </summary>
        protected long
            ERROR_FILE_NOT_EXISTS = 1;
        
        /// <summary>
        /// LoginProvider constructor
        /// <param name="documentManager"></param>
        /// <param name="parentForm"></param> 
        /// </summary>
        public LoginProvider(BLL.IDocumentManager documentManager, System.Windows.Forms.Form parentForm)
        {
            // A null document manager is replaced by a default DocumentManager, so the dialog gets
            // a manager even when the caller passes none.
            if (documentManager == null)
                documentManager = new BLL.DocumentManager();
            this.documentManager_ = documentManager;
            this.parentForm_ = parentForm;
        }
        /// <summary>
        /// LoginProvider destructor
        /// </summary>
        ~LoginProvider()
        {            
        }
        
        /// <summary>
        /// Login function
        /// </summary>
        public bool Login(ref LoginParameters loginParameters)
        {
            return this.Login(ref loginParameters, null);
        }
        public bool Login(ref LoginParameters loginParameters, Form aboutForm)
        {
            return this.Login(ref loginParameters, aboutForm, false);
        }
        public bool Login(ref LoginParameters loginParameters, Form aboutForm, bool autologin)
        {
            loginForm loginForm = new loginForm();
            // The document manager
            loginForm.DocumentManager = documentManager_;
            loginForm.InputLanguageChanged += new InputLanguageChangedEventHandler(frm_InputLanguageChanged);
            // Pass the parameters to the login form
            loginForm.LoginParameters = loginParameters;
            // Set the tag
            loginForm.Tag = this;
            // About form
            loginForm.AboutForm = aboutForm;
            // The wait cursor stays until loginForm_Shown resets it.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Must be set before ShowDialog, since loginForm_Shown reads it when the dialog first
            // appears.
            loginForm.Autologin = autologin;
            // Show the login form
            loginForm.ShowDialog();

            // On failure the caller's reference is left as it was passed in.
            if (loginForm.Success)
            {
                loginParameters = loginForm.LoginParameters;
            }
            
            // The result is read before the form is closed and dropped.
            bool Success = loginForm.Success;
            loginForm.Close();


            loginForm = null;
            return Success;
        }


        void frm_InputLanguageChanged(object sender, System.Windows.Forms.InputLanguageChangedEventArgs e)
        {
            // Uses the thread's current culture, not the input language from the event arguments.
            ChangeLanguage.Instance.localizeControl(parentForm_, Thread.CurrentThread.CurrentCulture);
        }
    }
}
