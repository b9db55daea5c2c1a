/*
 * A WinForms row control that shows one PRIVONEX_DRAROLIO row through two field controls, an
 * integer sequence and a document reference, laid out inside one docked panel. The constructor
 * builds the controls and localizes them when a manager is supplied. Init then creates the layout
 * helper that supplies the settings file names, before the base Init runs. ControlCollectionInit
 * binds each field control to its row field, wires its events and registers it in FieldControls.
 * ControlCollectionSetValues and ControlCollectionChangeValues copy values between the row and the
 * controls, and doControlCollectionClear unhooks and disposes the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Fields;


using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Row control for PRIVONEX_DRAROLIO rows of the PRIVONEX document.
	/// </summary>
	public class PRIVONEX_DRAROLIORowControl_RO: PieceRowControlBase, IRowControl
	{
		#region 'Win Form design controls'

		/// <summary>
		/// Hosts both field controls. PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the field controls from it.
		/// </summary>
		private Panel PRIVONEXRowPanelMain;

		#endregion 

		#region 'Own field controls'
		/// <summary>
		/// Created in InitializeComponent with the GUIObjectManager, then bound to the row's
		/// FIELD_Sequence in ControlCollectionInit.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		/// <summary>
		/// Bound to the row's FIELD_DRAROLIORef in the same way as fieldControlSequence.
		/// </summary>
		public FieldControlDocument fieldControlDRAROLIORef;
		#endregion

		/// <summary>
		/// Passes a null manager, so the main constructor skips localization.
		/// </summary>
		public PRIVONEX_DRAROLIORowControl_RO()
			: this(null)
		{ }

		/// <summary>
		/// Literal prefix for names of DBGridColumns
		/// </summary>
		protected string prop_extra_prefix = string.Empty;



		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="manager">GUID manager - used for localization support</param>
		public PRIVONEX_DRAROLIORowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
			// Set before InitializeComponent and Localize run. ControlCollectionSetValues later
			// copies the matching DocumentTypeMode and DocumentStructName values onto each field
			// control.
			documentTypeMode_ = "RO";
			documentStructName_ = "PRIVONEX_DRAROLIO";

			InitializeComponent();
			
			// Localizes only at run time and only when a manager was given, using the
			// application's current culture.
			if (!DesignMode && manager!=null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}



		/// <summary>
		/// Initializes visual components for directory edititing
		/// </summary>
		/// <param name="guiManager">Gui object manager</param>
		/// <param name="rowToEdit">Directory to be edited</param>
		/// <param name="parentRowCollection">Directory parent collection</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl,bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
					"PRIVONEX_DRAROLIO","RO", 
										parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
									"PRIVONEX_DRAROLIO","RO",rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// The layout helper is assigned first, so propertiesFileName and
			// propertiesFullFileName can resolve during and after the base Init.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		

		/// <summary>
		/// Sets parameter of DataGrids extra prefix
		/// </summary>
		/// <param name="prefix">DB Grids extra prefix</param>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected  override string propertiesFileName
		{
			get
			{
				// Depends on layoutHelper_, which Init assigns.
				return layoutHelper_.GetSettingsFileName();
			}
		}
		
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}


		/// <summary>
		/// Sets values from apropriate Row to control at RowCollectionControl 
		/// of Win Form editing WinForm.
		/// </summary>
		/// <param name="Row">Row to be set values into</param>
		protected override void ControlCollectionSetValues(IRow Row) {								 
											 
							// The "as" cast yields null for any other row type, so the field
							// access throws; Row must be a PRIVONEX_DRAROLIO.
							fieldControlSequence.FieldValue = (IField)(Row as PRIVONEX_DRAROLIO).FIELD_Sequence;
			// Each field control gets its value first, then the type mode and struct name of this
			// row control.
			fieldControlSequence.DocumentTypeMode	= DocumentTypeMode;
			fieldControlSequence.DocumentStructName= DocumentStructName;			fieldControlDRAROLIORef.FieldValue = (IField)(Row as PRIVONEX_DRAROLIO).FIELD_DRAROLIORef;
			fieldControlDRAROLIORef.DocumentTypeMode	= DocumentTypeMode;
			fieldControlDRAROLIORef.DocumentStructName= DocumentStructName;						
			// The base runs only after both row fields have been pushed into their controls.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Returns Control by fieldName
		/// </summary>
		/// <param name="fieldName">Field name ("Code")</param>
		/// <returns>Control handling this field or null if not found</returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Any name not matched below returns null. The switch compares names case-sensitively,
			// so "sequence" yields null and only "Sequence" finds the control.
			IFieldControl retval = null;
			switch (fieldName)
			{ 
				case "Sequence":	retval = fieldControlSequence; break;case "DRAROLIORef":	retval = fieldControlDRAROLIORef; break;			}
			return retval;
		}

		


		/// <summary>
		/// Change (update) values from controls at Control of this row to
		/// appropriate Row in WinForm editing this Row
		/// </summary>
		/// <param name="Row">Row to be values changed at</param>
		protected override void ControlCollectionChangeValues(IRow Row) {								 
											 
							// ChangeField writes each control's current value back into the
							// matching field of the given row. As in ControlCollectionSetValues,
							// the row must be a PRIVONEX_DRAROLIO.
							fieldControlSequence.ChangeField(						(IField)(Row as PRIVONEX_DRAROLIO).FIELD_Sequence,Row);
						fieldControlDRAROLIORef.ChangeField(						(IField)(Row as PRIVONEX_DRAROLIO).FIELD_DRAROLIORef,Row);
						
			base.ControlCollectionChangeValues(Row);
		}







		/// <summary>
		/// Initializes group of visual controls.
		/// </summary>
		protected override void ControlCollectionInit() {			
			// Tooltip texts are read from this class's resources under the keys
			// "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIORowControl_RO));			
			string FieldUserTitle = string.Empty;			
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			
			fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			
			fieldControlSequence.ParentControl = this;
			// Nullability and caption come from the row's field. The direct cast throws
			// InvalidCastException if Row is not a PRIVONEX_DRAROLIO.
			fieldControlSequence.ControlInit(GUIManager, Row,
							(IField)((PRIVONEX_DRAROLIO)Row).FIELD_Sequence, true,
							Manager,
							((PRIVONEX_DRAROLIO)Row).FIELD_Sequence.AllowDBNull,
							((PRIVONEX_DRAROLIO)Row).FIELD_Sequence.Caption,
							this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			// The change and error events are forwarded to the base-class handlers.
			fieldControlSequence.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// Registered under the field's Name; doControlCollectionClear later walks these
			// entries.
			FieldControls.Add(((PRIVONEX_DRAROLIO)Row).FIELD_Sequence.Name,fieldControlSequence);			
			// Subscribes the field to the document control only when one is present.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((PRIVONEX_DRAROLIO)Row).FIELD_Sequence);				
			fieldCaptionToolTip = resources.GetString("fieldControlDRAROLIORef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDRAROLIORef.FieldEditToolTip");
			
			fieldControlDRAROLIORef.ParentControl = this;
			fieldControlDRAROLIORef.ControlInit(GUIManager, Row,
							(IField)((PRIVONEX_DRAROLIO)Row).FIELD_DRAROLIORef, true,
							Manager,
							((PRIVONEX_DRAROLIO)Row).FIELD_DRAROLIORef.AllowDBNull,
							((PRIVONEX_DRAROLIO)Row).FIELD_DRAROLIORef.Caption,
							this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			fieldControlDRAROLIORef.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDRAROLIORef.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((PRIVONEX_DRAROLIO)Row).FIELD_DRAROLIORef.Name,fieldControlDRAROLIORef);			
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDRAROLIORef, ((PRIVONEX_DRAROLIO)Row).FIELD_DRAROLIORef);			
			// The base initialization runs after both field controls are bound and registered.
			base.ControlCollectionInit();
		}



		/// <summary>
		/// Dispose field controls
		/// </summary>
		/// <returns>True if successfull</returns>
		protected override bool doControlCollectionClear() {
			// An exception while unhooking or disposing returns false. Then Clear is not reached,
			// and the remaining entries stay in FieldControls.
			bool retVal = true;
			try
			{
				foreach (System.Collections.DictionaryEntry ctl in FieldControls)
				{
					FieldControlBase fieldControl = (FieldControlBase)ctl.Value;
					// Removing a newly built delegate works, because delegates compare equal when
					// they share the same target and method.
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{retVal = false;}
			return retVal;
		}




        protected override bool ControlCollectionValidate()
        {           
			bool retVal = true;				
							// The && short-circuits, so if Sequence fails validation, DRAROLIORef
							// is not validated at all.
							retVal = retVal && fieldControlSequence.ValidateFieldValue();
				retVal = retVal && fieldControlDRAROLIORef.ValidateFieldValue();
				
			// Runs whatever the validation result is.
			AfterControlCollectionValidate();
			return retVal;
        }


		private void panelMain_Enter(object sender, System.EventArgs e) {
			if (DesignMode) return;
			// Entering the panel announces this row control as the active item, unless the control
			// is in design mode.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		protected override Panel PanelMain {get {return PRIVONEXRowPanelMain;}}



		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localizes first. Local controls and the summary template follow only when
			// LocalizeInterface is set.
			base.doLocalize( localizeParameters);

			// Localize local controls
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = 
						new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIORowControl_RO));

						// SummaryTemplate is taken from the resources only when a row is bound.
						if (Row != null)
						   Row.SummaryTemplate = resources.GetString("SummaryTemplate");


			if (fieldControlSequence != null)
			{
				// Both field controls receive the same resource set before each localizes itself.
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlDRAROLIORef != null)
			{
				fieldControlDRAROLIORef.InterfaceResourceSet = resources;
				fieldControlDRAROLIORef.Localize(localizeParameters);
			}
			}
		}


		protected override void Dispose( bool disposing )
		{
			// Only explicit disposal releases components; base disposal then always follows.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code






		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIORowControl_RO));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlDRAROLIORef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDRAROLIORef);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450,50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlDRAROLIORef
			// 
			this.fieldControlDRAROLIORef.AllowNull = true;
			this.fieldControlDRAROLIORef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
			this.fieldControlDRAROLIORef.IsFieldReadOnly = false;
			this.fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
			this.fieldControlDRAROLIORef.Row = null;
			this.fieldControlDRAROLIORef.Size = new System.Drawing.Size(450,50);
			this.fieldControlDRAROLIORef.TabIndex = 0;
			this.fieldControlDRAROLIORef.Value = null;			// 
			// PRIVONEX_DRAROLIORowControl_RO
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "PRIVONEX_DRAROLIORowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);

			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain,0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
			

	}   
}
