/*
 * Stores a set of settings: login name, password, an integrated flag, a file name, a site name and
 * a group of boolean flags named for fields and buttons. These are plain properties over private
 * fields, and each field starts with the default given in its initializer. The class extends
 * StringPack, and the only behaviour it adds is in Save, which drops the password from the saved
 * text unless SavePassword is set. Load passes straight through to StringPack.
 */
namespace BELLERIA.BLL.ConfigurationProvider
{
    using BELLERIA.Common.XMLPack;
    using System;

    [Serializable]
    public class LoginParameters : StringPack, ILoginParameters
    {
        public LoginParameters()
        {
            // Field initializers run before the constructor body, so this value replaces the empty
            // FileName_ initializer on every new instance.
            this.FileName_ = "MITEBEXSites.xml";
        }

        /// <summary>
        /// Saves as StringPack does, without the password unless SavePassword is set; the object
        /// itself keeps it for the logins of this run.
        /// </summary>
        public override string Save()
        {
            // The blanking must happen before base.Save and the restore after it, so that only the
            // saved text loses the password. For example, with Password "x" and SavePassword
            // false, Save returns text built while Password_ was empty, and Password is "x" again
            // afterwards.
            string password = this.Password_;
            if (!this.SavePassword_) this.Password_ = string.Empty;
            string saved = base.Save();
            this.Password_ = password;
            return saved;
        }

        /// <summary>
        /// Adds nothing to StringPack.Load and returns whatever it returns.
        /// </summary>
        public override object Load(string resource)
        {
            return base.Load(resource);
        }

        public bool Integrated
        {
            get
            {
                return this.Integrated_;
            }
            set
            {
                this.Integrated_ = value;
            }
        }

        public string Login
        {
            get
            {
                return this.Login_;
            }
            set
            {
                this.Login_ = value;
            }
        }

        /// <summary>
        /// Held as given, with no encoding in this class; Save keeps it only when SavePassword is set.
        /// </summary>
        public string Password
        {
            get
            {
                return this.Password_;
            }
            set
            {
                this.Password_ = value;
            }
        }

        public bool SavePassword
        {
            get
            {
                return this.SavePassword_;
            }
            set
            {
                this.SavePassword_ = value;
            }
        }

        public bool ShowFileName
        {
            get
            {
                return this.ShowFileName_;
            }
            set
            {
                this.ShowFileName_ = value;
            }
        }

        public bool ShowSiteName
        {
            get
            {
                return this.ShowSiteName_;
            }
            set
            {
                this.ShowSiteName_ = value;
            }
        }

        public bool ShowAboutButton
        {
            get
            {
                return this.showAboutButton;
            }
            set
            {
                this.showAboutButton = value;
            }
        }

        public bool ShowOKButton
        {
            get
            {
                return this.showOKButton;
            }
            set
            {
                this.showOKButton = value;
            }
        }

        public bool ShowSaveButton
        {
            get
            {
                return this.showSaveButton;
            }
            set
            {
                this.showSaveButton = value;
            }
        }

        public bool ShowExitButton
        {
            get
            {
                return this.ShowExitButton_;
            }
            set
            {
                this.ShowExitButton_ = value;
            }
        }

        public bool ShowLanguage 
        {
            get
            {
                return this.ShowLanguage_;
            }
            set
            {
                this.ShowLanguage_ = value;
            }
        }

        public bool ShowXMLConfigureDialog
        {
            get
            {
                return this.ShowXMLConfigureDialog_;
            }
            set
            {
                this.ShowXMLConfigureDialog_ = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.FileName_;
            }
            set
            {
                this.FileName_ = value;
            }
        }

        public string SiteName
        {
            get
            {
                return this.SiteName_;
            }
            set
            {
                this.SiteName_ = value;
            }
        }

        public bool UseLanguageInManager
        {
            get
            {
                return this.UseLanguageInManager_;
            }
            set
            {
                this.UseLanguageInManager_ = value;
            }
        }
        
        /// <summary>
        /// Starts empty but is set by the constructor, so a new instance never shows an empty
        /// FileName.
        /// </summary>
        private string FileName_ = string.Empty;
        private bool ShowFileName_ = true;
        private string SiteName_ = string.Empty;
        private bool ShowSiteName_ = true;
        private string Login_ = string.Empty;
        /// <summary>
        /// Holds the password in plain form in memory. Save blanks this field only for the time of
        /// the base call.
        /// </summary>
        private string Password_ = string.Empty;
        private bool Integrated_ = false;
        /// <summary>
        /// Because this defaults to false, Save on a freshly built object always writes an empty
        /// password, even after Password has been set.
        /// </summary>
        private bool SavePassword_ = false;
        /// <summary>
        /// This flag and ShowExitButton_ are the only flags that default to false. Every other Show
        /// or Use flag starts true.
        /// </summary>
        private bool ShowXMLConfigureDialog_ = false;
        private bool ShowLanguage_ = true;
        private bool UseLanguageInManager_ = true;
        private bool showAboutButton = true;
        private bool showOKButton = true;
        private bool showSaveButton = true;
        private bool ShowExitButton_ = false;
    }
}
