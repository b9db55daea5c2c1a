/*
 * Edits one STDLegalEntityOfficialAddress row in a WinForms panel through three field controls:
 * Sequence, IsDefault and OfficialAddress. The constructor builds the controls and localizes them
 * when a manager is given. Init then creates a layout helper from the row's language and layout
 * path before handing over to the base class. The ControlCollection overrides form the row's life
 * cycle. Init wires each control to its field, to change and error events and to the document
 * control. SetValues and ChangeValues push the row's fields into the controls, Validate checks
 * them in order, and Clear unhooks and disposes them.
 */
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/*
	AUTO GENERATED!!! DO NOT MODIFY!
	RowControl class for type STDLegalEntityOfficialAddress
	*/
	
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using BELLERIA.BLL;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.GUI.Win.Fields;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.Common;
	using BELLERIA.GUI.GUIEvents;
	public class STDLegalEntityOfficialAddressRowControl_WORK : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator 
	{
		/// <summary>
		/// Passes a null manager, so the constructor below skips localization and the control is
		/// built unlocalized.
		/// </summary>
		public STDLegalEntityOfficialAddressRowControl_WORK():this(null)
		{
		
		}
	
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Docked panel that hosts the three field controls. doControlCollectionClear removes them
		/// from it, and PanelMain exposes it to the base class.
		/// </summary>
		private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
		private System.ComponentModel.IContainer components = null;	

		/// <summary>
		/// Public field editors, one per row field. They are created in InitializeComponent, bound
		/// to the row in ControlCollectionInit and looked up by name through GetFieldControl.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDefault;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOfficialAddress;

		#region *** Constructor ***
		public STDLegalEntityOfficialAddressRowControl_WORK(IGUIObjectManager manager) : base(manager)
		{
			// The same struct name and "WORK" mode are passed to the LayoutHelper in Init.
			documentTypeMode_ = "WORK";
			documentStructName_ = "STDLegalEntityOfficialAddress";
			InitializeComponent();

			// Localization runs only at run time and only with a manager, so the designer and the
			// parameterless constructor get an unlocalized control. It comes after
			// InitializeComponent because doLocalize works on the field controls created there.
			if( !this.DesignMode ) 
			{
				if(manager!=null)
				{
					Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false) );
				}
			}
		}


		/// <summary>
		/// Builds layoutHelper_ before base.Init, because propertiesFileName and
		/// propertiesFullFileName read it. Language and layout path come from the row being edited.
		/// When rowToEdit is null, they come from the parent collection's document, so
		/// parentRowCollection must then be non-null.
		/// </summary>
		public override void Init(IGUIManager guiManager,BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl,bool readOnly)
		{
			if(rowToEdit == null)
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"STDLegalEntityOfficialAddress","WORK",parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"STDLegalEntityOfficialAddress","WORK",rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
		
			}
				
				
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl,readOnly);
		}
		
		public void setPropertiesPrefix(string prefix)
		{
		  prop_extra_prefix = prefix;
		}


		/// <summary>
		/// Both layout file names come from layoutHelper_, so they are only available after Init
		/// has created it.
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

		
		/// <summary>
		/// Copies the row's three field objects into the matching controls and tags each control
		/// with this control's mode and struct name, then lets the base class finish. The as cast
		/// yields null for a row of another type, and reading FIELD_ members from that null throws
		/// NullReferenceException, so Row must be an STDLegalEntityOfficialAddress.
		/// </summary>
		protected override void	ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_Sequence;
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName =  this.DocumentStructName;
			this.fieldControlIsDefault.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_IsDefault;
			this.fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsDefault.DocumentStructName =  this.DocumentStructName;
			this.fieldControlOfficialAddress.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_OfficialAddress;
			this.fieldControlOfficialAddress.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlOfficialAddress.DocumentStructName =  this.DocumentStructName;
 
			base.ControlCollectionSetValues(Row);
		}


		/// <summary>
		/// Maps a field name to its control by exact, case-sensitive match. Any other name, for
		/// example "sequence" or "Address", returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctrl  = null;
			switch(fieldName)
			{ 
				case "Sequence"       :	ctrl = this.fieldControlSequence; break;
				case "IsDefault"       :	ctrl = this.fieldControlIsDefault; break;
				case "OfficialAddress"       :	ctrl = this.fieldControlOfficialAddress; break;
			}
			return ctrl;
		}


		/// <summary>
		/// Hands each field together with its row to the control's ChangeField, in the same order
		/// as ControlCollectionSetValues, before the base class step.
		/// </summary>
		protected override void	ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSequence.ChangeField( (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_Sequence, Row);
			this.fieldControlIsDefault.ChangeField( (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_IsDefault, Row);
			this.fieldControlOfficialAddress.ChangeField( (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress).FIELD_OfficialAddress, Row);
 
			base.ControlCollectionChangeValues(Row);
		}

		#endregion


		/// <summary>
		/// Binds each field control in turn. It loads the caption and edit tooltips stored under
		/// "&lt;controlName&gt;.FieldCaptionToolTip" and "&lt;controlName&gt;.FieldEditToolTip" and
		/// calls ControlInit with the field's AllowDBNull and Caption. It then hooks the change and
		/// error events, registers the control under the field's Name and subscribes it with the
		/// document control if one is set. This uses a direct cast, so a row of another type throws
		/// InvalidCastException here.
		/// </summary>
		protected override void	ControlCollectionInit()
		{			
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (STDLegalEntityOfficialAddressRowControl_WORK));
			string caption		= string.Empty;
			string tooltipCap	= string.Empty;
			string tooltipEdit	= string.Empty;
						
			tooltipCap  = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			tooltipEdit  = resources.GetString("fieldControlSequence.FieldEditToolTip");

			this.fieldControlSequence.ParentControl   = this;
			this.fieldControlSequence.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_Sequence,
				true,  
				Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_Sequence).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_Sequence).Caption,
				this.toolTip1,
				tooltipCap,
				tooltipEdit);

			this.fieldControlSequence.OnDataChanged  += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError  	+= new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is the collection doControlCollectionClear walks, so a control left
			// out of it would not be unhooked, removed or disposed there.
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_Sequence).Name, this.fieldControlSequence );
			// documentControl_ is optional; without one the control still works but no
			// document-level subscription is made for the field.
			if(this.documentControl_!=null) this.documentControl_.SubScribe_Field(Row, this.fieldControlSequence, ((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_Sequence);

			tooltipCap  = resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
			tooltipEdit  = resources.GetString("fieldControlIsDefault.FieldEditToolTip");

			this.fieldControlIsDefault.ParentControl   = this;
			this.fieldControlIsDefault.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_IsDefault,
				true,  
				Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_IsDefault).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_IsDefault).Caption,
				this.toolTip1,
				tooltipCap,
				tooltipEdit);

			this.fieldControlIsDefault.OnDataChanged  += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsDefault.OnSetError  	+= new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_IsDefault).Name, this.fieldControlIsDefault );
			if(this.documentControl_!=null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsDefault, ((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_IsDefault);

			tooltipCap  = resources.GetString("fieldControlOfficialAddress.FieldCaptionToolTip");
			tooltipEdit  = resources.GetString("fieldControlOfficialAddress.FieldEditToolTip");

			this.fieldControlOfficialAddress.ParentControl   = this;
			this.fieldControlOfficialAddress.ControlInit(
				GUIManager,
				Row,
				((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress,
				true,  
				Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress).Caption,
				this.toolTip1,
				tooltipCap,
				tooltipEdit);

			this.fieldControlOfficialAddress.OnDataChanged  += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlOfficialAddress.OnSetError  	+= new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress).Name, this.fieldControlOfficialAddress );
			if(this.documentControl_!=null) this.documentControl_.SubScribe_Field(Row, this.fieldControlOfficialAddress, ((BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress);

 
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Walks FieldControls, detaching the change handler, removing each control from the panel
		/// and disposing it, then empties the collection. Any exception is swallowed and reported
		/// as false, and the final Clear is then not reached.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool bResult = true;

			try
			{
				foreach(DictionaryEntry dctEntry in this.FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase) dctEntry.Value;
					// Removing with a new delegate works because delegates compare equal by target
					// and method, so this detaches the handler added in ControlCollectionInit.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDLegalEntityRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
 
				}
				this.FieldControls.Clear();
			}
			catch
			{
				bResult = false;			
			}
			return bResult;
		}


		/// <summary>
		/// Validation short-circuits through &amp;&amp;. If Sequence fails, IsDefault and
		/// OfficialAddress are not validated, and the result is false.
		/// AfterControlCollectionValidate runs whatever the outcome.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
 			bool bRet = true;

			bRet = bRet && this.fieldControlSequence.ValidateFieldValue();
			bRet = bRet && this.fieldControlIsDefault.ValidateFieldValue();
			bRet = bRet && this.fieldControlOfficialAddress.ValidateFieldValue();

			this.AfterControlCollectionValidate();

 			return bRet;
            
		}  

		# region UI-events trigger functions
 
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent. When focus enters the panel, it
		/// reports this control as the active IRowControl, but does nothing in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
 			if( this.DesignMode ) return;
            this.Rise_OnItemSelect(new  BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}
		#endregion

		/// <summary>
		/// Hands the docked panel to the base class as its main panel.
		/// </summary>
		protected override Panel PanelMain { get { return this.STDLegalEntityRowPanelMain; } }

		/// <summary>
		/// Base localization runs first. Interface resources are applied only when
		/// LocalizeInterface is set, and every field control receives the same
		/// ComponentResourceManager before its own Localize call.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if(localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (STDLegalEntityOfficialAddressRowControl_WORK));
				
				// Skipped while no row is bound, as before Init.
				if(Row!=null)  Row.SummaryTemplate = resources.GetString("SummaryTemplate");
 
				if(this.fieldControlSequence!=null)
				{
					this.fieldControlSequence.InterfaceResourceSet = resources;
					this.fieldControlSequence.Localize(localizeParameters);
  				}
				if(this.fieldControlIsDefault!=null)
				{
					this.fieldControlIsDefault.InterfaceResourceSet = resources;
					this.fieldControlIsDefault.Localize(localizeParameters);
  				}
				if(this.fieldControlOfficialAddress!=null)
				{
					this.fieldControlOfficialAddress.InterfaceResourceSet = resources;
					this.fieldControlOfficialAddress.Localize(localizeParameters);
  				}
				
			}
		}


		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then always defers
		/// to the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Creates the panel and the three field controls with GUIObjectManager, with layout
		/// suspended while children are added. The controls sit at y = 20, 70 and 120, each 450 by
		/// 50, so they stack without gaps. The panel fills the control and is moved to the front of
		/// the z-order.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (STDLegalEntityOfficialAddressRowControl_WORK));
			this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlOfficialAddress = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.STDLegalEntityRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDLegalEntityRowPanelMain
			// 
			this.STDLegalEntityRowPanelMain.AutoScroll = true;
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlOfficialAddress);
			this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.STDLegalEntityRowPanelMain.TabIndex = 4;
			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlIsDefault
			// 
			this.fieldControlIsDefault.AllowNull = true;
			this.fieldControlIsDefault.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			this.fieldControlIsDefault.IsFieldReadOnly = false;
			this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsDefault.Name = "fieldControlIsDefault";
			this.fieldControlIsDefault.Row = null;
			this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDefault.TabIndex = 0;
			this.fieldControlIsDefault.Value = null;
			// 
			// fieldControlOfficialAddress
			// 
			this.fieldControlOfficialAddress.AllowNull = true;
			this.fieldControlOfficialAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
			this.fieldControlOfficialAddress.IsFieldReadOnly = false;
			this.fieldControlOfficialAddress.Location = new System.Drawing.Point(20, 120);
			this.fieldControlOfficialAddress.Name = "fieldControlOfficialAddress";
			this.fieldControlOfficialAddress.Row = null;
			this.fieldControlOfficialAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOfficialAddress.TabIndex = 0;
			this.fieldControlOfficialAddress.Value = null;
 
			// 
			// STDLegalEntityOfficialAddressRowControl_WORK
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDLegalEntityOfficialAddressRowControl_WORK";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			this.STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
 
		}
		#endregion
	}
}
