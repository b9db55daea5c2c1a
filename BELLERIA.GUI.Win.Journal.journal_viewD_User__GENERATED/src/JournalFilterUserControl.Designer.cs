namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    partial class JournalFilterUserControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlUserEmail = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlUserPassword = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlUserFirstName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlUserLastName = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlUserGoogleAuthID = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlUserLinkedinID = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlUserRole = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlAccountRef);
            this.panelFilter.Controls.Add(this.fieldControlUserEmail);
            this.panelFilter.Controls.Add(this.fieldControlUserPassword);
            this.panelFilter.Controls.Add(this.fieldControlUserFirstName);
            this.panelFilter.Controls.Add(this.fieldControlUserLastName);
            this.panelFilter.Controls.Add(this.fieldControlUserGoogleAuthID);
            this.panelFilter.Controls.Add(this.fieldControlUserLinkedinID);
            this.panelFilter.Controls.Add(this.fieldControlUserRole);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlAccountRef
            // 
            this.fieldControlAccountRef.AllowNull = true;
            this.fieldControlAccountRef.IsFieldReadOnly = false;
            this.fieldControlAccountRef.FilterMode = true;
            this.fieldControlAccountRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccountRef.Name = "fieldControlAccountRef";
            this.fieldControlAccountRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAccountRef.TabIndex = 0;
            // 
            // fieldControlUserEmail
            // 
            this.fieldControlUserEmail.AllowNull = true;
            this.fieldControlUserEmail.IsFieldReadOnly = false;
            this.fieldControlUserEmail.FilterMode = true;
            this.fieldControlUserEmail.Location = new System.Drawing.Point(20, 70);
            this.fieldControlUserEmail.Name = "fieldControlUserEmail";
            this.fieldControlUserEmail.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserEmail.TabIndex = 0;
            // 
            // fieldControlUserPassword
            // 
            this.fieldControlUserPassword.AllowNull = true;
            this.fieldControlUserPassword.IsFieldReadOnly = false;
            this.fieldControlUserPassword.FilterMode = true;
            this.fieldControlUserPassword.Location = new System.Drawing.Point(20, 120);
            this.fieldControlUserPassword.Name = "fieldControlUserPassword";
            this.fieldControlUserPassword.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserPassword.TabIndex = 0;
            // 
            // fieldControlUserFirstName
            // 
            this.fieldControlUserFirstName.AllowNull = true;
            this.fieldControlUserFirstName.IsFieldReadOnly = false;
            this.fieldControlUserFirstName.FilterMode = true;
            this.fieldControlUserFirstName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlUserFirstName.Name = "fieldControlUserFirstName";
            this.fieldControlUserFirstName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserFirstName.TabIndex = 0;
            // 
            // fieldControlUserLastName
            // 
            this.fieldControlUserLastName.AllowNull = true;
            this.fieldControlUserLastName.IsFieldReadOnly = false;
            this.fieldControlUserLastName.FilterMode = true;
            this.fieldControlUserLastName.Location = new System.Drawing.Point(20, 220);
            this.fieldControlUserLastName.Name = "fieldControlUserLastName";
            this.fieldControlUserLastName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserLastName.TabIndex = 0;
            // 
            // fieldControlUserGoogleAuthID
            // 
            this.fieldControlUserGoogleAuthID.AllowNull = true;
            this.fieldControlUserGoogleAuthID.IsFieldReadOnly = false;
            this.fieldControlUserGoogleAuthID.FilterMode = true;
            this.fieldControlUserGoogleAuthID.Location = new System.Drawing.Point(20, 270);
            this.fieldControlUserGoogleAuthID.Name = "fieldControlUserGoogleAuthID";
            this.fieldControlUserGoogleAuthID.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserGoogleAuthID.TabIndex = 0;
            // 
            // fieldControlUserLinkedinID
            // 
            this.fieldControlUserLinkedinID.AllowNull = true;
            this.fieldControlUserLinkedinID.IsFieldReadOnly = false;
            this.fieldControlUserLinkedinID.FilterMode = true;
            this.fieldControlUserLinkedinID.Location = new System.Drawing.Point(20, 320);
            this.fieldControlUserLinkedinID.Name = "fieldControlUserLinkedinID";
            this.fieldControlUserLinkedinID.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserLinkedinID.TabIndex = 0;
            // 
            // fieldControlUserRole
            // 
            this.fieldControlUserRole.AllowNull = true;
            this.fieldControlUserRole.IsFieldReadOnly = false;
            this.fieldControlUserRole.FilterMode = true;
            this.fieldControlUserRole.Location = new System.Drawing.Point(20, 370);
            this.fieldControlUserRole.Name = "fieldControlUserRole";
            this.fieldControlUserRole.Size = new System.Drawing.Size(220, 50);
            this.fieldControlUserRole.TabIndex = 0;
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 438);
            this.Controls.Add(this.panelFilter);
            this.Name = "JournalFilterForm";
            this.panelFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelFilter;
    }
}
