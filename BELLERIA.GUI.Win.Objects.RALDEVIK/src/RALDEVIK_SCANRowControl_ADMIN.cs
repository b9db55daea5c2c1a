/*
 * Hosts the editor for one RALDEVIK_SCAN row in ADMIN mode: a creation date, a creator reference,
 * an image and a note, each in its own field control on one scrolling panel. The constructor
 * builds the designer controls and localizes them, and Init must then run to create layoutHelper_
 * before the properties file names can be read. The overridden ControlCollection hooks bind each
 * control to the row's matching field, register it in FieldControls, subscribe it to the document
 * control, rebind it when the row changes, validate it and tear it down. FieldControls, Row and
 * layoutHelper_ are the state these methods share.
 */
using System.Collections;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Objects.RALDEVIK;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Summary description for SCANRowControl.
	/// </summary>
	public class RALDEVIK_SCANRowControl_ADMIN : PieceRowControlBase
	{
#region Forms controls

			/// <summary>
			/// Parent of all four field controls. PanelMain exposes it, and
			/// doControlCollectionClear removes each control from it before disposing it.
			/// </summary>
			private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
 
/// <summary>
/// The four field controls are created in InitializeComponent with this.GUIObjectManager.
/// GetFieldControl maps the row's field names onto them.
/// </summary>
public FieldControlDateTime fieldControlCreatedDT;

public FieldControlRow fieldControlCreatedBy;

public FieldControlImage fieldControlTheImage;

public FieldControlMemo fieldControlTheNote;

#endregion

		/// <summary>
		/// Used by the designer. It runs the same setup as the manager constructor, with a null
		/// manager.
		/// </summary>
		public RALDEVIK_SCANRowControl_ADMIN() : this(null){}

		#region Component Designer generated code

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// DocumentTypeMode and DocumentStructName, which ControlCollectionSetValues copies into
		/// every field control, come from the two values stored here.
		/// </summary>
		public RALDEVIK_SCANRowControl_ADMIN(IGUIObjectManager manager):base(manager)
		{
			// These two values match the strings passed to LayoutHelper in Init, so keep them in
			// step.
			documentTypeMode_ = "ADMIN";
			documentStructName_ = "RALDEVIK_SCAN";
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The designer and the parameterless constructor (manager null) skip localization.
			if(!DesignMode && manager!=null)
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}

		#endregion

		#region Init
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no language or session yet, so both come from the parent collection's
			// document. parentRowCollection must then be non-null.
			if(rowToEdit == null)
			{		
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_SCAN", "ADMIN", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// An existing row supplies its own language and session layout path. Both branches
				// use the RowControl layout type with the same structure and mode strings.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_SCAN", "ADMIN", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			
			// layoutHelper_ is assigned before base.Init runs. propertiesFileName and
			// propertiesFullFileName read it and would throw while it is null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		#endregion

		#region setPropertiesFileName, ApplyProperties


		/// <summary>
		/// Overwrites any earlier prefix. The value is stored as given, null included.
		/// </summary>
		public void setPropertiesPrefix(string prefix){
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Valid only after Init has created layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Takes the settings file name from the layout helper built in Init for
				// RALDEVIK_SCAN in ADMIN mode.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				// The full layout file path that the same helper resolved from the language and
				// the session's layout directory.
				return layoutHelper_.FileName;
			}
		}

		#endregion

		#region ControlCollection routines

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// With a row of another type, the as-cast gives null and the member access throws
			// NullReferenceException.
			fieldControlCreatedDT.FieldValue = ((Row as RALDEVIK_SCAN).FIELD_CreatedDT as BELLERIA.BLL.Document.IField);
			// Each control gets this control's mode and structure name as well as its field, so
			// all four report ADMIN and RALDEVIK_SCAN.
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedDT.DocumentStructName = DocumentStructName;
	
			fieldControlCreatedBy.FieldValue = ((Row as RALDEVIK_SCAN).FIELD_CreatedBy as BELLERIA.BLL.Document.IField);
			fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedBy.DocumentStructName = DocumentStructName;
	
			fieldControlTheImage.FieldValue = ((Row as RALDEVIK_SCAN).FIELD_TheImage as BELLERIA.BLL.Document.IField);
			fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheImage.DocumentStructName = DocumentStructName;
	
			fieldControlTheNote.FieldValue = ((Row as RALDEVIK_SCAN).FIELD_TheNote as BELLERIA.BLL.Document.IField);
			fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheNote.DocumentStructName = DocumentStructName;
	
			// The base call comes after the fields are bound, so it sees the values already
			// assigned.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Reads the four public fields directly rather than FieldControls, so it returns a control
		/// even before ControlCollectionInit has registered them.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl res = null;
			// Keys are the row's field names. An unknown name returns null.
			switch(fieldName)
			{
			case "CreatedDT": res = this.fieldControlCreatedDT; break;
			case "CreatedBy": res = this.fieldControlCreatedBy; break;
			case "TheImage": res = this.fieldControlTheImage; break;
			case "TheNote": res = this.fieldControlTheNote; break;
			default: break;
			}
			return res;
		}

		/// <summary>
		/// Hands each control the new row's field object along with the row. As in
		/// ControlCollectionSetValues, a row of another type makes the first line throw
		/// NullReferenceException.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			
        			fieldControlCreatedDT.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedDT as BELLERIA.BLL.Document.IField, Row);
		
        			fieldControlCreatedBy.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedBy as BELLERIA.BLL.Document.IField, Row);
		
        			fieldControlTheImage.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheImage as BELLERIA.BLL.Document.IField, Row);
		
        			fieldControlTheNote.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheNote as BELLERIA.BLL.Document.IField, Row);
		
			// The base call runs after every field has received its new field object.
			base.ControlCollectionChangeValues(Row);
		}
		#endregion

		protected override void ControlCollectionInit()
		{
            // Built on this type, so the tooltip keys and the SummaryTemplate read in doLocalize
            // come from the same resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_ADMIN));
		
			string captionTooltip = string.Empty;
			string editTooltip = string.Empty;
			
			// Keys follow "<controlName>.FieldCaptionToolTip" and ".FieldEditToolTip". GetString
			// returns null when the key is missing.
			captionTooltip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			editTooltip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
		
			// A direct cast throws InvalidCastException when Row is not an RALDEVIK_SCAN.
			RALDEVIK_SCAN scanRow = (RALDEVIK_SCAN)Row;

			// Each field goes through the same steps in order: parent, ControlInit, the two event
			// handlers, registration in FieldControls, then subscription.
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedDT, true, Manager, scanRow.FIELD_CreatedDT.AllowDBNull, scanRow.FIELD_CreatedDT.Caption, toolTip1, captionTooltip, editTooltip);
			fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            
			// Keyed by field name. A second Add of the same name throws, so the collection must be
			// cleared before this method runs again.
			FieldControls.Add(scanRow.FIELD_CreatedDT.Name, fieldControlCreatedDT);
			
			// Creation date and author are always read-only here. They pass true to ControlInit
			// whatever the readOnly argument is, and this line overrides the designer's
			// IsFieldReadOnly = false. Only the image and note follow ReadOnly.
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, scanRow.FIELD_CreatedDT);fieldControlCreatedDT.IsFieldReadOnly = true;

			captionTooltip = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
			editTooltip = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
		
			fieldControlCreatedBy.ParentControl = this;
			fieldControlCreatedBy.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedBy, true, Manager, scanRow.FIELD_CreatedBy.AllowDBNull, scanRow.FIELD_CreatedBy.Caption, toolTip1, captionTooltip, editTooltip);
			fieldControlCreatedBy.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedBy.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            
			FieldControls.Add(scanRow.FIELD_CreatedBy.Name, fieldControlCreatedBy);
			
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedBy, scanRow.FIELD_CreatedBy);fieldControlCreatedBy.IsFieldReadOnly = true;

			captionTooltip = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
			editTooltip = resources.GetString("fieldControlTheImage.FieldEditToolTip");
		
			fieldControlTheImage.ParentControl = this;
			fieldControlTheImage.ControlInit(GUIManager, Row, scanRow.FIELD_TheImage, ReadOnly, Manager, scanRow.FIELD_TheImage.AllowDBNull, scanRow.FIELD_TheImage.Caption, toolTip1, captionTooltip, editTooltip);
			fieldControlTheImage.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheImage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            
			FieldControls.Add(scanRow.FIELD_TheImage.Name, fieldControlTheImage);
			
			// The cast to IObjectUISubscriber throws InvalidCastException if the document control
			// does not implement it.
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheImage, scanRow.FIELD_TheImage);
			captionTooltip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
			editTooltip = resources.GetString("fieldControlTheNote.FieldEditToolTip");
		
			fieldControlTheNote.ParentControl = this;
			fieldControlTheNote.ControlInit(GUIManager, Row, scanRow.FIELD_TheNote, ReadOnly, Manager, scanRow.FIELD_TheNote.AllowDBNull, scanRow.FIELD_TheNote.Caption, toolTip1, captionTooltip, editTooltip);
			fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            
			FieldControls.Add(scanRow.FIELD_TheNote.Name, fieldControlTheNote);
			
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheNote, scanRow.FIELD_TheNote);
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{
				// Any exception ends the loop and returns false. The controls not yet reached are
				// left in place, and FieldControls is not cleared.
				foreach(DictionaryEntry ctl in FieldControls)
				{
					FieldControlBase fctl = (FieldControlBase)ctl.Value;
					// Delegate removal matches on target and method, so this new delegate detaches
					// the handler added in ControlCollectionInit.
					fctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// Each control is taken off the panel before it is disposed.
					RALDEVIKRowPanelMain.Controls.Remove(fctl);
					fctl.Dispose();
				}
				// Emptying the dictionary lets ControlCollectionInit add the same field names
				// again without a duplicate-key exception.
				FieldControls.Clear();
			}
			catch
			{
				res = false;
			}
			return res;
		}

		#region ValidateColumns and related events

		protected override bool ControlCollectionValidate()
		{
			bool fieldsValid = true;
			
			// && stops at the first invalid field, so the fields after it are not validated and
			// show no error. AfterControlCollectionValidate runs either way.
			fieldsValid = fieldsValid && fieldControlCreatedDT.ValidateFieldValue();
	
			fieldsValid = fieldsValid && fieldControlCreatedBy.ValidateFieldValue();
	
			fieldsValid = fieldsValid && fieldControlTheImage.ValidateFieldValue();
	
			fieldsValid = fieldsValid && fieldControlTheNote.ValidateFieldValue();
	
			AfterControlCollectionValidate();
	
            return fieldsValid;
		}

		#endregion

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent, so focus moving into any field
        /// control marks this row control as the selected item.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
			// No selection event is raised in the designer.
			if(this.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

		/// <summary>
		/// Gives the base class the designer panel that holds the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.RALDEVIKRowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first. Each field control then receives this type's resource manager
		/// as InterfaceResourceSet before its own Localize call, so it reads its strings from these
		/// resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			if(localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_ADMIN));
				// The summary template is set only once a row is attached, and each field control
				// is guarded against null.
				if(Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// The null checks let this run before InitializeComponent has created the
				// controls.
				if(fieldControlCreatedDT != null)
				{
					fieldControlCreatedDT.InterfaceResourceSet = resources;
					fieldControlCreatedDT.Localize(localizeParameters);
				}
				if(fieldControlCreatedBy != null)
				{
					fieldControlCreatedBy.InterfaceResourceSet = resources;
					fieldControlCreatedBy.Localize(localizeParameters);
				}
				if(fieldControlTheImage != null)
				{
					fieldControlTheImage.InterfaceResourceSet = resources;
					fieldControlTheImage.Localize(localizeParameters);
				}
				if(fieldControlTheNote != null)
				{
					fieldControlTheNote.InterfaceResourceSet = resources;
					fieldControlTheNote.Localize(localizeParameters);
				}
			}
		}

		#region Dispose

		/// <summary>
		/// Only the designer container is disposed here. The field controls are removed and
		/// disposed through doControlCollectionClear.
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
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_SCANRowControl_ADMIN));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
            this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheImage);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheNote);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Row = null;
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
            this.fieldControlCreatedBy.Value = null;
            // 
            // fieldControlTheImage
            // 
            this.fieldControlTheImage.AllowNull = true;
            this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L0=");
            this.fieldControlTheImage.IsFieldReadOnly = false;
            this.fieldControlTheImage.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheImage.Name = "fieldControlTheImage";
            this.fieldControlTheImage.Row = null;
            this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheImage.TabIndex = 0;
            this.fieldControlTheImage.Value = null;
            // 
            // fieldControlTheNote
            // 
            this.fieldControlTheNote.AllowNull = true;
            this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlTheNote.IsFieldReadOnly = false;
            this.fieldControlTheNote.Location = new System.Drawing.Point(20, 170);
            this.fieldControlTheNote.Name = "fieldControlTheNote";
            this.fieldControlTheNote.Row = null;
            this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheNote.TabIndex = 0;
            this.fieldControlTheNote.Value = null;
            // 
            // RALDEVIK_SCANRowControl_ADMIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_SCANRowControl_ADMIN";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
