using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.PRIVONEX;

// Fields need for Row of this component
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;

//BlockForward_User LinkToModule_Header

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
	/// Построчный контрол Объект
	/// </summary>
	public partial class RALDEVIK_HEADER_PREVRowControl_RO : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
			protected override void Dispose( bool disposing )
					{
						if( disposing && components != null )
						{
							components.Dispose();
						}
						base.Dispose( disposing );
					}

		#region Код, автоматически созданный конструктором компонентов
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager res_man = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCurrentHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentHeader);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldHeader);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlIsPrevDeleted
            // 
            this.fieldControlIsPrevDeleted.AllowNull = true;
            this.fieldControlIsPrevDeleted.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRg9C00LDQu9C10L3QsCDQv9C+0LvQvdC+0YHRgtGM0Y4=");
            this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;
            this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 20);
            this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
            this.fieldControlIsPrevDeleted.Row = null;
            this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrevDeleted.TabIndex = 0;
            this.fieldControlIsPrevDeleted.Value = null;
            // 
            // fieldControlCurrentHeader
            // 
            this.fieldControlCurrentHeader.AllowNull = true;
            this.fieldControlCurrentHeader.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0LPRgNCw0YTQsA==");
            this.fieldControlCurrentHeader.IsFieldReadOnly = false;
            this.fieldControlCurrentHeader.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCurrentHeader.Name = "fieldControlCurrentHeader";
            this.fieldControlCurrentHeader.Row = null;
            this.fieldControlCurrentHeader.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrentHeader.TabIndex = 0;
            this.fieldControlCurrentHeader.Value = null;
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlNewControleCode
            // 
            this.fieldControlNewControleCode.AllowNull = true;
            this.fieldControlNewControleCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
            this.fieldControlNewControleCode.IsFieldReadOnly = false;
            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
            this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 0;
            this.fieldControlNewControleCode.Value = null;
            // 
            // fieldControlOldControleCode
            // 
            this.fieldControlOldControleCode.AllowNull = true;
            this.fieldControlOldControleCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
            this.fieldControlOldControleCode.IsFieldReadOnly = false;
            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
            this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 0;
            this.fieldControlOldControleCode.Value = null;
            // 
            // fieldControlNewCode
            // 
            this.fieldControlNewCode.AllowNull = true;
            this.fieldControlNewCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
            this.fieldControlNewCode.IsFieldReadOnly = false;
            this.fieldControlNewCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNewCode.Name = "fieldControlNewCode";
            this.fieldControlNewCode.Row = null;
            this.fieldControlNewCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCode.TabIndex = 0;
            this.fieldControlNewCode.Value = null;
            // 
            // fieldControlOldCode
            // 
            this.fieldControlOldCode.AllowNull = true;
            this.fieldControlOldCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
            this.fieldControlOldCode.IsFieldReadOnly = false;
            this.fieldControlOldCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOldCode.Name = "fieldControlOldCode";
            this.fieldControlOldCode.Row = null;
            this.fieldControlOldCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldCode.TabIndex = 0;
            this.fieldControlOldCode.Value = null;
            // 
            // fieldControlOldHeader
            // 
            this.fieldControlOldHeader.AllowNull = true;
            this.fieldControlOldHeader.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0LPRgNCw0YTQsA==");
            this.fieldControlOldHeader.IsFieldReadOnly = false;
            this.fieldControlOldHeader.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldHeader.Name = "fieldControlOldHeader";
            this.fieldControlOldHeader.Row = null;
            this.fieldControlOldHeader.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldHeader.TabIndex = 0;
            this.fieldControlOldHeader.Value = null;
            // 
            // RALDEVIK_HEADER_PREVRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_HEADER_PREVRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentHeader;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldHeader;
        #endregion

		#endregion // Component Designer generated code
	}// end of class
}// end of namespace
