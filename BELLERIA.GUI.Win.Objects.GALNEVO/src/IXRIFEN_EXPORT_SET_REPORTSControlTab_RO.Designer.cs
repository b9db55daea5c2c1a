namespace BELLERIA.GUI.Win.Objects.GALNEVO {
	partial class IXRIFEN_EXPORT_SET_REPORTSControlTab_RO : BELLERIA.GUI.Win.RowCollectionControlBase {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab_RO));
			this.IXRIFEN_EXPORT_SET_REPORTSControl = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl = new System.Windows.Forms.TabPage();
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSRowControl_RO(this.GUIObjectManager);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_EXPORT_SET_REPORTSControl
			// 
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Name = "IXRIFEN_EXPORT_SET_REPORTSControl";
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageIXRIFEN_EXPORT_SET_REPORTSControl
			// 
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Name = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Text = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating);
			// 
			// IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab
			// 
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab";
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowClose = true;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowSave = true;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_SET_REPORTSControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "IXRIFEN_EXPORT_SET_REPORTSControlTab_RO";
			this.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_SET_REPORTSControl;
		private IXRIFEN_EXPORT_SET_REPORTSRowControl_RO IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab;
	}
}
