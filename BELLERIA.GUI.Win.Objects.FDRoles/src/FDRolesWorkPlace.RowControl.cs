/*
 * Edits a single FDRolesWorkPlace row through one document-reference field control placed in a
 * scrolling panel. Init builds a layout helper from the row's language, or from the parent
 * collection's document for a new row, and then calls the base; the properties file names are read
 * from that helper. ControlCollectionInit binds the field control to the row, registers it in
 * FieldControls and, when hosted, subscribes it to the document control.
 * ControlCollectionSetValues and ControlCollectionChangeValues push row values into the control,
 * and doControlCollectionClear unhooks and disposes it. Localization hands this class's resource
 * set down to the field control.
 */
using BELLERIA.BLL.Common;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDRoles;

using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	public class    FDRolesWorkPlaceRowControl     :    PieceRowControlBase,
														IRowControl,
														IActiveItem,
														IControlLocalizator
	{
		private		System.Windows.Forms.Panel		FDRolesRowPanelMain;
		public		BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlWorkPlaceRef;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The null manager makes the other constructor skip localization, which leaves this one
		/// usable by the designer.
		/// </summary>
		public FDRolesWorkPlaceRowControl() : this(null)
		{
		}

		public FDRolesWorkPlaceRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();

			// Localization at construction is skipped whenever no manager was supplied.
			if (!this.DesignMode && manager!=null)
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}
		

		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no language or manager of its own, so these are taken from the parent
			// collection's document.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesWorkPlace", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else 
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesWorkPlace", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			}

			// The layout helper is built before base.Init. propertiesFileName and
			// propertiesFullFileName dereference it and are unusable until Init has run.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Starts empty; setPropertiesPrefix stores whatever it is given, including null.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Returns the settings file name from the helper, while propertiesFullFileName returns the
		/// helper's FileName; both throw if read while layoutHelper_ is still null.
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

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row must be a FDRolesWorkPlace, otherwise this cast throws InvalidCastException. The
			// same applies to the other casts in this class.
			this.fieldControlWorkPlaceRef.FieldValue = ((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef;
			// The document mode and struct name are copied from this row control, so the field
			// control follows the row control's current document settings.
			this.fieldControlWorkPlaceRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlWorkPlaceRef.DocumentStructName = DocumentStructName;

			// The base step runs only after the WorkPlaceRef control already holds the row's
			// value.
			base.ControlCollectionSetValues(Row);

			
		}

		/// <summary>
		/// Only "WorkPlaceRef" maps to a control; any other name returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
			switch(fieldName)
			{
				case "WorkPlaceRef" :
					ctl = fieldControlWorkPlaceRef;
				break;

			}
			return ctl;
		}




		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Hands the new row's WorkPlaceRef field and the row itself to the control before the
			// base class updates its own part.
			this.fieldControlWorkPlaceRef.ChangeField(((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef, Row);
			

			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceRowControl));
			string fieldToolTip = string.Empty;       string fieldEditToolTip = string.Empty;       string fieldFindToolTip = string.Empty;

			// GetString returns null when a key is missing from the resources.
			fieldToolTip =        resources.GetString("fieldControlWorkPlaceRef.FieldCaptionToolTip");
			fieldEditToolTip =    resources.GetString("fieldControlWorkPlaceRef.FieldEditToolTip");

			// XmlValue comes from the same resource set, so a missing key leaves it null.
			this.fieldControlWorkPlaceRef.XmlValue =
				resources.GetString("fieldControlWorkPlaceRef.XmlValue");
			// ParentControl is assigned before ControlInit, so the control already knows its host
			// during initialization.
			this.fieldControlWorkPlaceRef.ParentControl = this;
			// Nullability and caption come from the row's field, while the resources supply only
			// the two tooltips.
			this.fieldControlWorkPlaceRef.ControlInit(
				this.GUIManager,
				this.Row,
				((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef.AllowDBNull,
				((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef.Caption,
				this.toolTip1,
				fieldToolTip,
				fieldEditToolTip
				);

			// Data changes and errors are routed to the inherited handlers ctl_OnDataChanged and
			// fieldControl_OnSetError.
			this.fieldControlWorkPlaceRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlWorkPlaceRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

			
			// Registered under the field's name. doControlCollectionClear walks this collection to
			// unhook and dispose each control.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef.Name, this.fieldControlWorkPlaceRef);
			// Change tracking is wired only when the control is hosted in a document control.
			if (this.documentControl_!=null) this.documentControl_.SubScribe_Field(Row,this.fieldControlWorkPlaceRef,((BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlace) Row).FIELD_WorkPlaceRef);

		
			

			// Runs last, after the field control is initialized and registered.
			base.ControlCollectionInit();
		}
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			// Each control is unhooked, removed from the panel and disposed. Any exception returns
			// false, and the collection may then be only partly cleared.
			try
			{
				foreach(DictionaryEntry entry in this.FieldControls) 
				{
					// The cast assumes that each entry in FieldControls derives from
					// FieldControlBase.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					FDRolesRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Cleared after the loop, because changing the collection during the foreach would
				// throw.
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			// Starts true and is ANDed with each field's check, so a single invalid WorkPlaceRef
			// turns the whole result false.
			bool result = true;

			// AfterControlCollectionValidate runs whether or not the field is valid.
			result = result && this.fieldControlWorkPlaceRef.ValidateFieldValue();

			AfterControlCollectionValidate();

			return result;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Suppressed in the designer so design-time focus raises no active-item event.
			if (this.DesignMode) return;
			// Reports this row control as the active item with type IRowControl.
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
	
		protected override Panel PanelMain
		{
			get
			{
				return this.FDRolesRowPanelMain;
			}
		}
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base is localized first, and the row-specific resources are applied afterwards.
			base.doLocalize (localizeParameters);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceRowControl));
			// The summary template is set only when a row is bound.
			if (this.Row!=null)
			this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (this.fieldControlWorkPlaceRef != null)
			{
				// The field control looks up its keys in the FDRolesWorkPlaceRowControl resources,
				// not in its own type's resources.
				this.fieldControlWorkPlaceRef.InterfaceResourceSet = resources;
				this.fieldControlWorkPlaceRef.Localize(localizeParameters);
			}











		}

		/// <summary>
		/// The designer container is disposed before the base releases the rest.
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

		#region Code generated by the Component Designer
		
		/// <summary>
		/// Designer layout: the field control sits inside the panel, which fills the control and
		/// scrolls; entering the panel raises panelMain_Enter. The design-time caption is set from
		/// an encoded string, and ControlInit later also receives the field's own Caption.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlWorkPlaceRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.FDRolesRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDRolesRowPanelMain
			// 
			this.FDRolesRowPanelMain.AutoScroll = true;
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlWorkPlaceRef);
			this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
			this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDRolesRowPanelMain.TabIndex = 0;
			this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlWorkPlaceRef
			// 
			this.fieldControlWorkPlaceRef.AllowNull = true;
			this.fieldControlWorkPlaceRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
			this.fieldControlWorkPlaceRef.IsFieldReadOnly = false;
			this.fieldControlWorkPlaceRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlWorkPlaceRef.Name = "fieldControlWorkPlaceRef";
			this.fieldControlWorkPlaceRef.Row = null;
			this.fieldControlWorkPlaceRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWorkPlaceRef.TabIndex = 1;
			this.fieldControlWorkPlaceRef.Value = null;
			// 
			// FDRolesWorkPlaceRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDRolesRowPanelMain);
			this.Name = "FDRolesWorkPlaceRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
			this.FDRolesRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	

		/// <summary>
		/// Each *_CustomCode override is empty, so these hooks add nothing to the base behaviour.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		protected override void BeforeClose_CustomCode(CancelEventArgs args)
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

		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
