using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	partial class WP2_2EntryPointsRowControl
	{
		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освобождает все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">Истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		private void InitializeComponent()
		{
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlsequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlMenuOriginType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlJournal = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlObjectType = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlMode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlActionType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowAdd = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowOpen = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowEdit = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowAction = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowFilter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowReport = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowSearch = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowSettings = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlWPRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			
			//FDWorkPlaceRowPanelMain
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlsequence);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlMenuOriginType);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlJournal);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlDocumentRef);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlObjectType);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlMode);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlCode);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlActionType);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowAdd);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowOpen);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowEdit);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowDelete);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowAction);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowFilter);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowReport);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowSearch);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAllowSettings);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPRef);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
			//fieldControlsequence
			this.fieldControlsequence.AllowNull = true;
			this.fieldControlsequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlsequence.IsFieldReadOnly = false;
			this.fieldControlsequence.Location = new System.Drawing.Point(20,20);
			this.fieldControlsequence.Name = "fieldControlsequence";
			this.fieldControlsequence.Row = null;
			this.fieldControlsequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlsequence.TabIndex = 1;
			this.fieldControlsequence.Value = null;
			
			//fieldControlName
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20,70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			
			//fieldControlCaption
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20,120);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			
			//fieldControlMenuOriginType
			this.fieldControlMenuOriginType.AllowNull = true;
			this.fieldControlMenuOriginType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LjRgdGF0L7QttC00LXQvdC40LU=");
			this.fieldControlMenuOriginType.IsFieldReadOnly = false;
			this.fieldControlMenuOriginType.Location = new System.Drawing.Point(20,170);
			this.fieldControlMenuOriginType.Name = "fieldControlMenuOriginType";
			this.fieldControlMenuOriginType.Row = null;
			this.fieldControlMenuOriginType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMenuOriginType.TabIndex = 1;
			this.fieldControlMenuOriginType.Value = null;
			
			//fieldControlJournal
			this.fieldControlJournal.AllowNull = true;
			this.fieldControlJournal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
			this.fieldControlJournal.IsFieldReadOnly = false;
			this.fieldControlJournal.Location = new System.Drawing.Point(20,220);
			this.fieldControlJournal.Name = "fieldControlJournal";
			this.fieldControlJournal.Row = null;
			this.fieldControlJournal.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJournal.TabIndex = 1;
			this.fieldControlJournal.Value = null;
			
			//fieldControlDocumentRef
			this.fieldControlDocumentRef.AllowNull = true;
			this.fieldControlDocumentRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
			this.fieldControlDocumentRef.IsFieldReadOnly = false;
			this.fieldControlDocumentRef.Location = new System.Drawing.Point(20,270);
			this.fieldControlDocumentRef.Name = "fieldControlDocumentRef";
			this.fieldControlDocumentRef.Row = null;
			this.fieldControlDocumentRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDocumentRef.TabIndex = 1;
			this.fieldControlDocumentRef.Value = null;
			
			//fieldControlTheComment
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20,320);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			
			//fieldControlObjectType
			this.fieldControlObjectType.AllowNull = true;
			this.fieldControlObjectType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
			this.fieldControlObjectType.IsFieldReadOnly = false;
			this.fieldControlObjectType.Location = new System.Drawing.Point(20,370);
			this.fieldControlObjectType.Name = "fieldControlObjectType";
			this.fieldControlObjectType.Row = null;
			this.fieldControlObjectType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlObjectType.TabIndex = 1;
			this.fieldControlObjectType.Value = null;
			
			//fieldControlMode
			this.fieldControlMode.AllowNull = true;
			this.fieldControlMode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90YvQuSDRgNC10LbQuNC8");
			this.fieldControlMode.IsFieldReadOnly = false;
			this.fieldControlMode.Location = new System.Drawing.Point(20,420);
			this.fieldControlMode.Name = "fieldControlMode";
			this.fieldControlMode.Row = null;
			this.fieldControlMode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMode.TabIndex = 1;
			this.fieldControlMode.Value = null;
			
			//fieldControlCode
			this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20,470);
			this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 1;
			this.fieldControlCode.Value = null;
			
			//fieldControlActionType
			this.fieldControlActionType.AllowNull = true;
			this.fieldControlActionType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQsNGA0LjQsNC90YIg0LTQtdC50YHRgtCy0LjRjw==");
			this.fieldControlActionType.IsFieldReadOnly = false;
			this.fieldControlActionType.Location = new System.Drawing.Point(490,20);
			this.fieldControlActionType.Name = "fieldControlActionType";
			this.fieldControlActionType.Row = null;
			this.fieldControlActionType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlActionType.TabIndex = 1;
			this.fieldControlActionType.Value = null;
			
			//fieldControlAllowAdd
			this.fieldControlAllowAdd.AllowNull = true;
			this.fieldControlAllowAdd.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9C10L3QuNC1");
			this.fieldControlAllowAdd.IsFieldReadOnly = false;
			this.fieldControlAllowAdd.Location = new System.Drawing.Point(490,70);
			this.fieldControlAllowAdd.Name = "fieldControlAllowAdd";
			this.fieldControlAllowAdd.Row = null;
			this.fieldControlAllowAdd.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowAdd.TabIndex = 1;
			this.fieldControlAllowAdd.Value = null;
			
			//fieldControlAllowOpen
			this.fieldControlAllowOpen.AllowNull = true;
			this.fieldControlAllowOpen.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGH0YLQtdC90LjQtQ==");
			this.fieldControlAllowOpen.IsFieldReadOnly = false;
			this.fieldControlAllowOpen.Location = new System.Drawing.Point(490,120);
			this.fieldControlAllowOpen.Name = "fieldControlAllowOpen";
			this.fieldControlAllowOpen.Row = null;
			this.fieldControlAllowOpen.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowOpen.TabIndex = 1;
			this.fieldControlAllowOpen.Value = null;
			
			//fieldControlAllowEdit
			this.fieldControlAllowEdit.AllowNull = true;
			this.fieldControlAllowEdit.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGA0LXQtNCw0LrRgtC40YDQvtCy0LDQvdC40LU=");
			this.fieldControlAllowEdit.IsFieldReadOnly = false;
			this.fieldControlAllowEdit.Location = new System.Drawing.Point(490,170);
			this.fieldControlAllowEdit.Name = "fieldControlAllowEdit";
			this.fieldControlAllowEdit.Row = null;
			this.fieldControlAllowEdit.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowEdit.TabIndex = 1;
			this.fieldControlAllowEdit.Value = null;
			
			//fieldControlAllowDelete
			this.fieldControlAllowDelete.AllowNull = true;
			this.fieldControlAllowDelete.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70LXQvdC40LU=");
			this.fieldControlAllowDelete.IsFieldReadOnly = false;
			this.fieldControlAllowDelete.Location = new System.Drawing.Point(490,220);
			this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
			this.fieldControlAllowDelete.Row = null;
			this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowDelete.TabIndex = 1;
			this.fieldControlAllowDelete.Value = null;
			
			//fieldControlAllowAction
			this.fieldControlAllowAction.AllowNull = true;
			this.fieldControlAllowAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQt9Cw0L/Rg9GB0Log0LTQtdC50YHRgtCy0LjRjw==");
			this.fieldControlAllowAction.IsFieldReadOnly = false;
			this.fieldControlAllowAction.Location = new System.Drawing.Point(490,270);
			this.fieldControlAllowAction.Name = "fieldControlAllowAction";
			this.fieldControlAllowAction.Row = null;
			this.fieldControlAllowAction.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowAction.TabIndex = 1;
			this.fieldControlAllowAction.Value = null;
			
			//fieldControlAllowFilter
			this.fieldControlAllowFilter.AllowNull = true;
			this.fieldControlAllowFilter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDRhNC40LvRjNGC0YA=");
			this.fieldControlAllowFilter.IsFieldReadOnly = false;
			this.fieldControlAllowFilter.Location = new System.Drawing.Point(490,320);
			this.fieldControlAllowFilter.Name = "fieldControlAllowFilter";
			this.fieldControlAllowFilter.Row = null;
			this.fieldControlAllowFilter.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowFilter.TabIndex = 1;
			this.fieldControlAllowFilter.Value = null;
			
			//fieldControlAllowReport
			this.fieldControlAllowReport.AllowNull = true;
			this.fieldControlAllowReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQvtGC0YfRkdGC");
			this.fieldControlAllowReport.IsFieldReadOnly = false;
			this.fieldControlAllowReport.Location = new System.Drawing.Point(490,370);
			this.fieldControlAllowReport.Name = "fieldControlAllowReport";
			this.fieldControlAllowReport.Row = null;
			this.fieldControlAllowReport.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowReport.TabIndex = 1;
			this.fieldControlAllowReport.Value = null;
			
			//fieldControlAllowSearch
			this.fieldControlAllowSearch.AllowNull = true;
			this.fieldControlAllowSearch.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9C+0LjRgdC6");
			this.fieldControlAllowSearch.IsFieldReadOnly = false;
			this.fieldControlAllowSearch.Location = new System.Drawing.Point(490,420);
			this.fieldControlAllowSearch.Name = "fieldControlAllowSearch";
			this.fieldControlAllowSearch.Row = null;
			this.fieldControlAllowSearch.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowSearch.TabIndex = 1;
			this.fieldControlAllowSearch.Value = null;
			
			//fieldControlAllowSettings
			this.fieldControlAllowSettings.AllowNull = true;
			this.fieldControlAllowSettings.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdGLINC90LDRgdGC0YDQvtC50LrQuA==");
			this.fieldControlAllowSettings.IsFieldReadOnly = false;
			this.fieldControlAllowSettings.Location = new System.Drawing.Point(490,470);
			this.fieldControlAllowSettings.Name = "fieldControlAllowSettings";
			this.fieldControlAllowSettings.Row = null;
			this.fieldControlAllowSettings.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowSettings.TabIndex = 1;
			this.fieldControlAllowSettings.Value = null;
			
			//fieldControlWPRef
			this.fieldControlWPRef.AllowNull = true;
			this.fieldControlWPRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQoNCc");
			this.fieldControlWPRef.IsFieldReadOnly = false;
			this.fieldControlWPRef.Location = new System.Drawing.Point(960,20);
			this.fieldControlWPRef.Name = "fieldControlWPRef";
			this.fieldControlWPRef.Row = null;
			this.fieldControlWPRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPRef.TabIndex = 1;
			this.fieldControlWPRef.Value = null;
			
			//WP2_2EntryPointsRowControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDWorkPlaceRowPanelMain);
			this.Name = "WP2_2EntryPointsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
			this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlsequence;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMenuOriginType;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournal;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDocumentRef;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlObjectType;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMode;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCode;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlActionType;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAdd;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowOpen;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowEdit;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowDelete;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAction;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowFilter;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowReport;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowSearch;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowSettings;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlWPRef;

		#region UI
		#endregion

		#region Правила обработки UI
		#endregion


		#region Коды методов EventHandler
		#endregion

		#region Форматирование
		#region Форматирование UI: Form
		#endregion

		#region Вычисление размера FDWorkPlaceRowPanelMain
		#endregion
		#endregion

		#region Настройка позиций
		#region Строки: 
		#endregion
		#region Колонки: 
		#endregion
		#endregion
		#endregion
		#endregion
	}
}
