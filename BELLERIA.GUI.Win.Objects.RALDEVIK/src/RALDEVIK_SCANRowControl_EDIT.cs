/*
 * Binds one RALDEVIK_SCAN row to an edit panel holding four field controls: creation time,
 * creator, image and note. The constructor builds the panel and localizes it. Init then picks a
 * layout and hands over to the base class, whose overrides here fill the field controls from the
 * row (ControlCollectionSetValues), push row changes into them (ControlCollectionChangeValues),
 * wire them up (ControlCollectionInit), validate them and tear them down. The FieldControls
 * dictionary, keyed by field name, is the shared state that ControlCollectionInit fills and
 * doControlCollectionClear empties.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System.Resources;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Edit-mode row panel for a RALDEVIK_SCAN row. Every override casts Row to RALDEVIK_SCAN, so a
	/// row of any other type throws InvalidCastException.
	/// </summary>
	public class RALDEVIK_SCANRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region Properties
		/// <summary>
		/// Docked container for all four field controls, exposed to the base class through
		/// PanelMain.
		/// </summary>
		private Panel RALDEVIKRowPanelMain;
		
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
		public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlTheImage;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

		#endregion
		
		/// <summary>
		/// Passes a null manager, so the constructor below skips localization.
		/// </summary>
		public RALDEVIK_SCANRowControl_EDIT()
			: this(null)
		{
		}

		protected string prop_extra_prefix=string.Empty;
		/// <summary>
		/// Designer component container; Dispose releases it if it was ever created.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_SCANRowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
			// Both names are set before InitializeComponent and Localize run, and they are later
			// copied onto each field control and used to pick the layout.
			documentTypeMode_="EDIT";
			documentStructName_="RALDEVIK_SCAN";
			InitializeComponent();
			// Localization runs after InitializeComponent, because doLocalize reaches into the
			// field controls. Row is not set yet at this point, so doLocalize skips
			// SummaryTemplate here.
			if (!DesignMode&&manager!=null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
			} 
		}
		
		/// <summary>
		/// Builds layoutHelper_ before base.Init, because the properties file names below read from
		/// it.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null.
			if(rowToEdit==null)
			{
				layoutHelper_=new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,documentStructName_,documentTypeMode_,parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_=new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,documentStructName_,documentTypeMode_,rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
		}
		
		/// <summary>
		/// Only stores the prefix; nothing in this class reads prop_extra_prefix.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix=prefix;
		}

  #region Activity
		/// <summary>
		/// Both file names come from layoutHelper_, so they are only valid after Init has built it.
		/// </summary>
		protected override string propertiesFileName
		{
			get 
			{ 
				return 	layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get 
			{ 
				return 	layoutHelper_.FileName;
			}
		}
		#endregion

  #region User controls activity
		/// <summary>
		/// Copies each field's object into its control, together with the panel's mode and struct
		/// name, then lets the base finish.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlCreatedDT.FieldValue=((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode=this.DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName=this.DocumentStructName;
			fieldControlCreatedBy.FieldValue=((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_CreatedBy;
			fieldControlCreatedBy.DocumentTypeMode=this.DocumentTypeMode;
			fieldControlCreatedBy.DocumentStructName=this.DocumentStructName;
			fieldControlTheImage.FieldValue=((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_TheImage;
			fieldControlTheImage.DocumentTypeMode=this.DocumentTypeMode;
			fieldControlTheImage.DocumentStructName=this.DocumentStructName;
			fieldControlTheNote.FieldValue=((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_TheNote;
			fieldControlTheNote.DocumentTypeMode=this.DocumentTypeMode;
			fieldControlTheNote.DocumentStructName=this.DocumentStructName;
			base.ControlCollectionSetValues(Row); 
		}

		/// <summary>
		/// Case-sensitive lookup by field name, for example "TheNote" returns fieldControlTheNote.
		/// Any other name, such as "thenote", falls through and returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
		    BELLERIA.GUI.Win.Fields.IFieldControl result=null;
		    switch(fieldName)
			{
				case "CreatedDT" :
					result=fieldControlCreatedDT;
					break;
				case "CreatedBy" :
					result=fieldControlCreatedBy;
					break;
				case "TheImage" :
					result=fieldControlTheImage;
					break;
				case "TheNote" :
					result=fieldControlTheNote;
					break;
			}
			return result; 
		}
		/// <summary>
		/// Hands each control the row's current field object through ChangeField, and the base
		/// class runs last.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlCreatedDT.ChangeField(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_CreatedDT,Row);
			fieldControlCreatedBy.ChangeField(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_CreatedBy,Row);
			fieldControlTheImage.ChangeField(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_TheImage,Row);
			fieldControlTheNote.ChangeField(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row).FIELD_TheNote,Row);
			base.ControlCollectionChangeValues(Row); 
		}

		/// <summary>
		/// Runs the same sequence for each field. It reads the tooltips from resources, sets the
		/// parent, runs ControlInit with the field's nullability and caption, then hooks
		/// OnDataChanged and OnSetError, registers the control in FieldControls under the field's
		/// Name, and subscribes it to the document control if there is one.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_EDIT));
			string ControlCaption=string.Empty;
			string ControlToolTip=string.Empty;
			string ControlEditToolTip=string.Empty;
			// ResourceManager.GetString returns null when a key is missing, so a field without
			// tooltip entries gets null tooltips.
			ControlToolTip=resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			ControlEditToolTip=resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.ParentControl=this;
			fieldControlCreatedDT.ControlInit(this.GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedDT), this.ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedDT)).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedDT)).Caption, toolTip1, ControlToolTip, ControlEditToolTip);
			fieldControlCreatedDT.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);			
			fieldControlCreatedDT.OnSetError+=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedDT)).Name, this.fieldControlCreatedDT);
            if (documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row,fieldControlCreatedDT,(BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedDT));
			// Set after ControlInit, so the creation time stays read-only even when the panel
			// itself is editable.
			fieldControlCreatedDT.IsFieldReadOnly=true;
			ControlToolTip=resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
			ControlEditToolTip=resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
			fieldControlCreatedBy.ParentControl=this;
			fieldControlCreatedBy.ControlInit(this.GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedBy), this.ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedBy)).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedBy)).Caption, toolTip1, ControlToolTip, ControlEditToolTip);
			fieldControlCreatedBy.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);			
			fieldControlCreatedBy.OnSetError+=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedBy)).Name, this.fieldControlCreatedBy);
            if (documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row,fieldControlCreatedBy,(BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_CreatedBy));
			// The creator field is forced read-only the same way. TheImage and TheNote below
			// follow only the readOnly flag passed to ControlInit.
			fieldControlCreatedBy.IsFieldReadOnly=true;
			ControlToolTip=resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
			ControlEditToolTip=resources.GetString("fieldControlTheImage.FieldEditToolTip");
			fieldControlTheImage.ParentControl=this;
			fieldControlTheImage.ControlInit(this.GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheImage), this.ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheImage)).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheImage)).Caption, toolTip1, ControlToolTip, ControlEditToolTip);
			fieldControlTheImage.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);			
			fieldControlTheImage.OnSetError+=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheImage)).Name, this.fieldControlTheImage);
            if (documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row,fieldControlTheImage,(BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheImage));
			ControlToolTip=resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
			ControlEditToolTip=resources.GetString("fieldControlTheNote.FieldEditToolTip");
			fieldControlTheNote.ParentControl=this;
			fieldControlTheNote.ControlInit(this.GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheNote), this.ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheNote)).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheNote)).Caption, toolTip1, ControlToolTip, ControlEditToolTip);
			fieldControlTheNote.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);			
			fieldControlTheNote.OnSetError+=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheNote)).Name, this.fieldControlTheNote);
            if (documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row,fieldControlTheNote,(BELLERIA.BLL.Document.IField)(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)this.Row).FIELD_TheNote));

			base.ControlCollectionInit();
		}
		/// <summary>
		/// Walks FieldControls, detaches OnDataChanged, removes each control from the panel and
		/// disposes it. The dictionary is cleared only after the loop, so it is not modified while
		/// being enumerated.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result=true;
			try
			{
				foreach(DictionaryEntry p in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl=(BELLERIA.GUI.Win.Fields.FieldControlBase)p.Value;
					ctl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					RALDEVIKRowPanelMain.Controls.Remove((System.Windows.Forms.Control)ctl);
					ctl.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				result=false;
			}
			return result; 
		}
		
		/// <summary>
		/// The &amp;&amp; chain short-circuits, so the first failing control stops the rest from
		/// being validated. For example, if CreatedBy fails, TheImage and TheNote are never
		/// checked. AfterControlCollectionValidate still runs in every case.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool Result=true;
  			Result=Result&&fieldControlCreatedDT.ValidateFieldValue();
  			Result=Result&&fieldControlCreatedBy.ValidateFieldValue();
  			Result=Result&&fieldControlTheImage.ValidateFieldValue();
  			Result=Result&&fieldControlTheNote.ValidateFieldValue();
			AfterControlCollectionValidate();
			return Result; 
		}
		/// <summary>
		/// Hooked to the panel's Enter event in InitializeComponent, so that focus entering any
		/// field announces this row control as the active item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}
		#endregion

		#region Other
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.RALDEVIKRowPanelMain;
			}
		}
		#endregion

  #region Localize
		/// <summary>
		/// The base runs first, and the resource work happens only when LocalizeInterface is
		/// requested. The null checks cover calls made before a row is bound or before the controls
		/// exist.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{				
				ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_EDIT));
				// The row's SummaryTemplate comes from this control's resources, so it is set only
				// once a row is present.
				if ((this.Row!=null)) {this.Row.SummaryTemplate=resources.GetString("SummaryTemplate");}
				if ((this.fieldControlCreatedDT!=null))	{fieldControlCreatedDT.InterfaceResourceSet=resources;fieldControlCreatedDT.Localize(localizeParameters);}
				if ((this.fieldControlCreatedBy!=null))	{fieldControlCreatedBy.InterfaceResourceSet=resources;fieldControlCreatedBy.Localize(localizeParameters);}
				if ((this.fieldControlTheImage!=null))	{fieldControlTheImage.InterfaceResourceSet=resources;fieldControlTheImage.Localize(localizeParameters);}
				if ((this.fieldControlTheNote!=null))	{fieldControlTheNote.InterfaceResourceSet=resources;fieldControlTheNote.Localize(localizeParameters);}
			}
		}

		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Stacks the four 450x50 field controls at x=20, at y=20, 70, 120 and 170, inside the
		/// scrolling panel, which fills the 734x320 control.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_EDIT));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
			this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheImage);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheNote);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0,0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734,279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter+=new System.EventHandler(this.panelMain_Enter);
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20,20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450,50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20,70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Row = null;
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(450,50);
			this.fieldControlCreatedBy.TabIndex = 0;
			this.fieldControlCreatedBy.Value = null;
			this.fieldControlTheImage.AllowNull = true;
			this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L0=");
			this.fieldControlTheImage.IsFieldReadOnly = false;
			this.fieldControlTheImage.Location = new System.Drawing.Point(20,120);
			this.fieldControlTheImage.Name = "fieldControlTheImage";
			this.fieldControlTheImage.Row = null;
			this.fieldControlTheImage.Size = new System.Drawing.Size(450,50);
			this.fieldControlTheImage.TabIndex = 0;
			this.fieldControlTheImage.Value = null;
			this.fieldControlTheNote.AllowNull = true;
			this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheNote.IsFieldReadOnly = false;
			this.fieldControlTheNote.Location = new System.Drawing.Point(20,170);
			this.fieldControlTheNote.Name = "fieldControlTheNote";
			this.fieldControlTheNote.Row = null;
			this.fieldControlTheNote.Size = new System.Drawing.Size(450,50);
			this.fieldControlTheNote.TabIndex = 0;
			this.fieldControlTheNote.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f,13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_SCANRowControl_EDIT";
			this.Size = new System.Drawing.Size(734,320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain,0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
