/*
 * A WinForms control that edits one RALDEVIK_Approver row in the FINISH document mode, with six
 * field controls stacked inside one docked panel. The constructor records the mode and structure
 * name, builds the controls and localizes them when a manager is given. Init builds the layout
 * helper that the settings-file properties read, then passes on to the base class. The
 * ControlCollection overrides share the Row and the FieldControls map: ControlCollectionInit binds
 * each control to its row field and registers it, SetValues, ChangeValues and Validate work on the
 * bound controls, and doControlCollectionClear unhooks and disposes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms; 
using BELLERIA.BLL.Document;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.RALDEVIK;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

/*
 * Расширяет стандартный редактор для поля Approver
 * Содержит внедрённые интерфейсные элементы для полей объекта RALDEVIK_Approver
 * в состоянии FINISH
 */
 
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{

	/// <summary>
	/// Row editor for a RALDEVIK_Approver row in the FINISH state. It holds one field control per
	/// row field and ties them to the row, the document control and the localized resources.
	/// </summary>
	public class RALDEVIK_ApproverRowControl_FINISH : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region Controls generation region
		/// <summary>
		/// Hosts all six field controls; the base class reaches it through PanelMain, and entering
		/// it raises the item-select event.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		/// <summary>
		/// Each field control is created in InitializeComponent and bound in ControlCollectionInit
		/// to the row field with the same suffix, for example fieldControlSequence to
		/// FIELD_Sequence.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastApprove;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsApproved;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;


		/// <summary>
		/// Passes a null manager, so the main constructor skips localization and the controls keep
		/// their design-time captions.
		/// </summary>
		public RALDEVIK_ApproverRowControl_FINISH() : this(null)
		{}
		
		#endregion		
		
		#region Variables
		
		/// <summary>
		/// Расширение префикса свойств окна
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		private System.ComponentModel.IContainer components = null;
		#endregion
		
        #region Construction And Initializing
        /// <summary>
        /// documentTypeMode_ and documentStructName_ are set before the controls are built, so the
        /// DocumentTypeMode and DocumentStructName values copied onto the controls later already
        /// hold FINISH and RALDEVIK_Approver.
        /// </summary>
        public RALDEVIK_ApproverRowControl_FINISH(IGUIObjectManager manager)
			: base(manager)
        {
			documentTypeMode_ = "FINISH";			
			documentStructName_ = "RALDEVIK_Approver";			
            InitializeComponent();
			// DesignMode is still false inside a constructor, because the Site is not yet
			// assigned, so the manager check alone decides whether localization runs.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
        }

        /// <summary>
        /// propertiesFileName and propertiesFullFileName dereference layoutHelper_, so they only
        /// work after Init has built it.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and the layout path come from the parent
			// collection's document, so parentRowCollection must then be non-null. Otherwise both
			// come from the row itself.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "FINISH", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "FINISH", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
        #endregion

		#region Properties persistence
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// The name comes from the layout helper built in Init for the RowControl layout type,
		/// RALDEVIK_Approver and FINISH.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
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
		#endregion

		#region Fields control support
		
		
		/// <summary>
		/// Row must be a RALDEVIK_Approver. Otherwise the "as" casts yield null and the first field
		/// access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{		
			fieldControlApproverRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_ApproverRef;
			fieldControlApproverRef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlApproverRef.DocumentStructName = this.DocumentStructName;
			fieldControlLastApprove.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_LastApprove;
			fieldControlLastApprove.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlLastApprove.DocumentStructName = this.DocumentStructName;
			fieldControlIsApproved.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsApproved;
			fieldControlIsApproved.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsApproved.DocumentStructName = this.DocumentStructName;
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;
			fieldControlIsResetApprover.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsResetApprover;
			fieldControlIsResetApprover.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsResetApprover.DocumentStructName = this.DocumentStructName;
			fieldControlIsBackDRAROLIO.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsBackDRAROLIO;
			fieldControlIsBackDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsBackDRAROLIO.DocumentStructName = this.DocumentStructName;
			// The base call runs only after all six controls hold their values.
			base.ControlCollectionSetValues(Row);
		}


        /// <summary>
        /// Matches exact, case-sensitive field names. An unknown name such as "sequence" falls
        /// through the switch and returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
			BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
			switch(fieldName)
			{
				case "ApproverRef":
					ctl = fieldControlApproverRef;
					break;
				case "LastApprove":
					ctl = fieldControlLastApprove;
					break;
				case "IsApproved":
					ctl = fieldControlIsApproved;
					break;
				case "Sequence":
					ctl = fieldControlSequence;
					break;
				case "IsResetApprover":
					ctl = fieldControlIsResetApprover;
					break;
				case "IsBackDRAROLIO":
					ctl = fieldControlIsBackDRAROLIO;
					break;
			}
            return ctl;
        }
		
		
		
		/// <summary>
		/// Passes each row field, together with the row, to its control's ChangeField, under the
		/// same RALDEVIK_Approver cast rule as ControlCollectionSetValues.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlApproverRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_ApproverRef, Row);
			fieldControlLastApprove.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_LastApprove, Row);
			fieldControlIsApproved.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsApproved, Row);
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_Sequence, Row);
			fieldControlIsResetApprover.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsResetApprover, Row);
			fieldControlIsBackDRAROLIO.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver).FIELD_IsBackDRAROLIO, Row);
			base.ControlCollectionChangeValues(Row);
		}

		
		/// <summary>
		/// Does the same steps for each field. It reads the caption and edit tooltips from the
		/// resources, sets the parent, calls ControlInit with the field's AllowDBNull and Caption
		/// and the shared toolTip1, hooks the data-changed and error events, registers the control
		/// under the field's Name, and subscribes it to the document control. The direct casts
		/// throw InvalidCastException when Row is not a RALDEVIK_Approver.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager RM = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_FINISH));
			string sCaptionToolTip = string.Empty;
			string sEditToolTip = string.Empty;

			// ResourceManager.GetString returns null when a key is missing, so a tooltip may reach
			// ControlInit as null.
			sCaptionToolTip = RM.GetString("fieldControlApproverRef.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlApproverRef.FieldEditToolTip");
			fieldControlApproverRef.ParentControl = this;
			fieldControlApproverRef.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_ApproverRef, true, Manager, ((RALDEVIK_Approver)Row).FIELD_ApproverRef.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_ApproverRef.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlApproverRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlApproverRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			// IDictionary.Add throws on a duplicate key, so running this again without
			// doControlCollectionClear emptying FieldControls fails at the first field.
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_ApproverRef.Name, fieldControlApproverRef);
			// When documentControl_ is set, it must implement IObjectUISubscriber, or the cast
			// throws InvalidCastException.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlApproverRef, ((RALDEVIK_Approver)Row).FIELD_ApproverRef);
			sCaptionToolTip = RM.GetString("fieldControlLastApprove.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlLastApprove.FieldEditToolTip");
			fieldControlLastApprove.ParentControl = this;
			fieldControlLastApprove.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_LastApprove, true, Manager, ((RALDEVIK_Approver)Row).FIELD_LastApprove.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_LastApprove.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlLastApprove.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlLastApprove.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_LastApprove.Name, fieldControlLastApprove);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlLastApprove, ((RALDEVIK_Approver)Row).FIELD_LastApprove);
			sCaptionToolTip = RM.GetString("fieldControlIsApproved.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlIsApproved.FieldEditToolTip");
			fieldControlIsApproved.ParentControl = this;
			fieldControlIsApproved.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_IsApproved, true, Manager, ((RALDEVIK_Approver)Row).FIELD_IsApproved.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsApproved.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlIsApproved.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsApproved.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsApproved.Name, fieldControlIsApproved);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsApproved, ((RALDEVIK_Approver)Row).FIELD_IsApproved);
			sCaptionToolTip = RM.GetString("fieldControlSequence.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_Sequence, true, Manager, ((RALDEVIK_Approver)Row).FIELD_Sequence.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_Sequence.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_Sequence.Name, fieldControlSequence);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((RALDEVIK_Approver)Row).FIELD_Sequence);
			sCaptionToolTip = RM.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlIsResetApprover.FieldEditToolTip");
			fieldControlIsResetApprover.ParentControl = this;
			fieldControlIsResetApprover.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover, true, Manager, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlIsResetApprover.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsResetApprover.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsResetApprover, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover);
			sCaptionToolTip = RM.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
			sEditToolTip = RM.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
			fieldControlIsBackDRAROLIO.ParentControl = this;
			fieldControlIsBackDRAROLIO.ControlInit(GUIManager, Row, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO, true, Manager, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlIsBackDRAROLIO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsBackDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsBackDRAROLIO, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO);
			base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Returns false if any step throws. Controls handled before the failure are already
		/// removed and disposed, but FieldControls is then not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				//отписываемся от всех филдконтролов
				foreach(DictionaryEntry de in FieldControls)
				{
					// Every registered value must derive from FieldControlBase; any other value
					// throws here and leads to the false result.
					BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					// Removing a new delegate with the same target and method detaches the handler
					// attached in ControlCollectionInit.
					control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.RALDEVIKRowPanelMain.Controls.Remove(control);
					control.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first failure. If LastApprove fails, the four controls
		/// after it are not validated.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
			
			ret = ret && fieldControlApproverRef.ValidateFieldValue();
			ret = ret && fieldControlLastApprove.ValidateFieldValue();
			ret = ret && fieldControlIsApproved.ValidateFieldValue();
			ret = ret && fieldControlSequence.ValidateFieldValue();
			ret = ret && fieldControlIsResetApprover.ValidateFieldValue();
			ret = ret && fieldControlIsBackDRAROLIO.ValidateFieldValue();
			// Runs whether or not validation passed; ret alone decides the result.
			AfterControlCollectionValidate();	
			return ret;
		}
		
		#endregion		
		
		#region Events handling
		/// <summary>
		/// Announces this row control as the active item when focus enters the panel; in the
		/// designer it returns at once.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode) return;			
			Rise_OnItemSelect( new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl , this));
		}				
		#endregion	

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return RALDEVIKRowPanelMain;
			} 
		}

		/// <summary>
		/// The base runs first. The resource lookups below happen only when LocalizeInterface is
		/// set.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager RM = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_FINISH));
				// The summary template is copied onto the row only when a row is bound.
				if (Row != null) Row.SummaryTemplate = RM.GetString("SummaryTemplate");
				// Each control is null-checked, so a missing control is skipped instead of
				// throwing.
				if (fieldControlApproverRef != null) 
				{
					fieldControlApproverRef.InterfaceResourceSet = RM;
					fieldControlApproverRef.Localize(localizeParameters);
				}
				if (fieldControlLastApprove != null) 
				{
					fieldControlLastApprove.InterfaceResourceSet = RM;
					fieldControlLastApprove.Localize(localizeParameters);
				}
				if (fieldControlIsApproved != null) 
				{
					fieldControlIsApproved.InterfaceResourceSet = RM;
					fieldControlIsApproved.Localize(localizeParameters);
				}
				if (fieldControlSequence != null) 
				{
					fieldControlSequence.InterfaceResourceSet = RM;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlIsResetApprover != null) 
				{
					fieldControlIsResetApprover.InterfaceResourceSet = RM;
					fieldControlIsResetApprover.Localize(localizeParameters);
				}
				if (fieldControlIsBackDRAROLIO != null) 
				{
					fieldControlIsBackDRAROLIO.InterfaceResourceSet = RM;
					fieldControlIsBackDRAROLIO.Localize(localizeParameters);
				}
			}		
		}	
		
		/// <summary>
		/// The field controls are children of the panel, which is in this control's Controls
		/// collection. Control disposal in base.Dispose therefore reaches them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the panel and the six controls with this control's GUIObjectManager, then fills
		/// the panel. Each control is 450 by 50 at x 20, with y going 20, 70, 120, 170, 220, 270,
		/// so the last one ends at 320. The panel is AutoScroll and docked Fill. Layout is
		/// suspended while properties are set and resumed without an immediate layout pass at the
		/// end.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_FINISH));
			RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			RALDEVIKRowPanelMain.SuspendLayout();
			SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			RALDEVIKRowPanelMain.AutoScroll = true;
			RALDEVIKRowPanelMain.Controls.Add(fieldControlApproverRef);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlLastApprove);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlIsApproved);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlSequence);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlIsResetApprover);
			RALDEVIKRowPanelMain.Controls.Add(fieldControlIsBackDRAROLIO);
			RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			RALDEVIKRowPanelMain.TabIndex = 4;
			RALDEVIKRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			// 
			// fieldControlApproverRef
			// 
			fieldControlApproverRef.AllowNull = true;
			fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
			fieldControlApproverRef.IsFieldReadOnly = false;
			fieldControlApproverRef.Location = new System.Drawing.Point(20, 20);
			fieldControlApproverRef.Name = "fieldControlApproverRef";
			fieldControlApproverRef.Row = null;
			fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
			fieldControlApproverRef.TabIndex = 0;
			fieldControlApproverRef.Value = null;
			// 
			// fieldControlLastApprove
			// 
			fieldControlLastApprove.AllowNull = true;
			fieldControlLastApprove.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
			fieldControlLastApprove.IsFieldReadOnly = false;
			fieldControlLastApprove.Location = new System.Drawing.Point(20, 70);
			fieldControlLastApprove.Name = "fieldControlLastApprove";
			fieldControlLastApprove.Row = null;
			fieldControlLastApprove.Size = new System.Drawing.Size(450, 50);
			fieldControlLastApprove.TabIndex = 0;
			fieldControlLastApprove.Value = null;
			// 
			// fieldControlIsApproved
			// 
			fieldControlIsApproved.AllowNull = true;
			fieldControlIsApproved.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
			fieldControlIsApproved.IsFieldReadOnly = false;
			fieldControlIsApproved.Location = new System.Drawing.Point(20, 120);
			fieldControlIsApproved.Name = "fieldControlIsApproved";
			fieldControlIsApproved.Row = null;
			fieldControlIsApproved.Size = new System.Drawing.Size(450, 50);
			fieldControlIsApproved.TabIndex = 0;
			fieldControlIsApproved.Value = null;
			// 
			// fieldControlSequence
			// 
			fieldControlSequence.AllowNull = true;
			fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			fieldControlSequence.IsFieldReadOnly = false;
			fieldControlSequence.Location = new System.Drawing.Point(20, 170);
			fieldControlSequence.Name = "fieldControlSequence";
			fieldControlSequence.Row = null;
			fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			fieldControlSequence.TabIndex = 0;
			fieldControlSequence.Value = null;
			// 
			// fieldControlIsResetApprover
			// 
			fieldControlIsResetApprover.AllowNull = true;
			fieldControlIsResetApprover.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
			fieldControlIsResetApprover.IsFieldReadOnly = false;
			fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 220);
			fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
			fieldControlIsResetApprover.Row = null;
			fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
			fieldControlIsResetApprover.TabIndex = 0;
			fieldControlIsResetApprover.Value = null;
			// 
			// fieldControlIsBackDRAROLIO
			// 
			fieldControlIsBackDRAROLIO.AllowNull = true;
			fieldControlIsBackDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
			fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
			fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 270);
			fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
			fieldControlIsBackDRAROLIO.Row = null;
			fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
			fieldControlIsBackDRAROLIO.TabIndex = 0;
			fieldControlIsBackDRAROLIO.Value = null;
			// 
			// RALDEVIK_ApproverRowControl_FINISH
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(RALDEVIKRowPanelMain);
			Name = "RALDEVIK_ApproverRowControl_FINISH";
			Size = new System.Drawing.Size(734, 320);
			Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			RALDEVIKRowPanelMain.ResumeLayout(false);
			ResumeLayout(false);
		}

	}

}
