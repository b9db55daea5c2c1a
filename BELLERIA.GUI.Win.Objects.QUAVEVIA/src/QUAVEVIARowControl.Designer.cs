namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	using System;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Win.Fields;
	using BELLERIA.Common;
	using BELLERIA.BLL.Document;

	partial class QUAVEVIARowControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		System.Windows.Forms.Panel QUAVEVIARowPanelMain;
		public FieldControlString fieldControlCode;
        public FieldControlString fieldControlName;
        public FieldControlRow fieldControlSydeVo;
        public FieldControlEnum fieldControlQUAVEVIA_SE;
        public FieldControlRow fieldControlDRAVOBEXRef;
        public FieldControlEnum fieldControlCitySelo;
        public FieldControlString fieldControlStdName;
        public FieldControlMemo fieldControlFullName;
        public FieldControlString fieldControlPhones;
        public FieldControlMemo fieldControlPostAddress;
        public FieldControlMemo fieldControlNote;
        public FieldControlString fieldControlemail;
        public FieldControlRow fieldControlDefaultDistrict;
        public FieldControlDocument fieldControlMainDRAROLIO;
        public FieldControlDocument fieldControlParentDRAROLIO;
        public FieldControlEnum fieldControlIsMainReporter;
        public FieldControlEnum fieldControlIsParentReporter;
        public FieldControlRow fieldControlOrgForm;
        public FieldControlRow fieldControlOwnForm;
        public FieldControlRow fieldControlOrgLeveling;
        public FieldControlRow fieldControlOrgOwning;
        public FieldControlString fieldControlINN;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSydeVo = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlQUAVEVIA_SE = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlDRAVOBEXRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlCitySelo = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlStdName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlFullName = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlPhones = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPostAddress = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlemail = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlDefaultDistrict = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlMainDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlParentDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlIsMainReporter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsParentReporter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlOrgForm = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlOwnForm = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlOrgLeveling = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlOrgOwning = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlINN = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.QUAVEVIARowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// QUAVEVIARowPanelMain
			// 
			this.QUAVEVIARowPanelMain.AutoScroll = true;
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlCode);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlName);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlSydeVo);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlQUAVEVIA_SE);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlDRAVOBEXRef);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlCitySelo);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlStdName);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlFullName);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlPhones);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlPostAddress);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlNote);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlemail);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlDefaultDistrict);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlMainDRAROLIO);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlParentDRAROLIO);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlIsMainReporter);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlIsParentReporter);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlOrgForm);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlOwnForm);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlOrgLeveling);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlOrgOwning);
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlINN);
			this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
			this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.QUAVEVIARowPanelMain.TabIndex = 0;
			this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCode
			// 
			this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 1;
			this.fieldControlCode.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrRgNCw0YLQutC+0LUg0L3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlSydeVo
			// 
			this.fieldControlSydeVo.AllowNull = true;
			this.fieldControlSydeVo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			this.fieldControlSydeVo.IsFieldReadOnly = false;
			this.fieldControlSydeVo.Location = new System.Drawing.Point(20, 120);
			this.fieldControlSydeVo.Name = "fieldControlSydeVo";
			this.fieldControlSydeVo.Row = null;
			this.fieldControlSydeVo.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSydeVo.TabIndex = 1;
			this.fieldControlSydeVo.Value = null;
			// 
			// fieldControlQUAVEVIA_SE
			// 
			this.fieldControlQUAVEVIA_SE.AllowNull = true;
			this.fieldControlQUAVEVIA_SE.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90LDRjyDQtdC00LjQvdC40YbQsA==");
			this.fieldControlQUAVEVIA_SE.IsFieldReadOnly = false;
			this.fieldControlQUAVEVIA_SE.Location = new System.Drawing.Point(20, 170);
			this.fieldControlQUAVEVIA_SE.Name = "fieldControlQUAVEVIA_SE";
			this.fieldControlQUAVEVIA_SE.Row = null;
			this.fieldControlQUAVEVIA_SE.Size = new System.Drawing.Size(450, 50);
			this.fieldControlQUAVEVIA_SE.TabIndex = 1;
			this.fieldControlQUAVEVIA_SE.Value = null;
			// 
			// fieldControlDRAVOBEXRef
			// 
			this.fieldControlDRAVOBEXRef.AllowNull = true;
			this.fieldControlDRAVOBEXRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNGD0LrRgtGD0YDQvdC+0LPQviDQv9C+0LTRgNCw0LfQtNC10LvQ" +
        "tdC90LjRjyDQnNCe");
			this.fieldControlDRAVOBEXRef.IsFieldReadOnly = false;
			this.fieldControlDRAVOBEXRef.Location = new System.Drawing.Point(20, 220);
			this.fieldControlDRAVOBEXRef.Name = "fieldControlDRAVOBEXRef";
			this.fieldControlDRAVOBEXRef.Row = null;
			this.fieldControlDRAVOBEXRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDRAVOBEXRef.TabIndex = 1;
			this.fieldControlDRAVOBEXRef.Value = null;
			// 
			// fieldControlCitySelo
			// 
			this.fieldControlCitySelo.AllowNull = true;
			this.fieldControlCitySelo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0L7QtC/QodC10LvQvg==");
			this.fieldControlCitySelo.IsFieldReadOnly = false;
			this.fieldControlCitySelo.Location = new System.Drawing.Point(20, 270);
			this.fieldControlCitySelo.Name = "fieldControlCitySelo";
			this.fieldControlCitySelo.Row = null;
			this.fieldControlCitySelo.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCitySelo.TabIndex = 1;
			this.fieldControlCitySelo.Value = null;
			// 
			// fieldControlStdName
			// 
			this.fieldControlStdName.AllowNull = true;
			this.fieldControlStdName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			this.fieldControlStdName.IsFieldReadOnly = false;
			this.fieldControlStdName.Location = new System.Drawing.Point(20, 320);
			this.fieldControlStdName.Name = "fieldControlStdName";
			this.fieldControlStdName.Row = null;
			this.fieldControlStdName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlStdName.TabIndex = 1;
			this.fieldControlStdName.Value = null;
			// 
			// fieldControlFullName
			// 
			this.fieldControlFullName.AllowNull = true;
			this.fieldControlFullName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YDQvtCx0L3QvtC1INC90LDQuNC80LXQvdC+0LLQsNC90LjQtQ==");
			this.fieldControlFullName.IsFieldReadOnly = false;
			this.fieldControlFullName.Location = new System.Drawing.Point(20, 370);
			this.fieldControlFullName.Name = "fieldControlFullName";
			this.fieldControlFullName.Row = null;
			this.fieldControlFullName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFullName.TabIndex = 1;
			this.fieldControlFullName.Value = null;
			// 
			// fieldControlPhones
			// 
			this.fieldControlPhones.AllowNull = true;
			this.fieldControlPhones.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0o0Ysp");
			this.fieldControlPhones.IsFieldReadOnly = false;
			this.fieldControlPhones.Location = new System.Drawing.Point(20, 420);
			this.fieldControlPhones.Name = "fieldControlPhones";
			this.fieldControlPhones.Row = null;
			this.fieldControlPhones.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPhones.TabIndex = 1;
			this.fieldControlPhones.Value = null;
			// 
			// fieldControlPostAddress
			// 
			this.fieldControlPostAddress.AllowNull = true;
			this.fieldControlPostAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGH0YLQvtCy0YvQuSDQsNC00YDQtdGB");
			this.fieldControlPostAddress.IsFieldReadOnly = false;
			this.fieldControlPostAddress.Location = new System.Drawing.Point(20, 470);
			this.fieldControlPostAddress.Name = "fieldControlPostAddress";
			this.fieldControlPostAddress.Row = null;
			this.fieldControlPostAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPostAddress.TabIndex = 1;
			this.fieldControlPostAddress.Value = null;
			// 
			// fieldControlNote
			// 
			this.fieldControlNote.AllowNull = true;
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(490, 20);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 1;
			this.fieldControlNote.Value = null;
			// 
			// fieldControlemail
			// 
			this.fieldControlemail.AllowNull = true;
			this.fieldControlemail.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1NYWls");
			this.fieldControlemail.IsFieldReadOnly = false;
			this.fieldControlemail.Location = new System.Drawing.Point(490, 70);
			this.fieldControlemail.Name = "fieldControlemail";
			this.fieldControlemail.Row = null;
			this.fieldControlemail.Size = new System.Drawing.Size(450, 50);
			this.fieldControlemail.TabIndex = 1;
			this.fieldControlemail.Value = null;
			// 
			// fieldControlDefaultDistrict
			// 
			this.fieldControlDefaultDistrict.AllowNull = true;
			this.fieldControlDefaultDistrict.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDRgNCw0LnQvtC9");
			this.fieldControlDefaultDistrict.IsFieldReadOnly = false;
			this.fieldControlDefaultDistrict.Location = new System.Drawing.Point(490, 120);
			this.fieldControlDefaultDistrict.Name = "fieldControlDefaultDistrict";
			this.fieldControlDefaultDistrict.Row = null;
			this.fieldControlDefaultDistrict.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDefaultDistrict.TabIndex = 1;
			this.fieldControlDefaultDistrict.Value = null;
			// 
			// fieldControlMainDRAROLIO
			// 
			this.fieldControlMainDRAROLIO.AllowNull = true;
			this.fieldControlMainDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtC70L7QstC90LDRjyDQnNCe");
			this.fieldControlMainDRAROLIO.IsFieldReadOnly = false;
			this.fieldControlMainDRAROLIO.Location = new System.Drawing.Point(490, 170);
			this.fieldControlMainDRAROLIO.Name = "fieldControlMainDRAROLIO";
			this.fieldControlMainDRAROLIO.Row = null;
			this.fieldControlMainDRAROLIO.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMainDRAROLIO.TabIndex = 1;
			this.fieldControlMainDRAROLIO.Value = null;
			// 
			// fieldControlParentDRAROLIO
			// 
			this.fieldControlParentDRAROLIO.AllowNull = true;
			this.fieldControlParentDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQvtC00LjRgtC10LvRjNGB0LrQvtC1INCc0J4=");
			this.fieldControlParentDRAROLIO.IsFieldReadOnly = false;
			this.fieldControlParentDRAROLIO.Location = new System.Drawing.Point(490, 220);
			this.fieldControlParentDRAROLIO.Name = "fieldControlParentDRAROLIO";
			this.fieldControlParentDRAROLIO.Row = null;
			this.fieldControlParentDRAROLIO.Size = new System.Drawing.Size(450, 50);
			this.fieldControlParentDRAROLIO.TabIndex = 1;
			this.fieldControlParentDRAROLIO.Value = null;
			// 
			// fieldControlIsMainReporter
			// 
			this.fieldControlIsMainReporter.AllowNull = true;
			this.fieldControlIsMainReporter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0LjRgtGL0LLQsNC10YLRgdGPINC30LAg0LTQvtGH0LXRgNC90LjQtSDQnNCe");
			this.fieldControlIsMainReporter.IsFieldReadOnly = false;
			this.fieldControlIsMainReporter.Location = new System.Drawing.Point(490, 270);
			this.fieldControlIsMainReporter.Name = "fieldControlIsMainReporter";
			this.fieldControlIsMainReporter.Row = null;
			this.fieldControlIsMainReporter.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsMainReporter.TabIndex = 1;
			this.fieldControlIsMainReporter.Value = null;
			// 
			// fieldControlIsParentReporter
			// 
			this.fieldControlIsParentReporter.AllowNull = true;
			this.fieldControlIsParentReporter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0LjRgtGL0LLQsNC10YLRgdGPINC30LAg0YDQvtC00LjRgtC10LvRjNGB0LrRg9GOINCc0J4=");
			this.fieldControlIsParentReporter.IsFieldReadOnly = false;
			this.fieldControlIsParentReporter.Location = new System.Drawing.Point(490, 320);
			this.fieldControlIsParentReporter.Name = "fieldControlIsParentReporter";
			this.fieldControlIsParentReporter.Row = null;
			this.fieldControlIsParentReporter.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsParentReporter.TabIndex = 1;
			this.fieldControlIsParentReporter.Value = null;
			// 
			// fieldControlOrgForm
			// 
			this.fieldControlOrgForm.AllowNull = true;
			this.fieldControlOrgForm.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40LfQsNGG0LjQvtC90L3QviDQv9GA0LDQstC+0LLQsNGPINGE0L7RgNC8" +
        "0LA=");
			this.fieldControlOrgForm.IsFieldReadOnly = false;
			this.fieldControlOrgForm.Location = new System.Drawing.Point(490, 370);
			this.fieldControlOrgForm.Name = "fieldControlOrgForm";
			this.fieldControlOrgForm.Row = null;
			this.fieldControlOrgForm.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOrgForm.TabIndex = 1;
			this.fieldControlOrgForm.Value = null;
			// 
			// fieldControlOwnForm
			// 
			this.fieldControlOwnForm.AllowNull = true;
			this.fieldControlOwnForm.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzQsCDRgdC+0LHRgdGC0LLQtdC90L3QvtGB0YLQuA==");
			this.fieldControlOwnForm.IsFieldReadOnly = false;
			this.fieldControlOwnForm.Location = new System.Drawing.Point(490, 420);
			this.fieldControlOwnForm.Name = "fieldControlOwnForm";
			this.fieldControlOwnForm.Row = null;
			this.fieldControlOwnForm.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOwnForm.TabIndex = 1;
			this.fieldControlOwnForm.Value = null;
			// 
			// fieldControlOrgLeveling
			// 
			this.fieldControlOrgLeveling.AllowNull = true;
			this.fieldControlOrgLeveling.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgNC+0LLQtdC90Ywg0JzQniDQv9C+INC+0LrQsNC30LDQvdC40Y4g0LzQtdC00LjRhtC40L" +
        "3RgdC60L7QuSDQv9C+0LzQvtGJ0Lg=");
			this.fieldControlOrgLeveling.IsFieldReadOnly = false;
			this.fieldControlOrgLeveling.Location = new System.Drawing.Point(490, 470);
			this.fieldControlOrgLeveling.Name = "fieldControlOrgLeveling";
			this.fieldControlOrgLeveling.Row = null;
			this.fieldControlOrgLeveling.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOrgLeveling.TabIndex = 1;
			this.fieldControlOrgLeveling.Value = null;
			// 
			// fieldControlOrgOwning
			// 
			this.fieldControlOrgOwning.AllowNull = true;
			this.fieldControlOrgOwning.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDQv9C+0LTRh9C40L3QtdC90L3QvtGB0YLQuA==");
			this.fieldControlOrgOwning.IsFieldReadOnly = false;
			this.fieldControlOrgOwning.Location = new System.Drawing.Point(960, 20);
			this.fieldControlOrgOwning.Name = "fieldControlOrgOwning";
			this.fieldControlOrgOwning.Row = null;
			this.fieldControlOrgOwning.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOrgOwning.TabIndex = 1;
			this.fieldControlOrgOwning.Value = null;
			// 
			// fieldControlINN
			// 
			this.fieldControlINN.AllowNull = true;
			this.fieldControlINN.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQndCd");
			this.fieldControlINN.IsFieldReadOnly = false;
			this.fieldControlINN.Location = new System.Drawing.Point(960, 70);
			this.fieldControlINN.Name = "fieldControlINN";
			this.fieldControlINN.Row = null;
			this.fieldControlINN.Size = new System.Drawing.Size(450, 50);
			this.fieldControlINN.TabIndex = 1;
			this.fieldControlINN.Value = null;
			// 
			// QUAVEVIARowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIARowPanelMain);
			this.Name = "QUAVEVIARowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
			this.QUAVEVIARowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
