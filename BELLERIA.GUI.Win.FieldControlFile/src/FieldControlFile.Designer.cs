namespace BELLERIA.GUI.Win.Fields
{
	partial class FieldControlFile
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			clearAll();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStripValue = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAction = new System.Windows.Forms.Button();
			this.openFileValue = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserValue = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialogValue = new System.Windows.Forms.SaveFileDialog();
			this.panel3 = new System.Windows.Forms.Panel();
			this.contextMenuStripValue.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelChild
			// 
			this.panelChild.Margin = new System.Windows.Forms.Padding(4);
			this.panelChild.Size = new System.Drawing.Size(361, 46);
			// 
			// textBoxValue
			// 
			this.textBoxValue.CausesValidation = false;
			this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxValue.Location = new System.Drawing.Point(0, 20);
			this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.ReadOnly = true;
			this.textBoxValue.Size = new System.Drawing.Size(332, 22);
			this.textBoxValue.TabIndex = 1;
			this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
			this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
			this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
			this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
			// 
			// contextMenuStripValue
			// 
			this.contextMenuStripValue.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStripValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuSelect,
			this.menuOpen,
			this.menuSaveAs,
			this.menuClear});
			this.contextMenuStripValue.Name = "contextMenuStripValue";
			this.contextMenuStripValue.Size = new System.Drawing.Size(143, 108);
			// 
			// menuSelect
			// 
			this.menuSelect.Name = "menuSelect";
			this.menuSelect.Size = new System.Drawing.Size(142, 26);
			this.menuSelect.Text = "Select";
			this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
			// 
			// menuOpen
			// 
			this.menuOpen.Name = "menuOpen";
			this.menuOpen.Size = new System.Drawing.Size(142, 26);
			this.menuOpen.Text = "Open";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Name = "menuSaveAs";
			this.menuSaveAs.Size = new System.Drawing.Size(142, 26);
			this.menuSaveAs.Text = "Save as...";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// menuClear
			// 
			this.menuClear.Name = "menuClear";
			this.menuClear.Size = new System.Drawing.Size(142, 26);
			this.menuClear.Text = "Clear";
			this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// buttonAction
			// 
			this.buttonAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonAction.Location = new System.Drawing.Point(0, 0);
			this.buttonAction.Margin = new System.Windows.Forms.Padding(4);
			this.buttonAction.Name = "buttonAction";
			this.buttonAction.Size = new System.Drawing.Size(29, 27);
			this.buttonAction.TabIndex = 4;
			this.buttonAction.Text = "..";
			this.buttonAction.UseVisualStyleBackColor = true;
			this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.buttonAction);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(332, 20);
			this.panel3.Margin = new System.Windows.Forms.Padding(4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(29, 46);
			this.panel3.TabIndex = 5;
			// 
			// FieldControlFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.panel3);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "FieldControlFile";
			this.Size = new System.Drawing.Size(361, 66);
			this.Controls.SetChildIndex(this.panelChild, 0);
			this.Controls.SetChildIndex(this.panel3, 0);
			this.Controls.SetChildIndex(this.textBoxValue, 0);
			this.contextMenuStripValue.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripValue;
		private System.Windows.Forms.ToolStripMenuItem menuSelect;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.ToolStripMenuItem menuClear;
		private System.Windows.Forms.Button buttonAction;
		private System.Windows.Forms.OpenFileDialog openFileValue;
		private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserValue;
		private System.Windows.Forms.SaveFileDialog saveFileDialogValue;
		private System.Windows.Forms.Panel panel3;
	}
}
