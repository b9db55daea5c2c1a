/*
 * Binds one FContainer's read and write flags to two checkboxes and a name label. Init must run
 * before the control is used, because it stores the container that the CheckedChanged handlers
 * write into and that doLocalize reads the label text from. Each checkbox toggle writes straight
 * back into the shared FContainer, so the caller sees the edits without a separate save step.
 */
using BELLERIA.GUI.Win.Common;
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Actions.ModeBuilder
{
    public partial class FieldResctrictionUserControl : LocalizableControlBase
    {
        FContainer FR = null;
        public FieldResctrictionUserControl()  :
            base()
        {
           
            InitializeComponent();
        }

        public void Init(FContainer FR_)
        {
            // Assigned before the Checked setters below, because changing Checked raises
            // CheckedChanged, whose handlers write into FR.
            FR = FR_;
            labelFieldName.Text = FR.F.Summary;
            checkBoxFieldAllowRead.Checked = FR_.allowRead;
            checkBoxFieldAllowWrite.Checked = FR_.allowWrite;

            doLocalize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, true, true));
        }

        private void checkBoxFieldAllowRead_CheckedChanged(object sender, EventArgs e)
        {
            FR.allowRead = checkBoxFieldAllowRead.Checked;
        }

        private void checkBoxFieldAllowWrite_CheckedChanged(object sender, EventArgs e)
        {
           FR.allowWrite = checkBoxFieldAllowWrite.Checked;
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {                
                checkBoxFieldAllowRead.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxFieldAllowRead.Name + ".Text");
                checkBoxFieldAllowWrite.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxFieldAllowWrite.Name + ".Text");

                labelFieldName.Text = FR.F.Summary;
            }
        }
    }

    public class FContainer
    {
        public BELLERIA.BLL.Objects.OBJECTTYPE.FIELD F = null;
        /// <summary>
        /// Both flags default to true until a checkbox changes them.
        /// </summary>
        public bool allowRead=true;
        public bool allowWrite=true;
        public int sequence = -1;

        public FContainer()
        {
          
        }
    }
}
