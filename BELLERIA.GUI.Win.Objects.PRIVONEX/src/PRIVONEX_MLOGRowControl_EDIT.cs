/*
 * Binds one PRIVONEX_MLOG row to three field editors (a date-time, a row reference and a string)
 * that sit in a panel filling the control. The constructor sets the mode and struct names, builds
 * the child controls, and localizes them only when a manager is given. Init then builds a layout
 * helper from either the row or the parent collection's document before calling the base Init. The
 * overrides split the remaining work: ControlCollectionInit wires each editor to its field and
 * events, ControlCollectionSetValues copies row values into the editors,
 * ControlCollectionChangeValues writes them back, and doControlCollectionClear tears the editors
 * down.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Objects.PRIVONEX;

	using BELLERIA.GUI.Win.Fields;

	/// <summary>
	/// Edit panel for one PRIVONEX_MLOG row. Init must run before layout properties are read
	/// or rows are bound, and every bound row must be an PRIVONEX_MLOG.
	/// </summary>
	public class PRIVONEX_MLOGRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator {
		/// <summary>
		/// Chains with a null manager, so the localization step in the main constructor is skipped
		/// and the control starts with its designer captions.
		/// </summary>
		public PRIVONEX_MLOGRowControl_EDIT() : this(null) {}

		#region Public Members
		/// <summary>
		/// Created in InitializeComponent; GetFieldControl, validation and localization all reach
		/// the editors through these three fields rather than through FieldControls.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFLDCreatedDT;

		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRefAcc;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlLog;

		#endregion
	
		/// <summary>
		/// Docked to fill the control and holding the three editors; PanelMain exposes it, and
		/// doControlCollectionClear removes editors from it.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

	
		/// <summary>
		/// Properties prefix
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Instantiate and initialize the control with the given manager
		/// </summary>
		/// <param name="manager"></param>
		public PRIVONEX_MLOGRowControl_EDIT(IGUIObjectManager manager) : base(manager) {
			// Set before InitializeComponent runs, so the names are already in place when the
			// child editors are created.
			documentTypeMode_ = "EDIT";

			documentStructName_ = "PRIVONEX_MLOG";
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			/// 
			/// Localize Labels on LocalizationManager
			/// 
			if(!DesignMode && manager!=null) {
				// Runs only outside the designer and only with a non-null manager.
				base.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Should be called prior to Init. Sets resource prefix.
		/// </summary>
		/// <param name="prefix"></param>
		public void setPropertiesPrefix(string prefix) {
			prop_extra_prefix = prefix;
		}

		override public void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
			// A null row means there is no instance yet, so language and layout path come from the
			// parent collection's document; parentRowCollection must then be non-null or this line
			// throws.
			if(rowToEdit==null) {
				this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_MLOG", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			} else {
				this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_MLOG", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before base.Init, so it exists when the base reads
			// propertiesFileName or propertiesFullFileName; both getters dereference it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// To be overriden from derived class for setting size/position, based on Resource file
		/// </summary>
		protected override System.String propertiesFileName {
			get { return layoutHelper_.GetSettingsFileName();}
		}

		/// <summary>
		/// To be overriden from derived class for setting size/position, based on Resource file
		/// </summary>
		protected override System.String propertiesFullFileName {
			get { return layoutHelper_.FileName; }
		}

		#region Control/Row events handling
		/// <summary>
		/// Set values from Instance to ALL controls on RowControl
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row) {
			// `as` yields null for any other row type, so a wrong row fails here with a
			// NullReferenceException rather than a cast error.
			fieldControlFLDCreatedDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT;
			// Each editor gets its value first and then the mode and struct name of this control.
			fieldControlFLDCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlFLDCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlCreatedByRefAcc.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc;
			fieldControlCreatedByRefAcc.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedByRefAcc.DocumentStructName = DocumentStructName;
			fieldControlLog.FieldValue = (BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_Log;
			fieldControlLog.DocumentTypeMode = DocumentTypeMode;
			fieldControlLog.DocumentStructName = DocumentStructName;
			
			// The base call runs only after all three editors hold the row's values.
			base.ControlCollectionSetValues(Row);
		}
		/// <summary>
		/// Matches on exact, case-sensitive field names; for example "log" or an unknown name
		/// returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) {
			BELLERIA.GUI.Win.Fields.IFieldControl fc = null;
			switch(fieldName) {
					case "FLDCreatedDT":
						fc = this.fieldControlFLDCreatedDT;
						break;
					case "CreatedByRefAcc":
						fc = this.fieldControlCreatedByRefAcc;
						break;
					case "Log":
						fc = this.fieldControlLog;
						break;
			}
			return fc;
		}
		
		/// <summary>
		/// Set values for Row ALL fields from ALL controls on RowControl
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row) {
			// Each editor writes its current value into the matching field of the same row, which
			// is also passed along.
			fieldControlFLDCreatedDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT, Row);
			fieldControlCreatedByRefAcc.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc, Row);
			fieldControlLog.ChangeField((BELLERIA.BLL.Document.IField)(Row as PRIVONEX_MLOG).FIELD_Log, Row);
			
			base.ControlCollectionChangeValues(Row);
		}


		/// <summary>
		/// Init all controls
		/// </summary>
		protected override void ControlCollectionInit() {
			// Captions and tooltips are read from this control type's own resources.
			System.ComponentModel.ComponentResourceManager resCaptions = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_EDIT));
			string label = string.Empty;
			string label_en = string.Empty;
			string label_ru = string.Empty;
			
			// The caption tooltip goes into label_en and the edit tooltip into label_ru; both
			// variables are overwritten for each editor before its ControlInit call.
			label_en = resCaptions.GetString("fieldControlFLDCreatedDT.FieldCaptionToolTip");
			label_ru = resCaptions.GetString("fieldControlFLDCreatedDT.FieldEditToolTip");

			fieldControlFLDCreatedDT.ParentControl = this;
			// Nullability and caption come from the field definition, not from the designer
			// values.
			fieldControlFLDCreatedDT.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_FLDCreatedDT), ReadOnly, Manager, ((PRIVONEX_MLOG)Row).FIELD_FLDCreatedDT.AllowDBNull, ((PRIVONEX_MLOG)Row).FIELD_FLDCreatedDT.Caption, this.toolTip1, label_en, label_ru);
			fieldControlFLDCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlFLDCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name; doControlCollectionClear later walks
			// this map to unhook and dispose the editors.
			FieldControls.Add((object)((PRIVONEX_MLOG)Row).FIELD_FLDCreatedDT.Name, fieldControlFLDCreatedDT);
			// Subscription happens only when a document control is attached, and that control must
			// implement IObjectUISubscriber, because a failed `as` cast here throws.
			if(documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlFLDCreatedDT, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_FLDCreatedDT));
			
			label_en = resCaptions.GetString("fieldControlCreatedByRefAcc.FieldCaptionToolTip");
			label_ru = resCaptions.GetString("fieldControlCreatedByRefAcc.FieldEditToolTip");

			fieldControlCreatedByRefAcc.ParentControl = this;
			fieldControlCreatedByRefAcc.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_CreatedByRefAcc), ReadOnly, Manager, ((PRIVONEX_MLOG)Row).FIELD_CreatedByRefAcc.AllowDBNull, ((PRIVONEX_MLOG)Row).FIELD_CreatedByRefAcc.Caption, this.toolTip1, label_en, label_ru);
			fieldControlCreatedByRefAcc.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCreatedByRefAcc.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((object)((PRIVONEX_MLOG)Row).FIELD_CreatedByRefAcc.Name, fieldControlCreatedByRefAcc);
			if(documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlCreatedByRefAcc, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_CreatedByRefAcc));
			
			// Set after ControlInit, so this is the last read-only setting applied to the creator
			// reference; the other two editors keep what ControlInit left.
			fieldControlCreatedByRefAcc.IsFieldReadOnly = true;
			
			label_en = resCaptions.GetString("fieldControlLog.FieldCaptionToolTip");
			label_ru = resCaptions.GetString("fieldControlLog.FieldEditToolTip");

			fieldControlLog.ParentControl = this;
			fieldControlLog.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_Log), ReadOnly, Manager, ((PRIVONEX_MLOG)Row).FIELD_Log.AllowDBNull, ((PRIVONEX_MLOG)Row).FIELD_Log.Caption, this.toolTip1, label_en, label_ru);
			fieldControlLog.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlLog.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add((object)((PRIVONEX_MLOG)Row).FIELD_Log.Name, fieldControlLog);
			if(documentControl_!=null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlLog, (BELLERIA.BLL.Document.IField)(((PRIVONEX_MLOG)Row).FIELD_Log));
			
			// The base init runs after all three editors are registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Clear all controls. 
		/// </summary>
		/// <returns></returns>
		protected override bool doControlCollectionClear() {
			bool res = true;
				
			// Any exception returns false. If it happens mid-loop, FieldControls.Clear is not
			// reached and entries stay in the map.
			try {
				foreach(DictionaryEntry dE in FieldControls) {
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (dE.Value as BELLERIA.GUI.Win.Fields.FieldControlBase);
					// Removal with a new delegate works because delegates compare equal by target
					// and method.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
					// After disposal, the public editor fields still refer to the disposed
					// controls.
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch(Exception) {
				res = false;
			}

			return res;
		}

		protected override bool ControlCollectionValidate() {
			bool ret = true;

			// `&&` short-circuits, so after the first failure the later editors are not validated;
			// if the date fails, CreatedByRefAcc and Log are not checked.
			ret = ret && this.fieldControlFLDCreatedDT.ValidateFieldValue();
			ret = ret && this.fieldControlCreatedByRefAcc.ValidateFieldValue();
			ret = ret && this.fieldControlLog.ValidateFieldValue();
			
			// Runs whatever the validation result is.
			base.AfterControlCollectionValidate();
			
			return ret;
		}

		/// <summary>
		/// Event handler indicating that the control collection has received focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelMain_Enter(object sender, System.EventArgs e) {
			// Entering the panel reports this control as the selected IRowControl; the designer is
			// excluded.
			if(DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));			
		}

		/// <summary>
		/// Get ControlCollectionPanel
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain {
			get { return PRIVONEXRowPanelMain;}
		}
		#endregion




		#region ControlLocalizerSupport
		protected override void doLocalize(LocalizeParameters localizeParameters) {
			// The base localizes first; this override only adds interface localization when
			// LocalizeInterface is set.
			base.doLocalize(localizeParameters);

			if(localizeParameters.LocalizeInterface) {
				System.ComponentModel.ComponentResourceManager resApp = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_EDIT));
				// The row's summary template comes from the "SummaryTemplate" resource whenever a
				// row is bound.
				if(Row!=null) Row.SummaryTemplate = resApp.GetString("SummaryTemplate");
				/// Localize Subordinate Controls
				if(fieldControlFLDCreatedDT!=null) {
					// Each editor receives the same resource manager before localizing, so all
					// three read from this control's resources.
					fieldControlFLDCreatedDT.InterfaceResourceSet = resApp;
					fieldControlFLDCreatedDT.Localize(localizeParameters);
				}
				if(fieldControlCreatedByRefAcc!=null) {
					fieldControlCreatedByRefAcc.InterfaceResourceSet = resApp;
					fieldControlCreatedByRefAcc.Localize(localizeParameters);
				}
				if(fieldControlLog!=null) {
					fieldControlLog.InterfaceResourceSet = resApp;
					fieldControlLog.Localize(localizeParameters);
				}
			}
		}
		#endregion

		protected override void Dispose( bool disposing ) {
			// The designer container is released only on an explicit dispose, not during
			// finalization.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_EDIT));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlFLDCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedByRefAcc = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlLog = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlFLDCreatedDT);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRefAcc);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLog);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlFLDCreatedDT
			// 
			this.fieldControlFLDCreatedDT.AllowNull = true;
			this.fieldControlFLDCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjw==");
			this.fieldControlFLDCreatedDT.IsFieldReadOnly = false;
			this.fieldControlFLDCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlFLDCreatedDT.Name = "fieldControlFLDCreatedDT";
			this.fieldControlFLDCreatedDT.Row = null;
			this.fieldControlFLDCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFLDCreatedDT.TabIndex = 0;
			this.fieldControlFLDCreatedDT.Value = null;
			// 
			// fieldControlCreatedByRefAcc
			// 
			this.fieldControlCreatedByRefAcc.AllowNull = true;
			this.fieldControlCreatedByRefAcc.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7RgA==");
			this.fieldControlCreatedByRefAcc.IsFieldReadOnly = false;
			this.fieldControlCreatedByRefAcc.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedByRefAcc.Name = "fieldControlCreatedByRefAcc";
			this.fieldControlCreatedByRefAcc.Row = null;
			this.fieldControlCreatedByRefAcc.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedByRefAcc.TabIndex = 0;
			this.fieldControlCreatedByRefAcc.Value = null;
			// 
			// fieldControlLog
			// 
			this.fieldControlLog.AllowNull = true;
			this.fieldControlLog.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
			this.fieldControlLog.IsFieldReadOnly = false;
			this.fieldControlLog.Location = new System.Drawing.Point(20, 120);
			this.fieldControlLog.Name = "fieldControlLog";
			this.fieldControlLog.Row = null;
			this.fieldControlLog.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLog.TabIndex = 0;
			this.fieldControlLog.Value = null;
			// 
			// PRIVONEX_MLOGRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "PRIVONEX_MLOGRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
