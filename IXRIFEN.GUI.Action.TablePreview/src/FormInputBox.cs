/*
 * Builds a fixed-size dialog entirely in code around one multiline text box. The buttons'
 * DialogResult values end ShowDialog without any click handlers. The caller fills TextData before
 * that call and reads it back after OK.
 */
using System.Windows.Forms;

namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Asks for one text (the note of a cell in FormTablePreview): TextData holds it, OK keeps it.
    /// </summary>
    public class FormInputBox : Form
    {
        private TextBox textBoxData;
        private Button buttonOK;
        private Button buttonCancel;

        public FormInputBox()
        {
            textBoxData = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();

            // AcceptsReturn stays false, so Enter triggers the OK button instead of adding a line.
            // Ctrl+Enter inserts a line break.
            textBoxData.Multiline = true;
            textBoxData.SetBounds(12, 12, 360, 100);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(216, 124, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(297, 124, 75, 23);

            ClientSize = new System.Drawing.Size(384, 159);
            Controls.Add(textBoxData);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string TextData
        {
            get { return textBoxData.Text; }
            // Not reset on Cancel, so callers check the dialog result before using the text.
            set { textBoxData.Text = value; }
        }
    }
}
