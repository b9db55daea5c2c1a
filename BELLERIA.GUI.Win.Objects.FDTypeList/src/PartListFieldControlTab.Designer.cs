namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// УНИВЕРСАЛЬНЫЙ вид для PartListField. На закладках
    /// </summary>
    public partial class PartListFieldControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Освобожденние управляемых и неуправляемых ресурсов
		/// </summary>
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
		/// Создание и настройка элементов управления в классе
		/// Внимание: содержимое этого метода не создается при модификациях,
		/// выполняемых с помощью редактора кода.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartListFieldControlTab));
            this.PartListFieldControl = new BELLERIA.GUI.Win.Objects.FDTypeList.PartListFieldControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePartListFieldControl = new System.Windows.Forms.TabPage();
            this.tabPagePartListFieldControl.SuspendLayout();
            this.tabPageFieldMethods = new System.Windows.Forms.TabPage();
            this.tabPageFieldMethods.SuspendLayout();
            this.FieldMethodsControl_onTab = new FieldMethodsControlTab(base.GUIObjectManager, base.DocumentControl);
            this.PartListFieldRowControl_onTab = new PartListFieldRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PartListFieldControl
            // 
            this.PartListFieldControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartListFieldControl.ExternalRowEditor = true;
            this.PartListFieldControl.Location = new System.Drawing.Point(0, 0);
            this.PartListFieldControl.Name = "PartListFieldControl";
            this.PartListFieldControl.Visible = true;
            this.PartListFieldControl.Size = new System.Drawing.Size(518, 258);
            this.PartListFieldControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePartListFieldControl);
            this.tabControlMain.Controls.Add(this.tabPageFieldMethods);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPagePartListFieldControl
            // 
            this.tabPagePartListFieldControl.Controls.Add(this.PartListFieldRowControl_onTab);
            this.tabPagePartListFieldControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePartListFieldControl.Name = "tabPagePartListFieldControl";
            this.tabPagePartListFieldControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePartListFieldControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePartListFieldControl.TabIndex = 0;
            this.tabPagePartListFieldControl.Text = "tabPagePartListFieldControl";
            this.tabPagePartListFieldControl.UseVisualStyleBackColor = true;
            this.tabPagePartListFieldControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePartListFieldControl_Validating);
            // 
            // tabPageFieldMethods
            // 
            this.tabPageFieldMethods.Controls.Add(this.FieldMethodsControl_onTab);
            this.tabPageFieldMethods.Location = new System.Drawing.Point(4, 22);
            this.tabPageFieldMethods.Name = "tabPageFieldMethods";
            this.tabPageFieldMethods.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFieldMethods.Size = new System.Drawing.Size(510, 232);
            this.tabPageFieldMethods.TabIndex = 1;
            this.tabPageFieldMethods.Text = "tabPageFieldMethods";
            this.tabPageFieldMethods.UseVisualStyleBackColor = true;
            this.tabPageFieldMethods.Enter += new System.EventHandler(this.tabPageFieldMethods_Enter);
            // 
            // PartListFieldRowControl_onTab
            // 
            this.PartListFieldRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartListFieldRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PartListFieldRowControl_onTab.Name = "PartListFieldRowControl_onTab";
            this.PartListFieldRowControl_onTab.ShowClose = true;
            this.PartListFieldRowControl_onTab.ShowSave = true;
            this.PartListFieldRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PartListFieldRowControl_onTab.TabIndex = 0;
            // 
            // FieldMethodsControl_onTab
            // 
            this.FieldMethodsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldMethodsControl_onTab.ExternalRowEditor = true;
            this.FieldMethodsControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FieldMethodsControl_onTab.Name = "FieldMethodsControl_onTab";
            this.FieldMethodsControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FieldMethodsControl_onTab.TabIndex = 0;
            // 
            // PartListFieldControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PartListFieldControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PartListFieldControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.PartListFieldControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePartListFieldControl.ResumeLayout(false);
            this.tabPageFieldMethods.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private PartListFieldControlOnTab PartListFieldControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePartListFieldControl;
        private PartListFieldRowControl PartListFieldRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFieldMethods;
        private FieldMethodsControlTab FieldMethodsControl_onTab;
    }
}
