namespace BELLERIA.GUI.Win.Objects.STDAccount
{
	partial class STDAccDeputyControlTab
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccDeputyControlTab));
			this.STDAccDeputyControl = new STDAccDeputyControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTDAccDeputyControl = new System.Windows.Forms.TabPage();
			this.tabPageSTDAccDeputyControl.SuspendLayout();
			this.STDAccDeputyRowControl_onTab = new STDAccDeputyRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDAccDeputyControl
			// 
			this.STDAccDeputyControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDAccDeputyControl.Location = new System.Drawing.Point(0, 0);
			this.STDAccDeputyControl.Name = "STDAccDeputyControl";
			this.STDAccDeputyControl.Visible = true;
			this.STDAccDeputyControl.Size = new System.Drawing.Size(518, 258);
			this.STDAccDeputyControl.TabIndex = 0;
			this.STDAccDeputyControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDAccDeputyControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageSTDAccDeputyControl
			// 
			this.tabPageSTDAccDeputyControl.Controls.Add(this.STDAccDeputyRowControl_onTab);
			this.tabPageSTDAccDeputyControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDAccDeputyControl.Name = "tabPageSTDAccDeputyControl";
			this.tabPageSTDAccDeputyControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDAccDeputyControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDAccDeputyControl.TabIndex = 0;
			this.tabPageSTDAccDeputyControl.Text = "tabPageSTDAccDeputyControl";
			this.tabPageSTDAccDeputyControl.UseVisualStyleBackColor = true;
			this.tabPageSTDAccDeputyControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDAccDeputyControl_Validating);
			// 
			// STDAccDeputyRowControl_onTab
			// 
			this.STDAccDeputyRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDAccDeputyRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDAccDeputyRowControl_onTab.Name = "STDAccDeputyRowControl_onTab";
			this.STDAccDeputyRowControl_onTab.ShowClose = true;
			this.STDAccDeputyRowControl_onTab.ShowSave = true;
			this.STDAccDeputyRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDAccDeputyRowControl_onTab.TabIndex = 0;
			// 
			// STDAccDeputyControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDAccDeputyControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDAccDeputyControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDAccDeputyControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageSTDAccDeputyControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
