/*
 * Runs a workplace rebuild on demand. The caller sets the workplace row and its change time
 * through the write-only properties. Each press of the button builds a fresh AWPBuildProcessor
 * with those two values, subscribes to its InfoEvent and calls DoAction.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDWorkPlace;

namespace BELLERIA.GUI.Win.Actions.FDWorkplaceBuilder
{
    /// <summary>
    /// The dialog of the workplace rebuild (AWPRebuilder.RunAction): it runs the AWPBuildProcessor over
    /// the workplace row it is given and lists the processor's messages.
    /// </summary>
    public class AWPBuilderForm : Form
    {
        private ListBox listBoxInfo;
        private Button buttonBuild;
        private WorkPlace2_2 workPlaceRow_ = null;
        /// <summary>
        /// Passed unchanged to the processor; it stays DateTime.MinValue if the caller never sets
        /// it.
        /// </summary>
        private DateTime workPlaceDateTimeChanged_ = DateTime.MinValue;

        public WorkPlace2_2 WorkPlaceRow
        {
            set { workPlaceRow_ = value; }
        }

        public DateTime WorkPlaceDateTimeChanged
        {
            set { workPlaceDateTimeChanged_ = value; }
        }

        public AWPBuilderForm()
        {
            listBoxInfo = new ListBox { Name = "listBoxInfo", Dock = DockStyle.Fill };
            buttonBuild = new Button { Name = "buttonBuild", Text = "OK", Dock = DockStyle.Bottom };
            buttonBuild.Click += buttonBuild_Click;
            Controls.Add(listBoxInfo);
            Controls.Add(buttonBuild);
            Name = "AWPBuilderForm";
            Size = new System.Drawing.Size(600, 400);
        }

        private void buttonBuild_Click(object sender, EventArgs e)
        {
            // A new processor per click means no subscription or processor state carries over
            // between runs.
            AWPBuildProcessor processor = new AWPBuildProcessor();
            processor.WorkPlaceRow = workPlaceRow_;
            processor.WorkPlaceDateTimeChanged = workPlaceDateTimeChanged_;
            processor.InfoEvent += processor_InfoEvent;
            processor.DoAction();
        }

        private void processor_InfoEvent(object sender, InfoEventArg e)
        {
            // Messages are appended and never cleared, so a second press adds its messages below
            // those of the first run.
            listBoxInfo.Items.Add(e.Information);
        }
    }
}
