/*
 * Builds a fixed-size about dialog that is filled from workplace resource strings, with the
 * executing assembly's attributes used as fallbacks through one generic helper. Setting the host
 * shows or hides the Debug button. Clicking that button asks the host to show its debug window and
 * then closes the dialog. The OK button is both the accept and the cancel button and returns
 * Cancel, so Enter and Esc both close the dialog that way.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.GUI.Win;

namespace ZalveVel
{
    /// <summary>
    /// About box: program name, version, copyright and company, read from the workplace
    /// resources and the executable's assembly attributes. When a debuggable host is given, the Debug button opens
    /// the host's exception log window.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Button buttonDebug;
        private Button okButton;

        private IDebugableFormsHost debugableFormsHost_ = null;
        /// <summary>
        /// The host whose debug window the Debug button shows. The button is visible only while
        /// a host is set.
        /// </summary>
        public IDebugableFormsHost DebugableFormsHost
        {
            get { return debugableFormsHost_; }
            set
            {
                debugableFormsHost_ = value;
                // Setting the host back to null hides the button again, so the button's visibility
                // always matches whether a host is set.
                buttonDebug.Visible = debugableFormsHost_ != null;
            }
        }

        public AboutBox()
        {
            // This must run first, because the labels stay null until it creates them.
            InitializeComponent();
            // Caption and program name come from the workplace resources; the assembly attributes
            // stand in when a key is not there.
            string caption = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString(BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.ABOUTBOXTEXT);
            string appName = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString(BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.APP_NAME);
            // A blank or whitespace-only resource string also falls back, so a caption of "   "
            // becomes "О программе " followed by the assembly title.
            this.Text = string.IsNullOrWhiteSpace(caption) ? "О программе " + AssemblyTitle : caption;
            this.labelProductName.Text = string.IsNullOrWhiteSpace(appName) ? AssemblyProduct : appName;
            this.labelVersion.Text = "Версия " + AssemblyVersion;
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = AssemblyDescription;
        }

        #region Assembly attributes

        /// <summary>
        /// Returns the first non-inherited attribute of type T on the executing assembly, or null
        /// when there is none; the properties below turn null into an empty string.
        /// </summary>
        private static T Attribute<T>() where T : Attribute
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0 ? (T)attributes[0] : null;
        }

        public string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute title = Attribute<AssemblyTitleAttribute>();
                if (title != null && !string.IsNullOrEmpty(title.Title))
                    return title.Title;
                // The title falls back to the file name without its extension, so a location
                // ending in App.exe gives "App".
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
            }
        }

        public string AssemblyVersion
        {
            // ToString prints all four version parts, for example 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyDescription
        {
            get { return Attribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty; }
        }

        public string AssemblyProduct
        {
            get { return Attribute<AssemblyProductAttribute>()?.Product ?? string.Empty; }
        }

        public string AssemblyCopyright
        {
            get { return Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty; }
        }

        public string AssemblyCompany
        {
            get { return Attribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty; }
        }

        #endregion

        private void buttonDebug_Click(object sender, EventArgs e)
        {
            if (debugableFormsHost_ != null)
            {
                debugableFormsHost_.ShowDebug();
            }
            // The dialog closes even when no host is set.
            Close();
        }

        /// <summary>
        /// Controls are stacked 26 pixels apart from y=12, and the Debug button starts hidden until
        /// a host is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.buttonDebug = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.Location = new System.Drawing.Point(12, 12);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(396, 17);
            this.labelProductName.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 38);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(396, 17);
            this.labelVersion.TabIndex = 1;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(12, 64);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(396, 17);
            this.labelCopyright.TabIndex = 2;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.Location = new System.Drawing.Point(12, 90);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(396, 17);
            this.labelCompanyName.TabIndex = 3;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(12, 116);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(396, 100);
            this.textBoxDescription.TabIndex = 4;
            this.textBoxDescription.TabStop = false;
            // 
            // buttonDebug
            // 
            this.buttonDebug.Location = new System.Drawing.Point(12, 228);
            this.buttonDebug.Name = "buttonDebug";
            this.buttonDebug.Size = new System.Drawing.Size(90, 23);
            this.buttonDebug.TabIndex = 6;
            this.buttonDebug.Text = "Отладка";
            this.buttonDebug.Visible = false;
            this.buttonDebug.Click += new System.EventHandler(this.buttonDebug_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(318, 228);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(420, 263);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.buttonDebug);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
