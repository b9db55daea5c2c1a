/*
 * Edits one FD_Inst_Sec_Files row through a panel of fifteen field controls, each bound to one
 * FIELD_ member of that row. The constructor builds the controls and, when it gets a manager,
 * localizes them. Init then picks the layout settings, from the row's language or from the parent
 * collection's document when there is no row, before the base Init runs. ControlCollectionInit
 * wires every control to its row field, its tooltips, the change and error handlers, the
 * FieldControls dictionary and, when one is present, the document control's subscriptions.
 * ControlCollectionSetValues and ControlCollectionChangeValues push row fields into the controls,
 * ControlCollectionValidate checks them in a fixed order, and doControlCollectionClear unhooks and
 * disposes what the init registered.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.Resources;

using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	/// <summary>
	/// Summary description for FD_Inst_Sec_FilesRowControl.
	/// </summary>
	public class FD_Inst_Sec_FilesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Docked panel that hosts all fifteen field controls. PanelMain hands it to the base
		/// class, panelMain_Enter listens on its Enter event, and doControlCollectionClear removes
		/// controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDInstallRowPanelMain;
/// <summary>
/// String editor for FIELD_TheSource. Like the other field controls it is public and created in
/// InitializeComponent with this.GUIObjectManager, but it is bound to its row field only in
/// ControlCollectionInit.
/// </summary>
public FieldControlString fieldControlTheSource;
/// <summary>
/// Enum editor for FIELD_HaveToRun; it is configured the same way as the string editors, and only
/// the control type differs.
/// </summary>
public FieldControlEnum fieldControlHaveToRun;
		/// <summary>
		/// Воод зн пол Ключі командної стрічки
		/// </summary>
public FieldControlString fieldControlCommanLineParams;
		/// <summary>
		/// Воод зн пол Об’єкт системи
		/// </summary>
public FieldControlRow fieldControlSysstemObject;
		/// <summary>
		/// Воод зн пол Каталог для установки
		/// </summary>
public FieldControlString fieldControlSubDir;
		/// <summary>
		/// Воод зн пол Ярлык в меню Пуск
		/// </summary>
public FieldControlEnum fieldControlIsShortcut;
		/// <summary>
		/// Воод зн пол Имя ярлыка
		/// </summary>
public FieldControlString fieldControlShortcutName;
		/// <summary>
		/// Воод зн пол Комментарий ярлыка
		/// </summary>
public FieldControlString fieldControlShortCutInfo;
		/// <summary>
		/// Воод зн пол Интерфейс по умолчанию
		/// </summary>
public FieldControlString fieldControlDefaultInterface;
		/// <summary>
		/// Воод зн пол Запустить при деинсталляции
		/// </summary>
public FieldControlEnum fieldControlHaveToRunDeinst;
		/// <summary>
		/// Воод зн пол Ключи деинсталляции
		/// </summary>
public FieldControlString fieldControlDeinstallComandParam;
/// <summary>
/// Enum editor for FIELD_IsCustomScript. The two row-reference editors after it hold
/// FIELD_CustomScriptInstall and FIELD_CustomScriptUnInstall.
/// </summary>
public FieldControlEnum fieldControlIsCustomScript;
public FieldControlRow fieldControlCustomScriptInstall;
public FieldControlRow fieldControlCustomScriptUnInstall;
/// <summary>
/// Integer editor for FIELD_SEQ. It is the last control in every per-field sequence, so it is
/// validated last and is skipped whenever an earlier control fails validation.
/// </summary>
public FieldControlInt fieldControlSEQ;
#region Constructor

		/// <summary>
		/// Chains to the manager constructor with null. InitializeComponent still runs, but the
		/// constructor-time localization is skipped because manager is null.
		/// </summary>
		public FD_Inst_Sec_FilesRowControl() : this(null)
		{
		}
    /// <summary>
    /// Prefix stored by setPropertiesPrefix. It starts as an empty string, and no other member of
    /// this class assigns it.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the child controls first and only then localizes them. The order matters because
		/// doLocalize sets a resource set on, and localizes, the field controls that
		/// InitializeComponent creates.
		/// </summary>
		public FD_Inst_Sec_FilesRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Lays the fifteen controls out in two columns of 450x50 cells: ten at x=20 (y=20 to
			// 470) and five at x=490 (y=20 to 220), inside a 734x320 panel with AutoScroll. The
			// left column ends at y=470+50=520 and the right column at x=490+450=940, both past
			// the panel edge, so the panel scrolls to reach them.
			InitializeComponent();
      // Localization runs only at run time and only with a real manager. In the designer, or when
      // the control is built through the parameterless constructor, the controls keep the captions
      // set in InitializeComponent.
      if (!DesignMode && manager != null)
      {
      	// Uses the application's current culture; the three flags go to LocalizeParameters
      	// unchanged.
      	Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
		}
#endregion
#region PieceRowControlBase Overrides

		/// <summary>
		/// Creates the layout helper for the "FD_Inst_Sec_Files" row layout with an empty secondary
		/// name, then passes the same arguments to the base Init.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{         

			#region Editing properties of FD_Inst_Sec_FilesRowControl class

			// A null rowToEdit means there is no row yet. Language and layout path then come from
			// parentRowCollection's document and its manager session, so parentRowCollection must
			// be non-null in that case. Otherwise both come from the row itself.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Sec_Files", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Sec_Files", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			#endregion

			// layoutHelper_ is assigned before this call, and propertiesFileName and
			// propertiesFullFileName both dereference it. Anything that reads those properties
			// during base initialization therefore finds the helper built for this row.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Only stores the prefix in prop_extra_prefix. It does not re-lay out or re-localize
		/// anything that already exists.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}
#endregion

#region Document Overrides

		/// <summary>
		/// Settings file name as computed by the layout helper. It depends on Init having assigned
		/// layoutHelper_ first.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path of the layout file, read from the same helper. Like propertiesFileName, it
		/// depends on Init having run.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

#endregion

#region Pentalpha Region

		/// <summary>
		/// Copies each FIELD_ definition of the row into its control's FieldValue and gives every
		/// control this control's DocumentTypeMode and DocumentStructName. Row must be an
		/// FD_Inst_Sec_Files: for any other type the as cast yields null, and the first member
		/// access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlTheSource.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_TheSource;
			fieldControlTheSource.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlTheSource.DocumentStructName = this.DocumentStructName;
			fieldControlHaveToRun.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_HaveToRun;
			fieldControlHaveToRun.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlHaveToRun.DocumentStructName = this.DocumentStructName;
			fieldControlCommanLineParams.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_CommanLineParams;
			fieldControlCommanLineParams.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlCommanLineParams.DocumentStructName = this.DocumentStructName;
			fieldControlSysstemObject.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_SysstemObject;
			fieldControlSysstemObject.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSysstemObject.DocumentStructName = this.DocumentStructName;
			fieldControlSubDir.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_SubDir;
			fieldControlSubDir.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSubDir.DocumentStructName = this.DocumentStructName;
			fieldControlIsShortcut.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_IsShortcut;
			fieldControlIsShortcut.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsShortcut.DocumentStructName = this.DocumentStructName;
			fieldControlShortcutName.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_ShortcutName;
			fieldControlShortcutName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlShortcutName.DocumentStructName = this.DocumentStructName;
			fieldControlShortCutInfo.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo;
			fieldControlShortCutInfo.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlShortCutInfo.DocumentStructName = this.DocumentStructName;
			fieldControlDefaultInterface.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_DefaultInterface;
			fieldControlDefaultInterface.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlDefaultInterface.DocumentStructName = this.DocumentStructName;
			fieldControlHaveToRunDeinst.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst;
			fieldControlHaveToRunDeinst.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlHaveToRunDeinst.DocumentStructName = this.DocumentStructName;
			fieldControlDeinstallComandParam.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam;
			fieldControlDeinstallComandParam.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlDeinstallComandParam.DocumentStructName = this.DocumentStructName;
			fieldControlIsCustomScript.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_IsCustomScript;
			fieldControlIsCustomScript.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsCustomScript.DocumentStructName = this.DocumentStructName;
			fieldControlCustomScriptInstall.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall;
			fieldControlCustomScriptInstall.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlCustomScriptInstall.DocumentStructName = this.DocumentStructName;
			fieldControlCustomScriptUnInstall.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall;
			fieldControlCustomScriptUnInstall.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlCustomScriptUnInstall.DocumentStructName = this.DocumentStructName;
			fieldControlSEQ.FieldValue = (Row as FD_Inst_Sec_Files).FIELD_SEQ;
			fieldControlSEQ.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSEQ.DocumentStructName = this.DocumentStructName;

			// The base call comes after all fifteen controls are set, so whatever it does sees
			// them already filled in.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a bare field name such as "SubDir" to its control through a case-sensitive switch.
		/// Any name outside the fifteen cases, including null or "subdir", falls through and
		/// returns null rather than throwing.
		/// </summary>
		public override IFieldControl GetFieldControl(System.String fieldName)
		{
			IFieldControl ret = null;
			switch(fieldName)
			{
				case "TheSource": ret = this.fieldControlTheSource; break;
				case "HaveToRun": ret = this.fieldControlHaveToRun; break;
				case "CommanLineParams": ret = this.fieldControlCommanLineParams; break;
				case "SysstemObject": ret = this.fieldControlSysstemObject; break;
				case "SubDir": ret = this.fieldControlSubDir; break;
				case "IsShortcut": ret = this.fieldControlIsShortcut; break;
				case "ShortcutName": ret = this.fieldControlShortcutName; break;
				case "ShortCutInfo": ret = this.fieldControlShortCutInfo; break;
				case "DefaultInterface": ret = this.fieldControlDefaultInterface; break;
				case "HaveToRunDeinst": ret = this.fieldControlHaveToRunDeinst; break;
				case "DeinstallComandParam": ret = this.fieldControlDeinstallComandParam; break;
				case "IsCustomScript": ret = this.fieldControlIsCustomScript; break;
				case "CustomScriptInstall": ret = this.fieldControlCustomScriptInstall; break;
				case "CustomScriptUnInstall": ret = this.fieldControlCustomScriptUnInstall; break;
				case "SEQ": ret = this.fieldControlSEQ; break;
			}
			return ret;
		}

		/// <summary>
		/// Passes each row field, together with the row itself, to its control's ChangeField in the
		/// same order as ControlCollectionSetValues, then calls the base. The same
		/// FD_Inst_Sec_Files precondition applies, since every line casts Row with as.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTheSource.ChangeField((Row as FD_Inst_Sec_Files).FIELD_TheSource, Row);
			fieldControlHaveToRun.ChangeField((Row as FD_Inst_Sec_Files).FIELD_HaveToRun, Row);
			fieldControlCommanLineParams.ChangeField((Row as FD_Inst_Sec_Files).FIELD_CommanLineParams, Row);
			fieldControlSysstemObject.ChangeField((Row as FD_Inst_Sec_Files).FIELD_SysstemObject, Row);
			fieldControlSubDir.ChangeField((Row as FD_Inst_Sec_Files).FIELD_SubDir, Row);
			fieldControlIsShortcut.ChangeField((Row as FD_Inst_Sec_Files).FIELD_IsShortcut, Row);
			fieldControlShortcutName.ChangeField((Row as FD_Inst_Sec_Files).FIELD_ShortcutName, Row);
			fieldControlShortCutInfo.ChangeField((Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo, Row);
			fieldControlDefaultInterface.ChangeField((Row as FD_Inst_Sec_Files).FIELD_DefaultInterface, Row);
			fieldControlHaveToRunDeinst.ChangeField((Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst, Row);
			fieldControlDeinstallComandParam.ChangeField((Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam, Row);
			fieldControlIsCustomScript.ChangeField((Row as FD_Inst_Sec_Files).FIELD_IsCustomScript, Row);
			fieldControlCustomScriptInstall.ChangeField((Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall, Row);
			fieldControlCustomScriptUnInstall.ChangeField((Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall, Row);
			fieldControlSEQ.ChangeField((Row as FD_Inst_Sec_Files).FIELD_SEQ, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Runs one identical block per field. Each block looks up the caption and edit tooltips,
		/// clears XmlValue and sets this as parent. It then calls ControlInit with the row field's
		/// AllowDBNull and Caption, hooks the data-changed and error handlers, registers the
		/// control in FieldControls under the field's Name, and subscribes it on the document
		/// control when there is one.
		/// </summary>
		protected override void ControlCollectionInit()
		{

			#region Template: FieldControlString
			string TooltipTitle;
			string TooltipText;
			string TooltipKeyWords;
			// Resources are looked up against this type, so each key is named after its control,
			// as in "fieldControlSubDir.FieldEditToolTip". ResourceManager.GetString returns null
			// for a missing key, and that null is what ControlInit then receives as tooltip text.
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesRowControl));
      TooltipTitle = string.Empty;
      TooltipText = string.Empty;
      TooltipKeyWords = string.Empty;

			// Each block overwrites both tooltip locals before use, so one field's text never
			// carries over to the next field.
			TooltipTitle = resourceManager.GetString("fieldControlTheSource.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlTheSource.FieldEditToolTip");
			fieldControlTheSource.XmlValue = "";
			fieldControlTheSource.ParentControl = this;
			// ControlInit receives ReadOnly from Init and AllowDBNull and Caption from the row's
			// field definition. These are separate from the AllowNull and FieldCaption values set
			// in InitializeComponent.
			fieldControlTheSource.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_TheSource, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_TheSource.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_TheSource.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlTheSource.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheSource.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// Keyed by the field definition's Name. doControlCollectionClear enumerates
			// FieldControls as an IDictionary, and IDictionary.Add throws on a key already
			// present, so running the init again needs that clear to come first.
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_TheSource.Name, this.fieldControlTheSource);
			// The document control is optional. When it is present it must implement
			// IObjectUISubscriber, because the direct cast throws InvalidCastException otherwise.
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlTheSource, (Row as FD_Inst_Sec_Files).FIELD_TheSource);
			#endregion
			#region Template: FieldControlEnum
			TooltipTitle = resourceManager.GetString("fieldControlHaveToRun.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlHaveToRun.FieldEditToolTip");
			fieldControlHaveToRun.XmlValue = "";
			fieldControlHaveToRun.ParentControl = this;
			// Same sequence as the TheSource block; only the control type and the row field
			// differ.
			fieldControlHaveToRun.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_HaveToRun, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_HaveToRun.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_HaveToRun.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlHaveToRun.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlHaveToRun.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_HaveToRun.Name, this.fieldControlHaveToRun);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlHaveToRun, (Row as FD_Inst_Sec_Files).FIELD_HaveToRun);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlCommanLineParams.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlCommanLineParams.FieldEditToolTip");
			fieldControlCommanLineParams.XmlValue = "";
			fieldControlCommanLineParams.ParentControl = this;
			fieldControlCommanLineParams.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_CommanLineParams, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_CommanLineParams.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_CommanLineParams.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlCommanLineParams.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCommanLineParams.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_CommanLineParams.Name, this.fieldControlCommanLineParams);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCommanLineParams, (Row as FD_Inst_Sec_Files).FIELD_CommanLineParams);
			#endregion
			#region Template: FieldControlRow
			TooltipTitle = resourceManager.GetString("fieldControlSysstemObject.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlSysstemObject.FieldEditToolTip");
			fieldControlSysstemObject.XmlValue = "";
			fieldControlSysstemObject.ParentControl = this;
			// The row-reference editor for FIELD_SysstemObject takes the same ControlInit
			// arguments as the string and enum editors.
			fieldControlSysstemObject.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_SysstemObject, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_SysstemObject.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_SysstemObject.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlSysstemObject.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSysstemObject.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_SysstemObject.Name, this.fieldControlSysstemObject);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlSysstemObject, (Row as FD_Inst_Sec_Files).FIELD_SysstemObject);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlSubDir.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlSubDir.FieldEditToolTip");
			fieldControlSubDir.XmlValue = "";
			fieldControlSubDir.ParentControl = this;
			fieldControlSubDir.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_SubDir, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_SubDir.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_SubDir.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlSubDir.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSubDir.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_SubDir.Name, this.fieldControlSubDir);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlSubDir, (Row as FD_Inst_Sec_Files).FIELD_SubDir);
			#endregion
			#region Template: FieldControlEnum
			TooltipTitle = resourceManager.GetString("fieldControlIsShortcut.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlIsShortcut.FieldEditToolTip");
			fieldControlIsShortcut.XmlValue = "";
			fieldControlIsShortcut.ParentControl = this;
			fieldControlIsShortcut.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_IsShortcut, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_IsShortcut.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_IsShortcut.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlIsShortcut.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsShortcut.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_IsShortcut.Name, this.fieldControlIsShortcut);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlIsShortcut, (Row as FD_Inst_Sec_Files).FIELD_IsShortcut);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlShortcutName.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlShortcutName.FieldEditToolTip");
			fieldControlShortcutName.XmlValue = "";
			fieldControlShortcutName.ParentControl = this;
			fieldControlShortcutName.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_ShortcutName, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_ShortcutName.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_ShortcutName.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlShortcutName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlShortcutName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_ShortcutName.Name, this.fieldControlShortcutName);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlShortcutName, (Row as FD_Inst_Sec_Files).FIELD_ShortcutName);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlShortCutInfo.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlShortCutInfo.FieldEditToolTip");
			fieldControlShortCutInfo.XmlValue = "";
			fieldControlShortCutInfo.ParentControl = this;
			fieldControlShortCutInfo.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlShortCutInfo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlShortCutInfo.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo.Name, this.fieldControlShortCutInfo);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlShortCutInfo, (Row as FD_Inst_Sec_Files).FIELD_ShortCutInfo);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlDefaultInterface.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlDefaultInterface.FieldEditToolTip");
			fieldControlDefaultInterface.XmlValue = "";
			fieldControlDefaultInterface.ParentControl = this;
			fieldControlDefaultInterface.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_DefaultInterface, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_DefaultInterface.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_DefaultInterface.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlDefaultInterface.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDefaultInterface.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_DefaultInterface.Name, this.fieldControlDefaultInterface);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlDefaultInterface, (Row as FD_Inst_Sec_Files).FIELD_DefaultInterface);
			#endregion
			#region Template: FieldControlEnum
			TooltipTitle = resourceManager.GetString("fieldControlHaveToRunDeinst.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlHaveToRunDeinst.FieldEditToolTip");
			fieldControlHaveToRunDeinst.XmlValue = "";
			fieldControlHaveToRunDeinst.ParentControl = this;
			fieldControlHaveToRunDeinst.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlHaveToRunDeinst.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlHaveToRunDeinst.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst.Name, this.fieldControlHaveToRunDeinst);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlHaveToRunDeinst, (Row as FD_Inst_Sec_Files).FIELD_HaveToRunDeinst);
			#endregion
			#region Template: FieldControlString
			TooltipTitle = resourceManager.GetString("fieldControlDeinstallComandParam.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlDeinstallComandParam.FieldEditToolTip");
			fieldControlDeinstallComandParam.XmlValue = "";
			fieldControlDeinstallComandParam.ParentControl = this;
			fieldControlDeinstallComandParam.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlDeinstallComandParam.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDeinstallComandParam.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam.Name, this.fieldControlDeinstallComandParam);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlDeinstallComandParam, (Row as FD_Inst_Sec_Files).FIELD_DeinstallComandParam);
			#endregion
			#region Template: FieldControlEnum
			TooltipTitle = resourceManager.GetString("fieldControlIsCustomScript.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlIsCustomScript.FieldEditToolTip");
			fieldControlIsCustomScript.XmlValue = "";
			fieldControlIsCustomScript.ParentControl = this;
			// The IsCustomScript block is set up independently of the two script editors that
			// follow; nothing here links their state.
			fieldControlIsCustomScript.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_IsCustomScript, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_IsCustomScript.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_IsCustomScript.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlIsCustomScript.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsCustomScript.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_IsCustomScript.Name, this.fieldControlIsCustomScript);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlIsCustomScript, (Row as FD_Inst_Sec_Files).FIELD_IsCustomScript);
			#endregion
			#region Template: FieldControlRow
			TooltipTitle = resourceManager.GetString("fieldControlCustomScriptInstall.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlCustomScriptInstall.FieldEditToolTip");
			fieldControlCustomScriptInstall.XmlValue = "";
			fieldControlCustomScriptInstall.ParentControl = this;
			// Same row-reference setup as SysstemObject, once for the install script and in the
			// next block for the uninstall script.
			fieldControlCustomScriptInstall.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlCustomScriptInstall.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCustomScriptInstall.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall.Name, this.fieldControlCustomScriptInstall);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCustomScriptInstall, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptInstall);
			#endregion
			#region Template: FieldControlRow
			TooltipTitle = resourceManager.GetString("fieldControlCustomScriptUnInstall.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlCustomScriptUnInstall.FieldEditToolTip");
			fieldControlCustomScriptUnInstall.XmlValue = "";
			fieldControlCustomScriptUnInstall.ParentControl = this;
			fieldControlCustomScriptUnInstall.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlCustomScriptUnInstall.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCustomScriptUnInstall.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall.Name, this.fieldControlCustomScriptUnInstall);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCustomScriptUnInstall, (Row as FD_Inst_Sec_Files).FIELD_CustomScriptUnInstall);
			#endregion
			#region Template: FieldControlInt
			TooltipTitle = resourceManager.GetString("fieldControlSEQ.FieldCaptionToolTip");
			TooltipText = resourceManager.GetString("fieldControlSEQ.FieldEditToolTip");
			fieldControlSEQ.XmlValue = "";
			fieldControlSEQ.ParentControl = this;
			// The integer editor is wired last, so FIELD_SEQ is the final entry added to
			// FieldControls.
			fieldControlSEQ.ControlInit(GUIManager, Row, (Row as FD_Inst_Sec_Files).FIELD_SEQ, ReadOnly, this.Manager, (Row as FD_Inst_Sec_Files).FIELD_SEQ.AllowDBNull, (Row as FD_Inst_Sec_Files).FIELD_SEQ.Caption, this.toolTip1, TooltipTitle, TooltipText);
			fieldControlSEQ.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSEQ.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FD_Inst_Sec_Files).FIELD_SEQ.Name, this.fieldControlSEQ);
			if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlSEQ, (Row as FD_Inst_Sec_Files).FIELD_SEQ);
			#endregion
			// The base init runs only after all fifteen controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Undoes ControlCollectionInit for each registered control: it unhooks ctl_OnDataChanged,
		/// removes the control from the panel and disposes it, then empties FieldControls. It
		/// returns false if any step throws. In that case the loop stops at that control, so later
		/// controls stay in place and the dictionary is not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;
			try
			{
				foreach(DictionaryEntry de in FieldControls)
				{
					FieldControlBase fieldControl = (FieldControlBase)de.Value;
					// A new delegate with the same target and method compares equal, so this
					// removes the handler added in ControlCollectionInit.
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.FDInstallRowPanelMain.Controls.Remove((System.Windows.Forms.Control)fieldControl);
					(fieldControl as System.ComponentModel.Component).Dispose();
				}
				// Cleared only after the loop, because changing a dictionary while it is being
				// enumerated throws InvalidOperationException.
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Validates in declaration order with short-circuit &amp;&amp;, so every call after the
		/// first false is skipped. For example, if SubDir fails, IsShortcut through SEQ are never
		/// checked, and only the controls up to SubDir get the chance to report an error.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
			ret = ret && this.fieldControlTheSource.ValidateFieldValue();
			ret = ret && this.fieldControlHaveToRun.ValidateFieldValue();
			ret = ret && this.fieldControlCommanLineParams.ValidateFieldValue();
			ret = ret && this.fieldControlSysstemObject.ValidateFieldValue();
			ret = ret && this.fieldControlSubDir.ValidateFieldValue();
			ret = ret && this.fieldControlIsShortcut.ValidateFieldValue();
			ret = ret && this.fieldControlShortcutName.ValidateFieldValue();
			ret = ret && this.fieldControlShortCutInfo.ValidateFieldValue();
			ret = ret && this.fieldControlDefaultInterface.ValidateFieldValue();
			ret = ret && this.fieldControlHaveToRunDeinst.ValidateFieldValue();
			ret = ret && this.fieldControlDeinstallComandParam.ValidateFieldValue();
			ret = ret && this.fieldControlIsCustomScript.ValidateFieldValue();
			ret = ret && this.fieldControlCustomScriptInstall.ValidateFieldValue();
			ret = ret && this.fieldControlCustomScriptUnInstall.ValidateFieldValue();
			ret = ret && this.fieldControlSEQ.ValidateFieldValue();

			
			// Runs whatever the validation result is, and before that result is returned.
			AfterControlCollectionValidate();

			return ret;
		}


		#endregion
		

		#region IActiveItem Members

		/// <summary>
		/// When focus enters the panel, tells listeners that this row control has become the active
		/// item. It is wired to the panel's Enter event in InitializeComponent and does nothing in
		/// the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if(DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion
		
		#region IControlLocalizator Members

		/// <summary>
		/// Gives the base class the docked panel that holds the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.FDInstallRowPanelMain;
			}
		}
		
		/// <summary>
		/// Runs the base localization first. Then one resource manager for this type supplies the
		/// row's SummaryTemplate and is set as each field control's InterfaceResourceSet before
		/// that control localizes itself.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesRowControl));

			// Guarded because Row may not be set yet, for example during the constructor's call,
			// so the summary template is assigned only when a row exists.
			if(Row != null)
				Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");

			// Each control is null-checked before use, so this method does not fail even if a
			// control has not been created.
			if(fieldControlTheSource != null)
			{
				fieldControlTheSource.InterfaceResourceSet = resourceManager;
				fieldControlTheSource.Localize(localizeParameters);
			}
			if(fieldControlHaveToRun != null)
			{
				fieldControlHaveToRun.InterfaceResourceSet = resourceManager;
				fieldControlHaveToRun.Localize(localizeParameters);
			}
			if(fieldControlCommanLineParams != null)
			{
				fieldControlCommanLineParams.InterfaceResourceSet = resourceManager;
				fieldControlCommanLineParams.Localize(localizeParameters);
			}
			if(fieldControlSysstemObject != null)
			{
				fieldControlSysstemObject.InterfaceResourceSet = resourceManager;
				fieldControlSysstemObject.Localize(localizeParameters);
			}
			if(fieldControlSubDir != null)
			{
				fieldControlSubDir.InterfaceResourceSet = resourceManager;
				fieldControlSubDir.Localize(localizeParameters);
			}
			if(fieldControlIsShortcut != null)
			{
				fieldControlIsShortcut.InterfaceResourceSet = resourceManager;
				fieldControlIsShortcut.Localize(localizeParameters);
			}
			if(fieldControlShortcutName != null)
			{
				fieldControlShortcutName.InterfaceResourceSet = resourceManager;
				fieldControlShortcutName.Localize(localizeParameters);
			}
			if(fieldControlShortCutInfo != null)
			{
				fieldControlShortCutInfo.InterfaceResourceSet = resourceManager;
				fieldControlShortCutInfo.Localize(localizeParameters);
			}
			if(fieldControlDefaultInterface != null)
			{
				fieldControlDefaultInterface.InterfaceResourceSet = resourceManager;
				fieldControlDefaultInterface.Localize(localizeParameters);
			}
			if(fieldControlHaveToRunDeinst != null)
			{
				fieldControlHaveToRunDeinst.InterfaceResourceSet = resourceManager;
				fieldControlHaveToRunDeinst.Localize(localizeParameters);
			}
			if(fieldControlDeinstallComandParam != null)
			{
				fieldControlDeinstallComandParam.InterfaceResourceSet = resourceManager;
				fieldControlDeinstallComandParam.Localize(localizeParameters);
			}
			if(fieldControlIsCustomScript != null)
			{
				fieldControlIsCustomScript.InterfaceResourceSet = resourceManager;
				fieldControlIsCustomScript.Localize(localizeParameters);
			}
			if(fieldControlCustomScriptInstall != null)
			{
				fieldControlCustomScriptInstall.InterfaceResourceSet = resourceManager;
				fieldControlCustomScriptInstall.Localize(localizeParameters);
			}
			if(fieldControlCustomScriptUnInstall != null)
			{
				fieldControlCustomScriptUnInstall.InterfaceResourceSet = resourceManager;
				fieldControlCustomScriptUnInstall.Localize(localizeParameters);
			}
			if(fieldControlSEQ != null)
			{
				fieldControlSEQ.InterfaceResourceSet = resourceManager;
				fieldControlSEQ.Localize(localizeParameters);
			}
		}

		#endregion
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on the explicit disposing path, while the base Dispose
			// runs on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDInstallRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheSource = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlHaveToRun = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlCommanLineParams = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSysstemObject = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlSubDir = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsShortcut = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlShortcutName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlShortCutInfo = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlDefaultInterface = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlHaveToRunDeinst = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlDeinstallComandParam = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsCustomScript = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlCustomScriptInstall = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlCustomScriptUnInstall = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlSEQ = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.FDInstallRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDInstallRowPanelMain
			// 
			this.FDInstallRowPanelMain.AutoScroll = true;
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlTheSource);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlHaveToRun);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlCommanLineParams);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlSysstemObject);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlSubDir);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlIsShortcut);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlShortcutName);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlShortCutInfo);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlDefaultInterface);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlHaveToRunDeinst);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlDeinstallComandParam);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlIsCustomScript);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlCustomScriptInstall);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlCustomScriptUnInstall);
			this.FDInstallRowPanelMain.Controls.Add(this.fieldControlSEQ);
			this.FDInstallRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDInstallRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDInstallRowPanelMain.Name = "FDInstallRowPanelMain";
			this.FDInstallRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDInstallRowPanelMain.TabIndex = 0;
			this.FDInstallRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTheSource
			// 
			this.fieldControlTheSource.AllowNull = true;
			this.fieldControlTheSource.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Lsg0LjQu9C4INC60LDRgtCw0LvQvtCz");
			this.fieldControlTheSource.IsFieldReadOnly = false;
			this.fieldControlTheSource.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheSource.Name = "fieldControlTheSource";
			this.fieldControlTheSource.Row = null;
			this.fieldControlTheSource.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheSource.TabIndex = 1;
			this.fieldControlTheSource.Value = null;
			// 
			// fieldControlHaveToRun
			// 
			this.fieldControlHaveToRun.AllowNull = true;
			this.fieldControlHaveToRun.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGP0LfQsNGC0LXQu9GM0L3QviDQt9Cw0L/Rg9GB0YLQuNGC0Yw=");
			this.fieldControlHaveToRun.IsFieldReadOnly = false;
			this.fieldControlHaveToRun.Location = new System.Drawing.Point(20, 70);
			this.fieldControlHaveToRun.Name = "fieldControlHaveToRun";
			this.fieldControlHaveToRun.Row = null;
			this.fieldControlHaveToRun.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHaveToRun.TabIndex = 1;
			this.fieldControlHaveToRun.Value = null;
			// 
			// fieldControlCommanLineParams
			// 
			this.fieldControlCommanLineParams.AllowNull = true;
			this.fieldControlCommanLineParams.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9GO0YfQuCDQt9Cw0L/Rg9GB0LrQsA==");
			this.fieldControlCommanLineParams.IsFieldReadOnly = false;
			this.fieldControlCommanLineParams.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCommanLineParams.Name = "fieldControlCommanLineParams";
			this.fieldControlCommanLineParams.Row = null;
			this.fieldControlCommanLineParams.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCommanLineParams.TabIndex = 1;
			this.fieldControlCommanLineParams.Value = null;
			// 
			// fieldControlSysstemObject
			// 
			this.fieldControlSysstemObject.AllowNull = true;
			this.fieldControlSysstemObject.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGCINGB0LjRgdGC0LXQvNGL");
			this.fieldControlSysstemObject.IsFieldReadOnly = false;
			this.fieldControlSysstemObject.Location = new System.Drawing.Point(20, 170);
			this.fieldControlSysstemObject.Name = "fieldControlSysstemObject";
			this.fieldControlSysstemObject.Row = null;
			this.fieldControlSysstemObject.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSysstemObject.TabIndex = 1;
			this.fieldControlSysstemObject.Value = null;
			// 
			// fieldControlSubDir
			// 
			this.fieldControlSubDir.AllowNull = true;
			this.fieldControlSubDir.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LrQsNGC0LDQu9C+0LM=");
			this.fieldControlSubDir.IsFieldReadOnly = false;
			this.fieldControlSubDir.Location = new System.Drawing.Point(20, 220);
			this.fieldControlSubDir.Name = "fieldControlSubDir";
			this.fieldControlSubDir.Row = null;
			this.fieldControlSubDir.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSubDir.TabIndex = 1;
			this.fieldControlSubDir.Value = null;
			// 
			// fieldControlIsShortcut
			// 
			this.fieldControlIsShortcut.AllowNull = true;
			this.fieldControlIsShortcut.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/RgNC70YvQuiDQsiDQvNC10L3Rjg==");
			this.fieldControlIsShortcut.IsFieldReadOnly = false;
			this.fieldControlIsShortcut.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsShortcut.Name = "fieldControlIsShortcut";
			this.fieldControlIsShortcut.Row = null;
			this.fieldControlIsShortcut.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsShortcut.TabIndex = 1;
			this.fieldControlIsShortcut.Value = null;
			// 
			// fieldControlShortcutName
			// 
			this.fieldControlShortcutName.AllowNull = true;
			this.fieldControlShortcutName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINGP0YDQu9GL0LrQsA==");
			this.fieldControlShortcutName.IsFieldReadOnly = false;
			this.fieldControlShortcutName.Location = new System.Drawing.Point(20, 320);
			this.fieldControlShortcutName.Name = "fieldControlShortcutName";
			this.fieldControlShortcutName.Row = null;
			this.fieldControlShortcutName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlShortcutName.TabIndex = 1;
			this.fieldControlShortcutName.Value = null;
			// 
			// fieldControlShortCutInfo
			// 
			this.fieldControlShortCutInfo.AllowNull = true;
			this.fieldControlShortCutInfo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLRj9GA0LjQuSDRj9GA0LvRi9C60LA=");
			this.fieldControlShortCutInfo.IsFieldReadOnly = false;
			this.fieldControlShortCutInfo.Location = new System.Drawing.Point(20, 370);
			this.fieldControlShortCutInfo.Name = "fieldControlShortCutInfo";
			this.fieldControlShortCutInfo.Row = null;
			this.fieldControlShortCutInfo.Size = new System.Drawing.Size(450, 50);
			this.fieldControlShortCutInfo.TabIndex = 1;
			this.fieldControlShortCutInfo.Value = null;
			// 
			// fieldControlDefaultInterface
			// 
			this.fieldControlDefaultInterface.AllowNull = true;
			this.fieldControlDefaultInterface.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGBINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
			this.fieldControlDefaultInterface.IsFieldReadOnly = false;
			this.fieldControlDefaultInterface.Location = new System.Drawing.Point(20, 420);
			this.fieldControlDefaultInterface.Name = "fieldControlDefaultInterface";
			this.fieldControlDefaultInterface.Row = null;
			this.fieldControlDefaultInterface.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDefaultInterface.TabIndex = 1;
			this.fieldControlDefaultInterface.Value = null;
			// 
			// fieldControlHaveToRunDeinst
			// 
			this.fieldControlHaveToRunDeinst.AllowNull = true;
			this.fieldControlHaveToRunDeinst.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC/0YPRgdGC0LjRgtGMINC/0YDQuCDQtNC10LjQvdGB0YLQsNC70LvRj9GG0LjQuA==");
			this.fieldControlHaveToRunDeinst.IsFieldReadOnly = false;
			this.fieldControlHaveToRunDeinst.Location = new System.Drawing.Point(20, 470);
			this.fieldControlHaveToRunDeinst.Name = "fieldControlHaveToRunDeinst";
			this.fieldControlHaveToRunDeinst.Row = null;
			this.fieldControlHaveToRunDeinst.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHaveToRunDeinst.TabIndex = 1;
			this.fieldControlHaveToRunDeinst.Value = null;
			// 
			// fieldControlDeinstallComandParam
			// 
			this.fieldControlDeinstallComandParam.AllowNull = true;
			this.fieldControlDeinstallComandParam.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9GO0YfQuCDQtNC10LjQvdGB0YLQsNC70LvRj9GG0LjQuA==");
			this.fieldControlDeinstallComandParam.IsFieldReadOnly = false;
			this.fieldControlDeinstallComandParam.Location = new System.Drawing.Point(490, 20);
			this.fieldControlDeinstallComandParam.Name = "fieldControlDeinstallComandParam";
			this.fieldControlDeinstallComandParam.Row = null;
			this.fieldControlDeinstallComandParam.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDeinstallComandParam.TabIndex = 1;
			this.fieldControlDeinstallComandParam.Value = null;
			// 
			// fieldControlIsCustomScript
			// 
			this.fieldControlIsCustomScript.AllowNull = true;
			this.fieldControlIsCustomScript.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40Lkg0YHQutGA0LjQv9GCICjRgdC8LiDQv9C+0LvQtSDQpNCw0LnQuyDQuNC70Lgg0LrQsNGC0LDQu9C+0LMp");
			this.fieldControlIsCustomScript.IsFieldReadOnly = false;
			this.fieldControlIsCustomScript.Location = new System.Drawing.Point(490, 70);
			this.fieldControlIsCustomScript.Name = "fieldControlIsCustomScript";
			this.fieldControlIsCustomScript.Row = null;
			this.fieldControlIsCustomScript.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsCustomScript.TabIndex = 1;
			this.fieldControlIsCustomScript.Value = null;
			// 
			// fieldControlCustomScriptInstall
			// 
			this.fieldControlCustomScriptInstall.AllowNull = true;
			this.fieldControlCustomScriptInstall.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("Q3VzdG9tIFNjcmlwdCBJbnN0YWxs");
			this.fieldControlCustomScriptInstall.IsFieldReadOnly = false;
			this.fieldControlCustomScriptInstall.Location = new System.Drawing.Point(490, 120);
			this.fieldControlCustomScriptInstall.Name = "fieldControlCustomScriptInstall";
			this.fieldControlCustomScriptInstall.Row = null;
			this.fieldControlCustomScriptInstall.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCustomScriptInstall.TabIndex = 1;
			this.fieldControlCustomScriptInstall.Value = null;
			// 
			// fieldControlCustomScriptUnInstall
			// 
			this.fieldControlCustomScriptUnInstall.AllowNull = true;
			this.fieldControlCustomScriptUnInstall.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("Q3VzdG9tIFNjcmlwdCBVbkluc3RhbGw=");
			this.fieldControlCustomScriptUnInstall.IsFieldReadOnly = false;
			this.fieldControlCustomScriptUnInstall.Location = new System.Drawing.Point(490, 170);
			this.fieldControlCustomScriptUnInstall.Name = "fieldControlCustomScriptUnInstall";
			this.fieldControlCustomScriptUnInstall.Row = null;
			this.fieldControlCustomScriptUnInstall.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCustomScriptUnInstall.TabIndex = 1;
			this.fieldControlCustomScriptUnInstall.Value = null;
			// 
			// fieldControlSEQ
			// 
			this.fieldControlSEQ.AllowNull = true;
			this.fieldControlSEQ.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			this.fieldControlSEQ.IsFieldReadOnly = false;
			this.fieldControlSEQ.Location = new System.Drawing.Point(490, 220);
			this.fieldControlSEQ.Name = "fieldControlSEQ";
			this.fieldControlSEQ.Row = null;
			this.fieldControlSEQ.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSEQ.TabIndex = 1;
			this.fieldControlSEQ.Value = null;
			// 
			// FD_Inst_Sec_FilesRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDInstallRowPanelMain);
			this.Name = "FD_Inst_Sec_FilesRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDInstallRowPanelMain, 0);
			this.FDInstallRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	#region Document Overrides

		#region Events Handlers
		
		/// <summary>
		/// Each of the _CustomCode overrides below has an empty body, so this row control adds no
		/// behaviour at those points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
		
		protected override void AfterFormDesign_CustomCode()
		{
		}

		protected override void AfterSetButtons_CustomCode()
		{
		}
		protected override void AfterDelete_CustomCode()
		{
		}
		protected override void AfterEdit_CustomCode()
		{
		}

		protected override void AfterSelection_CustomCode()
		{
		}

		/// <summary>
		/// Last of the empty hooks. Code placed in any of them affects only this row type, because
		/// each one overrides the base member for this class alone.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{	
		}
		#endregion
	#endregion	
  }
}
