/*
 * Provides the Windows Forms row editor for one STDPersonPassportImage row, showing its Sequence,
 * PassportImagePage, PassportImage and PassportImageNote fields in four field controls on a single
 * panel. Init builds the layout helper and hands off to the base class, whose lifecycle calls
 * ControlCollectionInit to bind each control to its field, ControlCollectionSetValues and
 * ControlCollectionChangeValues to move data between row and controls, and
 * ControlCollectionValidate to check them. Each bound control is registered in the shared
 * FieldControls collection under its field name, and doControlCollectionClear tears down exactly
 * what that collection holds. doLocalize applies one resource manager to the row summary and all
 * four controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.GUI.Win.Common;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	public class STDPersonPassportImageRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		#region Controls and variables
    	#region Controls
		private System.Windows.Forms.Panel STDPersonRowPanelMain;

		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlPassportImagePage;

		public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlPassportImage;

		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlPassportImageNote;
		#endregion
		#endregion
	
		#region Constructor
		/// <summary>
		/// With no manager passed, the other constructor skips localization, so this form only lays
		/// out the child controls.
		/// </summary>
		public STDPersonPassportImageRowControl() : this(null)
		{
		}

		/// <summary>
		/// Localization runs only at run time and only with a manager, and it comes after
		/// InitializeComponent so the four field controls already exist when doLocalize reaches
		/// them.
		/// </summary>
		public STDPersonPassportImageRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();

			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}
		#endregion

		/// <summary>
		/// The layout helper must be assigned before base.Init, because propertiesFileName and
		/// propertiesFullFileName read layoutHelper_ and fail while it is null.
		/// </summary>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no language or manager of its own, so both come from the parent
			// collection's document; parentRowCollection must then be non-null.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportImage", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportImage", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		protected string prop_extra_prefix = string.Empty;
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Settings file name comes from the layout helper built in Init, so this is valid only
		/// after Init.
		/// </summary>
		protected override string propertiesFileName
		{
			get 
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path also comes from the layout helper, not from a fixed location.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get 
			{
				return this.layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Row must be an STDPersonPassportImage: the as cast gives null for any other type and the
		/// first field access then throws a NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// fieldControlSequence
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence;
			// Each control gets the same document mode and structure name as this row control, so
			// they all share its editing context.
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;

			// fieldControlPassportImagePage
			fieldControlPassportImagePage.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage;
			fieldControlPassportImagePage.DocumentTypeMode = DocumentTypeMode;
			fieldControlPassportImagePage.DocumentStructName = DocumentStructName;

			// fieldControlPassportImage
			fieldControlPassportImage.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage;
			fieldControlPassportImage.DocumentTypeMode = DocumentTypeMode;
			fieldControlPassportImage.DocumentStructName = DocumentStructName;

			// fieldControlPassportImageNote
			fieldControlPassportImageNote.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote;
			fieldControlPassportImageNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlPassportImageNote.DocumentStructName = DocumentStructName;

			// The base call comes after the four controls are filled, so anything the base does
			// with the values sees them already loaded.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control; the match is exact and case-sensitive, so "sequence"
		/// or an unknown name returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "Sequence":
					fieldControl = fieldControlSequence;
					break;
				case "PassportImagePage":
					fieldControl = fieldControlPassportImagePage;
					break;
				case "PassportImage":
					fieldControl = fieldControlPassportImage;
					break;
				case "PassportImageNote":
					fieldControl = fieldControlPassportImageNote;
					break;
			}

			return fieldControl;
		}

		/// <summary>
		/// Calls ChangeField on each control with its matching field and the row, in the same order
		/// as ControlCollectionSetValues, before the base class does its own part.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// fieldControlSequence
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence, Row);

			// fieldControlPassportImagePage
			fieldControlPassportImagePage.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage, Row);

			// fieldControlPassportImage
			fieldControlPassportImage.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage, Row);

			// fieldControlPassportImageNote
			fieldControlPassportImageNote.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Binds each of the four controls in turn with the same steps: tooltip text, reset,
		/// ControlInit, event wiring, registration and optional document subscription.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip strings are looked up by keys of the form controlName.FieldCaptionToolTip
			// and controlName.FieldEditToolTip in this type's resources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageRowControl));
			string fieldCaptionToolTipLocalize = string.Empty;
			string fieldEditToolTipLocalize = string.Empty;

			// fieldControlSequence
			fieldCaptionToolTipLocalize = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTipLocalize = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is cleared before ControlInit so the control starts from an empty value
			// rather than one left from an earlier binding.
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			// Nullability and caption come from the field definition, so they take the place of
			// the AllowNull and FieldCaption set during layout.
			fieldControlSequence.ControlInit(this.GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence,
				this.ReadOnly,
				this.Manager,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence.Caption,
				toolTip1,
				fieldCaptionToolTipLocalize,
				fieldEditToolTipLocalize);

			// OnDataChanged and OnSetError both go to handlers on this row control, so edits and
			// errors from any field flow up through one place.
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			// Registration is keyed by the field's Name; running this again without
			// doControlCollectionClear first would try to add the same keys a second time.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence.Name, fieldControlSequence);

			// The document-level subscription happens only when a document control was supplied
			// through Init.
			if (this.documentControl_ != null)
					this.documentControl_.SubScribe_Field(Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_Sequence);

			// fieldControlPassportImagePage
			fieldCaptionToolTipLocalize = resources.GetString("fieldControlPassportImagePage.FieldCaptionToolTip");
			fieldEditToolTipLocalize = resources.GetString("fieldControlPassportImagePage.FieldEditToolTip");
			fieldControlPassportImagePage.XmlValue = "";
			fieldControlPassportImagePage.ParentControl = this;
			fieldControlPassportImagePage.ControlInit(this.GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage,
				this.ReadOnly,
				this.Manager,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage.Caption,
				toolTip1,
				fieldCaptionToolTipLocalize,
				fieldEditToolTipLocalize);

			fieldControlPassportImagePage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPassportImagePage.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage.Name, fieldControlPassportImagePage);

			if (this.documentControl_ != null)
					this.documentControl_.SubScribe_Field(Row, fieldControlPassportImagePage, (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImagePage);

			// fieldControlPassportImage
			fieldCaptionToolTipLocalize = resources.GetString("fieldControlPassportImage.FieldCaptionToolTip");
			fieldEditToolTipLocalize = resources.GetString("fieldControlPassportImage.FieldEditToolTip");
			fieldControlPassportImage.XmlValue = "";
			fieldControlPassportImage.ParentControl = this;
			fieldControlPassportImage.ControlInit(this.GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage,
				this.ReadOnly,
				this.Manager,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage.Caption,
				toolTip1,
				fieldCaptionToolTipLocalize,
				fieldEditToolTipLocalize);

			fieldControlPassportImage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPassportImage.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage.Name, fieldControlPassportImage);

			if (this.documentControl_ != null)
					this.documentControl_.SubScribe_Field(Row, fieldControlPassportImage, (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImage);

			// fieldControlPassportImageNote
			fieldCaptionToolTipLocalize = resources.GetString("fieldControlPassportImageNote.FieldCaptionToolTip");
			fieldEditToolTipLocalize = resources.GetString("fieldControlPassportImageNote.FieldEditToolTip");
			fieldControlPassportImageNote.XmlValue = "";
			fieldControlPassportImageNote.ParentControl = this;
			fieldControlPassportImageNote.ControlInit(this.GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote,
				this.ReadOnly,
				this.Manager,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote.Caption,
				toolTip1,
				fieldCaptionToolTipLocalize,
				fieldEditToolTipLocalize);

			fieldControlPassportImageNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPassportImageNote.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			FieldControls.Add((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote.Name, fieldControlPassportImageNote);

			if (this.documentControl_ != null)
					this.documentControl_.SubScribe_Field(Row, fieldControlPassportImageNote, (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage).FIELD_PassportImageNote);

			// The base runs after all four controls are bound and registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Every entry in FieldControls is cast to FieldControlBase, detached from OnDataChanged,
		/// taken off the panel and disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool retVal = true;
			try
			{
				// The collection is only read inside the loop and emptied afterwards, since
				// clearing it while enumerating would break the enumeration.
				foreach (DictionaryEntry entry in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.STDPersonRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				
				FieldControls.Clear();
			}
			catch
			{
				// Any exception makes the method return false, and FieldControls may then still
				// hold the controls not yet handled.
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Returns true only if all four controls pass.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool isValid = true;

			// The && short-circuits: if Sequence fails, the other three controls are not validated
			// at all, so only the first failing control reports its error.
			isValid = isValid && fieldControlSequence.ValidateFieldValue();
			isValid = isValid && fieldControlPassportImagePage.ValidateFieldValue();
			isValid = isValid && fieldControlPassportImage.ValidateFieldValue();
			isValid = isValid && fieldControlPassportImageNote.ValidateFieldValue();

			// Runs whether or not validation passed.
			AfterControlCollectionValidate();

			return isValid;
		}
		
		/// <summary>
		/// Entering the panel reports this row control as the active item; in design mode nothing
		/// is raised.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;

			Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ));
		}

		/// <summary>
		/// Gives the base class the panel that holds the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get { return this.STDPersonRowPanelMain; }
		}

		/// <summary>
		/// The base localizes first, then this row's summary template and its four controls.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageRowControl));
			// The summary template is set only when a row is bound; without one, only the controls
			// are localized.
			if (Row != null) Row.SummaryTemplate = rm.GetString("SummaryTemplate");

			// Each control gets the same resource manager before it localizes, so captions and
			// tooltips come from this type's resources; the null checks skip controls that were
			// never created.
			if (fieldControlSequence != null)
			{
				((LocalizableControlBase)fieldControlSequence).InterfaceResourceSet = rm;
				((LocalizableControlBase)fieldControlSequence).Localize(localizeParameters);
			}
			if (fieldControlPassportImagePage != null)
			{
				((LocalizableControlBase)fieldControlPassportImagePage).InterfaceResourceSet = rm;
				((LocalizableControlBase)fieldControlPassportImagePage).Localize(localizeParameters);
			}
			if (fieldControlPassportImage != null)
			{
				((LocalizableControlBase)fieldControlPassportImage).InterfaceResourceSet = rm;
				((LocalizableControlBase)fieldControlPassportImage).Localize(localizeParameters);
			}
			if (fieldControlPassportImageNote != null)
			{
				((LocalizableControlBase)fieldControlPassportImageNote).InterfaceResourceSet = rm;
				((LocalizableControlBase)fieldControlPassportImageNote).Localize(localizeParameters);
			}
		}

		/// <summary>
		/// Only the components container is disposed here; the field controls are disposed through
		/// the base and doControlCollectionClear.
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

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Creates the four field controls with GUIObjectManager and stacks them on a panel that
		/// fills the 734 by 320 control, each 450 by 50 at x 20 and y 20, 70, 120 and 170, so each
		/// sits 50 pixels below the one before. The captions set here are only initial text, since
		/// ControlInit later passes each field's own Caption, and layout is suspended while
		/// children are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlPassportImagePage = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlPassportImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
			this.fieldControlPassportImageNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.STDPersonRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDPersonRowPanelMain
			// 
			this.STDPersonRowPanelMain.AutoScroll = true;
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportImagePage);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportImage);
			this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPassportImageNote);
			this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
			this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDPersonRowPanelMain.TabIndex = 0;
			this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlPassportImagePage
			// 
			this.fieldControlPassportImagePage.AllowNull = true;
			this.fieldControlPassportImagePage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0LDQvdC40YbQsA==");
			this.fieldControlPassportImagePage.IsFieldReadOnly = false;
			this.fieldControlPassportImagePage.Location = new System.Drawing.Point(20, 70);
			this.fieldControlPassportImagePage.Name = "fieldControlPassportImagePage";
			this.fieldControlPassportImagePage.Row = null;
			this.fieldControlPassportImagePage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportImagePage.TabIndex = 1;
			this.fieldControlPassportImagePage.Value = null;
			// 
			// fieldControlPassportImage
			// 
			this.fieldControlPassportImage.AllowNull = true;
			this.fieldControlPassportImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
			this.fieldControlPassportImage.IsFieldReadOnly = false;
			this.fieldControlPassportImage.Location = new System.Drawing.Point(20, 120);
			this.fieldControlPassportImage.Name = "fieldControlPassportImage";
			this.fieldControlPassportImage.Row = null;
			this.fieldControlPassportImage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportImage.TabIndex = 1;
			this.fieldControlPassportImage.Value = null;
			// 
			// fieldControlPassportImageNote
			// 
			this.fieldControlPassportImageNote.AllowNull = true;
			this.fieldControlPassportImageNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			this.fieldControlPassportImageNote.IsFieldReadOnly = false;
			this.fieldControlPassportImageNote.Location = new System.Drawing.Point(20, 170);
			this.fieldControlPassportImageNote.Name = "fieldControlPassportImageNote";
			this.fieldControlPassportImageNote.Row = null;
			this.fieldControlPassportImageNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassportImageNote.TabIndex = 1;
			this.fieldControlPassportImageNote.Value = null;
			// 
			// STDPersonPassportImageRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonRowPanelMain);
			this.Name = "STDPersonPassportImageRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
			this.STDPersonRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Extended methods
		/// <summary>
		/// These overrides are hooks the base class calls at fixed points in the lifecycle, and
		/// each body here adds no steps.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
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
		#endregion
	}
}
