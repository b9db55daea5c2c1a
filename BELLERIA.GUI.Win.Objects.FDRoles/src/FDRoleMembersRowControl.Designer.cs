namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Resources;

    using BELLERIA.GUI.Win.Fields;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Objects.FDRoles;
	using BELLERIA.Common;
	using BELLERIA.GUI.GUIEvents;

    partial class FDRoleMembersRowControl
    {
        /// <summary> 
        /// Panels
        /// </summary> 
        private System.Windows.Forms.Panel FDRolesRowPanelMain;

        private System.ComponentModel.IContainer components = null;
	
		#region Windows Form Designer generated code

        /// <summary> 
        /// Конструктор
        /// </summary> 
        public FDRoleMembersRowControl() : this(null)
        {
        }

		   protected string prop_extra_prefix = string.Empty;
        /// <summary> 
        /// Конструктор
        /// </summary> 
        public FDRoleMembersRowControl(IGUIObjectManager manager):base(manager)
        {
            InitializeComponent();
            // Localization runs only at run time and only with a manager. The parameterless
            // constructor passes null, so a control built that way stays unlocalized.
            if (!this.DesignMode && manager!= null)
            {
                    this.Localize(new LocalizeParameters(Application.CurrentCulture,false, true, false));
            };
        }
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and layout path come from the parent collection's
			// document, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDRoleMembers", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
			else
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDRoleMembers", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}
	
		/// <summary>
		/// Both settings properties dereference layoutHelper_, so they throw NullReferenceException
		/// until Init has created it.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return this.layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing"> происходит ли освобождение управляемых ресурсов</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не используйте
        /// модификацию кода в этом методе с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlTheUser = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheGroup = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.FDRolesRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDRolesRowPanelMain
            // 
            this.FDRolesRowPanelMain.AutoScroll = true;
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheUser);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheGroup);
            this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
            this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDRolesRowPanelMain.TabIndex = 0;
            this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String( "4oSW" );
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlTheUser
            // 
            this.fieldControlTheUser.AllowNull = true;
            this.fieldControlTheUser.FieldCaption = SystemUtils.StringFromBase64String( "0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM" );
            this.fieldControlTheUser.IsFieldReadOnly = false;
            this.fieldControlTheUser.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheUser.Name = "fieldControlTheUser";
            this.fieldControlTheUser.Row = null;
            this.fieldControlTheUser.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheUser.TabIndex = 1;
            this.fieldControlTheUser.Value = null;
            // 
            // fieldControlTheGroup
            // 
            this.fieldControlTheGroup.AllowNull = true;
            this.fieldControlTheGroup.FieldCaption = SystemUtils.StringFromBase64String( "0JPRgNGD0L/Qv9Cw" );
            this.fieldControlTheGroup.IsFieldReadOnly = false;
            this.fieldControlTheGroup.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheGroup.Name = "fieldControlTheGroup";
            this.fieldControlTheGroup.Row = null;
            this.fieldControlTheGroup.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheGroup.TabIndex = 1;
            this.fieldControlTheGroup.Value = null;
            // 
            // FDRoleMembersRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDRolesRowPanelMain);
            this.Name = "FDRoleMembersRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
            this.FDRolesRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
		
		

    }
}
