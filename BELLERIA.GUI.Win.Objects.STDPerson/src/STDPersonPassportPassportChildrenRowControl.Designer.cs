namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	partial class STDPersonPassportPassportChildrenRowControl
	{
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlChildrenGender;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlChildrenName;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlChildrenBirthDay;
		private System.Windows.Forms.Panel STDPersonRowPanelMain;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Ресурсы
		/// </summary>
		/// <param name="disposing">истина, если управляемый ресурс должен быть удален; иначе ложь</param>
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
		/// Метод поддержки дизайнера - не изменяйте 
		/// содержимое данного метода в редакторе кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlChildrenGender = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlChildrenName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlChildrenBirthDay = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);

            this.STDPersonRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDPersonRowPanelMain
			// 
			this.STDPersonRowPanelMain.AutoScroll = true;
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlChildrenGender);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlChildrenName);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlChildrenBirthDay);
			this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
			this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDPersonRowPanelMain.TabIndex = 0;
			this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlIntSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlEnumChildrenGender
			// 
			this.fieldControlChildrenGender.AllowNull = true;
			this.fieldControlChildrenGender.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC7");
			this.fieldControlChildrenGender.IsFieldReadOnly = false;
			this.fieldControlChildrenGender.Location = new System.Drawing.Point(20, 70);
			this.fieldControlChildrenGender.Name = "fieldControlChildrenGender";
			this.fieldControlChildrenGender.Row = null;
			this.fieldControlChildrenGender.Size = new System.Drawing.Size(450, 50);
			this.fieldControlChildrenGender.TabIndex = 1;
			this.fieldControlChildrenGender.Value = null;
			// 
			// fieldControlStringChildrenName
			// 
			this.fieldControlChildrenName.AllowNull = true;
			this.fieldControlChildrenName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC80LjQu9C40Y8sINC40LzRjywg0L7RgtGH0LXRgdGC0LLQvg==");
			this.fieldControlChildrenName.IsFieldReadOnly = false;
			this.fieldControlChildrenName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlChildrenName.Name = "fieldControlChildrenName";
			this.fieldControlChildrenName.Row = null;
			this.fieldControlChildrenName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlChildrenName.TabIndex = 1;
			this.fieldControlChildrenName.Value = null;
			// 
			// fieldControlDateTimeChildrenBirthDay
			// 
			this.fieldControlChildrenBirthDay.AllowNull = true;
			this.fieldControlChildrenBirthDay.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0YDQvtC20LTQtdC90LjRjw==");
			this.fieldControlChildrenBirthDay.IsFieldReadOnly = false;
			this.fieldControlChildrenBirthDay.Location = new System.Drawing.Point(20, 170);
			this.fieldControlChildrenBirthDay.Name = "fieldControlChildrenBirthDay";
			this.fieldControlChildrenBirthDay.Row = null;
			this.fieldControlChildrenBirthDay.Size = new System.Drawing.Size(450, 50);
			this.fieldControlChildrenBirthDay.TabIndex = 1;
			this.fieldControlChildrenBirthDay.Value = null;
			// 
			// STDPersonPassportPassportChildrenRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonRowPanelMain);
			this.Name = "STDPersonPassportPassportChildrenRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
			this.STDPersonRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion


	}
}
