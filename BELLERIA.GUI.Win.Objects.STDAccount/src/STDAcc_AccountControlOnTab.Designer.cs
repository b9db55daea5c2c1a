namespace BELLERIA.GUI.Win.Objects.STDAccount
{
    partial class STDAcc_AccountControlOnTab
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAcc_AccountControlOnTab));
            this.rowCollectionControlSTDAcc_Account = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDAcc_Account
            // 
            resources.ApplyResources(this.rowCollectionControlSTDAcc_Account, "rowCollectionControlSTDAcc_Account");
            this.rowCollectionControlSTDAcc_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDAcc_Account.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDAcc_Account.Name = "rowCollectionControlSTDAcc_Account";
            this.rowCollectionControlSTDAcc_Account.ShowEditPanel = false;
            this.rowCollectionControlSTDAcc_Account.ExternalRowEditor = true;
            this.rowCollectionControlSTDAcc_Account.RowLoadStyle = true;
            this.rowCollectionControlSTDAcc_Account.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDAcc_Account.TabIndex = 1;
            this.rowCollectionControlSTDAcc_Account.Visible = false;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // STDAcc_AccountControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDAcc_Account);
            this.Name = "STDAcc_Account";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSTDAcc_Account;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
