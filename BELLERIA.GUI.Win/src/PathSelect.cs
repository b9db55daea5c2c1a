/*
 * Lets the user type or browse for a folder path and reports every change. The text box holds the
 * path, and the browse button writes the dialog's choice into it. Its TextChanged handler updates
 * the tooltip and colour and raises OnPathChanged, so typed, browsed and assigned paths all take
 * the same route.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Select a folder: a text box with the path and a button that opens the folder dialog, the
    /// folder counterpart of FileSelect. A path that is not an existing folder is shown in red.
    /// </summary>
    [ToolboxItem(true)]
    public class PathSelect : UserControl
    {
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised on every change of the path.
        /// </summary>
        public event EventHandler OnPathChanged;

        public PathSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selected folder
        /// </summary>
        public string Path
        {
            get { return this.textBox1.Text; }
            set
            {
                // Assigning raises TextChanged when the new text differs, so a set Path also gets
                // its colour and raises OnPathChanged.
                this.textBox1.Text = value;
                this.toolTip1.SetToolTip(this.textBox1, this.textBox1.Text);
            }
        }

        /// <summary>
        /// Text shown in the folder dialog
        /// </summary>
        public string Description
        {
            get { return this.folderBrowserDialog1.Description; }
            set { this.folderBrowserDialog1.Description = value; }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The dialog starts in the folder the box holds, when it exists.
            if (Directory.Exists(this.textBox1.Text))
                this.folderBrowserDialog1.SelectedPath = this.textBox1.Text;
            // On cancel, the box keeps its text and no event is raised.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                this.textBox1.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBox1, this.textBox1.Text);
            // The check runs on each keystroke, so a partly typed path such as C:\Us shows red
            // until it names an existing folder. Empty text is red too.
            this.textBox1.ForeColor = Directory.Exists(this.textBox1.Text) ? System.Drawing.SystemColors.WindowText : System.Drawing.Color.Red;
            if (OnPathChanged != null)
                this.OnPathChanged(this, new EventArgs());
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
        /// The tooltip appears after 100 ms and stays for 15 seconds, so a long path cut off in the
        /// box can be read in full.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(185, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            // 
            // PathSelect
            // 
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonSelect);
            this.MinimumSize = new System.Drawing.Size(210, 20);
            this.Name = "PathSelect";
            this.Size = new System.Drawing.Size(210, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
