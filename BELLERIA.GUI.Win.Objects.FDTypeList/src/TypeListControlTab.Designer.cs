namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class TypeListControlTab
    {
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.TypeListControlOnTab TypeListControl;
        private global::System.Windows.Forms.TabControl tabControlMain;
        private global::System.Windows.Forms.TabPage tabPageTypeListControl;
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.TypeListRowControl TypeListRowControl_onTab;
        private global::System.Windows.Forms.TabPage tabPagePartList;
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.PartListControlTab PartListControl_onTab;
        private global::System.Windows.Forms.TabPage tabPageTypeStatuses;
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.TypeStatusesControlTab TypeStatusesControl_onTab;
        private global::System.Windows.Forms.TabPage tabPageTypeMode;
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.TypeModeControlTab TypeModeControl_onTab;
        private global::System.Windows.Forms.TabPage tabPageTypeMethods;
        private global::BELLERIA.GUI.Win.Objects.FDTypeList.TypeMethodsControlTab TypeMethodsControl_onTab;

        private global::System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlTab));
            this.TypeListControl = new TypeListControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new global::System.Windows.Forms.TabControl();
            this.tabPageTypeListControl = new global::System.Windows.Forms.TabPage();
            this.tabPageTypeListControl.SuspendLayout();
            this.tabPagePartList = new global::System.Windows.Forms.TabPage();
            this.tabPagePartList.SuspendLayout();
            this.PartListControl_onTab = new PartListControlTab(GUIObjectManager, DocumentControl);
            this.tabPageTypeStatuses = new global::System.Windows.Forms.TabPage();
            this.tabPageTypeStatuses.SuspendLayout();
            this.TypeStatusesControl_onTab = new TypeStatusesControlTab(GUIObjectManager, DocumentControl);
            this.tabPageTypeMode = new global::System.Windows.Forms.TabPage();
            this.tabPageTypeMode.SuspendLayout();
            this.TypeModeControl_onTab = new TypeModeControlTab(GUIObjectManager, DocumentControl);
            this.tabPageTypeMethods = new global::System.Windows.Forms.TabPage();
            this.tabPageTypeMethods.SuspendLayout();
            this.TypeMethodsControl_onTab = new TypeMethodsControlTab(GUIObjectManager, DocumentControl);
            this.TypeListRowControl_onTab = new TypeListRowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeListControl
            // 
            this.TypeListControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TypeListControl.Location = new global::System.Drawing.Point(0, 0);
            this.TypeListControl.Name = "TypeListControl";
            this.TypeListControl.Visible = true;
            this.TypeListControl.Size = new global::System.Drawing.Size(518, 258);
            this.TypeListControl.TabIndex = 0;
            this.TypeListControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageTypeListControl);
            this.tabControlMain.Controls.Add(this.tabPagePartList);
            this.tabControlMain.Controls.Add(this.tabPageTypeStatuses);
            this.tabControlMain.Controls.Add(this.tabPageTypeMode);
            this.tabControlMain.Controls.Add(this.tabPageTypeMethods);
            this.tabControlMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new global::System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new global::System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new global::System.EventHandler(tabControlMain_Click);
            // 
            // tabPageTypeListControl
            // 
            this.tabPageTypeListControl.Controls.Add(this.TypeListRowControl_onTab);
            this.tabPageTypeListControl.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageTypeListControl.Name = "tabPageTypeListControl";
            this.tabPageTypeListControl.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageTypeListControl.Size = new global::System.Drawing.Size(510, 232);
            this.tabPageTypeListControl.TabIndex = 0;
            this.tabPageTypeListControl.Text = "tabPageTypeListControl";
            this.tabPageTypeListControl.UseVisualStyleBackColor = true;
            this.tabPageTypeListControl.Validating += new global::System.ComponentModel.CancelEventHandler(tabPageTypeListControl_Validating);
            // 
            // tabPagePartList
            // 
            this.tabPagePartList.Controls.Add(this.PartListControl_onTab);
            this.tabPagePartList.Location = new global::System.Drawing.Point(4, 22);
            this.tabPagePartList.Name = "tabPagePartList";
            this.tabPagePartList.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPagePartList.Size = new global::System.Drawing.Size(510, 232);
            this.tabPagePartList.TabIndex = 1;
            this.tabPagePartList.Text = "tabPagePartList";
            this.tabPagePartList.UseVisualStyleBackColor = true;
            this.tabPagePartList.Enter += new global::System.EventHandler(tabPagePartList_Enter);
            // 
            // tabPageTypeStatuses
            // 
            this.tabPageTypeStatuses.Controls.Add(this.TypeStatusesControl_onTab);
            this.tabPageTypeStatuses.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageTypeStatuses.Name = "tabPageTypeStatuses";
            this.tabPageTypeStatuses.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageTypeStatuses.Size = new global::System.Drawing.Size(510, 232);
            this.tabPageTypeStatuses.TabIndex = 1;
            this.tabPageTypeStatuses.Text = "tabPageTypeStatuses";
            this.tabPageTypeStatuses.UseVisualStyleBackColor = true;
            this.tabPageTypeStatuses.Enter += new global::System.EventHandler(tabPageTypeStatuses_Enter);
            // 
            // tabPageTypeMode
            // 
            this.tabPageTypeMode.Controls.Add(this.TypeModeControl_onTab);
            this.tabPageTypeMode.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageTypeMode.Name = "tabPageTypeMode";
            this.tabPageTypeMode.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageTypeMode.Size = new global::System.Drawing.Size(510, 232);
            this.tabPageTypeMode.TabIndex = 1;
            this.tabPageTypeMode.Text = "tabPageTypeMode";
            this.tabPageTypeMode.UseVisualStyleBackColor = true;
            this.tabPageTypeMode.Enter += new global::System.EventHandler(tabPageTypeMode_Enter);
            // 
            // tabPageTypeMethods
            // 
            this.tabPageTypeMethods.Controls.Add(this.TypeMethodsControl_onTab);
            this.tabPageTypeMethods.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageTypeMethods.Name = "tabPageTypeMethods";
            this.tabPageTypeMethods.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageTypeMethods.Size = new global::System.Drawing.Size(510, 232);
            this.tabPageTypeMethods.TabIndex = 1;
            this.tabPageTypeMethods.Text = "tabPageTypeMethods";
            this.tabPageTypeMethods.UseVisualStyleBackColor = true;
            this.tabPageTypeMethods.Enter += new global::System.EventHandler(tabPageTypeMethods_Enter);
            // 
            // TypeListRowControl_onTab
            // 
            this.TypeListRowControl_onTab.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TypeListRowControl_onTab.Location = new global::System.Drawing.Point(3, 3);
            this.TypeListRowControl_onTab.Name = "TypeListRowControl_onTab";
            this.TypeListRowControl_onTab.ShowClose = true;
            this.TypeListRowControl_onTab.ShowSave = true;
            this.TypeListRowControl_onTab.Size = new global::System.Drawing.Size(504, 226);
            this.TypeListRowControl_onTab.TabIndex = 0;
            // 
            // PartListControl_onTab
            // 
            this.PartListControl_onTab.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.PartListControl_onTab.ExternalRowEditor = true;
            this.PartListControl_onTab.Location = new global::System.Drawing.Point(3, 3);
            this.PartListControl_onTab.Name = "PartListControl_onTab";
            this.PartListControl_onTab.Size = new global::System.Drawing.Size(504, 226);
            this.PartListControl_onTab.TabIndex = 0;
            // 
            // TypeStatusesControl_onTab
            // 
            this.TypeStatusesControl_onTab.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TypeStatusesControl_onTab.ExternalRowEditor = true;
            this.TypeStatusesControl_onTab.Location = new global::System.Drawing.Point(3, 3);
            this.TypeStatusesControl_onTab.Name = "TypeStatusesControl_onTab";
            this.TypeStatusesControl_onTab.Size = new global::System.Drawing.Size(504, 226);
            this.TypeStatusesControl_onTab.TabIndex = 0;
            // 
            // TypeModeControl_onTab
            // 
            this.TypeModeControl_onTab.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TypeModeControl_onTab.ExternalRowEditor = true;
            this.TypeModeControl_onTab.Location = new global::System.Drawing.Point(3, 3);
            this.TypeModeControl_onTab.Name = "TypeModeControl_onTab";
            this.TypeModeControl_onTab.Size = new global::System.Drawing.Size(504, 226);
            this.TypeModeControl_onTab.TabIndex = 0;
            // 
            // TypeMethodsControl_onTab
            // 
            this.TypeMethodsControl_onTab.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TypeMethodsControl_onTab.ExternalRowEditor = true;
            this.TypeMethodsControl_onTab.Location = new global::System.Drawing.Point(3, 3);
            this.TypeMethodsControl_onTab.Name = "TypeMethodsControl_onTab";
            this.TypeMethodsControl_onTab.Size = new global::System.Drawing.Size(504, 226);
            this.TypeMethodsControl_onTab.TabIndex = 0;
            // 
            // TypeListControlTab
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TypeListControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "TypeListControlTab";
            this.Size = new global::System.Drawing.Size(518, 258);
            this.TypeListControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageTypeListControl.ResumeLayout(false);
            this.tabPagePartList.ResumeLayout(false);
            this.tabPageTypeStatuses.ResumeLayout(false);
            this.tabPageTypeMode.ResumeLayout(false);
            this.tabPageTypeMethods.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
