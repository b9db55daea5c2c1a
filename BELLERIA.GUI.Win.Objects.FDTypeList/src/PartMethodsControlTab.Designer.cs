namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	partial class PartMethodsControlTab
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlTab));
			this.PartMethodsControl = new PartMethodsControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPagePartMethodsControl = new System.Windows.Forms.TabPage();
			this.PartMethodsRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.PartMethodsRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPagePartMethodsControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// PartMethodsControl
			// 
			this.PartMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PartMethodsControl.ExternalRowEditor = true;
			this.PartMethodsControl.Location = new System.Drawing.Point(0, 0);
			this.PartMethodsControl.Name = "PartMethodsControl";
			this.PartMethodsControl.Size = new System.Drawing.Size(518, 258);
			this.PartMethodsControl.TabIndex = 0;
			this.PartMethodsControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPagePartMethodsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPagePartMethodsControl
			// 
			this.tabPagePartMethodsControl.Controls.Add(this.PartMethodsRowControl_onTab);
			this.tabPagePartMethodsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPagePartMethodsControl.Name = "tabPagePartMethodsControl";
			this.tabPagePartMethodsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePartMethodsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPagePartMethodsControl.TabIndex = 0;
			this.tabPagePartMethodsControl.Text = "tabPagePartMethodsControl";
			this.tabPagePartMethodsControl.UseVisualStyleBackColor = true;
			this.tabPagePartMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePartMethodsControl_Validating);
			// 
			// PartMethodsRowControl_onTab
			// 
			this.PartMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PartMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PartMethodsRowControl_onTab.Name = "PartMethodsRowControl_onTab";
			this.PartMethodsRowControl_onTab.ShowClose = true;
			this.PartMethodsRowControl_onTab.ShowSave = true;
			this.PartMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PartMethodsRowControl_onTab.TabIndex = 0;
			// 
			// PartMethodsControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PartMethodsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "PartMethodsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.PartMethodsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPagePartMethodsControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
