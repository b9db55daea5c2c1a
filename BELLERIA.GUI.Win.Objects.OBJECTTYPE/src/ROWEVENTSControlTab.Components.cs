/*
 * Lays out two views in the same area: the list control fills the whole control and is shown,
 * while a hidden tab control holds one page with the row editor. Dispose releases the components
 * container.
 */
#region BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSControlTab
#pragma warning disable CS1591
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class ROWEVENTSControlTab {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlTab));
			this.ROWEVENTSControl = new ROWEVENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageROWEVENTSControl = new System.Windows.Forms.TabPage();
			this.tabPageROWEVENTSControl.SuspendLayout();
			this.ROWEVENTSRowControl_onTab = new ROWEVENTSRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// ROWEVENTSControl
			// 
			this.ROWEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ROWEVENTSControl.Location = new System.Drawing.Point(0, 0);
			this.ROWEVENTSControl.Name = "ROWEVENTSControl";
			this.ROWEVENTSControl.Visible = true;
			this.ROWEVENTSControl.Size = new System.Drawing.Size(518, 258);
			this.ROWEVENTSControl.TabIndex = 0;
			this.ROWEVENTSControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageROWEVENTSControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageROWEVENTSControl
			// 
			this.tabPageROWEVENTSControl.Controls.Add(this.ROWEVENTSRowControl_onTab);
			this.tabPageROWEVENTSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageROWEVENTSControl.Name = "tabPageROWEVENTSControl";
			this.tabPageROWEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageROWEVENTSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageROWEVENTSControl.TabIndex = 0;
			this.tabPageROWEVENTSControl.Text = "tabPageROWEVENTSControl";
			this.tabPageROWEVENTSControl.UseVisualStyleBackColor = true;
			this.tabPageROWEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageROWEVENTSControl_Validating);
			// 
			// ROWEVENTSRowControl_onTab
			// 
			this.ROWEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ROWEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.ROWEVENTSRowControl_onTab.Name = "ROWEVENTSRowControl_onTab";
			this.ROWEVENTSRowControl_onTab.ShowClose = true;
			this.ROWEVENTSRowControl_onTab.ShowSave = true;
			this.ROWEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.ROWEVENTSRowControl_onTab.TabIndex = 0;
			// 
			// ROWEVENTSControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ROWEVENTSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "ROWEVENTSControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.ROWEVENTSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageROWEVENTSControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
#pragma warning restore CS1591
#endregion BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSControlTab
