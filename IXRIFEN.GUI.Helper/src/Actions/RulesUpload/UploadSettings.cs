/*
 * Dialog exposing three upload choices as boolean properties that read and write the designer's
 * check boxes. Rules and controls start checked and structure unchecked, so callers set or read
 * the properties around showing the form.
 */
using System;
using System.Windows.Forms;
using IXRIFEN.Resources.FD.GUI.Defaults;

namespace IXRIFEN.GUI.Helper.Actions.RulesUpload
{
    public partial class UploadSettings : Form
    {
        public UploadSettings()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = Resource.ActionIcon_ico;
            }
        }

        public bool UploadRules
        {
            get { return this.checkBoxUploadRule.Checked; }
            set { this.checkBoxUploadRule.Checked = value; }
        }

        public bool UploadControles
        {
            get { return this.checkBoxUploadControles.Checked; }
            set { this.checkBoxUploadControles.Checked = value; }
        }

        public bool UploadStruct
        {
            get { return this.checkBoxUploadStruct.Checked; }
            set { this.checkBoxUploadStruct.Checked = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting OK before Close lets a ShowDialog caller tell the run button apart from
            // closing the window, which leaves Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void UploadSettings_Load(object sender, EventArgs e)
        {

        }
    }
}
