/*
 * Shows one RALDEVIK_SCAN row in "RO" mode through four field controls: creation date and time,
 * author, scanned image and note. The constructor builds the designer layout and localizes it when
 * a manager is given. Init then builds the layout helper that the settings-file properties read.
 * ControlCollectionInit binds each field control to the row's matching field, adds it to
 * FieldControls and subscribes it to the document control. From then on,
 * ControlCollectionSetValues copies field values into the controls, ControlCollectionChangeValues
 * writes them back, ControlCollectionValidate checks them and doControlCollectionClear unhooks and
 * disposes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Описание колонок для RALDEVIK_SCAN, в режиме "RO"
	/// </summary>
	public class RALDEVIK_SCANRowControl_RO : PieceRowControlBase, IRowControl
	{
		#region ControlCollectionDeclaration
		/// <summary>
		/// Panel that hosts the four field controls; PanelMain returns it, and
		/// doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		public FieldControlDateTime fieldControlCreatedDT;
		public FieldControlRow fieldControlCreatedBy;
		public FieldControlImage fieldControlTheImage;
		public FieldControlMemo fieldControlTheNote;
		#endregion ControlCollectionDeclaration

		/// <summary>
		/// Parameterless constructor, used by the designer; with a null manager the constructor
		/// below skips localization.
		/// </summary>
		public RALDEVIK_SCANRowControl_RO()
			: this(null)
		{
		}

		/// <summary>
		/// Prefix stored by setPropertiesPrefix; starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager"></param>
		public RALDEVIK_SCANRowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
			// These are set before InitializeComponent and Localize, and Init later uses them to
			// pick the layout for the "RALDEVIK_SCAN" pieces in "RO" mode.
			documentTypeMode_ = "RO";
			documentStructName_ = "RALDEVIK_SCAN";

			// Creates the panel and the four field controls, so the field controls exist before
			// Localize reaches them.
			InitializeComponent();

			// Localization is skipped in the designer and when no manager is supplied.
			if (!DesignMode && manager != null)
			{
				Localize(
					new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Инициализация контрола колонок
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="rowToEdit"></param>
		/// <param name="parentRowCollection"></param>
		/// <param name="documentControl"></param>
		/// <param name="readOnly"></param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
                                                                            IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the layout language and path come from the parent collection's
			// document, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
			{
				//====Layout=====
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
														 documentStructName_, documentTypeMode_,
														 parentRowCollection.Document.Language,
														 parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				//====Layout=====
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
														 documentStructName_,
                                                         documentTypeMode_,
														 rowToEdit.Language,
														 rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// layoutHelper_ is assigned before the base Init runs, so propertiesFileName and
			// propertiesFullFileName can read it from then on.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Задать префикс для настроек
		/// </summary>
		/// <param name="prefix">Префикс</param>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Файл настроек этого контрола
		/// </summary>
		override protected string propertiesFileName
		{
			get
			{
				// Reads layoutHelper_, so this getter needs Init to have run first; before that
				// layoutHelper_ is not set by this class.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Полный путь к файлу настроек этого контрола
		/// </summary>
		override protected string propertiesFullFileName
		{
			get
			{
				// Like propertiesFileName, this depends on the layoutHelper_ built in Init.
				return layoutHelper_.FileName;
			}
		}

		#region SetValues
		/// <summary>
		/// Вывод значений строки в закладки PiecesControls
		/// </summary>
		/// <param name="Row">Строка</param>
		override protected void ControlCollectionSetValues(IRow Row)
		{
			//Дата и время создания
			fieldControlCreatedDT.FieldValue = (IField)(Row as RALDEVIK_SCAN).FIELD_CreatedDT;
			// Every control gets the same mode and structure name as this row control, so each
			// resolves its settings against the "RO" RALDEVIK_SCAN layout.
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;

			//Автор
			fieldControlCreatedBy.FieldValue = (IField)(Row as RALDEVIK_SCAN).FIELD_CreatedBy;
			fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedBy.DocumentStructName = DocumentStructName;

			//Сканированное изображение
			fieldControlTheImage.FieldValue = (IField)(Row as RALDEVIK_SCAN).FIELD_TheImage;
			fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheImage.DocumentStructName = DocumentStructName;

			//Примечание
			fieldControlTheNote.FieldValue = (IField)(Row as RALDEVIK_SCAN).FIELD_TheNote;
			fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheNote.DocumentStructName = DocumentStructName;

			// The base class runs after the four controls are filled.
			base.ControlCollectionSetValues(Row);
		}
		#endregion SetValues

		/// <summary>
		/// Получить контрол для поля
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Maps a row field name to its control by exact, case-sensitive match; any other name
			// returns null.
			IFieldControl ret = null;
			switch (fieldName)
			{
				case "CreatedDT":
					ret = fieldControlCreatedDT;
					break;
				case "CreatedBy":
					ret = fieldControlCreatedBy;
					break;
				case "TheImage":
					ret = fieldControlTheImage;
					break;
				case "TheNote":
					ret = fieldControlTheNote;
					break;
				default:
					break;
			}
			return ret;
		}

		#region ChangeValues
		/// <summary>
		/// Внести изменения в строку
		/// </summary>
		/// <param name="Row">Строка</param>
		override protected void ControlCollectionChangeValues(IRow Row)
		{
			// Row must be a RALDEVIK_SCAN: the 'as' cast gives null otherwise, and the field
			// access throws. Each control hands its field back to the row before the base class
			// runs.
			fieldControlCreatedDT.ChangeField((IField)(Row as RALDEVIK_SCAN).FIELD_CreatedDT, Row);
			fieldControlCreatedBy.ChangeField((IField)(Row as RALDEVIK_SCAN).FIELD_CreatedBy, Row);
			fieldControlTheImage.ChangeField((IField)(Row as RALDEVIK_SCAN).FIELD_TheImage, Row);
			fieldControlTheNote.ChangeField((IField)(Row as RALDEVIK_SCAN).FIELD_TheNote, Row);
			base.ControlCollectionChangeValues(Row);

		}
		#endregion ChangeValues

		#region Description
		/// <summary>
		/// Инициализация контрола для закладки
		/// </summary>	
		override protected void ControlCollectionInit()
		{
			// Resources of this class supply the tooltip texts for each field control.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_RO));
			// Direct cast, so a row of another type throws InvalidCastException here.
			RALDEVIK_SCAN scanRow = (RALDEVIK_SCAN)Row;
			string fieldControlInitCaption = string.Empty,
				fieldControlInitCaptionToolTip = string.Empty,
				fieldControlInitEditToolTip = string.Empty;
			//Дата и время создания
			fieldControlInitCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			fieldControlInitEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.ParentControl = this;
			// The creation date is initialized read-only whatever the ReadOnly flag of this
			// control says.
			fieldControlCreatedDT.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedDT, true, Manager, scanRow.FIELD_CreatedDT.AllowDBNull, scanRow.FIELD_CreatedDT.Caption, toolTip1,
				fieldControlInitCaptionToolTip, fieldControlInitEditToolTip);
			fieldControlCreatedDT.OnDataChanged += ctl_OnDataChanged;
			fieldControlCreatedDT.OnSetError += fieldControl_OnSetError;
			// FieldControls is keyed by the field's Name; adding a key that is already present
			// makes the Add call throw, so this method is meant to run once per clear.
			FieldControls.Add(scanRow.FIELD_CreatedDT.Name, fieldControlCreatedDT);
			// The subscription is made only when a document control was given to Init.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, scanRow.FIELD_CreatedDT);
			// Forces the creation date to stay non-editable after ControlCollectionInit.
			fieldControlCreatedDT.IsFieldReadOnly = true;

			//Автор
			fieldControlInitCaptionToolTip = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
			fieldControlInitEditToolTip = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
			fieldControlCreatedBy.ParentControl = this;
			// The author is also initialized read-only regardless of ReadOnly.
			fieldControlCreatedBy.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedBy, true, Manager, scanRow.FIELD_CreatedBy.AllowDBNull, scanRow.FIELD_CreatedBy.Caption, toolTip1,
				fieldControlInitCaptionToolTip, fieldControlInitEditToolTip);
			fieldControlCreatedBy.OnDataChanged += ctl_OnDataChanged;
			fieldControlCreatedBy.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(scanRow.FIELD_CreatedBy.Name, fieldControlCreatedBy);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedBy, scanRow.FIELD_CreatedBy);
			// Author stays non-editable after ControlCollectionInit.
			fieldControlCreatedBy.IsFieldReadOnly = true;

			//Сканированное изображение
			fieldControlInitCaptionToolTip = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
			fieldControlInitEditToolTip = resources.GetString("fieldControlTheImage.FieldEditToolTip");
			fieldControlTheImage.ParentControl = this;
			// Unlike the first two fields, the image follows the control's ReadOnly flag.
			fieldControlTheImage.ControlInit(GUIManager, Row, scanRow.FIELD_TheImage, ReadOnly, Manager, scanRow.FIELD_TheImage.AllowDBNull, scanRow.FIELD_TheImage.Caption, toolTip1,
				fieldControlInitCaptionToolTip, fieldControlInitEditToolTip);
			fieldControlTheImage.OnDataChanged += ctl_OnDataChanged;
			fieldControlTheImage.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(scanRow.FIELD_TheImage.Name, fieldControlTheImage);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheImage, scanRow.FIELD_TheImage);

			//Примечание
			fieldControlInitCaptionToolTip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
			fieldControlInitEditToolTip = resources.GetString("fieldControlTheNote.FieldEditToolTip");
			fieldControlTheNote.ParentControl = this;
			// The note also follows the ReadOnly flag.
			fieldControlTheNote.ControlInit(GUIManager, Row, scanRow.FIELD_TheNote, ReadOnly, Manager, scanRow.FIELD_TheNote.AllowDBNull, scanRow.FIELD_TheNote.Caption, toolTip1,
				fieldControlInitCaptionToolTip, fieldControlInitEditToolTip);
			fieldControlTheNote.OnDataChanged += ctl_OnDataChanged;
			fieldControlTheNote.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(scanRow.FIELD_TheNote.Name, fieldControlTheNote);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheNote, scanRow.FIELD_TheNote);

			// The base initialization runs after all four controls are registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Чистка
		/// </summary>
		override protected bool doControlCollectionClear()
		{
			// Returns false if any step throws; controls handled before the exception stay removed
			// and disposed, and FieldControls is then left uncleared.
			bool ret = true;
			try
			{
				// Only the panel's child list changes inside the loop, so iterating FieldControls
				// stays valid; it is cleared once the loop ends.
				foreach (DictionaryEntry de in FieldControls)
				{
					FieldControlBase smp = (FieldControlBase)de.Value;
					smp.OnDataChanged -= ctl_OnDataChanged;
					RALDEVIKRowPanelMain.Controls.Remove(smp);
					smp.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		#endregion Description

		#region Validate
		/// <summary>
		/// Проверка полей
		/// </summary>
		override protected bool ControlCollectionValidate()
		{
			// The && chain stops at the first failure: if CreatedBy fails, TheImage and TheNote
			// are not validated, and the result is false.
			bool ret = true;
			ret = ret && fieldControlCreatedDT.ValidateFieldValue();
			ret = ret && fieldControlCreatedBy.ValidateFieldValue();
			ret = ret && fieldControlTheImage.ValidateFieldValue();
			ret = ret && fieldControlTheNote.ValidateFieldValue();

			// Runs whether validation passed or failed.
			AfterControlCollectionValidate();
			return ret;
		}
		#endregion Validate

		#region Panel
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent; it reports this row control as
		/// the selected item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{

			// Nothing is raised while the designer hosts the control.
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion Panel

		protected override Panel PanelMain
		{
			// Base-class code reaches the field panel through this property.
			get { return RALDEVIKRowPanelMain; }
		}

		#region Localize
		/// <summary>
		/// Локализация
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		override protected void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class localizes first; the rest runs only when the interface is to be
			// localized.
			base.doLocalize(localizeParameters);

			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources =
						 new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_RO));
				// Row may not be set yet, for example during the constructor, so the summary
				// template is assigned only when a row exists.
				if (Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (fieldControlCreatedDT != null)
				{
					// Each control reads its texts from this class's resources; the null checks
					// cover calls made after doControlCollectionClear has disposed them.
					fieldControlCreatedDT.InterfaceResourceSet = resources;
					fieldControlCreatedDT.Localize(localizeParameters);
				}
				if (fieldControlCreatedBy != null)
				{
					fieldControlCreatedBy.InterfaceResourceSet = resources;
					fieldControlCreatedBy.Localize(localizeParameters);
				}
				if (fieldControlTheImage != null)
				{
					fieldControlTheImage.InterfaceResourceSet = resources;
					fieldControlTheImage.Localize(localizeParameters);
				}
				if (fieldControlTheNote != null)
				{
					fieldControlTheNote.InterfaceResourceSet = resources;
					fieldControlTheNote.Localize(localizeParameters);
				}
			}

		}
		#endregion Localize

		/// <summary>
		/// Очищаем ресурсы
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose and only if it
			// exists; base.Dispose runs in every case.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_RO));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
			this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheImage);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheNote);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlCreatedBy
			// 
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Row = null;
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBy.TabIndex = 0;
			this.fieldControlCreatedBy.Value = null;
			// 
			// fieldControlTheImage
			// 
			this.fieldControlTheImage.AllowNull = true;
			this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L0=");
			this.fieldControlTheImage.IsFieldReadOnly = false;
			this.fieldControlTheImage.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheImage.Name = "fieldControlTheImage";
			this.fieldControlTheImage.Row = null;
			this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheImage.TabIndex = 0;
			this.fieldControlTheImage.Value = null;
			// 
			// fieldControlTheNote
			// 
			this.fieldControlTheNote.AllowNull = true;
			this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheNote.IsFieldReadOnly = false;
			this.fieldControlTheNote.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheNote.Name = "fieldControlTheNote";
			this.fieldControlTheNote.Row = null;
			this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheNote.TabIndex = 0;
			this.fieldControlTheNote.Value = null;
			// 
			// RALDEVIK_SCANRowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_SCANRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
}
