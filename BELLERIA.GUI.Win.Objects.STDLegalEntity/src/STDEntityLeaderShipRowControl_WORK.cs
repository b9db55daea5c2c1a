/*
 * Builds an editing row for one STDEntityLeaderShip record in WORK mode. It places eleven typed
 * field controls on a scrolling panel, and each control is bound to one field of the row. Init
 * creates a layout helper from either the row or its parent collection, then hands over to the
 * base. The ControlCollectionInit override binds, wires and registers each control in
 * FieldControls. ControlCollectionSetValues and ControlCollectionChangeValues push row values into
 * the controls, ControlCollectionValidate checks them in a fixed order, and
 * doControlCollectionClear undoes the registration and disposes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using System.IO;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using BELLERIA.Resources;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/// <summary>
	/// Сотрудник организации - работа
	/// </summary>		
	public class STDEntityLeaderShipRowControl_WORK : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Holds every field control; it fills the row control and scrolls when they overflow.
		/// </summary>
		private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
		/// <summary>
 		/// Сквозная нумерация
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		/// <summary>
 		/// Должность
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPositionName;
		/// <summary>
 		/// Полное имя
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFullName;
		/// <summary>
 		/// Сокращенное имя
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlShortName;
		/// <summary>
 		/// Действующий
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActual;
		/// <summary>
 		/// По умолчанию
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDefault;
		/// <summary>
 		/// Основание для действия
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlChiefLegal;
		/// <summary>
 		/// Генеральный директор
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChief;
		/// <summary>
 		/// Дата начала полномочий
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateStart;
		/// <summary>
 		/// Дата окончания полномочий
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateEnd;
		/// <summary>
 		/// Главный бухгалтер
 		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAccount;
		/// <summary>
		/// For the designer: passes a null manager, which also skips localization in the main
		/// constructor.
		/// </summary>
		public STDEntityLeaderShipRowControl_WORK() : this(null)
		{
		}
		/// <summary>
		/// Префикс для словаря расширенных свойств
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The manager goes to the base before InitializeComponent builds the field controls.
		/// </summary>
		public STDEntityLeaderShipRowControl_WORK(IGUIObjectManager manager) : base (manager)
		{
			// These two values match the "STDEntityLeaderShip" and "WORK" strings given to
			// LayoutHelper in Init and pushed to every field control in
			// ControlCollectionSetValues; change them together.
			documentTypeMode_ = "WORK";
			// Both names are set before InitializeComponent creates the field controls, so they
			// are already in place for anything that reads DocumentTypeMode or DocumentStructName
			// afterwards.
			documentStructName_ = "STDEntityLeaderShip";
						
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The parameterless constructor passes a null manager, so that path never localizes
			// here. Localization otherwise uses the current UI culture of the application.
			if (!DesignMode)
			{
				// With a null manager, the control keeps the captions that InitializeComponent
				// assigned, and no resource lookup happens here.
				if (manager != null)
				{
					// The culture is read once, at construction. A later change to the application
					// culture only reaches this control if Localize is called again.
					Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
			}
		}

		/// <summary>
		/// documentControl and readOnly pass straight to the base unchanged. This override only
		/// adds the layout helper for the fixed pair of struct name and mode.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// The layout helper is built before base.Init, so anything reached from there through
			// propertiesFileName or propertiesFullFileName finds it set. With a null rowToEdit,
			// parentRowCollection must be non-null, because language and layout path then come
			// from its Document; otherwise they come from the row itself.
			if (rowToEdit == null)
			{
				// On this path, language comes from the parent document and the layout path comes
				// from that document's manager session. A null parentRowCollection here throws
				// NullReferenceException before the base ever runs.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDEntityLeaderShip", "WORK", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// On this path, the row's own language is used rather than the document's,
				// together with the layout path from the row's manager session.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDEntityLeaderShip", "WORK", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Stores the prefix as given; null and empty are accepted unchanged.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// A second call overwrites the earlier prefix. There is no check, trimming or merge of
			// the value.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Valid only after Init has created layoutHelper_; read earlier it throws
		/// NullReferenceException.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Each read asks the helper again, so the result follows whichever helper the most
				// recent Init call created.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Same precondition as propertiesFileName: Init must have run.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Like propertiesFileName, this tracks the helper from the latest Init, but it
				// reads a property of the helper instead of calling a method.
				return layoutHelper_.FileName;
			}
		}
		/// <summary>
		/// Row must be an STDEntityLeaderShip; with any other type the as-cast yields null and the
		/// first field access throws NullReferenceException. Each control also receives
		/// DocumentTypeMode and DocumentStructName, and the base runs only after all fields are
		/// set.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
				// Every field gets the same three assignments in turn: its value, then the mode
				// and the struct name taken from the base properties. Row is cast afresh for each
				// field, and the as-cast only views the same object as STDEntityLeaderShip.
				this.fieldControlSequence.FieldValue = (Row as STDEntityLeaderShip).FIELD_Sequence;
				this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlSequence.DocumentStructName = DocumentStructName;
				// PositionName, FullName, ShortName and ChiefLegal are bound to string controls,
				// so the same assignment pattern serves all four.
				this.fieldControlPositionName.FieldValue = (Row as STDEntityLeaderShip).FIELD_PositionName;
				this.fieldControlPositionName.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlPositionName.DocumentStructName = DocumentStructName;
				this.fieldControlFullName.FieldValue = (Row as STDEntityLeaderShip).FIELD_FullName;
				this.fieldControlFullName.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlFullName.DocumentStructName = DocumentStructName;
				this.fieldControlShortName.FieldValue = (Row as STDEntityLeaderShip).FIELD_ShortName;
				this.fieldControlShortName.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlShortName.DocumentStructName = DocumentStructName;
 				// IsActual, IsDefault, IsChief and IsAccount are bound to FieldControlEnum
 				// controls, and each one receives its own field object from the row.
 				this.fieldControlIsActual.FieldValue = (Row as STDEntityLeaderShip).FIELD_IsActual;
				this.fieldControlIsActual.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlIsActual.DocumentStructName = DocumentStructName;
				this.fieldControlIsDefault.FieldValue = (Row as STDEntityLeaderShip).FIELD_IsDefault;
				this.fieldControlIsDefault.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlIsDefault.DocumentStructName = DocumentStructName;
				this.fieldControlChiefLegal.FieldValue = (Row as STDEntityLeaderShip).FIELD_ChiefLegal;
				this.fieldControlChiefLegal.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlChiefLegal.DocumentStructName = DocumentStructName;
 				this.fieldControlIsChief.FieldValue = (Row as STDEntityLeaderShip).FIELD_IsChief;
				this.fieldControlIsChief.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlIsChief.DocumentStructName = DocumentStructName;
 				// DateStart and DateEnd are assigned independently. Nothing in this method
 				// compares the two dates.
 				this.fieldControlDateStart.FieldValue = (Row as STDEntityLeaderShip).FIELD_DateStart;
				this.fieldControlDateStart.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlDateStart.DocumentStructName = DocumentStructName;
 				this.fieldControlDateEnd.FieldValue = (Row as STDEntityLeaderShip).FIELD_DateEnd;
				this.fieldControlDateEnd.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlDateEnd.DocumentStructName = DocumentStructName;
 				// IsAccount is the last field set; only after this line does the base step receive
 				// the row.
 				this.fieldControlIsAccount.FieldValue = (Row as STDEntityLeaderShip).FIELD_IsAccount;
				this.fieldControlIsAccount.DocumentTypeMode = DocumentTypeMode;
				this.fieldControlIsAccount.DocumentStructName = DocumentStructName;
				// The base step runs after all field controls hold the row's values.
				base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Keys are the row's field names, matched case-sensitively. An unknown name returns null,
		/// so callers must check before use.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// control starts as null, so a name that matches no case falls through to the null
			// return with no exception.
			BELLERIA.GUI.Win.Fields.IFieldControl control = null;
			switch (fieldName)
			{
				// These literals are maintained by hand. If a field in STDEntityLeaderShip is
				// renamed, this switch needs a matching change, or a lookup by the new name
				// returns null.
				case "Sequence":
					control = this.fieldControlSequence;
					break;
				case "PositionName":
					control = this.fieldControlPositionName;
					break;
				case "FullName":
					control = this.fieldControlFullName;
					break;
				case "ShortName":
					control = this.fieldControlShortName;
					break;
				case "IsActual":
					control = this.fieldControlIsActual;
					break;
				case "IsDefault":
					control = this.fieldControlIsDefault;
					break;
				case "ChiefLegal":
					control = this.fieldControlChiefLegal;
					break;
				case "IsChief":
					control = this.fieldControlIsChief;
					break;
				case "DateStart":
					control = this.fieldControlDateStart;
					break;
				case "DateEnd":
					control = this.fieldControlDateEnd;
					break;
				case "IsAccount":
					control = this.fieldControlIsAccount;
					break;
			}
			return control;
		}

		/// <summary>
		/// The row is handed to each control field by field in the same order as
		/// ControlCollectionSetValues, and the base step follows the fields. Row must be an
		/// STDEntityLeaderShip or the cast yields null and throws on first use.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Unlike ControlCollectionSetValues, this passes each field through ChangeField
			// together with the whole row and sets no mode or struct name. Those two values
			// therefore stay as the last set pass left them.
			this.fieldControlSequence.ChangeField((Row as STDEntityLeaderShip).FIELD_Sequence, Row);
			this.fieldControlPositionName.ChangeField((Row as STDEntityLeaderShip).FIELD_PositionName, Row);
			this.fieldControlFullName.ChangeField((Row as STDEntityLeaderShip).FIELD_FullName, Row);
			this.fieldControlShortName.ChangeField((Row as STDEntityLeaderShip).FIELD_ShortName, Row);
			this.fieldControlIsActual.ChangeField((Row as STDEntityLeaderShip).FIELD_IsActual, Row);
			this.fieldControlIsDefault.ChangeField((Row as STDEntityLeaderShip).FIELD_IsDefault, Row);
			this.fieldControlChiefLegal.ChangeField((Row as STDEntityLeaderShip).FIELD_ChiefLegal, Row);
			this.fieldControlIsChief.ChangeField((Row as STDEntityLeaderShip).FIELD_IsChief, Row);
			this.fieldControlDateStart.ChangeField((Row as STDEntityLeaderShip).FIELD_DateStart, Row);
			this.fieldControlDateEnd.ChangeField((Row as STDEntityLeaderShip).FIELD_DateEnd, Row);
			this.fieldControlIsAccount.ChangeField((Row as STDEntityLeaderShip).FIELD_IsAccount, Row);
			// The base step follows the per-field changes.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Every field goes through the same steps in this order: tooltips read, ParentControl set,
		/// ControlInit, handlers attached, entry added to FieldControls under the field's Name, and
		/// document subscription. FieldControls is a non-generic dictionary, so Add throws
		/// ArgumentException on a name already present. Running this twice needs
		/// doControlCollectionClear in between.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// The resource manager is typed to this class, so keys such as
			// "fieldControlSequence.FieldCaptionToolTip" resolve against this control's resources.
			// GetString returns null for a missing key, so a tooltip value may be null.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_WORK));
			// Both tooltip variables are reassigned for every field before that field's
			// ControlInit call, so one field's text never carries over to the next.
			string FieldCaptionToolTip_value = string.Empty;
			string FieldEditToolTip_value = string.Empty;
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlSequence.FieldEditToolTip");
				}
			}
			this.fieldControlSequence.ParentControl = this;
			// The fourth argument is true for every field in this method. AllowDBNull and Caption
			// come from the row's field object, not from the AllowNull and FieldCaption values
			// that InitializeComponent assigned.
			this.fieldControlSequence.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_Sequence,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_Sequence.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_Sequence.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			// Only this handler is detached in doControlCollectionClear.
			this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			// OnSetError is attached for each field but is not detached in
			// doControlCollectionClear; the controls are disposed there instead.
			this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the field's Name. If two fields shared a Name, Add would throw here and
			// stop initialization partway, leaving the earlier controls wired and registered.
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_Sequence.Name, this.fieldControlSequence);
			// The document control is optional. Without it the field is still registered in
			// FieldControls but is not subscribed at document level.
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlSequence, (Row as STDEntityLeaderShip).FIELD_Sequence);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlPositionName.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlPositionName.FieldEditToolTip");
				}
			}
			// PositionName repeats the Sequence steps exactly: read tooltips, set parent,
			// ControlInit, attach handlers, add the FieldControls entry, and subscribe to the
			// document when there is one.
			this.fieldControlPositionName.ParentControl = this;
			this.fieldControlPositionName.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_PositionName,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_PositionName.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_PositionName.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlPositionName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlPositionName.OnSetError += new EventHandler(fieldControl_OnSetError);
			// After this Add, FieldControls holds two entries, keyed by the Name of Sequence and
			// of PositionName.
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_PositionName.Name, this.fieldControlPositionName);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlPositionName, (Row as STDEntityLeaderShip).FIELD_PositionName);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlFullName.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlFullName.FieldEditToolTip");
				}
			}
			this.fieldControlFullName.ParentControl = this;
			this.fieldControlFullName.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_FullName,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_FullName.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_FullName.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlFullName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlFullName.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_FullName.Name, this.fieldControlFullName);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlFullName, (Row as STDEntityLeaderShip).FIELD_FullName);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlShortName.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlShortName.FieldEditToolTip");
				}
			}
			this.fieldControlShortName.ParentControl = this;
			this.fieldControlShortName.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_ShortName,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_ShortName.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_ShortName.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlShortName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlShortName.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_ShortName.Name, this.fieldControlShortName);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlShortName, (Row as STDEntityLeaderShip).FIELD_ShortName);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlIsActual.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlIsActual.FieldEditToolTip");
				}
			}
			// IsActual is the first enum-bound field. Its setup steps are identical to those of
			// the int and string fields before it.
			this.fieldControlIsActual.ParentControl = this;
			this.fieldControlIsActual.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_IsActual,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_IsActual.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_IsActual.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlIsActual.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsActual.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_IsActual.Name, this.fieldControlIsActual);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlIsActual, (Row as STDEntityLeaderShip).FIELD_IsActual);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlIsDefault.FieldEditToolTip");
				}
			}
			this.fieldControlIsDefault.ParentControl = this;
			this.fieldControlIsDefault.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_IsDefault,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_IsDefault.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_IsDefault.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlIsDefault.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsDefault.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_IsDefault.Name, this.fieldControlIsDefault);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlIsDefault, (Row as STDEntityLeaderShip).FIELD_IsDefault);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlChiefLegal.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlChiefLegal.FieldEditToolTip");
				}
			}
			this.fieldControlChiefLegal.ParentControl = this;
			this.fieldControlChiefLegal.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_ChiefLegal,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_ChiefLegal.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_ChiefLegal.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlChiefLegal.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlChiefLegal.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_ChiefLegal.Name, this.fieldControlChiefLegal);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlChiefLegal, (Row as STDEntityLeaderShip).FIELD_ChiefLegal);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlIsChief.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlIsChief.FieldEditToolTip");
				}
			}
			this.fieldControlIsChief.ParentControl = this;
			this.fieldControlIsChief.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_IsChief,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_IsChief.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_IsChief.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlIsChief.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsChief.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_IsChief.Name, this.fieldControlIsChief);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlIsChief, (Row as STDEntityLeaderShip).FIELD_IsChief);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlDateStart.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlDateStart.FieldEditToolTip");
				}
			}
			// DateStart and DateEnd each get their own entry and their own document subscription.
			// They are not linked to each other here.
			this.fieldControlDateStart.ParentControl = this;
			this.fieldControlDateStart.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_DateStart,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_DateStart.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_DateStart.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlDateStart.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlDateStart.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_DateStart.Name, this.fieldControlDateStart);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlDateStart, (Row as STDEntityLeaderShip).FIELD_DateStart);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlDateEnd.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlDateEnd.FieldEditToolTip");
				}
			}
			this.fieldControlDateEnd.ParentControl = this;
			this.fieldControlDateEnd.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_DateEnd,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_DateEnd.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_DateEnd.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlDateEnd.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlDateEnd.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_DateEnd.Name, this.fieldControlDateEnd);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlDateEnd, (Row as STDEntityLeaderShip).FIELD_DateEnd);
			if (true)
			{
				if (true)
				{
					FieldCaptionToolTip_value = resources.GetString("fieldControlIsAccount.FieldCaptionToolTip");
				}
				if (true)
				{
					FieldEditToolTip_value = resources.GetString("fieldControlIsAccount.FieldEditToolTip");
				}
			}
			// IsAccount is registered last, so it is the final entry added to FieldControls before
			// the base step runs.
			this.fieldControlIsAccount.ParentControl = this;
			this.fieldControlIsAccount.ControlInit(
				GUIManager,
				Row,
				(Row as STDEntityLeaderShip).FIELD_IsAccount,
				true,
				Manager, 
				(Row as STDEntityLeaderShip).FIELD_IsAccount.AllowDBNull, 
				(Row as STDEntityLeaderShip).FIELD_IsAccount.Caption,
			toolTip1, FieldCaptionToolTip_value, FieldEditToolTip_value);
			this.fieldControlIsAccount.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsAccount.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Once this Add succeeds, FieldControls holds eleven entries, one for each field
			// control declared in this class.
			this.FieldControls.Add((Row as STDEntityLeaderShip).FIELD_IsAccount.Name, this.fieldControlIsAccount);
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, this.fieldControlIsAccount, (Row as STDEntityLeaderShip).FIELD_IsAccount);
			// The base step runs once every field control is registered, so it sees the full
			// FieldControls set.
			base.ControlCollectionInit();
		}		

		/// <summary>
		/// Controls are removed and disposed while FieldControls is only read, and the dictionary
		/// is emptied after the loop, because changing a dictionary during enumeration throws. Any
		/// exception, including an entry that is not a FieldControlBase, returns false and leaves
		/// FieldControls uncleared, possibly holding controls already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// result stays true unless an exception escapes from the loop or from Clear.
			bool result = true;
			try
			{
				foreach (DictionaryEntry entry in FieldControls)
				{
					// The cast is explicit, so a value of any other type throws
					// InvalidCastException and lands in the catch.
					BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					// A new delegate instance still detaches the earlier one, since delegate
					// equality compares target and method.
					control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					// Removal only touches the main panel. The field controls were added to that
					// panel in InitializeComponent, so each one is found there.
					this.STDLegalEntityRowPanelMain.Controls.Remove(control);
					// The control is disposed only after it is removed, so the panel no longer
					// lists a disposed child.
					control.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// The exception itself is discarded; the false result is the only signal the
				// caller gets.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first field that fails; later fields are not validated
		/// in that pass. AfterControlCollectionValidate runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Example: if PositionName fails, result becomes false and the && short-circuit skips
			// ValidateFieldValue for FullName through IsAccount. In that pass only the first two
			// fields were checked.
			bool result = true;
			result = result && this.fieldControlSequence.ValidateFieldValue();
			result = result && this.fieldControlPositionName.ValidateFieldValue();
			result = result && this.fieldControlFullName.ValidateFieldValue();
			result = result && this.fieldControlShortName.ValidateFieldValue();
			result = result && this.fieldControlIsActual.ValidateFieldValue();
			result = result && this.fieldControlIsDefault.ValidateFieldValue();
			result = result && this.fieldControlChiefLegal.ValidateFieldValue();
			result = result && this.fieldControlIsChief.ValidateFieldValue();
			result = result && this.fieldControlDateStart.ValidateFieldValue();
			result = result && this.fieldControlDateEnd.ValidateFieldValue();
			result = result && this.fieldControlIsAccount.ValidateFieldValue();
			AfterControlCollectionValidate();
			return result;
		} 		

		/// <summary>
		/// Selecting anywhere in the panel reports the whole row control as the active item. The
		/// designer skips it.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode)
				return;
			// The argument marks the item type as IRowControl and carries this instance. Handlers
			// therefore receive the row control, not the field control that took focus.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		/// <summary>
		/// The same panel from which doControlCollectionClear removes the field controls.
		/// </summary>
		protected override Panel PanelMain 
		{
			get
			{
				// This returns the panel field itself, so callers that add or remove controls
				// through PanelMain change what this row control displays.
				return this.STDLegalEntityRowPanelMain;
			}
		}

		#region Localization
		/// <summary>
		/// Base localization runs first. The rest only runs when the interface itself is to be
		/// localized, and each field control gets this type's resource set before its own Localize
		/// call, so captions come from these resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_WORK));
				// The null check lets localization run even when no row is bound; in that case the
				// summary template step is skipped.
				if (Row != null)
				{
					// The row's summary template is replaced on every interface localization; it
					// is null when the resource has no "SummaryTemplate" entry.
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				}
				// Each field control is checked for null on its own, so a missing control is
				// skipped and the remaining ones are still localized.
				if (this.fieldControlSequence != null)
				{
					// A single resource manager is created for this pass and shared by all eleven
					// controls, each of which receives it before its Localize call.
					this.fieldControlSequence.InterfaceResourceSet = resources;
					this.fieldControlSequence.Localize(localizeParameters);
				}
				if (this.fieldControlPositionName != null)
				{
					this.fieldControlPositionName.InterfaceResourceSet = resources;
					this.fieldControlPositionName.Localize(localizeParameters);
				}
				if (this.fieldControlFullName != null)
				{
					this.fieldControlFullName.InterfaceResourceSet = resources;
					this.fieldControlFullName.Localize(localizeParameters);
				}
				if (this.fieldControlShortName != null)
				{
					this.fieldControlShortName.InterfaceResourceSet = resources;
					this.fieldControlShortName.Localize(localizeParameters);
				}
				if (this.fieldControlIsActual != null)
				{
					this.fieldControlIsActual.InterfaceResourceSet = resources;
					this.fieldControlIsActual.Localize(localizeParameters);
				}
				if (this.fieldControlIsDefault != null)
				{
					this.fieldControlIsDefault.InterfaceResourceSet = resources;
					this.fieldControlIsDefault.Localize(localizeParameters);
				}
				if (this.fieldControlChiefLegal != null)
				{
					this.fieldControlChiefLegal.InterfaceResourceSet = resources;
					this.fieldControlChiefLegal.Localize(localizeParameters);
				}
				if (this.fieldControlIsChief != null)
				{
					this.fieldControlIsChief.InterfaceResourceSet = resources;
					this.fieldControlIsChief.Localize(localizeParameters);
				}
				if (this.fieldControlDateStart != null)
				{
					this.fieldControlDateStart.InterfaceResourceSet = resources;
					this.fieldControlDateStart.Localize(localizeParameters);
				}
				if (this.fieldControlDateEnd != null)
				{
					this.fieldControlDateEnd.InterfaceResourceSet = resources;
					this.fieldControlDateEnd.Localize(localizeParameters);
				}
				if (this.fieldControlIsAccount != null)
				{
					this.fieldControlIsAccount.InterfaceResourceSet = resources;
					this.fieldControlIsAccount.Localize(localizeParameters);
				}
			}
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer path.
			if( disposing )
			{
				// components is checked for null, so a control whose container was never created
				// disposes cleanly.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose runs on both the explicit and the finalizer path, after this class's
			// own cleanup.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_WORK));
			this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(
				this.GUIObjectManager
			);
			this.fieldControlPositionName = new BELLERIA.GUI.Win.Fields.FieldControlString(
				this.GUIObjectManager
			);
			this.fieldControlFullName = new BELLERIA.GUI.Win.Fields.FieldControlString(
				this.GUIObjectManager
			);
			this.fieldControlShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(
				this.GUIObjectManager
			);
			this.fieldControlIsActual = new BELLERIA.GUI.Win.Fields.FieldControlEnum(
				this.GUIObjectManager
			);
			this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(
				this.GUIObjectManager
			);
			this.fieldControlChiefLegal = new BELLERIA.GUI.Win.Fields.FieldControlString(
				this.GUIObjectManager
			);
			this.fieldControlIsChief = new BELLERIA.GUI.Win.Fields.FieldControlEnum(
				this.GUIObjectManager
			);
			this.fieldControlDateStart = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(
				this.GUIObjectManager
			);
			this.fieldControlDateEnd = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(
				this.GUIObjectManager
			);
			this.fieldControlIsAccount = new BELLERIA.GUI.Win.Fields.FieldControlEnum(
				this.GUIObjectManager
			);
			// Basic init (System)
			this.STDLegalEntityRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// STDLegalEntityRowPanelMain
			this.STDLegalEntityRowPanelMain.AutoScroll = true;
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlPositionName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlFullName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlShortName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsActual);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlChiefLegal);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsChief);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlDateStart);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlDateEnd);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsAccount);
			this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.STDLegalEntityRowPanelMain.TabIndex = 4;
			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// fieldControlSequence
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// fieldControlPositionName
			this.fieldControlPositionName.AllowNull = true;
			this.fieldControlPositionName.FieldCaption = SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
			this.fieldControlPositionName.IsFieldReadOnly = false;
			this.fieldControlPositionName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlPositionName.Name = "fieldControlPositionName";
			this.fieldControlPositionName.Row = null;
			this.fieldControlPositionName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPositionName.TabIndex = 0;
			this.fieldControlPositionName.Value = null;
			// fieldControlFullName
			this.fieldControlFullName.AllowNull = true;
			this.fieldControlFullName.FieldCaption = SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC40LzRjw==");
			this.fieldControlFullName.IsFieldReadOnly = false;
			this.fieldControlFullName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlFullName.Name = "fieldControlFullName";
			this.fieldControlFullName.Row = null;
			this.fieldControlFullName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFullName.TabIndex = 0;
			this.fieldControlFullName.Value = null;
			// fieldControlShortName
			this.fieldControlShortName.AllowNull = true;
			this.fieldControlShortName.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQuNC80Y8=");
			this.fieldControlShortName.IsFieldReadOnly = false;
			this.fieldControlShortName.Location = new System.Drawing.Point(20, 170);
			this.fieldControlShortName.Name = "fieldControlShortName";
			this.fieldControlShortName.Row = null;
			this.fieldControlShortName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlShortName.TabIndex = 0;
			this.fieldControlShortName.Value = null;
			// fieldControlIsActual
			this.fieldControlIsActual.AllowNull = true;
			this.fieldControlIsActual.FieldCaption = SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0YPRjtGJ0LjQuQ==");
			this.fieldControlIsActual.IsFieldReadOnly = false;
			this.fieldControlIsActual.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActual.Name = "fieldControlIsActual";
			this.fieldControlIsActual.Row = null;
			this.fieldControlIsActual.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActual.TabIndex = 0;
			this.fieldControlIsActual.Value = null;
			// fieldControlIsDefault
			this.fieldControlIsDefault.AllowNull = true;
			this.fieldControlIsDefault.FieldCaption = SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			this.fieldControlIsDefault.IsFieldReadOnly = false;
			this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsDefault.Name = "fieldControlIsDefault";
			this.fieldControlIsDefault.Row = null;
			this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDefault.TabIndex = 0;
			this.fieldControlIsDefault.Value = null;
			// fieldControlChiefLegal
			this.fieldControlChiefLegal.AllowNull = true;
			this.fieldControlChiefLegal.FieldCaption = SystemUtils.StringFromBase64String("0J7RgdC90L7QstCw0L3QuNC1INC00LvRjyDQtNC10LnRgdGC0LLQuNGP");
			this.fieldControlChiefLegal.IsFieldReadOnly = false;
			this.fieldControlChiefLegal.Location = new System.Drawing.Point(20, 320);
			this.fieldControlChiefLegal.Name = "fieldControlChiefLegal";
			this.fieldControlChiefLegal.Row = null;
			this.fieldControlChiefLegal.Size = new System.Drawing.Size(450, 50);
			this.fieldControlChiefLegal.TabIndex = 0;
			this.fieldControlChiefLegal.Value = null;
			// fieldControlIsChief
			this.fieldControlIsChief.AllowNull = true;
			this.fieldControlIsChief.FieldCaption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
			this.fieldControlIsChief.IsFieldReadOnly = false;
			this.fieldControlIsChief.Location = new System.Drawing.Point(20, 370);
			this.fieldControlIsChief.Name = "fieldControlIsChief";
			this.fieldControlIsChief.Row = null;
			this.fieldControlIsChief.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsChief.TabIndex = 0;
			this.fieldControlIsChief.Value = null;
			// fieldControlDateStart
			this.fieldControlDateStart.AllowNull = true;
			this.fieldControlDateStart.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L3QsNGH0LDQu9CwINC/0L7Qu9C90L7QvNC+0YfQuNC5");
			this.fieldControlDateStart.IsFieldReadOnly = false;
			this.fieldControlDateStart.Location = new System.Drawing.Point(20, 420);
			this.fieldControlDateStart.Name = "fieldControlDateStart";
			this.fieldControlDateStart.Row = null;
			this.fieldControlDateStart.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDateStart.TabIndex = 0;
			this.fieldControlDateStart.Value = null;
			// fieldControlDateEnd
			this.fieldControlDateEnd.AllowNull = true;
			this.fieldControlDateEnd.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7QutC+0L3Rh9Cw0L3QuNGPINC/0L7Qu9C90L7QvNC+0YfQuNC5");
			this.fieldControlDateEnd.IsFieldReadOnly = false;
			this.fieldControlDateEnd.Location = new System.Drawing.Point(20, 470);
			this.fieldControlDateEnd.Name = "fieldControlDateEnd";
			this.fieldControlDateEnd.Row = null;
			this.fieldControlDateEnd.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDateEnd.TabIndex = 0;
			this.fieldControlDateEnd.Value = null;
			// fieldControlIsAccount
			this.fieldControlIsAccount.AllowNull = true;
			this.fieldControlIsAccount.FieldCaption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
			this.fieldControlIsAccount.IsFieldReadOnly = false;
			this.fieldControlIsAccount.Location = new System.Drawing.Point(490, 20);
			this.fieldControlIsAccount.Name = "fieldControlIsAccount";
			this.fieldControlIsAccount.Row = null;
			this.fieldControlIsAccount.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsAccount.TabIndex = 0;
			this.fieldControlIsAccount.Value = null;
			// STDEntityLeaderShipRowControl_WORK
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDEntityLeaderShipRowControl_WORK";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			this.STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
