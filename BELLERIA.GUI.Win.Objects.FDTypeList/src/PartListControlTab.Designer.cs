using BELLERIA.BLL.Objects.FDTypeList;

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Name' is unsupported on: 'android', 'ios', 'maccatalyst', 'tvos'
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class PartListControlTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartListControlTab));
            this.PartListControl = new PartListControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePartListControl = new System.Windows.Forms.TabPage();
            this.tabPagePartListField = new System.Windows.Forms.TabPage();
            this.PartListFieldControl_onTab = new PartListFieldControlTab(GUIObjectManager, DocumentControl);
            this.tabPagePartMethods = new System.Windows.Forms.TabPage();
            this.PartMethodsControl_onTab = new PartMethodsControlTab(GUIObjectManager, DocumentControl);
            this.PartListRowControl_onTab = new PartListRowControl(GUIObjectManager);
            tabControlMain.SuspendLayout();
            tabPagePartListControl.SuspendLayout();
            tabPagePartListField.SuspendLayout();
            tabPagePartMethods.SuspendLayout();
            this.SuspendLayout();
            
            this.PartListControl.ExternalRowEditor = true;
            this.PartListControl.Location = new System.Drawing.Point(0, 0);
            this.PartListControl.Name = "PartListControl";
            this.PartListControl.Visible = true;
            this.PartListControl.Size = new System.Drawing.Size(518, 258);
            this.PartListControl.TabIndex = 0;
            this.PartListControl.Dock = System.Windows.Forms.DockStyle.Fill;

            this.tabControlMain.Controls.Add(this.tabPagePartListControl);
            this.tabControlMain.Controls.Add(this.tabPagePartListField);
            this.tabControlMain.Controls.Add(this.tabPagePartMethods);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            
            this.tabPagePartListControl.Controls.Add(this.PartListRowControl_onTab);
            this.tabPagePartListControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePartListControl.Name = "tabPagePartListControl";
            this.tabPagePartListControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePartListControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePartListControl.TabIndex = 0;
            this.tabPagePartListControl.Text = "tabPagePartListControl";
            this.tabPagePartListControl.UseVisualStyleBackColor = true;
            this.tabPagePartListControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePartListControl_Validating);
            
            this.tabPagePartListField.Controls.Add(this.PartListFieldControl_onTab);
            this.tabPagePartListField.Location = new System.Drawing.Point(4, 22);
            this.tabPagePartListField.Name = "tabPagePartListField";
            this.tabPagePartListField.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePartListField.Size = new System.Drawing.Size(510, 232);
            this.tabPagePartListField.TabIndex = 1;
            this.tabPagePartListField.Text = "tabPagePartListField";
            this.tabPagePartListField.UseVisualStyleBackColor = true;
            this.tabPagePartListField.Enter += new System.EventHandler(this.tabPagePartListField_Enter);
            
            this.tabPagePartMethods.Controls.Add(this.PartMethodsControl_onTab);
            this.tabPagePartMethods.Location = new System.Drawing.Point(4, 22);
            this.tabPagePartMethods.Name = "tabPagePartMethods";
            this.tabPagePartMethods.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePartMethods.Size = new System.Drawing.Size(510, 232);
            this.tabPagePartMethods.TabIndex = 1;
            this.tabPagePartMethods.Text = "tabPagePartMethods";
            this.tabPagePartMethods.UseVisualStyleBackColor = true;
            this.tabPagePartMethods.Enter += new System.EventHandler(this.tabPagePartMethods_Enter);

            this.PartListRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartListRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PartListRowControl_onTab.Name = "PartListRowControl_onTab";
            this.PartListRowControl_onTab.ShowClose = true;
            this.PartListRowControl_onTab.ShowSave = true;
            this.PartListRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PartListRowControl_onTab.TabIndex = 0;

            this.PartListFieldControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartListFieldControl_onTab.ExternalRowEditor = true;
            this.PartListFieldControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PartListFieldControl_onTab.Name = "PartListFieldControl_onTab";
            this.PartListFieldControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PartListFieldControl_onTab.TabIndex = 0;
            
            this.PartMethodsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartMethodsControl_onTab.ExternalRowEditor = true;
            this.PartMethodsControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PartMethodsControl_onTab.Name = "PartMethodsControl_onTab";
            this.PartMethodsControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PartMethodsControl_onTab.TabIndex = 0;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PartListControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PartListControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            
            PartListControl.ResumeLayout(false);
            tabControlMain.ResumeLayout(false);
            tabPagePartListControl.ResumeLayout(false);
            tabPagePartListField.ResumeLayout(false);
            tabPagePartMethods.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PartListControlOnTab PartListControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePartListControl;
        private PartListRowControl PartListRowControl_onTab;
        private System.Windows.Forms.TabPage tabPagePartListField;
        private PartListFieldControlTab PartListFieldControl_onTab;
        private System.Windows.Forms.TabPage tabPagePartMethods;
        private PartMethodsControlTab PartMethodsControl_onTab;
    }
}
