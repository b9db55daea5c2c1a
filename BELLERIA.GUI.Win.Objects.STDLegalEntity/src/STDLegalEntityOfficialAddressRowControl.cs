/*
 * Edits one official-address row of a legal entity through three field editors: an integer
 * sequence, an enum default flag and a string address, all stacked in a panel that fills the
 * control. Init builds a layout helper from the row, or from the parent collection's document when
 * there is no row, and then hands off to the base class. The base class then uses the hooks below
 * to fill, re-read, validate and clear the editors. Every hook casts Row to
 * STDLegalEntityOfficialAddress, so the row must be of that type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;


using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{


	///<summary>
	///Class <c>STDLegalEntityOfficialAddressRowControl</c> - displays row with components
	///</summary>
	public class STDLegalEntityOfficialAddressRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{

		///<summary>
		///Constructor
		///</summary>
		public STDLegalEntityOfficialAddressRowControl()
			: this(null)
		{
		}

		/// <summary>
		/// Holds the prefix set by setPropertiesPrefix and is empty until that call.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Set properties prefix
		/// </summary>
		/// <param name="prefix">prefix</param>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		///<summary>
		///Constructor
		///</summary>
		///<param name="manager">object manager</param>
		public STDLegalEntityOfficialAddressRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// InitializeComponent must run first because it creates the field editors that
			// doLocalize reaches. Designer instances skip localization, and so does the
			// parameterless constructor, which passes a null manager.
			InitializeComponent();
            if ((!DesignMode) && (manager != null)) Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // With no row, as when a row is being created, the language and layouts path come from
            // the parent collection's document. In that case parentRowCollection must not be null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityOfficialAddress", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityOfficialAddress", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
			// layoutHelper_ is assigned before base.Init because both properties-file overrides
			// below read it.
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
		}

		protected override string propertiesFileName
		{
			// Resolves the settings file name through the layout helper, so it depends on Init
			// having run.
			get { return layoutHelper_.GetSettingsFileName(); }
		}


		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

		///<summary>
		///Sets controls values
		///</summary>
		///<param name="Row">Row</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Each line casts Row with 'as', so a row of another type yields null and the member
			// access throws. Each editor also takes this control's document type mode and struct
			// name before the base class runs.
			fieldControlSequence.FieldValue = ((Row as STDLegalEntityOfficialAddress).FIELD_Sequence);
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;
			fieldControlIsDefault.FieldValue = ((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault);
			fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlIsDefault.DocumentStructName = this.DocumentStructName;
			fieldControlOfficialAddress.FieldValue = ((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress);
			fieldControlOfficialAddress.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlOfficialAddress.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Names match case-sensitively. Any other name, including null, falls through every case
		/// and returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ctl = null;
			switch (fieldName)
			{
				case "Sequence":
					ctl = fieldControlSequence;
					break;
				case "IsDefault":
					ctl = fieldControlIsDefault;
					break;
				case "OfficialAddress":
					ctl = fieldControlOfficialAddress;
					break;
			}
			return ctl;
		}


		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Pushes each row field into its editor in the same order as
			// ControlCollectionSetValues, and the base class runs last.
			fieldControlSequence.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_Sequence, Row);
			fieldControlIsDefault.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault, Row);
			fieldControlOfficialAddress.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress, Row);
			base.ControlCollectionChangeValues(Row);
		}

		///<summary>
		///Create and init field controls
		///</summary>
		protected override void ControlCollectionInit()
		{
          // Tooltip texts come from this control's resources. ResourceManager.GetString returns
          // null for a missing key, and that null is passed on to ControlInit.
          ComponentResourceManager resources = new ComponentResourceManager(typeof(STDLegalEntityOfficialAddressRowControl));
          string ctlCaption = String.Empty;
          string ctlCaptionToolTip = String.Empty;
          string ctlEditToolTip = String.Empty;
          ctlCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
          ctlEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
          // Each editor goes through the same steps in order. XmlValue is cleared and the parent
          // is set. ControlInit then runs with the field's AllowDBNull and Caption, and the change
          // and error handlers are attached. Finally the editor is registered under the field's
          // Name and subscribed to the document control.
          this.fieldControlSequence.XmlValue = "";
          this.fieldControlSequence.ParentControl = this;
          this.fieldControlSequence.ControlInit(GUIManager, Row, ((STDLegalEntityOfficialAddress)Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((STDLegalEntityOfficialAddress)Row).FIELD_Sequence.AllowDBNull, ((STDLegalEntityOfficialAddress)Row).FIELD_Sequence.Caption, this.toolTip1, ctlCaptionToolTip, ctlEditToolTip);
          this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
				fieldControlSequence.OnSetError += fieldControl_OnSetError; 
          // The key is the field's Name, and doControlCollectionClear later walks these same
          // entries.
          this.FieldControls.Add(((STDLegalEntityOfficialAddress)Row).FIELD_Sequence.Name, fieldControlSequence);
          // Subscription happens only when a document control exists. That control is cast to
          // IObjectUISubscriber, so one that does not implement it throws InvalidCastException.
          if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((STDLegalEntityOfficialAddress)Row).FIELD_Sequence);
          ctlCaptionToolTip = resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
          ctlEditToolTip = resources.GetString("fieldControlIsDefault.FieldEditToolTip");
          this.fieldControlIsDefault.XmlValue = "";
          this.fieldControlIsDefault.ParentControl = this;
          this.fieldControlIsDefault.ControlInit(GUIManager, Row, ((STDLegalEntityOfficialAddress)Row).FIELD_IsDefault, this.ReadOnly, this.Manager, ((STDLegalEntityOfficialAddress)Row).FIELD_IsDefault.AllowDBNull, ((STDLegalEntityOfficialAddress)Row).FIELD_IsDefault.Caption, this.toolTip1, ctlCaptionToolTip, ctlEditToolTip);
          this.fieldControlIsDefault.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
				fieldControlIsDefault.OnSetError += fieldControl_OnSetError; 
          this.FieldControls.Add(((STDLegalEntityOfficialAddress)Row).FIELD_IsDefault.Name, fieldControlIsDefault);
          if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsDefault, ((STDLegalEntityOfficialAddress)Row).FIELD_IsDefault);
          ctlCaptionToolTip = resources.GetString("fieldControlOfficialAddress.FieldCaptionToolTip");
          ctlEditToolTip = resources.GetString("fieldControlOfficialAddress.FieldEditToolTip");
          this.fieldControlOfficialAddress.XmlValue = "";
          this.fieldControlOfficialAddress.ParentControl = this;
          this.fieldControlOfficialAddress.ControlInit(GUIManager, Row, ((STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress, this.ReadOnly, this.Manager, ((STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress.AllowDBNull, ((STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress.Caption, this.toolTip1, ctlCaptionToolTip, ctlEditToolTip);
          this.fieldControlOfficialAddress.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
				fieldControlOfficialAddress.OnSetError += fieldControl_OnSetError; 
          this.FieldControls.Add(((STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress.Name, fieldControlOfficialAddress);
          if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOfficialAddress, ((STDLegalEntityOfficialAddress)Row).FIELD_OfficialAddress);
  			// The base class runs only after all three editors are registered in FieldControls.
  			base.ControlCollectionInit();
		}
    
		///<summary>
		///Clear controls collection
		///</summary>
		protected override bool doControlCollectionClear()
		{
			// Each editor is detached from OnDataChanged, removed from the panel and disposed.
			bool result = true;
			try
			{
				foreach (DictionaryEntry de in this.FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)de.Value;
					fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					STDLegalEntityRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				// Clear runs after the loop. If the loop throws, the collection keeps its entries
				// and the method returns false instead of rethrowing.
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}


		///<summary>
		///Validate controls collection
		///</summary>
		///<returns>True - all ok, False - has errors</returns>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// The && short-circuits, so once a field fails, the later ValidateFieldValue calls are
			// skipped. For example, if Sequence is invalid, IsDefault and OfficialAddress are not
			// checked at all.
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlIsDefault.ValidateFieldValue();
			result = result && fieldControlOfficialAddress.ValidateFieldValue();
			// Runs whether or not validation passed.
			this.AfterControlCollectionValidate();
			return result;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (this.DesignMode) return;
			// Entering the panel reports this row control as the active item. Designer instances
			// raise nothing.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		
		protected override Panel PanelMain
		{
			// Supplies the panel that holds the editors as the base class's main panel.
			get { return STDLegalEntityRowPanelMain; }
		}

		#region IControlLocalizator Members

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class localizes first. The row's summary template is set only when a row is
			// attached.
			base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDLegalEntityOfficialAddressRowControl));
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (fieldControlSequence != null)
			{
				// Each editor receives the resource set before Localize, so its lookups use this
				// control's resources.
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlIsDefault != null)
			{
				fieldControlIsDefault.InterfaceResourceSet = resources;
				fieldControlIsDefault.Localize(localizeParameters);
			}
			if (fieldControlOfficialAddress != null)
			{
				fieldControlOfficialAddress.InterfaceResourceSet = resources;
				fieldControlOfficialAddress.Localize(localizeParameters);
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit dispose, then the base class disposes the
			// rest.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The panel is docked to fill the control and holds three 450 by 50 editors at x 20. They
		/// sit at y 20, 70 and 120, so each starts 50 pixels below the last. Captions are decoded
		/// from Base64 literals, and layout is suspended until every editor is placed.
		/// </summary>
		private void InitializeComponent()
		{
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
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDLegalEntityRowPanelMain.TabIndex = 0;
			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlIsDefault
			// 
			this.fieldControlIsDefault.AllowNull = true;
			this.fieldControlIsDefault.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			this.fieldControlIsDefault.IsFieldReadOnly = false;
			this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsDefault.Name = "fieldControlIsDefault";
			this.fieldControlIsDefault.Row = null;
			this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDefault.TabIndex = 1;
			this.fieldControlIsDefault.Value = null;
			// 
			// fieldControlOfficialAddress
			// 
			this.fieldControlOfficialAddress.AllowNull = true;
			this.fieldControlOfficialAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JDQtNGA0LXRgQ==");
			this.fieldControlOfficialAddress.IsFieldReadOnly = false;
			this.fieldControlOfficialAddress.Location = new System.Drawing.Point(20, 120);
			this.fieldControlOfficialAddress.Name = "fieldControlOfficialAddress";
			this.fieldControlOfficialAddress.Row = null;
			this.fieldControlOfficialAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOfficialAddress.TabIndex = 1;
			this.fieldControlOfficialAddress.Value = null;
			// 
			// STDLegalEntityOfficialAddressRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDLegalEntityOfficialAddressRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			this.STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Public fields, so outside code can reach the editors directly. GetFieldControl returns
        /// these same instances.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDefault;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOfficialAddress;
        private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
		    
   		/// <summary>
   		/// Empty customization hooks: this row type adds nothing at these points.
   		/// </summary>
   		protected override void AfterInit_CustomCode() {}
	  
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }

		protected override void AfterControlCollectionValidate_CustomCode() {}
		
		protected override void AfterFormDesign_CustomCode() {}
					
		protected override void AfterSetButtons_CustomCode() {}
	
		protected override void AfterDelete_CustomCode() {}
		
		protected override void AfterEdit_CustomCode() {}
		
		protected override void AfterSelection_CustomCode() {}
		
		protected override void BeforeEdit_CustomCode() {}
		
	}
}
