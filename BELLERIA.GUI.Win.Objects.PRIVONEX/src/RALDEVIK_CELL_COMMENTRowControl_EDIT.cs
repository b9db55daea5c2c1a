/*
 * Edits one RALDEVIK_CELL_COMMENT row in a WinForms panel holding five field controls: HeaderRef
 * and RowRef as row references, IsActive as an enum, Note as a memo and PresetValue as a string.
 * The constructor records the "EDIT" mode and the structure name, builds the designer layout, and
 * localizes when a manager is given. Init then builds a LayoutHelper from the row, or from the
 * parent collection when there is no row, before handing off to the base class. The overrides that
 * follow use the five field names to bind each control to the row's matching FIELD_ property, fill
 * it, write edits back, validate, localize and tear the controls down.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.BLL.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
/// <summary>
/// Класс для редактирования документа "Cтрока RALDEVIK_CELL_COMMENT" 
/// </summary>
public class RALDEVIK_CELL_COMMENTRowControl_EDIT : PieceRowControlBase
{
	/// <summary>
	/// Fill-docked, auto-scrolling container for the five field controls. PanelMain exposes it to
	/// the base class, and doControlCollectionClear removes controls from it.
	/// </summary>
	private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
	public FieldControlRow fieldControlHeaderRef;
	public FieldControlRow fieldControlRowRef;
	public FieldControlEnum fieldControlIsActive;
	public FieldControlMemo fieldControlNote;
	public FieldControlString fieldControlPresetValue;

	/// <summary>
	/// Designer component container; Dispose(true) disposes it only when it is not null.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Контрол для редактирования строки документа типа "Cтрока RALDEVIK_CELL_COMMENT" 
	/// </summary>
	public RALDEVIK_CELL_COMMENTRowControl_EDIT()
		: this((IGUIObjectManager)null)
	{
	}

	/// <summary>
	/// Контрол для редактирования строки документа типа "Cтрока RALDEVIK_CELL_COMMENT" 
	/// </summary>
	public RALDEVIK_CELL_COMMENTRowControl_EDIT(IGUIObjectManager manager)
		: base(manager)
	{
		// The mode and structure name set here are the same strings passed to LayoutHelper in
		// Init.
		documentTypeMode_ = "EDIT";
		documentStructName_ = "RALDEVIK_CELL_COMMENT";

		InitializeComponent();

		// The parameterless constructor passes a null manager, so that path skips localization.
		// With a manager, the interface is localized for the application's current culture.
		if (!DesignMode && manager != null)
		{
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}
	}

	/// <summary>Инициализация конкретной строки документа</summary>
	public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
		IDocumentControl documentControl, bool readOnly)
	{
		// With no row to edit, the language and layout path come from the parent collection's
		// document, so parentRowCollection must not be null in that case. Otherwise both come from
		// the row itself.
		if (rowToEdit == null)
		{
			layoutHelper_ = new LayoutHelper(
				LayoutHelper.LayoutTypeEnum.RowControl,
				"RALDEVIK_CELL_COMMENT",
				"EDIT",
				parentRowCollection.Document.Language,
				parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		}
		else
		{
			layoutHelper_ = new LayoutHelper(
				LayoutHelper.LayoutTypeEnum.RowControl,
				"RALDEVIK_CELL_COMMENT",
				"EDIT",
				rowToEdit.Language,
				rowToEdit.Manager.SessionInfo.PathLayouts);
		}

		// Both branches assign layoutHelper_ before base.Init. propertiesFileName and
		// propertiesFullFileName dereference it, so reading them before Init throws.
		base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
	}
	
	protected string prop_extra_prefix = string.Empty;
	public void setPropertiesPrefix(string prefix)
	{
		prop_extra_prefix = prefix;
	}

	protected override string propertiesFileName
	{
		get
		{
			// The settings file name comes from the layout helper built in Init.
			return layoutHelper_.GetSettingsFileName();
		}
	}

	protected override string propertiesFullFileName
	{
		get
		{
			// Full path of the layout file, also taken from the helper built in Init.
			return layoutHelper_.FileName;
		}
	}

	/// <summary>
	/// Row must be a RALDEVIK_CELL_COMMENT. With any other type the "as" casts yield null and the
	/// first field access throws NullReferenceException.
	/// </summary>
	protected override void ControlCollectionSetValues(IRow Row)
	{
		// Each control gets the row's field value plus this control's mode and structure name. The
		// base implementation runs only after all five are filled.
		fieldControlHeaderRef.FieldValue = (Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef;
		fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode;
		fieldControlHeaderRef.DocumentStructName = DocumentStructName;

		fieldControlRowRef.FieldValue = (Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef;
		fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
		fieldControlRowRef.DocumentStructName = DocumentStructName;

		fieldControlIsActive.FieldValue = (Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive;
		fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
		fieldControlIsActive.DocumentStructName = DocumentStructName;

		fieldControlNote.FieldValue = (Row as RALDEVIK_CELL_COMMENT).FIELD_Note;
		fieldControlNote.DocumentTypeMode = DocumentTypeMode;
		fieldControlNote.DocumentStructName = DocumentStructName;

		fieldControlPresetValue.FieldValue = (Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue;
		fieldControlPresetValue.DocumentTypeMode = DocumentTypeMode;
		fieldControlPresetValue.DocumentStructName = DocumentStructName;

		base.ControlCollectionSetValues(Row);
	}

	/// <summary>
	/// The switch matches field names case-sensitively. Any unknown name, including null, falls
	/// through every case and returns null rather than throwing.
	/// </summary>
	public override IFieldControl GetFieldControl(string fieldName)
	{
		IFieldControl result = null;

		switch (fieldName)
		{
			case "HeaderRef": result = fieldControlHeaderRef; break;
			case "RowRef": result = fieldControlRowRef; break;
			case "IsActive": result = fieldControlIsActive; break;
			case "Note": result = fieldControlNote; break;
			case "PresetValue": result = fieldControlPresetValue; break;
		}

		return result;
	}

	protected override void ControlCollectionChangeValues(IRow Row)
	{
		// Calls ChangeField on each control with its field object and the row, in the same order
		// as ControlCollectionSetValues, then lets the base implementation finish.
		fieldControlHeaderRef.ChangeField((Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef, Row);

		fieldControlRowRef.ChangeField((Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef, Row);

		fieldControlIsActive.ChangeField((Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive, Row);

		fieldControlNote.ChangeField((Row as RALDEVIK_CELL_COMMENT).FIELD_Note, Row);

		fieldControlPresetValue.ChangeField((Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue, Row);

		base.ControlCollectionChangeValues(Row);
	}

	///// <summary>Инициализация массива контролов полей класса "Cтрока RALDEVIK_CELL_COMMENT"</summary>
	protected override void ControlCollectionInit()
	{
		// A single resource manager for this type supplies each field's caption and edit tooltip,
		// looked up under the keys "<controlName>.FieldCaptionToolTip" and
		// "<controlName>.FieldEditToolTip".
		System.ComponentModel.ComponentResourceManager resources_for_locale = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_EDIT));
		string objectName = string.Empty;

		// fieldControlHeaderRef

		string fieldCaption = string.Empty;
		string toolTipText = string.Empty;
		fieldCaption = resources_for_locale.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
		toolTipText = resources_for_locale.GetString("fieldControlHeaderRef.FieldEditToolTip");
		// The same sequence repeats for all five fields. Set the parent, then call ControlInit
		// with the row's field, its AllowDBNull and Caption, and the localized tooltips. Attach
		// the change and error handlers, register the control in FieldControls, and subscribe it
		// when a document control exists.
		fieldControlHeaderRef.ParentControl = this;
		fieldControlHeaderRef.ControlInit(GUIManager,
			this.Row,
			(Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef,
			this.ReadOnly, this.Manager,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as FieldBase).AllowDBNull,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as FieldBase).Caption,
			toolTip1, fieldCaption, toolTipText);

		fieldControlHeaderRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
		fieldControlHeaderRef.OnSetError += new EventHandler(fieldControl_OnSetError);
		// The key is FieldBase.Name, not the control's Name. doControlCollectionClear later walks
		// this collection to detach and dispose each control.
		FieldControls.Add(((Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as FieldBase).Name, fieldControlHeaderRef);
		// Subscription to the document control happens only when one was supplied to this row
		// control.
		if (documentControl_ != null)
			(documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlHeaderRef, (Row as RALDEVIK_CELL_COMMENT).FIELD_HeaderRef);

		// fieldControlRowRef

		fieldCaption = resources_for_locale.GetString("fieldControlRowRef.FieldCaptionToolTip");
		toolTipText = resources_for_locale.GetString("fieldControlRowRef.FieldEditToolTip");
		fieldControlRowRef.ParentControl = this;
		fieldControlRowRef.ControlInit(GUIManager,
			this.Row,
			(Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef,
			this.ReadOnly, this.Manager,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef as FieldBase).AllowDBNull,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef as FieldBase).Caption,
			toolTip1, fieldCaption, toolTipText);

		fieldControlRowRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
		fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
		FieldControls.Add(((Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef as FieldBase).Name, fieldControlRowRef);
		if (documentControl_ != null)
			(documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlRowRef, (Row as RALDEVIK_CELL_COMMENT).FIELD_RowRef);

		// fieldControlIsActive

		fieldCaption = resources_for_locale.GetString("fieldControlIsActive.FieldCaptionToolTip");
		toolTipText = resources_for_locale.GetString("fieldControlIsActive.FieldEditToolTip");
		fieldControlIsActive.ParentControl = this;
		fieldControlIsActive.ControlInit(GUIManager,
			this.Row,
			(Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive,
			this.ReadOnly, this.Manager,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive as FieldBase).AllowDBNull,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive as FieldBase).Caption,
			toolTip1, fieldCaption, toolTipText);

		fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
		fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
		FieldControls.Add(((Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive as FieldBase).Name, fieldControlIsActive);
		if (documentControl_ != null)
			(documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlIsActive, (Row as RALDEVIK_CELL_COMMENT).FIELD_IsActive);

		// fieldControlNote

		fieldCaption = resources_for_locale.GetString("fieldControlNote.FieldCaptionToolTip");
		toolTipText = resources_for_locale.GetString("fieldControlNote.FieldEditToolTip");
		fieldControlNote.ParentControl = this;
		fieldControlNote.ControlInit(GUIManager,
			this.Row,
			(Row as RALDEVIK_CELL_COMMENT).FIELD_Note,
			this.ReadOnly, this.Manager,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_Note as FieldBase).AllowDBNull,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_Note as FieldBase).Caption,
			toolTip1, fieldCaption, toolTipText);

		fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
		fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
		FieldControls.Add(((Row as RALDEVIK_CELL_COMMENT).FIELD_Note as FieldBase).Name, fieldControlNote);
		if (documentControl_ != null)
			(documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlNote, (Row as RALDEVIK_CELL_COMMENT).FIELD_Note);

		// fieldControlPresetValue

		fieldCaption = resources_for_locale.GetString("fieldControlPresetValue.FieldCaptionToolTip");
		toolTipText = resources_for_locale.GetString("fieldControlPresetValue.FieldEditToolTip");
		fieldControlPresetValue.ParentControl = this;
		fieldControlPresetValue.ControlInit(GUIManager,
			this.Row,
			(Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue,
			this.ReadOnly, this.Manager,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue as FieldBase).AllowDBNull,
			((Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue as FieldBase).Caption,
			toolTip1, fieldCaption, toolTipText);

		fieldControlPresetValue.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
		fieldControlPresetValue.OnSetError += new EventHandler(fieldControl_OnSetError);
		FieldControls.Add(((Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue as FieldBase).Name, fieldControlPresetValue);
		if (documentControl_ != null)
			(documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlPresetValue, (Row as RALDEVIK_CELL_COMMENT).FIELD_PresetValue);

		// Base initialization runs after all five controls have been registered.
		base.ControlCollectionInit();
	}

		///// <summary>Деструктор контрола</summary>
	protected override bool doControlCollectionClear()
	{
		// Returns false instead of throwing if detaching, removing or disposing a control fails.
		// The loop stops at that point, so the later controls stay in the panel and FieldControls
		// is not cleared.
		bool result = true;
		try
		{
			foreach (DictionaryEntry pair in FieldControls)
			{
				FieldControlBase field_control = pair.Value as FieldControlBase;
				field_control.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
				PRIVONEXRowPanelMain.Controls.Remove(field_control);
				field_control.Dispose();
			}

			// Clearing after the loop, not inside it, avoids changing the collection while it is
			// being enumerated.
			FieldControls.Clear();
		}
		catch
		{
			result = false;
		}

		return result;
	}
	
	protected override bool ControlCollectionValidate()
	{
		// The && chain stops calling ValidateFieldValue after the first failure. For example, if
		// RowRef fails, IsActive, Note and PresetValue are not validated and the result is false.
		// AfterControlCollectionValidate runs whatever the outcome.
		bool result = true;
		result = result && fieldControlHeaderRef.ValidateFieldValue();
		result = result && fieldControlRowRef.ValidateFieldValue();
		result = result && fieldControlIsActive.ValidateFieldValue();
		result = result && fieldControlNote.ValidateFieldValue();
		result = result && fieldControlPresetValue.ValidateFieldValue();
		AfterControlCollectionValidate();

		return result;
	}

	private void panelMain_Enter(object sender, System.EventArgs e)
	{
		// Nothing happens in design mode. At run time, entering the panel reports this row control
		// as the selected item.
		if (DesignMode)
			return;

		Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
	}

	protected override System.Windows.Forms.Panel PanelMain
	{
		get
		{
			// The base class reaches the field container through this property.
			return PRIVONEXRowPanelMain;
		}
	}

	protected override void doLocalize(LocalizeParameters localizeParameters)
	{
		// Base localization runs first, and the rest applies only when LocalizeInterface is set.
		base.doLocalize(localizeParameters);

		if (localizeParameters.LocalizeInterface)
		{
			System.ComponentModel.ComponentResourceManager resources_for_locale = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_EDIT));
			// The row's SummaryTemplate comes from the same resources. It is skipped while no row
			// is bound.
			if (Row != null)
				Row.SummaryTemplate = resources_for_locale.GetString("SummaryTemplate");

			// Each control receives the shared resource set before localizing itself, so it can
			// read its own keys from it. A control that is null is skipped.
			if (fieldControlHeaderRef != null)
			{
				fieldControlHeaderRef.InterfaceResourceSet = resources_for_locale;
				fieldControlHeaderRef.Localize(localizeParameters);
			}

			if (fieldControlRowRef != null)
			{
				fieldControlRowRef.InterfaceResourceSet = resources_for_locale;
				fieldControlRowRef.Localize(localizeParameters);
			}

			if (fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet = resources_for_locale;
				fieldControlIsActive.Localize(localizeParameters);
			}

			if (fieldControlNote != null)
			{
				fieldControlNote.InterfaceResourceSet = resources_for_locale;
				fieldControlNote.Localize(localizeParameters);
			}

			if (fieldControlPresetValue != null)
			{
				fieldControlPresetValue.InterfaceResourceSet = resources_for_locale;
				fieldControlPresetValue.Localize(localizeParameters);
			}
		}
	}

	#region Component Designer generated code

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Managed cleanup happens only when disposing is true. The designer container is disposed
		// first, then the base class runs its own cleanup.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl_EDIT));
		this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
		this.fieldControlHeaderRef = new FieldControlRow(this.GUIObjectManager);
		this.fieldControlRowRef = new FieldControlRow(this.GUIObjectManager);
		this.fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
		this.fieldControlNote = new FieldControlMemo(this.GUIObjectManager);
		this.fieldControlPresetValue = new FieldControlString(this.GUIObjectManager);
		this.PRIVONEXRowPanelMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// PRIVONEXRowPanelMain
		// 
		this.PRIVONEXRowPanelMain.AutoScroll = true;
		this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
		this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
		this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
		this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
		this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetValue);
		this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
		this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
		this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
		this.PRIVONEXRowPanelMain.TabIndex = 4;
		this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
		// 
		// fieldControlHeaderRef
		// 
		this.fieldControlHeaderRef.AllowNull = true;
		this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw==");
		this.fieldControlHeaderRef.IsFieldReadOnly = false;
		this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 20);
		this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
		this.fieldControlHeaderRef.Row = null;
		this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
		this.fieldControlHeaderRef.TabIndex = 0;
		this.fieldControlHeaderRef.Value = null;
		// 
		// fieldControlRowRef
		// 
		this.fieldControlRowRef.AllowNull = true;
		this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
		this.fieldControlRowRef.IsFieldReadOnly = false;
		this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
		this.fieldControlRowRef.Name = "fieldControlRowRef";
		this.fieldControlRowRef.Row = null;
		this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
		this.fieldControlRowRef.TabIndex = 0;
		this.fieldControlRowRef.Value = null;
		// 
		// fieldControlIsActive
		// 
		this.fieldControlIsActive.AllowNull = true;
		this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
		this.fieldControlIsActive.IsFieldReadOnly = false;
		this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
		this.fieldControlIsActive.Name = "fieldControlIsActive";
		this.fieldControlIsActive.Row = null;
		this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
		this.fieldControlIsActive.TabIndex = 0;
		this.fieldControlIsActive.Value = null;
		// 
		// fieldControlNote
		// 
		this.fieldControlNote.AllowNull = true;
		this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
		this.fieldControlNote.IsFieldReadOnly = false;
		this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
		this.fieldControlNote.Name = "fieldControlNote";
		this.fieldControlNote.Row = null;
		this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
		this.fieldControlNote.TabIndex = 0;
		this.fieldControlNote.Value = null;
		// 
		// fieldControlPresetValue
		// 
		this.fieldControlPresetValue.AllowNull = true;
		this.fieldControlPresetValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtSAo0YLQvtC70YzQvtC6INGB0YLRgNC+0LrQsCk=");
		this.fieldControlPresetValue.IsFieldReadOnly = false;
		this.fieldControlPresetValue.Location = new System.Drawing.Point(20, 220);
		this.fieldControlPresetValue.Name = "fieldControlPresetValue";
		this.fieldControlPresetValue.Row = null;
		this.fieldControlPresetValue.Size = new System.Drawing.Size(450, 50);
		this.fieldControlPresetValue.TabIndex = 0;
		this.fieldControlPresetValue.Value = null;
		// 
		// RALDEVIK_CELL_COMMENTRowControl_EDIT
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.PRIVONEXRowPanelMain);
		this.Name = "RALDEVIK_CELL_COMMENTRowControl_EDIT";
		this.Size = new System.Drawing.Size(734, 320);
		this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
		this.PRIVONEXRowPanelMain.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion
}
}
