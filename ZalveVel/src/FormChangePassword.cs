/*
 * A modal dialog takes the current password and a new one typed twice. It passes the old and new
 * values to the manager's ChangePassword only when the two new entries match. The caller must set
 * Manager before showing the dialog, because with Manager null the OK button does nothing. Cancel
 * closes the dialog through the form's CancelButton with DialogResult.Cancel. OK sets
 * DialogResult.OK itself, and only after a successful change.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;

namespace ZalveVel
{
    /// <summary>
    /// Changes the password of the current login through the document manager
    /// (IDocumentManager.ChangePassword, which checks the old password in the database).
    /// </summary>
    public class FormChangePassword : Form
    {
        /// <summary>
        /// The logged-in document manager whose user's password is changed.
        /// </summary>
        public IDocumentManager Manager { get; set; }

        private Label labelOldPassword;
        private TextBox textBoxOldPassword;
        private Label labelNewPassword;
        private TextBox textBoxNewPassword;
        private Label labelConfirmPassword;
        private TextBox textBoxConfirmPassword;
        private Button buttonOK;
        private Button buttonCancel;

        public FormChangePassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog closes only when the password was changed; otherwise it stays open with a
        /// message so the user can correct the input.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so two empty new fields pass this check
            // and the empty pair goes on to ChangePassword.
            if (textBoxNewPassword.Text != textBoxConfirmPassword.Text)
            {
                System.Windows.Forms.MessageBox.Show(this, "Новый пароль и подтверждение не совпадают.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The mismatch message comes first, so typing errors are reported even before a
            // manager is assigned.
            if (Manager == null)
                return;
            if (Manager.ChangePassword(textBoxOldPassword.Text, textBoxNewPassword.Text))
            {
                System.Windows.Forms.MessageBox.Show(this, "Пароль изменён.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On a modal dialog, setting DialogResult already ends ShowDialog, and Close also
                // closes the form when it is shown without ShowDialog.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "Пароль не изменён. Проверьте текущий пароль.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.labelOldPassword = new System.Windows.Forms.Label();
            this.textBoxOldPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelOldPassword
            // 
            this.labelOldPassword.Location = new System.Drawing.Point(12, 15);
            this.labelOldPassword.Name = "labelOldPassword";
            this.labelOldPassword.Size = new System.Drawing.Size(140, 17);
            this.labelOldPassword.Text = "Текущий пароль";
            // 
            // textBoxOldPassword
            // 
            this.textBoxOldPassword.Location = new System.Drawing.Point(158, 12);
            this.textBoxOldPassword.Name = "textBoxOldPassword";
            this.textBoxOldPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxOldPassword.TabIndex = 0;
            this.textBoxOldPassword.UseSystemPasswordChar = true;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.Location = new System.Drawing.Point(12, 45);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(140, 17);
            this.labelNewPassword.Text = "Новый пароль";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(158, 42);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxNewPassword.TabIndex = 1;
            this.textBoxNewPassword.UseSystemPasswordChar = true;
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.Location = new System.Drawing.Point(12, 75);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new System.Drawing.Size(140, 17);
            this.labelConfirmPassword.Text = "Подтверждение";
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(158, 72);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxConfirmPassword.TabIndex = 2;
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(182, 108);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 108);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Отмена";
            // 
            // FormChangePassword
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(350, 143);
            this.Controls.Add(this.labelOldPassword);
            this.Controls.Add(this.textBoxOldPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.textBoxNewPassword);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.textBoxConfirmPassword);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Смена пароля";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
