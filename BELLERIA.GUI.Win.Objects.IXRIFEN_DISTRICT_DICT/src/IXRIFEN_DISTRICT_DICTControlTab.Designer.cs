namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	partial class IXRIFEN_DISTRICT_DICTControlTab
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный в конструкторе компонентов
		/// <summary> 
		/// Метод поддержки конструктора - не изменяйте содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_DISTRICT_DICTControlTab));
			this.IXRIFEN_DISTRICT_DICTControl = new BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT.IXRIFEN_DISTRICT_DICTControlOnTab(base.GUIObjectManager, base.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageIXRIFEN_DISTRICT_DICTControl = new System.Windows.Forms.TabPage();
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab = new BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT.IXRIFEN_DISTRICT_DICTRowControl(base.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageIXRIFEN_DISTRICT_DICTControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_DISTRICT_DICTControl
			// 
			this.IXRIFEN_DISTRICT_DICTControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_DISTRICT_DICTControl.ExternalRowEditor = true;
			this.IXRIFEN_DISTRICT_DICTControl.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_DISTRICT_DICTControl.Name = "IXRIFEN_DISTRICT_DICTControl";
			this.IXRIFEN_DISTRICT_DICTControl.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_DISTRICT_DICTControl.TabIndex = 0;
			this.IXRIFEN_DISTRICT_DICTControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_DISTRICT_DICTControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageIXRIFEN_DISTRICT_DICTControl
			// 
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Controls.Add(this.IXRIFEN_DISTRICT_DICTRowControl_onTab);
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Name = "tabPageIXRIFEN_DISTRICT_DICTControl";
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_DISTRICT_DICTControl.TabIndex = 0;
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Text = "tabPageIXRIFEN_DISTRICT_DICTControl";
			this.tabPageIXRIFEN_DISTRICT_DICTControl.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_DISTRICT_DICTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_DISTRICT_DICTControl_Validating);
			// 
			// IXRIFEN_DISTRICT_DICTRowControl_onTab
			// 
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.Name = "IXRIFEN_DISTRICT_DICTRowControl_onTab";
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.ShowClose = true;
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.ShowSave = true;
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_DISTRICT_DICTRowControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_DISTRICT_DICTControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_DISTRICT_DICTControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "IXRIFEN_DISTRICT_DICTControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_DISTRICT_DICTControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageIXRIFEN_DISTRICT_DICTControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private IXRIFEN_DISTRICT_DICTControlOnTab IXRIFEN_DISTRICT_DICTControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_DISTRICT_DICTControl;
		private IXRIFEN_DISTRICT_DICTRowControl IXRIFEN_DISTRICT_DICTRowControl_onTab;
	}
}
