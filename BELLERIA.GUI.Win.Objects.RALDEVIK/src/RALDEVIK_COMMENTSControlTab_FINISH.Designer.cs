namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	partial class RALDEVIK_COMMENTSControlTab_FINISH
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab_FINISH));
            this.RALDEVIK_COMMENTSControl = new RALDEVIK_COMMENTSControlOnTab(this.GUIObjectManager,this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_COMMENTSControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_COMMENTSControl.SuspendLayout();
            this.RALDEVIK_COMMENTSRowControl_onTab = new RALDEVIK_COMMENTSRowControl_FINISH(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIK_COMMENTSControl
			// 
			this.RALDEVIK_COMMENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIK_COMMENTSControl.Name = "RALDEVIK_COMMENTSControl";
            this.RALDEVIK_COMMENTSControl.Visible = true; 
			this.RALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_COMMENTSControl.TabIndex = 0;
            this.RALDEVIK_COMMENTSControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_COMMENTSControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageRALDEVIK_COMMENTSControl
			// 
			this.tabPageRALDEVIK_COMMENTSControl.Controls.Add(this.RALDEVIK_COMMENTSRowControl_onTab);
			this.tabPageRALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_COMMENTSControl.Name = "tabPageRALDEVIK_COMMENTSControl";
			this.tabPageRALDEVIK_COMMENTSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_COMMENTSControl.TabIndex = 0;
			this.tabPageRALDEVIK_COMMENTSControl.Text = "tabPageRALDEVIK_COMMENTSControl";
			this.tabPageRALDEVIK_COMMENTSControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_COMMENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_COMMENTSControl_Validating);
			// 
			// RALDEVIK_COMMENTSRowControl_onTab
			// 
			this.RALDEVIK_COMMENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_COMMENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_COMMENTSRowControl_onTab.Name = "RALDEVIK_COMMENTSRowControl_onTab";
			this.RALDEVIK_COMMENTSRowControl_onTab.ShowClose = true;
			this.RALDEVIK_COMMENTSRowControl_onTab.ShowSave = true;
			this.RALDEVIK_COMMENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_COMMENTSRowControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_COMMENTSControlTab_FINISH
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIK_COMMENTSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "RALDEVIK_COMMENTSControlTab_FINISH";
			this.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_COMMENTSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_COMMENTSControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
