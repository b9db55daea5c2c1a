namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	partial class CONSTRAINTFIELDRowControl
	{
        /// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Class-level funcs and members

        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheField;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheCondition;

        public CONSTRAINTFIELDRowControl()
            : this((BELLERIA.GUI.Win.IGUIObjectManager)null)
        {
        }
        
        #endregion

        protected string prop_extra_prefix = string.Empty;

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
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTheField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheCondition = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheField);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheCondition);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTheField
            // 
            this.fieldControlTheField.AllowNull = true;
            this.fieldControlTheField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            this.fieldControlTheField.IsFieldReadOnly = false;
            this.fieldControlTheField.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTheField.Name = "fieldControlTheField";
            this.fieldControlTheField.Row = null;
            this.fieldControlTheField.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheField.TabIndex = 1;
            this.fieldControlTheField.Value = null;
            // 
            // fieldControlTheCondition
            // 
            this.fieldControlTheCondition.AllowNull = true;
            this.fieldControlTheCondition.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LU=");
            this.fieldControlTheCondition.IsFieldReadOnly = false;
            this.fieldControlTheCondition.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheCondition.Name = "fieldControlTheCondition";
            this.fieldControlTheCondition.Row = null;
            this.fieldControlTheCondition.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheCondition.TabIndex = 1;
            this.fieldControlTheCondition.Value = null;
            // 
            // CONSTRAINTFIELDRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "CONSTRAINTFIELDRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
