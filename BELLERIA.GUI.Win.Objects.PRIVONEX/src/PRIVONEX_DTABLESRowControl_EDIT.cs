/*
 * Shows one PRIVONEX_DTABLES row in EDIT mode as six field controls stacked on a single
 * auto-scrolling panel. The constructor records the mode and structure name, builds the controls,
 * and localizes them when a manager is supplied. Init builds a LayoutHelper before handing over to
 * the base class, because the two properties-file overrides read it. The overrides for value
 * setting, value changes, init, clear and validation each walk the same six controls in the same
 * order. They share the FieldControls map, documentControl_ and the Row cast to PRIVONEX_DTABLES.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Drawing;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Constants;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public class PRIVONEX_DTABLESRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix. It starts empty and nothing else in this
		/// class writes it.
		/// </summary>
		protected string prop_extra_prefix=String.Empty;

		/// <summary>
		/// Chains with a null manager, so the other constructor still builds the controls but skips
		/// localization.
		/// </summary>
		public PRIVONEX_DTABLESRowControl_EDIT()
			: this(null)
		{
		}

		/// <summary>
		/// Sets the mode and structure name before InitializeComponent, so both are in place before
		/// the field controls exist; ControlCollectionSetValues later copies them onto every field
		/// control.
		/// </summary>
		public PRIVONEX_DTABLESRowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
			
			// This call is required by the Windows Form Designer.
			this.documentTypeMode_ = "EDIT";
			this.documentStructName_ = "PRIVONEX_DTABLES";
			InitializeComponent();

			// Localize interface and system fields
			if(!DesignMode && manager!=null)
			{
				// Only the interface flag is true, and that is the flag doLocalize below checks
				// before it touches the field controls and the summary template.
				Localize(
					new LocalizeParameters(
					    	System.Windows.Forms.Application.CurrentCulture,
					    	false, // do not localize design controls
					    	true, // localize interface
						    false // do not localize system fields
						    )
				    );
			}
		}

		/// <summary>
		/// Prepares the row layout for the "PRIVONEX_DTABLES" / "EDIT" pair and then hands over to
		/// the base initialization with the same arguments.
		/// </summary>
		public override void Init(
			IGUIManager guiManager,
			IRow rowToEdit,
			IRowCollection parentRowCollection,
			IDocumentControl documentControl,
			bool readOnly)
		{
			// A new row has no language or manager of its own, so both come from the parent
			// collection's document; parentRowCollection must then be non-null or a
			// NullReferenceException is thrown.
			if (rowToEdit == null)
			{
				layoutHelper_ =
				 new LayoutHelper(
				 	LayoutHelper.LayoutTypeEnum.RowControl,
				    "PRIVONEX_DTABLES",
				    "EDIT",
				    parentRowCollection.Document.Language, 
				    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// An existing row supplies its own language and layout path, whatever the parent
				// collection holds.
				layoutHelper_ =
				 new LayoutHelper(
				 	LayoutHelper.LayoutTypeEnum.RowControl,
				    "PRIVONEX_DTABLES",
				    "EDIT",
				    rowToEdit.Language, 
				    rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			
			// Runs after layoutHelper_ is assigned, so propertiesFileName and
			// propertiesFullFileName have a helper to read from.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Only stores the prefix in prop_extra_prefix; nothing else in this class reads it.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		
		/// <summary>
		/// Reads layoutHelper_, so it throws a NullReferenceException if read before Init has run.
		/// </summary>
		protected override string propertiesFileName
		{
			get 
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path of the layout file, as opposed to the settings file name above; it also needs
		/// Init to have run first.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get 
			{
				return layoutHelper_.FileName;
			}
		}
		
		/// <summary>
		/// Pushes each field of the row into its control together with this panel's mode and
		/// structure name, then lets the base class handle the rest. Row must be a PRIVONEX_DTABLES
		/// or the cast throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// For each control the same three steps run in the same order: the field from the cast
			// row, then this control's mode, then its structure name.
			this.fieldControlCreatedByRef.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef;
			this.fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;
			this.fieldControlCreatedDT.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_CreatedDT;
			this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
			this.fieldControlPreviouseTable.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable;
			this.fieldControlPreviouseTable.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlPreviouseTable.DocumentStructName = this.DocumentStructName;
			this.fieldControlControleCode.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_ControleCode;
			this.fieldControlControleCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlControleCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlTheComment.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_TheComment;
			this.fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheComment.DocumentStructName = this.DocumentStructName;
			this.fieldControlOldPieceCode.FieldValue = ((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode;
			this.fieldControlOldPieceCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlOldPieceCode.DocumentStructName = this.DocumentStructName;
			
			// The base call comes after all six controls hold their new values.
			base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Maps a field name to its control through a case-sensitive switch. For example,
		/// "CreatedDT" returns fieldControlCreatedDT, while "createddt" or any unknown name leaves
		/// result at null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result=null;
			switch(fieldName)
			{
				case "CreatedByRef" : result = this.fieldControlCreatedByRef; break;
				case "CreatedDT" : result = this.fieldControlCreatedDT; break;
				case "PreviouseTable" : result = this.fieldControlPreviouseTable; break;
				case "ControleCode" : result = this.fieldControlControleCode; break;
				case "TheComment" : result = this.fieldControlTheComment; break;
				case "OldPieceCode" : result = this.fieldControlOldPieceCode; break;
			}
			return result;
		}
		
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Unlike ControlCollectionSetValues, each control also receives the row itself along
			// with its field.
			this.fieldControlCreatedByRef.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef, Row);
			this.fieldControlCreatedDT.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_CreatedDT, Row);
			this.fieldControlPreviouseTable.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable, Row);
			this.fieldControlControleCode.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_ControleCode, Row);
			this.fieldControlTheComment.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_TheComment, Row);
			this.fieldControlOldPieceCode.ChangeField(((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode, Row);
			
			base.ControlCollectionChangeValues(Row);
		}
		
		/// <summary>
		/// Wires every field control to the current row: loads caption and edit tooltips from this
		/// control's resources, initializes the control with the row's field, its nullability and
		/// caption, hooks change and error events, registers it in FieldControls under the field
		/// name, and subscribes it to the document control when one is set. Row must already be a
		/// PRIVONEX_DTABLES, since every field is read through that cast; the base call comes last
		/// so it sees the filled FieldControls map.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// ResourceManager.GetString returns null for a missing key, so a tooltip without a
			// resource entry reaches ControlInit as null rather than empty.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl_EDIT));
			string captionToolTip=String.Empty;
			string editToolTip=String.Empty;
			string captionToolTipRaw=String.Empty;
			
			//
			// fieldControlCreatedByRef
			//
			captionToolTip=resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");			
			
			// ParentControl is set before ControlInit, so the control already knows its owner
			// while it initializes.
			fieldControlCreatedByRef.ParentControl = this;
			fieldControlCreatedByRef.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCreatedByRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			// The key is the field's Name. Adding the same key twice throws under the IDictionary
			// Add contract, so a second init needs doControlCollectionClear to empty the map
			// first.
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.Name,fieldControlCreatedByRef);
			
			// Subscribes the field only when a document control is attached; without one the
			// control still works but is not registered with it.
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlCreatedByRef,((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef);
			
			//
			// fieldControlCreatedDT
			//
			captionToolTip=resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlCreatedDT.FieldEditToolTip");			
			
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedDT,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.Name,fieldControlCreatedDT);
			
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlCreatedDT,((PRIVONEX_DTABLES)Row).FIELD_CreatedDT);
			
			//
			// fieldControlPreviouseTable
			//
			captionToolTip=resources.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlPreviouseTable.FieldEditToolTip");			
			
			fieldControlPreviouseTable.ParentControl = this;
			fieldControlPreviouseTable.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlPreviouseTable.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlPreviouseTable.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.Name,fieldControlPreviouseTable);
			
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlPreviouseTable,((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable);
			
			//
			// fieldControlControleCode
			//
			captionToolTip=resources.GetString("fieldControlControleCode.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlControleCode.FieldEditToolTip");			
			
			fieldControlControleCode.ParentControl = this;
			fieldControlControleCode.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_ControleCode,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_ControleCode.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_ControleCode.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlControleCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_ControleCode.Name,fieldControlControleCode);
			
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlControleCode,((PRIVONEX_DTABLES)Row).FIELD_ControleCode);

			//
			// fieldControlTheComment
			//
			captionToolTip=resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlTheComment.FieldEditToolTip");			
			
			fieldControlTheComment.ParentControl = this;
			fieldControlTheComment.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_TheComment,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_TheComment.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_TheComment.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlTheComment.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_TheComment.Name,fieldControlTheComment);
			
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlTheComment,((PRIVONEX_DTABLES)Row).FIELD_TheComment);
			
			//
			// fieldControlOldPieceCode
			//
			captionToolTip=resources.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
			editToolTip=resources.GetString("fieldControlOldPieceCode.FieldEditToolTip");			
			
			fieldControlOldPieceCode.ParentControl = this;
			fieldControlOldPieceCode.ControlInit(
				this.GUIManager,
				Row,
				((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode,
				this.ReadOnly,
				Manager,
				((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.AllowDBNull,
				((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.Caption,
				toolTip1,
				captionToolTip,editToolTip);
			
			fieldControlOldPieceCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlOldPieceCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.Name,fieldControlOldPieceCode);
			
			if(documentControl_!=null)
				documentControl_.SubScribe_Field(Row,fieldControlOldPieceCode,((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode);
			
			
			// Runs last so the base class sees all six controls in FieldControls.
			base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Unhooks each control from OnDataChanged, removes it from the panel and disposes it, then
		/// empties the map. The -= with a new delegate works because delegates compare equal by
		/// target and method. Any exception returns false, and the controls handled before the
		/// failure stay removed and disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result=true;
			try
			{
				foreach(System.Collections.DictionaryEntry s in FieldControls)
				{
					// A map value that is not a FieldControlBase throws InvalidCastException here,
					// which the catch turns into false.
					FieldControlBase fieldControl = (FieldControlBase)s.Value;
					
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result=false;
			}
			
			return result;
		}
		
		/// <summary>
		/// The &amp;&amp; chain stops at the first failure. For example, if fieldControlCreatedDT
		/// fails, the four controls after it are not validated.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && this.fieldControlCreatedByRef.ValidateFieldValue();
			result = result && this.fieldControlCreatedDT.ValidateFieldValue();
			result = result && this.fieldControlPreviouseTable.ValidateFieldValue();
			result = result && this.fieldControlControleCode.ValidateFieldValue();
			result = result && this.fieldControlTheComment.ValidateFieldValue();
			result = result && this.fieldControlOldPieceCode.ValidateFieldValue();
			
			// Runs whether or not validation passed, and its outcome does not change the result
			// returned.
			AfterControlCollectionValidate();

			return result;
		}

		/// <summary>
		/// Entering the panel reports this row control as the selected item, except while the
		/// designer is hosting it.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode == true)
				return;
			Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}

		/// <summary>
		/// The panel that holds all six field controls; doControlCollectionClear removes them from
		/// it.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.PRIVONEXRowPanelMain;
			}
		}
		/// <summary>
		/// Do localize manualy made controls attributes
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base call runs first, then this class's own interface strings are applied.
			base.doLocalize(localizeParameters);
			
			if(localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl_EDIT));
				// The summary template is set only when a row is bound; before that, only the
				// field controls are localized.
				if (Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				
				if(fieldControlCreatedByRef!=null)
				{
					// Each control receives this class's resource set before its own Localize, so
					// its strings come from the row control's resources.
					fieldControlCreatedByRef.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlCreatedByRef).Localize(localizeParameters);
				}
				
				if(fieldControlCreatedDT!=null)
				{
					fieldControlCreatedDT.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlCreatedDT).Localize(localizeParameters);
				}
				
				if(fieldControlPreviouseTable!=null)
				{
					fieldControlPreviouseTable.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlPreviouseTable).Localize(localizeParameters);
				}
				
				if(fieldControlControleCode!=null)
				{
					fieldControlControleCode.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlControleCode).Localize(localizeParameters);
				}
				
				if(fieldControlTheComment!=null)
				{
					fieldControlTheComment.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlTheComment).Localize(localizeParameters);
				}
				
				if(fieldControlOldPieceCode!=null)
				{
					fieldControlOldPieceCode.InterfaceResourceSet = resources;
					((LocalizableControlBase)fieldControlOldPieceCode).Localize(localizeParameters);
				}
				
			}
		}
		#region Component Designer generated code

		/// <summary>
		/// Stays null in this class, so Dispose only goes past the base call if a component
		/// container is assigned.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes the container only on an explicit dispose, never on a finalizer pass, then
		/// always calls the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Each field control is 450x50 and the controls are stacked at y = 20, 70, 120, 170, 220
		/// and 270, so the last one ends at y = 320. The panel fills the control and AutoScroll
		/// adds a scrollbar whenever the visible height is less than that.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl_EDIT));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControleCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedByRef
			// 
			this.fieldControlCreatedByRef.AllowNull = true;
			this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedByRef.IsFieldReadOnly = false;
			this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
			this.fieldControlCreatedByRef.Row = null;
			this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedByRef.TabIndex = 0;
			this.fieldControlCreatedByRef.Value = null;
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlPreviouseTable
			// 
			this.fieldControlPreviouseTable.AllowNull = true;
			this.fieldControlPreviouseTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
			this.fieldControlPreviouseTable.IsFieldReadOnly = false;
			this.fieldControlPreviouseTable.Location = new System.Drawing.Point(20, 120);
			this.fieldControlPreviouseTable.Name = "fieldControlPreviouseTable";
			this.fieldControlPreviouseTable.Row = null;
			this.fieldControlPreviouseTable.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPreviouseTable.TabIndex = 0;
			this.fieldControlPreviouseTable.Value = null;
			// 
			// fieldControlControleCode
			// 
			this.fieldControlControleCode.AllowNull = true;
			this.fieldControlControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70Y8=");
			this.fieldControlControleCode.IsFieldReadOnly = false;
			this.fieldControlControleCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlControleCode.Name = "fieldControlControleCode";
			this.fieldControlControleCode.Row = null;
			this.fieldControlControleCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlControleCode.TabIndex = 0;
			this.fieldControlControleCode.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 0;
			this.fieldControlTheComment.Value = null;
			// 
			// fieldControlOldPieceCode
			// 
			this.fieldControlOldPieceCode.AllowNull = true;
			this.fieldControlOldPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
			this.fieldControlOldPieceCode.IsFieldReadOnly = false;
			this.fieldControlOldPieceCode.Location = new System.Drawing.Point(20, 270);
			this.fieldControlOldPieceCode.Name = "fieldControlOldPieceCode";
			this.fieldControlOldPieceCode.Row = null;
			this.fieldControlOldPieceCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldPieceCode.TabIndex = 0;
			this.fieldControlOldPieceCode.Value = null;
			// 
			// PRIVONEX_DTABLESRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "PRIVONEX_DTABLESRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion


		/// <summary>
		/// Parent of every field control; PanelMain returns it and doControlCollectionClear removes
		/// controls from it.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// The concrete types follow each field's kind: two row references, one date-time, two
		/// strings and one memo. They are created in InitializeComponent and bound to the row in
		/// ControlCollectionInit.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPreviouseTable;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControleCode;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldPieceCode;
	}
}
