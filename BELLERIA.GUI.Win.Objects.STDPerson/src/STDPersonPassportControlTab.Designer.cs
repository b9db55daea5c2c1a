using BELLERIA.GUI;
namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    partial class STDPersonPassportControlTab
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
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportControlTab));
            this.STDPersonPassportControl = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDPersonPassportControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDPersonPassportRegistration = new System.Windows.Forms.TabPage();
            this.STDPersonPassportRegistrationControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportRegistrationControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageSTDPersonPassportMeritalStatus = new System.Windows.Forms.TabPage();
            this.STDPersonPassportMeritalStatusControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportMeritalStatusControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageSTDPersonPassportPassportChildren = new System.Windows.Forms.TabPage();
            this.STDPersonPassportPassportChildrenControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportPassportChildrenControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageSTDPersonPassportOthers = new System.Windows.Forms.TabPage();
            this.STDPersonPassportOthersControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportOthersControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageSTDPersonPassportImage = new System.Windows.Forms.TabPage();
            this.STDPersonPassportImageControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportImageControlTab(this.GUIObjectManager, this.DocumentControl);
            this.STDPersonPassportRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageSTDPersonPassportControl.SuspendLayout();
            this.tabPageSTDPersonPassportRegistration.SuspendLayout();
            this.tabPageSTDPersonPassportMeritalStatus.SuspendLayout();
            this.tabPageSTDPersonPassportPassportChildren.SuspendLayout();
            this.tabPageSTDPersonPassportOthers.SuspendLayout();
            this.tabPageSTDPersonPassportImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonPassportControl
            // 
            this.STDPersonPassportControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportControl.ExternalRowEditor = true;
            this.STDPersonPassportControl.Location = new System.Drawing.Point(0, 0);
            this.STDPersonPassportControl.Name = "STDPersonPassportControl";
            this.STDPersonPassportControl.Visible = true;
            this.STDPersonPassportControl.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportControl);
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportRegistration);
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportMeritalStatus);
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportPassportChildren);
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportOthers);
            this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportImage);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDPersonPassportControl
            // 
            this.tabPageSTDPersonPassportControl.Controls.Add(this.STDPersonPassportRowControl_onTab);
            this.tabPageSTDPersonPassportControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportControl.Name = "tabPageSTDPersonPassportControl";
            this.tabPageSTDPersonPassportControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportControl.TabIndex = 0;
            this.tabPageSTDPersonPassportControl.Text = "tabPageSTDPersonPassportControl";
            this.tabPageSTDPersonPassportControl.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportControl_Validating);
            // 
            // tabPageSTDPersonPassportRegistration
            // 
            this.tabPageSTDPersonPassportRegistration.Controls.Add(this.STDPersonPassportRegistrationControl_onTab);
            this.tabPageSTDPersonPassportRegistration.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportRegistration.Name = "tabPageSTDPersonPassportRegistration";
            this.tabPageSTDPersonPassportRegistration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportRegistration.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportRegistration.TabIndex = 1;
            this.tabPageSTDPersonPassportRegistration.Text = "tabPageSTDPersonPassportRegistration";
            this.tabPageSTDPersonPassportRegistration.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportRegistration.Enter += new System.EventHandler(this.tabPageSTDPersonPassportRegistration_Enter);
            // 
            // STDPersonPassportRegistrationControl_onTab
            // 
            this.STDPersonPassportRegistrationControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportRegistrationControl_onTab.ExternalRowEditor = true;
            this.STDPersonPassportRegistrationControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportRegistrationControl_onTab.Name = "STDPersonPassportRegistrationControl_onTab";
            this.STDPersonPassportRegistrationControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportRegistrationControl_onTab.TabIndex = 0;
            // 
            // tabPageSTDPersonPassportMeritalStatus
            // 
            this.tabPageSTDPersonPassportMeritalStatus.Controls.Add(this.STDPersonPassportMeritalStatusControl_onTab);
            this.tabPageSTDPersonPassportMeritalStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportMeritalStatus.Name = "tabPageSTDPersonPassportMeritalStatus";
            this.tabPageSTDPersonPassportMeritalStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportMeritalStatus.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportMeritalStatus.TabIndex = 1;
            this.tabPageSTDPersonPassportMeritalStatus.Text = "tabPageSTDPersonPassportMeritalStatus";
            this.tabPageSTDPersonPassportMeritalStatus.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportMeritalStatus.Enter += new System.EventHandler(this.tabPageSTDPersonPassportMeritalStatus_Enter);
            // 
            // STDPersonPassportMeritalStatusControl_onTab
            // 
            this.STDPersonPassportMeritalStatusControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportMeritalStatusControl_onTab.ExternalRowEditor = true;
            this.STDPersonPassportMeritalStatusControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportMeritalStatusControl_onTab.Name = "STDPersonPassportMeritalStatusControl_onTab";
            this.STDPersonPassportMeritalStatusControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportMeritalStatusControl_onTab.TabIndex = 0;
            // 
            // tabPageSTDPersonPassportPassportChildren
            // 
            this.tabPageSTDPersonPassportPassportChildren.Controls.Add(this.STDPersonPassportPassportChildrenControl_onTab);
            this.tabPageSTDPersonPassportPassportChildren.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportPassportChildren.Name = "tabPageSTDPersonPassportPassportChildren";
            this.tabPageSTDPersonPassportPassportChildren.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportPassportChildren.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportPassportChildren.TabIndex = 1;
            this.tabPageSTDPersonPassportPassportChildren.Text = "tabPageSTDPersonPassportPassportChildren";
            this.tabPageSTDPersonPassportPassportChildren.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportPassportChildren.Enter += new System.EventHandler(this.tabPageSTDPersonPassportPassportChildren_Enter);
            // 
            // STDPersonPassportPassportChildrenControl_onTab
            // 
            this.STDPersonPassportPassportChildrenControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportPassportChildrenControl_onTab.ExternalRowEditor = true;
            this.STDPersonPassportPassportChildrenControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportPassportChildrenControl_onTab.Name = "STDPersonPassportPassportChildrenControl_onTab";
            this.STDPersonPassportPassportChildrenControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportPassportChildrenControl_onTab.TabIndex = 0;
            // 
            // tabPageSTDPersonPassportOthers
            // 
            this.tabPageSTDPersonPassportOthers.Controls.Add(this.STDPersonPassportOthersControl_onTab);
            this.tabPageSTDPersonPassportOthers.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportOthers.Name = "tabPageSTDPersonPassportOthers";
            this.tabPageSTDPersonPassportOthers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportOthers.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportOthers.TabIndex = 1;
            this.tabPageSTDPersonPassportOthers.Text = "tabPageSTDPersonPassportOthers";
            this.tabPageSTDPersonPassportOthers.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportOthers.Enter += new System.EventHandler(this.tabPageSTDPersonPassportOthers_Enter);
            // 
            // STDPersonPassportOthersControl_onTab
            // 
            this.STDPersonPassportOthersControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportOthersControl_onTab.ExternalRowEditor = true;
            this.STDPersonPassportOthersControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportOthersControl_onTab.Name = "STDPersonPassportOthersControl_onTab";
            this.STDPersonPassportOthersControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportOthersControl_onTab.TabIndex = 0;
            // 
            // tabPageSTDPersonPassportImage
            // 
            this.tabPageSTDPersonPassportImage.Controls.Add(this.STDPersonPassportImageControl_onTab);
            this.tabPageSTDPersonPassportImage.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDPersonPassportImage.Name = "tabPageSTDPersonPassportImage";
            this.tabPageSTDPersonPassportImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDPersonPassportImage.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDPersonPassportImage.TabIndex = 1;
            this.tabPageSTDPersonPassportImage.Text = "tabPageSTDPersonPassportImage";
            this.tabPageSTDPersonPassportImage.UseVisualStyleBackColor = true;
            this.tabPageSTDPersonPassportImage.Enter += new System.EventHandler(this.tabPageSTDPersonPassportImage_Enter);
            // 
            // STDPersonPassportImageControl_onTab
            // 
            this.STDPersonPassportImageControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportImageControl_onTab.ExternalRowEditor = true;
            this.STDPersonPassportImageControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportImageControl_onTab.Name = "STDPersonPassportImageControl_onTab";
            this.STDPersonPassportImageControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportImageControl_onTab.TabIndex = 0;
            // 
            // STDPersonPassportRowControl_onTab
            // 
            this.STDPersonPassportRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonPassportRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDPersonPassportRowControl_onTab.Name = "STDPersonPassportRowControl_onTab";
            this.STDPersonPassportRowControl_onTab.ShowClose = true;
            this.STDPersonPassportRowControl_onTab.ShowSave = true;
            this.STDPersonPassportRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDPersonPassportRowControl_onTab.TabIndex = 0;
            // 
            // STDPersonPassportControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonPassportControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDPersonPassportControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDPersonPassportControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDPersonPassportControl.ResumeLayout(false);
            this.tabPageSTDPersonPassportRegistration.ResumeLayout(false);
            this.tabPageSTDPersonPassportMeritalStatus.ResumeLayout(false);
            this.tabPageSTDPersonPassportPassportChildren.ResumeLayout(false);
            this.tabPageSTDPersonPassportOthers.ResumeLayout(false);
            this.tabPageSTDPersonPassportImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private STDPersonPassportControlOnTab STDPersonPassportControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportControl;
        private STDPersonPassportRowControl STDPersonPassportRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportRegistration;
        private STDPersonPassportRegistrationControlTab STDPersonPassportRegistrationControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportMeritalStatus;
        private STDPersonPassportMeritalStatusControlTab STDPersonPassportMeritalStatusControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportPassportChildren;
        private STDPersonPassportPassportChildrenControlTab STDPersonPassportPassportChildrenControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportOthers;
        private STDPersonPassportOthersControlTab STDPersonPassportOthersControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDPersonPassportImage;
        private STDPersonPassportImageControlTab STDPersonPassportImageControl_onTab;
	}
}
