/*
 * A file picker control that pairs a text box with a "..." button; the text box holds the chosen
 * path and the button opens a dialog to fill it. When SaveDialog is false the button shows the
 * open-file dialog, otherwise a save-file dialog that borrows the open dialog's filter.
 * Multiselect, Title, Extention and FileNames read and write the open-file dialog directly, so it
 * holds most of the control's settings. Every text change, whether typed or set in code, refreshes
 * the tooltip, recolors the text by whether the file exists, and raises OnFileChanged then
 * TextChanged.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Select file to open
    /// </summary>
    [ToolboxItem(true)]
    public class FileSelect : UserControl
    {
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// user pass to opn save dialog
        /// =false => opne dialog 
        /// =true => save dialog
        /// </summary>
        protected bool showSaveDialog = false;

        /// <summary>
        /// Event handled to file changes
        /// </summary>
        public event EventHandler OnFileChanged;

        /// <summary>
        /// string text changed
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Set caret position
        /// </summary>
        public int SelectionStart
        {
            set
            {
                textBox1.SelectionStart = value;
            }
        }

        /// <summary>
        /// Scroll to caret
        /// </summary>
        public void ScrollToCaret()
        {
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// User pass save dialog
        /// </summary>
        public bool SaveDialog
        {
            // Read by buttonSelect_Click to choose between the open and save dialogs.
            get { return this.showSaveDialog; }
            set { this.showSaveDialog = value; }
        }

        /// <summary>
        /// Multiselect file in the Openfile dialog
        /// </summary>
        public bool Multiselect
        {
            get
            {
                return this.openFileDialog1.Multiselect;
            }
            set
            {
                this.openFileDialog1.Multiselect = value;
            }
        }

        /// <summary>
        /// Get all multiple files
        /// </summary>
        public String[] FileNames
        {
            // Comes from the open dialog's last selection; typing in the box or using the save
            // dialog does not change it.
            get
            {
                return this.openFileDialog1.FileNames;
            }
        }

        /// <summary>
        /// Set file name
        /// </summary>
        /// <param name="fileName"></param>
        public void FileNameSet(string fileName)
        {
            // Does nothing unless the file exists. If the box already has text, the new name goes
            // in front with a space, so "a.txt" then "b.txt" gives "b.txt a.txt".
            if (File.Exists(fileName))
            {
                this.openFileDialog1.FileName = fileName;
                if (!String.IsNullOrWhiteSpace(this.textBox1.Text))
                {
                    this.textBox1.Text = fileName + " " + this.textBox1.Text;
                }
                else
                {
                    this.textBox1.Text = fileName;
                }
            }
        }

        /// <summary>
        /// Dialog title
        /// </summary>
        public string Title
        {
            get { return this.openFileDialog1.Title; }
            set
            {
                this.openFileDialog1.Title = value;
            }
        }
        /// <summary>
        /// Select file full path
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
                // The tooltip repeats the full path, since a long path may not fit in the text
                // box.
                this.toolTip1.SetToolTip(this.textBox1, this.textBox1.Text);
            }
        }

        /// <summary>
        /// file filter, ex <example>"HMD File|*.hmd|Text File|*.text"</example>
        /// </summary>
        public string Extention
        {
            get
            {
                return this.openFileDialog1.Filter;
            }
            set
            {
                this.openFileDialog1.Filter = value;
            }
        }

        /// <summary>
        /// Owns the tooltip, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initizalize
        /// </summary>
        public FileSelect()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Open dialog selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (!this.showSaveDialog)
            {
                // Seeds the dialog with the current text; without this it would show the
                // "openFileDialog1" name the designer sets.
                this.openFileDialog1.FileName = this.textBox1.Text;
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!Multiselect)
                    {
                        this.textBox1.Text = this.openFileDialog1.FileName;
                    }
                    else
                    {
                        // One chosen file shows its path; several show the localized MULTISELECT
                        // string instead, and callers then read the paths from FileNames.
                        if (this.openFileDialog1.FileNames.Length == 1)
                            this.textBox1.Text = this.openFileDialog1.FileName;
                        else
                            this.textBox1.Text = GUI_Win_Common_CommonButtons.GetString("MULTISELECT");
                    }
                }
            }
            else
            {
                // The save dialog gets no filter of its own here, so it copies Extention's filter
                // each time it opens.
                this.saveFileDialog1.Filter = this.openFileDialog1.Filter;
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.textBox1.Text = this.saveFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// Fire event and press tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBox1, this.textBox1.Text);
            // Only checked in single-select mode, where the text should be one path; with
            // multi-select it may hold the MULTISELECT placeholder.
            if (!Multiselect)
            {
                if (!File.Exists(this.textBox1.Text))
                {
                    // Red marks a path that does not exist, including empty text, since
                    // File.Exists returns false for it.
                    this.textBox1.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    // Replaces the grey ScrollBar color the designer sets, so after the first
                    // change the text is either this color or red.
                    this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
            // Raised on every change to the text, including those from FilePath, FileNameSet and
            // the dialogs, and always before TextChanged.
            if (OnFileChanged != null)
            {
                this.OnFileChanged(this, new EventArgs());
            }
            if (this.TextChanged != null)
            {
                this.TextChanged(this, new EventArgs());
            }
        }

        private void FileSelect_Resize(object sender, EventArgs e)
        {
            if (this.Width > 20 && this.Width < 30)
            {
                this.buttonSelect.Width = this.Width;
                this.textBox1.Width = this.Width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(186, 0);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(24, 20);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "...";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(185, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            // 
            // FileSelect
            // 
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonSelect);
            this.MinimumSize = new System.Drawing.Size(210, 20);
            this.Name = "FileSelect";
            this.Size = new System.Drawing.Size(210, 20);
            this.Resize += new System.EventHandler(this.FileSelect_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
