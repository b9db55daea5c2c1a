/*
 * Shows error text in a dialog where the user can copy it to the clipboard, save it as a .txt
 * file, or, if the caller allows it, tick a box asking for processing to stop. The caller sets
 * ErrorText and CanStopProcessing before showing the form, because Load copies them into the
 * controls. After the form closes, the caller reads StopProcessing.
 */
using System;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Common
{
    public class FormErrorReporter : Form
    {
        private TextBox textBoxError;
        private Button buttonClose;
        private Panel panelButtons;
        private Button buttonCopyClipboard;
        private Button buttonSaveFile;
        private SaveFileDialog saveFileDialog1;
        private CheckBox checkBoxStop;
        private System.ComponentModel.IContainer components = null;

        public String ErrorText = String.Empty;
        public Boolean CanStopProcessing = false;
        /// <summary>
        /// Written only by the close button's handler, which Escape also runs through CancelButton;
        /// closing from the title bar leaves the value unchanged.
        /// </summary>
        public Boolean StopProcessing = false;

        public FormErrorReporter()
        {
            InitializeComponent();
        }

        private void FormErrorReporter_Load(object sender, EventArgs e)
        {
            if (this.CanStopProcessing)
            {
                checkBoxStop.Visible = true;

            }
            // The text is copied once at load, so later changes to ErrorText do not reach the text
            // box.
            textBoxError.Text = ErrorText;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.CanStopProcessing)
            {
                StopProcessing = checkBoxStop.Checked;
            }
            this.Close();
        }

        private void buttonCopyClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(ErrorText);
        }

        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The dialog filter offers only "Text|*.txt"; the whole ErrorText is written to
                // the chosen path.
                System.IO.File.WriteAllText(saveFileDialog1.FileName, ErrorText);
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

        private void InitializeComponent()
        {
            this.textBoxError = new TextBox();
            this.buttonClose = new Button();
            this.panelButtons = new Panel();
            this.buttonSaveFile = new Button();
            this.buttonCopyClipboard = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.checkBoxStop = new CheckBox();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxError
            // 
            this.textBoxError.Dock = DockStyle.Fill;
            this.textBoxError.Location = new System.Drawing.Point(0, 0);
            this.textBoxError.Multiline = true;
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ScrollBars = ScrollBars.Both;
            this.textBoxError.Size = new System.Drawing.Size(800, 420);
            this.textBoxError.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(722, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Закрыть";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.checkBoxStop);
            this.panelButtons.Controls.Add(this.buttonSaveFile);
            this.panelButtons.Controls.Add(this.buttonCopyClipboard);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 420);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(800, 30);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(97, 4);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(88, 23);
            this.buttonSaveFile.TabIndex = 1;
            this.buttonSaveFile.Text = "Сохранить...";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new EventHandler(this.buttonSaveFile_Click);
            // 
            // buttonCopyClipboard
            // 
            this.buttonCopyClipboard.Location = new System.Drawing.Point(3, 3);
            this.buttonCopyClipboard.Name = "buttonCopyClipboard";
            this.buttonCopyClipboard.Size = new System.Drawing.Size(88, 23);
            this.buttonCopyClipboard.TabIndex = 1;
            this.buttonCopyClipboard.Text = "Копировать";
            this.buttonCopyClipboard.UseVisualStyleBackColor = true;
            this.buttonCopyClipboard.Click += new EventHandler(this.buttonCopyClipboard_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text|*.txt";
            // 
            // checkBoxStop
            // 
            this.checkBoxStop.AutoSize = true;
            this.checkBoxStop.Location = new System.Drawing.Point(419, 7);
            this.checkBoxStop.Name = "checkBoxStop";
            this.checkBoxStop.Size = new System.Drawing.Size(131, 17);
            this.checkBoxStop.TabIndex = 2;
            this.checkBoxStop.Text = "Завершить обратоку";
            this.checkBoxStop.UseVisualStyleBackColor = true;
            this.checkBoxStop.Visible = false;
            // 
            // FormErrorReporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormErrorReporter";
            this.Text = "Информация об ошибке";
            this.Load += new EventHandler(this.FormErrorReporter_Load);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
