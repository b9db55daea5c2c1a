namespace BELLERIA.GUI.Win.Objects.STDMail
{
	partial class STDMail_ToControlTab
	{
		public delegate void OnEndHandler();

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlTab));

			STDMail_ToControl = new STDMail_ToControlOnTab(this.GUIObjectManager, this.DocumentControl);
			tabControlMain = new System.Windows.Forms.TabControl();
			tabPageSTDMail_ToControl = new System.Windows.Forms.TabPage();
			tabPageSTDMail_ToControl.SuspendLayout();

			STDMail_ToRowControl_onTab = new STDMail_ToRowControl(GUIObjectManager);

			this.tabControlMain.SuspendLayout();

			this.SuspendLayout();

			// 
			// STDMail_ToControl
			// 
			this.STDMail_ToControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMail_ToControl.Location = new System.Drawing.Point(0, 0);
			this.STDMail_ToControl.Name = "STDMail_ToControl";
			this.STDMail_ToControl.Visible = true;
			this.STDMail_ToControl.Size = new System.Drawing.Size(518, 258);
			this.STDMail_ToControl.TabIndex = 0;
			this.STDMail_ToControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDMail_ToControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			this.tabControlMain.Visible = false;
			
			// 
			// tabPageSTDMail_ToControl
			// 
			this.tabPageSTDMail_ToControl.Controls.Add(this.STDMail_ToRowControl_onTab);
			this.tabPageSTDMail_ToControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDMail_ToControl.Name = "tabPageSTDMail_ToControl";
			this.tabPageSTDMail_ToControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDMail_ToControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDMail_ToControl.TabIndex = 0;
			this.tabPageSTDMail_ToControl.Text = "tabPageSTDMail_ToControl";
			this.tabPageSTDMail_ToControl.UseVisualStyleBackColor = true;
			this.tabPageSTDMail_ToControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMail_ToControl_Validating);			
			
			// 
			// STDMail_ToRowControl_onTab
			// 
			this.STDMail_ToRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMail_ToRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDMail_ToRowControl_onTab.Name = "STDMail_ToRowControl_onTab";
			this.STDMail_ToRowControl_onTab.ShowClose = true;
			this.STDMail_ToRowControl_onTab.ShowSave = true;			
			this.STDMail_ToRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDMail_ToRowControl_onTab.TabIndex = 0;

			// 
			// STDMail_ToControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMail_ToControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDMail_ToControlTab";
			this.Size = new System.Drawing.Size(518, 258);

			STDMail_ToControl.ResumeLayout(false);
			tabControlMain.ResumeLayout(false);
			tabPageSTDMail_ToControl.ResumeLayout(false);
			this.ResumeLayout(false);		
		}
		#endregion

		private STDMail_ToControlOnTab STDMail_ToControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDMail_ToControl;
		private STDMail_ToRowControl STDMail_ToRowControl_onTab;
	}
}
