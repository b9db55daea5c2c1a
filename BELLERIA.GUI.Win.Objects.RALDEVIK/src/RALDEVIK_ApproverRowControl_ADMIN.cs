/*
 * Builds and drives a WinForms edit panel for one RALDEVIK_Approver row in ADMIN mode, with six
 * field controls stacked in a scrolling panel. Init picks where layout settings come from: the row
 * if there is one, otherwise the parent collection's document. It then hands over to the base
 * class. ControlCollectionInit binds each control to its row field, wires change and error events,
 * registers the control in FieldControls by field name and subscribes it to the document control.
 * SetValues, ChangeValues, Validate and the clear method then work over those same six controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System.Xml.Serialization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using System.Linq;
using System.Collections.Generic;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Edit panel for one RALDEVIK_Approver row in ADMIN mode. Its six field controls are bound
	/// to the row's FIELD_ members by name, and the panel is the surface the base class fills and
	/// clears.
	/// </summary>
	public class RALDEVIK_ApproverRowControl_ADMIN : PieceRowControlBase, IRowControl, BELLERIA.GUI.Win.IActiveItem, BELLERIA.GUI.Win.IControlLocalizator
	{
		/// <summary>
		/// Host for the six field controls; the base class reaches it through PanelMain, and
		/// doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		/// <summary>
		/// One control per RALDEVIK_Approver field, each created in InitializeComponent with the
		/// matching editor kind: a row reference, a date-time, an integer and three enum editors.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastApprove;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsApproved;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;
	
		/// <summary>
		/// Passes a null manager, so the main constructor skips localization; this is the path a
		/// designer or plain construction takes.
		/// </summary>
		public RALDEVIK_ApproverRowControl_ADMIN() : this(null) {}

		protected string prop_extra_prefix = string.Empty; // хранилище для префикса идентификаторов полей
		
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_ApproverRowControl_ADMIN(IGUIObjectManager manager): base(manager)
		{
			// The mode and struct name are set before InitializeComponent and Localize run, and
			// ControlCollectionSetValues later copies them onto every field control.
			documentTypeMode_ = "ADMIN";
			documentStructName_ = "RALDEVIK_Approver";
			InitializeComponent();
			// Localization is skipped in the designer and when there is no manager; otherwise only
			// the interface flag set in LocalizeParameters makes doLocalize apply resource
			// strings.
			if (!DesignMode && manager != null) {
				Localize(new LocalizeParameters (System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}
		
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, language and layout path come from the parent collection's
			// document. If both rowToEdit and parentRowCollection are null, this dereference
			// throws.
			if (rowToEdit == null) {
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "ADMIN", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			} else {
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "ADMIN", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			
			// layoutHelper_ is assigned above before the base call, because propertiesFileName and
			// propertiesFullFileName read it.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		// метод устанавливает префикс идентификаторов полей
		public void setPropertiesPrefix(string prefix)
		{
			// Overwrites any earlier prefix; null is stored as given.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Settings file name for this row control's layout, taken from the helper built in Init.
		/// </summary>
		protected override string propertiesFileName
		{
			get {
				return layoutHelper_.GetSettingsFileName();
			}
		}
		
		/// <summary>
		/// Full path of the layout file, also taken from the helper built in Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get {
				return layoutHelper_.FileName;
			}
		}
	
		/// <summary>
		/// Row must be a RALDEVIK_Approver. Otherwise each `as` cast yields null and the first
		/// field access throws. The base call comes after the fields are assigned.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Each field gets its value first, then the mode and struct name, so every control
			// knows which document variant it belongs to.
			fieldControlApproverRef.FieldValue = (Row as RALDEVIK_Approver).FIELD_ApproverRef;
			fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlApproverRef.DocumentStructName = DocumentStructName;

			fieldControlLastApprove.FieldValue = (Row as RALDEVIK_Approver).FIELD_LastApprove;
			fieldControlLastApprove.DocumentTypeMode = DocumentTypeMode;
			fieldControlLastApprove.DocumentStructName = DocumentStructName;

			fieldControlIsApproved.FieldValue = (Row as RALDEVIK_Approver).FIELD_IsApproved;
			fieldControlIsApproved.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsApproved.DocumentStructName = DocumentStructName;

			fieldControlSequence.FieldValue = (Row as RALDEVIK_Approver).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;

			fieldControlIsResetApprover.FieldValue = (Row as RALDEVIK_Approver).FIELD_IsResetApprover;
			fieldControlIsResetApprover.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsResetApprover.DocumentStructName = DocumentStructName;

			fieldControlIsBackDRAROLIO.FieldValue = (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO;
			fieldControlIsBackDRAROLIO.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsBackDRAROLIO.DocumentStructName = DocumentStructName;

			// Base logic runs only after all six controls hold the row's values.
			base.ControlCollectionSetValues(Row);
		}
		
		
/// <summary>
/// Maps a field name without the FIELD_ prefix to its control, e.g. "Sequence" gives
/// fieldControlSequence. Matching is case-sensitive, and an unknown or null name returns null.
/// </summary>
public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl (string fieldName) { BELLERIA.GUI.Win.Fields.IFieldControl result = null; switch(fieldName){case "ApproverRef": result = fieldControlApproverRef; break; case "LastApprove": result= fieldControlLastApprove; break; case "IsApproved": result= fieldControlIsApproved; break; case "Sequence": result= fieldControlSequence; break; case "IsResetApprover": result= fieldControlIsResetApprover; break; case "IsBackDRAROLIO": result= fieldControlIsBackDRAROLIO; break;} return result; }

		/// <summary>
		/// Passes each row field, together with the row itself, to its control's ChangeField. Like
		/// SetValues, it expects a RALDEVIK_Approver, and the base call comes last.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlApproverRef.ChangeField((Row as RALDEVIK_Approver).FIELD_ApproverRef, Row);
			fieldControlLastApprove.ChangeField((Row as RALDEVIK_Approver).FIELD_LastApprove, Row);
			fieldControlIsApproved.ChangeField((Row as RALDEVIK_Approver).FIELD_IsApproved, Row);
			fieldControlSequence.ChangeField((Row as RALDEVIK_Approver).FIELD_Sequence, Row);
			fieldControlIsResetApprover.ChangeField((Row as RALDEVIK_Approver).FIELD_IsResetApprover, Row);
			fieldControlIsBackDRAROLIO.ChangeField((Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO, Row);

			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Resource strings for the tooltips are looked up under
			// "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip". A missing
			// key gives null from ComponentResourceManager.GetString.
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_ADMIN));

			string fieldCaptionToolTip = string.Empty;
			string fieldCaptionEditToolTip = string.Empty;
			string fieldCaptionDeleteToolTip = string.Empty;
			// FIELD_ApproverRef init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlApproverRef.FieldCaptionToolTip");
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlApproverRef.FieldEditToolTip");
			
			// ParentControl is set before ControlInit. ControlInit then takes the row's own
			// caption and AllowDBNull, plus this panel's ReadOnly flag and shared toolTip1.
			fieldControlApproverRef.ParentControl = this;
			fieldControlApproverRef.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_ApproverRef, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_ApproverRef.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_ApproverRef.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			// Both field events route to handlers in this control. doControlCollectionClear later
			// detaches only OnDataChanged.
			fieldControlApproverRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlApproverRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Keyed by the field's Name, the same dictionary that doControlCollectionClear walks
			// and empties.
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_ApproverRef.Name, fieldControlApproverRef);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlApproverRef, (Row as RALDEVIK_Approver).FIELD_ApproverRef);
			// FIELD_LastApprove init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlLastApprove.FieldCaptionToolTip");
			// The same sequence repeats for LastApprove: tooltips, ControlInit, events,
			// registration and subscription.
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlLastApprove.FieldEditToolTip");
			
			fieldControlLastApprove.ParentControl = this;
			fieldControlLastApprove.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_LastApprove, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_LastApprove.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_LastApprove.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			fieldControlLastApprove.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlLastApprove.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_LastApprove.Name, fieldControlLastApprove);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlLastApprove, (Row as RALDEVIK_Approver).FIELD_LastApprove);
			// FIELD_IsApproved init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlIsApproved.FieldCaptionToolTip");
			// The same sequence for IsApproved.
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlIsApproved.FieldEditToolTip");
			
			fieldControlIsApproved.ParentControl = this;
			fieldControlIsApproved.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_IsApproved, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_IsApproved.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_IsApproved.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			fieldControlIsApproved.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsApproved.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_IsApproved.Name, fieldControlIsApproved);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlIsApproved, (Row as RALDEVIK_Approver).FIELD_IsApproved);
			// FIELD_Sequence init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlSequence.FieldCaptionToolTip");
			// The same sequence for Sequence.
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlSequence.FieldEditToolTip");
			
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_Sequence, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_Sequence.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_Sequence.Name, fieldControlSequence);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlSequence, (Row as RALDEVIK_Approver).FIELD_Sequence);
			// FIELD_IsResetApprover init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
			// The same sequence for IsResetApprover.
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlIsResetApprover.FieldEditToolTip");
			
			fieldControlIsResetApprover.ParentControl = this;
			fieldControlIsResetApprover.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_IsResetApprover, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_IsResetApprover.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_IsResetApprover.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			fieldControlIsResetApprover.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsResetApprover.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlIsResetApprover, (Row as RALDEVIK_Approver).FIELD_IsResetApprover);
			// FIELD_IsBackDRAROLIO init
			fieldCaptionToolTip = resourceManager.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
			// The same sequence for IsBackDRAROLIO.
			fieldCaptionEditToolTip = resourceManager.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
			
			fieldControlIsBackDRAROLIO.ParentControl = this;
			fieldControlIsBackDRAROLIO.ControlInit(GUIManager, Row, (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO, this.ReadOnly, Manager, (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO.AllowDBNull, (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO.Caption, toolTip1, fieldCaptionToolTip, fieldCaptionEditToolTip);
			
			fieldControlIsBackDRAROLIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsBackDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);

			// We intercept all our edit event of the field control and pass to IDocumentControl
			if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row,fieldControlIsBackDRAROLIO, (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO);
			
			// Base initialization runs after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
			
		}

		/// <summary>
		/// Remove controls from panel.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Returns false if any step throws. Controls after the failing one stay on the panel,
			// and FieldControls is not cleared in that case.
			bool res = true;
			try {
				foreach (DictionaryEntry entry in FieldControls) {
					// Every value in FieldControls must be a FieldControlBase; any other value
					// makes this cast throw and the method return false.
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					RALDEVIKRowPanelMain.Controls.Remove(ctl);
					// Disposed after removal, so the panel no longer holds a disposed child.
					ctl.Dispose();
				}
				FieldControls.Clear();
			} catch {
				res = false;
			}
			return res;
		}

		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits: once one field fails, the fields after it are not
			// validated. For example, if Sequence fails, IsResetApprover and IsBackDRAROLIO are
			// skipped.
			bool res = true;

			res = res && fieldControlApproverRef.ValidateFieldValue();
			res = res && fieldControlLastApprove.ValidateFieldValue();
			res = res && fieldControlIsApproved.ValidateFieldValue();
			res = res && fieldControlSequence.ValidateFieldValue();
			res = res && fieldControlIsResetApprover.ValidateFieldValue();
			res = res && fieldControlIsBackDRAROLIO.ValidateFieldValue();

			// Runs whatever the result, before the result is returned.
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// When focus enters the panel, this raises a selection event naming this row control as
		/// the active IRowControl item; in the designer it does nothing.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Lets the base class place and clear content on this control's own panel.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get {
				return this.RALDEVIKRowPanelMain;
			}
		}
		
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first; the extra work below happens only when the interface
			// is being localized.
			base.doLocalize (localizeParameters);
			
			if (localizeParameters.LocalizeInterface) {
				System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_ADMIN));
				
				// The summary template comes from the "SummaryTemplate" resource and is skipped
				// while no row is attached.
				if (Row != null) Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");
				
				// Each control gets the shared resource manager before Localize, so its captions
				// come from this class's resources. The null checks cover any call made before
				// InitializeComponent has created the controls.
				if (fieldControlApproverRef != null) {
					fieldControlApproverRef.InterfaceResourceSet = resourceManager;
					fieldControlApproverRef.Localize(localizeParameters);
				}
				if (fieldControlLastApprove != null) {
					fieldControlLastApprove.InterfaceResourceSet = resourceManager;
					fieldControlLastApprove.Localize(localizeParameters);
				}
				if (fieldControlIsApproved != null) {
					fieldControlIsApproved.InterfaceResourceSet = resourceManager;
					fieldControlIsApproved.Localize(localizeParameters);
				}
				if (fieldControlSequence != null) {
					fieldControlSequence.InterfaceResourceSet = resourceManager;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlIsResetApprover != null) {
					fieldControlIsResetApprover.InterfaceResourceSet = resourceManager;
					fieldControlIsResetApprover.Localize(localizeParameters);
				}
				if (fieldControlIsBackDRAROLIO != null) {
					fieldControlIsBackDRAROLIO.InterfaceResourceSet = resourceManager;
					fieldControlIsBackDRAROLIO.Localize(localizeParameters);
				}
			}
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose; base cleanup runs
			// in both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the six controls with GUIObjectManager and stacks them 50 pixels apart from
		/// y=20. The last one spans y=270 to 320, past the panel's nominal 279-pixel height, so the
		/// docked panel's AutoScroll lets it scroll.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_ADMIN));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlLastApprove);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsApproved);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlApproverRef
			// 
			this.fieldControlApproverRef.AllowNull = true;
			this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
			this.fieldControlApproverRef.IsFieldReadOnly = false;
			this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlApproverRef.Name = "fieldControlApproverRef";
			this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
			this.fieldControlApproverRef.Value = null;
			// 
			// fieldControlLastApprove
			// 
			this.fieldControlLastApprove.AllowNull = true;
			this.fieldControlLastApprove.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
			this.fieldControlLastApprove.IsFieldReadOnly = false;
			this.fieldControlLastApprove.Location = new System.Drawing.Point(20, 70);
			this.fieldControlLastApprove.Name = "fieldControlLastApprove";
			this.fieldControlLastApprove.Row = null;
            this.fieldControlLastApprove.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLastApprove.TabIndex = 0;
			this.fieldControlLastApprove.Value = null;
			// 
			// fieldControlIsApproved
			// 
			this.fieldControlIsApproved.AllowNull = true;
			this.fieldControlIsApproved.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
			this.fieldControlIsApproved.IsFieldReadOnly = false;
			this.fieldControlIsApproved.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsApproved.Name = "fieldControlIsApproved";
			this.fieldControlIsApproved.Row = null;
            this.fieldControlIsApproved.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsApproved.TabIndex = 0;
			this.fieldControlIsApproved.Value = null;
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 170);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlIsResetApprover
			// 
			this.fieldControlIsResetApprover.AllowNull = true;
			this.fieldControlIsResetApprover.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
			this.fieldControlIsResetApprover.IsFieldReadOnly = false;
			this.fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
			this.fieldControlIsResetApprover.Row = null;
            this.fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsResetApprover.TabIndex = 0;
			this.fieldControlIsResetApprover.Value = null;
			// 
			// fieldControlIsBackDRAROLIO
			// 
			this.fieldControlIsBackDRAROLIO.AllowNull = true;
			this.fieldControlIsBackDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
			this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
			this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
			this.fieldControlIsBackDRAROLIO.Row = null;
            this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsBackDRAROLIO.TabIndex = 0;
			this.fieldControlIsBackDRAROLIO.Value = null;
			// 
			// RALDEVIK_ApproverRowControl_ADMIN
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_ApproverRowControl_ADMIN";
            this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
