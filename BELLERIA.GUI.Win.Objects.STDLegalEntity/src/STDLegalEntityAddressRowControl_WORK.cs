/*
 * A WinForms editor for a single STDLegalEntityAddress row in "WORK" mode, with four field
 * controls (Sequence, IsDefault, Name and Address) inside a panel docked to the top. Construction
 * builds the child controls and, when a manager is supplied, localizes them. Init then builds a
 * layout helper from the row's language and layouts path, or the parent document's, before passing
 * control to the base class. The overridden hooks bind, fill, rebind, validate and tear down the
 * same four controls. Every hook casts the row with `as`, so a row of another type becomes null
 * and the first field access throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{	
	/// <summary>
	/// Row-level editor plugged into PieceRowControlBase, which invokes the ControlCollection hooks
	/// and Localize overrides below.
	/// </summary>
	public class STDLegalEntityAddressRowControl_WORK: PieceRowControlBase
	{
		/// <summary>
		/// Chains with a null manager, so the constructor below skips Localize; the control is
		/// built but not localized.
		/// </summary>
		public STDLegalEntityAddressRowControl_WORK()
			: this(null)
		{
		}
		
		
		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		public STDLegalEntityAddressRowControl_WORK(IGUIObjectManager manager)
				: base(manager)
		{
            // The same mode and structure name strings are passed to LayoutHelper in Init.
            documentTypeMode_ = "WORK";
            documentStructName_ = "STDLegalEntityAddress";
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Localization needs a live manager and a running application, so it is skipped in the
			// designer and for the parameterless constructor.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

        /// <summary>
        /// layoutHelper_ is created before base.Init so that the two properties-file getters, which
        /// dereference it, have a value by the time anything after Init reads them.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null row means there is no row yet to take settings from, so the language and
            // layouts path come from the parent collection's document; parentRowCollection must
            // then be non-null.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityAddress", "WORK", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityAddress", "WORK", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
		

		/// <summary>
		/// Overwrites the stored prefix, and null is accepted as is.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;				
		}
    	
    	/// <summary>
    	/// This getter and propertiesFullFileName both dereference layoutHelper_, so reading either
    	/// before Init throws.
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
		/// Points each control at the matching field object of Row and copies this control's mode
		/// and structure name onto it, then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
        	fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence;
        	fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
        	fieldControlSequence.DocumentStructName = this.DocumentStructName;

        	fieldControlIsDefault.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault;
        	fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
        	fieldControlIsDefault.DocumentStructName = this.DocumentStructName;

        	fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name;
        	fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
        	fieldControlName.DocumentStructName = this.DocumentStructName;

        	fieldControlAddress.FieldValue = (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address;
        	fieldControlAddress.DocumentTypeMode = this.DocumentTypeMode;
        	fieldControlAddress.DocumentStructName = this.DocumentStructName;


			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "Name" returns fieldControlName, while "name" or
		/// any unknown field returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{			
			IFieldControl result = null;

			switch (fieldName)
			{		   		
                case "Sequence": result = fieldControlSequence;
                    break;
                case "IsDefault": result = fieldControlIsDefault;
                    break;
                case "Name": result = fieldControlName;
                    break;
                case "Address": result = fieldControlAddress;
                    break;
				default: break;
					
			}
			return result;
		}

		/// <summary>
		/// Rebinds every control to the fields of the given Row, passing the row as well, before
		/// the base class runs its own step.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence, Row);
			fieldControlIsDefault.ChangeField((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault, Row);
			fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name, Row);
			fieldControlAddress.ChangeField((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address, Row);

			base.ControlCollectionChangeValues(Row);
		}
		/// <summary>
		/// For each field in turn, this loads its two tooltips, sets the parent, initializes the
		/// control from the field's AllowDBNull and Caption, hooks the data-changed and error
		/// events, and registers the control in FieldControls under the field's Name. It subscribes
		/// the control to the document only when one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip texts are looked up by "<controlName>.FieldCaptionToolTip" and
			// "<controlName>.FieldEditToolTip"; GetString returns null for a missing key.
			System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_WORK));

			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;
			string targetDocumentTypeMode = String.Empty;
			
			fieldCaptionToolTip = Resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip = Resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence, true, Manager, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence.AllowDBNull, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip); 
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence.Name, fieldControlSequence);
			// documentControl_ must implement IObjectUISubscriber here, otherwise the cast throws
			// InvalidCastException.
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Sequence);

			fieldCaptionToolTip = Resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
			fieldEditToolTip = Resources.GetString("fieldControlIsDefault.FieldEditToolTip");
			fieldControlIsDefault.ParentControl = this;
			fieldControlIsDefault.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault, true, Manager, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault.AllowDBNull, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip); 
			fieldControlIsDefault.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsDefault.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault.Name, fieldControlIsDefault);
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsDefault, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_IsDefault);

			fieldCaptionToolTip = Resources.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = Resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name, true, Manager, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name.AllowDBNull, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip); 
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Name);

			fieldCaptionToolTip = Resources.GetString("fieldControlAddress.FieldCaptionToolTip");
			fieldEditToolTip = Resources.GetString("fieldControlAddress.FieldEditToolTip");
			fieldControlAddress.ParentControl = this;
			fieldControlAddress.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address, true, Manager, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address.AllowDBNull, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip); 
			fieldControlAddress.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAddress.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address.Name, fieldControlAddress);
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAddress, (Row as BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityAddress).FIELD_Address);


			base.ControlCollectionInit();
		}

		
		/// <summary>
		/// Walks every registered control, unhooks its data-changed handler, removes it from the
		/// panel and disposes it, then empties FieldControls. Any exception makes the result false
		/// and leaves FieldControls uncleared, with some controls possibly already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool Result = true;
		    try
		    {
			    // Every value stored in FieldControls must be a FieldControlBase, or the cast
			    // below throws and the method returns false.
			    foreach (System.Collections.DictionaryEntry dict in FieldControls)
			    {
			    	FieldControlBase fieldControl = (FieldControlBase)dict.Value;
			    	fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
			    	this.STDLegalEntityRowPanelMain.Controls.Remove(fieldControl);
			    	fieldControl.Dispose();
			    }
				FieldControls.Clear();
		    }
		    catch
		    {
		        Result = false;
		    }
			return Result;
		}

		/// <summary>
		/// The &amp;&amp; short-circuits: if Sequence fails, the IsDefault, Name and Address
		/// validators are not called at all. AfterControlCollectionValidate runs in every case.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool Result = true;
			
			Result = Result && fieldControlSequence.ValidateFieldValue();
			Result = Result && fieldControlIsDefault.ValidateFieldValue();
			Result = Result && fieldControlName.ValidateFieldValue();
			Result = Result && fieldControlAddress.ValidateFieldValue();

			AfterControlCollectionValidate();

			return Result;
		}

		/// <summary>
		/// When focus enters the panel, this raises an item-select event that names this row
		/// control as the active IRowControl.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			
			Rise_OnItemSelect(new ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		/// <summary>
		/// Exposes the panel that holds the four field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return STDLegalEntityRowPanelMain;
			}
		}

 
		/// <summary>
		/// The base step runs first. Interface strings are applied only when LocalizeInterface is
		/// set. The row's summary template and each control's resource set come from the resources
		/// of this type.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_WORK));
				
				// Row can be null here, so the summary template is set only when a row exists.
				if (Row != null)
					Row.SummaryTemplate = (string)(Resources.GetString("SummaryTemplate"));
				// Each control receives the resource set before its own Localize call, which
				// presumably reads its texts from that set.
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = Resources;
		    		fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlIsDefault != null)
				{
					fieldControlIsDefault.InterfaceResourceSet = Resources;
		    		fieldControlIsDefault.Localize(localizeParameters);
				}
				if (fieldControlName != null)
				{
					fieldControlName.InterfaceResourceSet = Resources;
		    		fieldControlName.Localize(localizeParameters);
				}
				if (fieldControlAddress != null)
				{
					fieldControlAddress.InterfaceResourceSet = Resources;
		    		fieldControlAddress.Localize(localizeParameters);
				}
	
			}
		}
		
		/// <summary>
		/// components stays null in InitializeComponent, so normally only the base Dispose does
		/// work here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		


		private IContainer components = null;

		/// <summary>
		/// Creates the panel and the four field controls, sharing GUIObjectManager, with layout
		/// suspended. The controls are stacked at x 20 and y 20, 70, 120 and 170, each 450 by 50,
		/// inside a 734 by 279 panel on a 734 by 320 control. Captions set here are defaults until
		/// ControlCollectionInit applies each field's Caption. The panel's Enter event is wired to
		/// panelMain_Enter.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_WORK));

			this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlAddress = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.STDLegalEntityRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDLegalEntityRowPanelMain
			// 
			this.STDLegalEntityRowPanelMain.AutoScroll = true;
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlAddress);
			this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.STDLegalEntityRowPanelMain.TabIndex = 4;

			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			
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
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 0;
			this.fieldControlName.Value = null;
			// 
			// fieldControlAddress
			// 
			this.fieldControlAddress.AllowNull = true;
			this.fieldControlAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
			this.fieldControlAddress.IsFieldReadOnly = false;
			this.fieldControlAddress.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAddress.Name = "fieldControlAddress";
			this.fieldControlAddress.Row = null;
			this.fieldControlAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAddress.TabIndex = 0;
			this.fieldControlAddress.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDLegalEntityAddressRowControl_WORK";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			this.STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			

		}

		System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
		/// <summary>
		/// These public fields let callers reach the controls directly, as well as through
		/// GetFieldControl.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		public FieldControlEnum fieldControlIsDefault;
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlAddress;
	}
}
