namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	#region Render

	partial class PieceRowControlBase
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			CleanResources();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов


		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.PieceRowControlBase_checkBoxSyncLanguage = new System.Windows.Forms.CheckBox();
			this.PieceRowControlBase_labelLanguage = new System.Windows.Forms.Label();
			this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
			this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
			this.buttonFormDesign = new System.Windows.Forms.Button();
			this.labelWhoAmI = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelError = new System.Windows.Forms.Label();
			this.buttonLoadFormSettings = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtons.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelButtons.Controls.Add(this.buttonLoadFormSettings);
			this.panelButtons.Controls.Add(this.PieceRowControlBase_checkBoxSyncLanguage);
			this.panelButtons.Controls.Add(this.PieceRowControlBase_labelLanguage);
			this.panelButtons.Controls.Add(this.okButtons1);
			this.panelButtons.Controls.Add(this.buttonFormDesign);
			this.panelButtons.Controls.Add(this.comboBoxLanguages);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 241);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(607, 58);
			this.panelButtons.TabIndex = 3;
			// 
			// PieceRowControlBase_checkBoxSyncLanguage
			// 
			this.PieceRowControlBase_checkBoxSyncLanguage.AutoSize = true;
			this.PieceRowControlBase_checkBoxSyncLanguage.Location = new System.Drawing.Point(6, 39);
			this.PieceRowControlBase_checkBoxSyncLanguage.Name = "PieceRowControlBase_checkBoxSyncLanguage";
			this.PieceRowControlBase_checkBoxSyncLanguage.Size = new System.Drawing.Size(141, 17);
			this.PieceRowControlBase_checkBoxSyncLanguage.TabIndex = 6;
			this.PieceRowControlBase_checkBoxSyncLanguage.Text = "Sync language interface";
			this.PieceRowControlBase_checkBoxSyncLanguage.UseVisualStyleBackColor = true;
			// 
			// PieceRowControlBase_labelLanguage
			// 
			this.PieceRowControlBase_labelLanguage.ImeMode = System.Windows.Forms.ImeMode.Inherit;
			this.PieceRowControlBase_labelLanguage.Location = new System.Drawing.Point(3, 1);
			this.PieceRowControlBase_labelLanguage.Name = "PieceRowControlBase_labelLanguage";
			this.PieceRowControlBase_labelLanguage.Size = new System.Drawing.Size(88, 13);
			this.PieceRowControlBase_labelLanguage.TabIndex = 5;
			this.PieceRowControlBase_labelLanguage.Text = "Language (data):";
			// 
			// okButtons1
			// 
			this.okButtons1.AllowIcons = true;
			this.okButtons1.ButtonApplyVisible = false;
			this.okButtons1.ButtonCancelVisible = false;
			this.okButtons1.ButtonOKEnabled = false;
			this.okButtons1.ButtonOKVisible = false;
			this.okButtons1.ButtonSaveEnabled = false;
			this.okButtons1.ButtonSaveVisible = true;
			this.okButtons1.ButtonSaveAndCloseVisible = true;
			this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
			this.okButtons1.Location = new System.Drawing.Point(558, 0);
			this.okButtons1.Name = "okButtons1";
			this.okButtons1.Size = new System.Drawing.Size(49, 58);
			this.okButtons1.TabIndex = 3;
			this.okButtons1.OK_Click += new System.EventHandler(this.okButtons_Save_Click);
			this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonClose_Click);
			this.okButtons1.Save_Click += new System.EventHandler(this.okButtons_Save_Click);
			this.okButtons1.SaveAndClose_Click += new System.EventHandler(this.okButtons1_SaveAndClose_Click);
			// 
			// comboBoxLanguages
			// 
			this.comboBoxLanguages.FormattingEnabled = true;
			this.comboBoxLanguages.Location = new System.Drawing.Point(6, 17);
			this.comboBoxLanguages.Name = "comboBoxLanguages";
			this.comboBoxLanguages.Size = new System.Drawing.Size(141, 21);
			this.comboBoxLanguages.TabIndex = 4;
			this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
			// 
			// labelWhoAmI
			// 
			this.labelWhoAmI.AutoSize = true;
			this.labelWhoAmI.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelWhoAmI.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelWhoAmI.Location = new System.Drawing.Point(0, 0);
			this.labelWhoAmI.Name = "labelWhoAmI";
			this.labelWhoAmI.Size = new System.Drawing.Size(70, 13);
			this.labelWhoAmI.TabIndex = 4;
			this.labelWhoAmI.Text = string.Empty;
			// 
			// labelError
			// 
			this.labelError.AutoSize = true;
			this.labelError.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelError.ForeColor = System.Drawing.Color.Maroon;
			this.labelError.Location = new System.Drawing.Point(0, 13);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(51, 13);
			this.labelError.TabIndex = 5;
			this.labelError.Text = "labelError";
			// 
			// buttonFormDesign
			// 
			this.buttonFormDesign.Location = new System.Drawing.Point(160, 3);
			this.buttonFormDesign.Name = "buttonFormDesign";
			this.buttonFormDesign.Size = new System.Drawing.Size(45, 45);
			this.buttonFormDesign.TabIndex = 7;
			this.buttonFormDesign.UseVisualStyleBackColor = true;
			this.buttonFormDesign.Click += new System.EventHandler(this.buttonFormDesign_Click);
			// 
			// buttonLoadFormSettings
			// 
			this.buttonLoadFormSettings.Location = new System.Drawing.Point(211, 3);
			this.buttonLoadFormSettings.Name = "buttonLoadFormSettings";
			this.buttonLoadFormSettings.Size = new System.Drawing.Size(45, 45);
			this.buttonLoadFormSettings.TabIndex = 8;
			this.buttonLoadFormSettings.UseVisualStyleBackColor = true;
			this.buttonLoadFormSettings.Click += new System.EventHandler(this.buttonLoadFormSettings_Click);
			// 
			// PieceRowControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.labelWhoAmI);
			this.Name = "PieceRowControlBase";
			this.Size = new System.Drawing.Size(607, 299);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PieceRowControlBase_Validating);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Label PieceRowControlBase_labelLanguage;
		private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
		private System.Windows.Forms.ComboBox comboBoxLanguages;
		private System.Windows.Forms.CheckBox PieceRowControlBase_checkBoxSyncLanguage;
		private System.Windows.Forms.Button buttonFormDesign;
		private System.Windows.Forms.Label labelWhoAmI;
		protected System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.Button buttonLoadFormSettings;
	}

	#endregion
}
