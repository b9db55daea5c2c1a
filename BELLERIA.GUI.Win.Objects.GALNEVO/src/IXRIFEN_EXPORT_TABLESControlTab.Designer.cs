namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	partial class IXRIFEN_EXPORT_TABLESControlTab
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
			this.IXRIFEN_EXPORT_TABLESControl = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_TABLESControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageIXRIFEN_EXPORT_TABLESControl = new System.Windows.Forms.TabPage();
			this.tabPageIXRIFEN_EXPORT_TABLESControl.SuspendLayout();
			this.tabPageIXRIFEN_EXPORT_ROWS = new System.Windows.Forms.TabPage();
			this.tabPageIXRIFEN_EXPORT_ROWS.SuspendLayout();
			this.IXRIFEN_EXPORT_ROWSControl_onTab = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_ROWSControlTab(this.GUIObjectManager, this.DocumentControl);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_TABLESRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_EXPORT_TABLESControl
			// 
			this.IXRIFEN_EXPORT_TABLESControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_TABLESControl.ExternalRowEditor = true;
			this.IXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_EXPORT_TABLESControl.Name = "IXRIFEN_EXPORT_TABLESControl";
			this.IXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
			this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_TABLESControl);
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_ROWS);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageIXRIFEN_EXPORT_TABLESControl
			// 
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Controls.Add(this.IXRIFEN_EXPORT_TABLESRowControl_onTab);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Name = "tabPageIXRIFEN_EXPORT_TABLESControl";
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Text = "tabPageIXRIFEN_EXPORT_TABLESControl";
			this.tabPageIXRIFEN_EXPORT_TABLESControl.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_TABLESControl_Validating);
			// 
			// tabPageIXRIFEN_EXPORT_ROWS
			// 
			this.tabPageIXRIFEN_EXPORT_ROWS.Controls.Add(this.IXRIFEN_EXPORT_ROWSControl_onTab);
			this.tabPageIXRIFEN_EXPORT_ROWS.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_ROWS.Name = "tabPageIXRIFEN_EXPORT_ROWS";
			this.tabPageIXRIFEN_EXPORT_ROWS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_ROWS.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_ROWS.TabIndex = 1;
			this.tabPageIXRIFEN_EXPORT_ROWS.Text = "tabPageIXRIFEN_EXPORT_ROWS";
			this.tabPageIXRIFEN_EXPORT_ROWS.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_ROWS.Enter += new System.EventHandler(this.tabPageIXRIFEN_EXPORT_ROWS_Enter);
			// 
			// IXRIFEN_EXPORT_ROWSControl_onTab
			// 
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_ROWSControl_onTab.ExternalRowEditor = true;
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Name = "IXRIFEN_EXPORT_ROWSControl_onTab";
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_ROWSControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_TABLESRowControl_onTab
			// 
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Name = "IXRIFEN_EXPORT_TABLESRowControl_onTab";
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowClose = true;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowSave = true;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_TABLESControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_EXPORT_TABLESControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "IXRIFEN_EXPORT_TABLESControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_ROWS.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private IXRIFEN_EXPORT_TABLESControlOnTab IXRIFEN_EXPORT_TABLESControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_TABLESControl;
		private IXRIFEN_EXPORT_TABLESRowControl IXRIFEN_EXPORT_TABLESRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_ROWS;
		private IXRIFEN_EXPORT_ROWSControlTab IXRIFEN_EXPORT_ROWSControl_onTab;
	}
}
